namespace Data.Statistics
{
    // A category or tag the history statistics can show.
    public class HistoryStatisticItem
    {
        public HistoryStatisticItem(string uid, string name)
        {
            Uid = uid;
            Name = name;
        }

        public string Uid { get; }

        public string Name { get; }
    }
}
