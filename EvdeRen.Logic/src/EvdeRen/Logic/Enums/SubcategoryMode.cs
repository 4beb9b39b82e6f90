namespace EvdeRen.Logic.Enums
{
    /// <summary>
    /// Used to specify which categories to load if they have a hierarchical structure
    /// </summary>
    public enum SubcategoryMode
    {
        OnlyParent = 1,
        OnlySubcategories,
        ParentAndSubcategories
    }
}
