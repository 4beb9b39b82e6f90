/*
 * Settings holder filled through public setters; its expiry stays a raw long, never converted
 * here.
 */
namespace Evderen.Services.CommonLogic.RemoteConfig {
  public class Sale {
    public Sale() {
    }
    
    public bool Enabled { get; set; }
    
    public long ExpirationDateTimestamp { get; set; }
  }
}
