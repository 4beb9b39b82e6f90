/*
 * Builds Pattern rows. Each row gets a new uid from the id factory, and the value, bank uid,
 * purpose and timestamp are copied in as given.
 */
namespace EvdeRen.Data.Sms.Factory
{
    public class PatternFactory : IPatternFactory
    {
        private readonly IIdFactory idFactory;

        public PatternFactory(IIdFactory idFactory)
        {
            this.idFactory = idFactory;
        }

        // Whether the user wrote the pattern is not kept.
        public Pattern Create(string value, string bankUid, PatternPurpose purpose, long timestamp, bool isUserPattern)
        {
            // Deleted keeps its default of false, so PatternRepository's not-deleted selects will
            // return the new pattern.
            return new Pattern
            {
                Uid = idFactory.Create(),
                Value = value,
                BankUid = bankUid,
                Purpose = purpose,
                Timestamp = timestamp
            };
        }
    }
}
