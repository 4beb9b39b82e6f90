/*
 * Builds Linking rows. Each row gets a new uid from the injected id factory, and the category uid,
 * bank uid and card number are copied in as given.
 */
namespace EvdeRen.Data.Sms.Factory
{
    public class LinkingFactory : ILinkingFactory
    {
        private readonly IIdFactory idFactory;

        public LinkingFactory(IIdFactory idFactory)
        {
            this.idFactory = idFactory;
        }

        public Linking Create(string categoryUid, string bankUid, string cardNumber)
        {
            // No argument is checked, so null uids or a null number pass straight into the row.
            return new Linking
            {
                Uid = idFactory.Create(),
                CategoryUid = categoryUid,
                BankUid = bankUid,
                Number = cardNumber
            };
        }
    }
}
