/*
 * Three icon tiers whose underlying values follow declaration order: Black 0, Silver 1, Gold 2;
 * reordering the members changes those numbers.
 */
namespace EvdeRen.Droid
{
    public enum IconTypes
    {
        Black,
        Silver,
        Gold,
    }
}
