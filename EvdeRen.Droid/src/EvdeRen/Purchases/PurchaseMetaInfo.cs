namespace EvdeRen.Purchases
{
    // What the app knows of a Google Play purchase, sent as JSON with its confirmation.
    public class PurchaseMetaInfo
    {
        public string Email { get; set; }

        public string ProductId { get; set; }

        public string Description { get; set; }

        public string Title { get; set; }

        public string Price { get; set; }

        public string CurrencyCode { get; set; }

        public string Signature { get; set; }

        public string Purchase { get; set; }

        public string PurchaseData { get; set; }
    }
}
