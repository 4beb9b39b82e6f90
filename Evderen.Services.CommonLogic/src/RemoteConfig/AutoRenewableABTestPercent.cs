/*
 * Mutable settings holder whose public setters and empty constructor let a deserializer populate
 * it.
 */
namespace Evderen.Services.CommonLogic.RemoteConfig {
  public class AutoRenewableABTestPercent {
    public AutoRenewableABTestPercent() {
    }
    
    public bool Enabled { get; set; }
    
    public int Percent { get; set; }
  }
}
