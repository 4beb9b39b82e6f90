using SQLite;

namespace EvdeRen.Data
{
    // Links a payment transaction to the debt transaction it pays off.
    public class DebtPayment
    {
        [PrimaryKey]
        public string DebtPaymentTransactionUid { get; set; }

        [Indexed]
        public string DebtTransactionUid { get; set; }
    }
}
