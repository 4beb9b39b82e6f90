using SQLite;

namespace EvdeRen.Data.Tags
{
    // A tag name held once for every category that owns it.
    public class Tag
    {
        [PrimaryKey]
        public string UId { get; set; }

        public string Name { get; set; }

        [Indexed]
        public string OwnerUId { get; set; }

        public int Order { get; set; }

        public bool IsFavourite { get; set; }

        public bool Deleted { get; set; }

        public long TimeStamp { get; set; }
    }
}
