/*
 * Builds a RepeatingTransaction from a model. It gives the new object an id from IIdFactory and
 * the current UTC ticks as its sync timestamp, and carries the remaining fields over from the
 * model.
 */
using System;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using Services.CommonLogic.Common;

namespace EvdeRen.Data.Transactions.Factories
{
    public class RepeatingTransactionFactory : IRepeatingTransactionFactory
    {
        private readonly IIdFactory idFactory;
        private readonly IDateTimeService dateTimeService;

        public RepeatingTransactionFactory(IIdFactory idFactory, IDateTimeService dateTimeService)
        {
            this.idFactory = idFactory;
            this.dateTimeService = dateTimeService;
        }

        // Always a new id: a changed repeat replaces the stopped one, whose row stays for sync.
        public RepeatingTransaction CreateFrom(RepeatingTransactionModel model)
        {
            // A null day list becomes an empty array, so the stored row never holds null there.
            return new RepeatingTransaction
            {
                Id = idFactory.Create(),
                Prototype = model.Prototype,
                Period = model.Period,
                Frequency = model.Frequency,
                RepeatingDays = model.RepeatingDays ?? new DayOfWeek[0],
                LastRepeatDate = model.LastRepeatDate,
                RepeatUntil = model.RepeatUntil,
                Deleted = model.Deleted,
                Timestamp = dateTimeService.UtcTicks
            };
        }
    }
}
