/*
 * Debt payment links keyed by the payment transaction uid, with a lookup of every payment made
 * toward one debt transaction.
 */
using System.Collections.Generic;

namespace EvdeRen.Data
{
    public interface IDebtPaymentRepository
    {
        bool Exists(string debtPaymentTransactionUid);

        DebtPayment Get(string debtPaymentTransactionUid);

        IList<DebtPayment> GetByDebtTransactionUid(string debtTransactionUid);

        void Insert(DebtPayment debtPayment);

        void Delete(DebtPayment debtPayment);

        void Clear();
    }
}
