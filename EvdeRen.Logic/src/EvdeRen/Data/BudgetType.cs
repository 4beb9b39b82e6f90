/*
 * Budget kinds; NotChosen is 0, the value of any unset BudgetType.
 */
namespace EvdeRen.Data
{
    public enum BudgetType
    {
        NotChosen,
        Personal
    }
}
