using SQLite;

namespace EvdeRen.Data.Sms
{
    // Links a card number of a bank to the account its SMS go to.
    public class Linking
    {
        [PrimaryKey]
        public string Uid { get; set; }

        public string CategoryUid { get; set; }

        public string BankUid { get; set; }

        public string Number { get; set; }
    }
}
