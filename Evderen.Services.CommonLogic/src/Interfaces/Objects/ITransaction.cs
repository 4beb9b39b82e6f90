/*
 * Mutable transaction record that links a source and a destination by uid, each with its own
 * amount. IsComplete is nullable, so it can also be unset.
 */
namespace Evderen.Services.CommonLogic.Interfaces.Objects
{
    public interface ITransaction
    {
        decimal DestinationAmount { get; set; }
        decimal SourceAmount { get; set; }
        bool Deleted { get; set; }
        string DestinationUid { get; set; }
        string SourceUid { get; set; }
        string Uid { get; set; }
        string DestinationUidVer2 { get; set; }
        bool? IsComplete { get; set; }
    }
}
