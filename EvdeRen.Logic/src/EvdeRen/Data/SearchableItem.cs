namespace EvdeRen.Data
{
    // An entry of the search index, which the app keeps empty.
    public class SearchableItem
    {
    }
}
