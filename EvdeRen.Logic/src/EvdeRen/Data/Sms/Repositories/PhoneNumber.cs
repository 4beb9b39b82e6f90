using SQLite;

namespace EvdeRen.Data.Sms.Repositories
{
    // A phone number a bank sends its SMS from.
    public class PhoneNumber
    {
        [PrimaryKey]
        public string Uid { get; set; }

        [Indexed]
        public string BankUid { get; set; }

        public string Value { get; set; }
    }
}
