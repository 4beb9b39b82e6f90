namespace EvdeRen.Data
{
    // An account and whether it is chosen, for screens that pick accounts.
    public class AccountForFilter
    {
        public Category Account { get; set; }

        public bool Enabled { get; set; }
    }
}
