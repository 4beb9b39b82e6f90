/*
 * Stores DebtPayment links through the generic Repository and adds one lookup: every payment
 * recorded against a given debt transaction.
 */
using System.Collections.Generic;
using EvdeRen.Data.Repositories;

namespace EvdeRen.Data
{
    public class DebtPaymentRepository : Repository<DebtPayment>, IDebtPaymentRepository
    {
        public DebtPaymentRepository(IDbManager dbManager) : base(dbManager)
        {
        }

        public IList<DebtPayment> GetByDebtTransactionUid(string debtTransactionUid)
        {
            // Served by the index on DebtTransactionUid; gives an empty list when nothing has been
            // paid.
            return Query("SELECT * FROM [DebtPayment] WHERE [DebtTransactionUid] = ?", debtTransactionUid);
        }
    }
}
