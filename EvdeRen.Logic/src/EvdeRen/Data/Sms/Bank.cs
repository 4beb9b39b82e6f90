using SQLite;

namespace EvdeRen.Data.Sms
{
    // A bank that sends SMS; its uid changes from a local one to the server's once the server knows it.
    public class Bank
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [Indexed]
        public string Uid { get; set; }

        public string Name { get; set; }

        public string PhoneNumber { get; set; }

        public long Timestamp { get; set; }

        public bool Draft { get; set; }

        public bool WithoutCardNumber { get; set; }
    }
}
