namespace EvdeRen.Data.Sms
{
    // An amount and its currency split from one piece of an SMS.
    public class AmountCurrency
    {
        public decimal Amount { get; set; }

        public string Currency { get; set; }
    }
}
