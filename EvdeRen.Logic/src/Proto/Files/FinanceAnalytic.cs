/*
 * Static holder whose descriptor is set to null and whose extension registration adds nothing.
 */
namespace Proto.Files
{
  #region Static variable holder
  public static class FinanceAnalytic {
    internal static readonly object Descriptor;
      static FinanceAnalytic() {
          Descriptor = null;
      }
      public static void RegisterAllExtensions(global::Google.ProtocolBuffers.ExtensionRegistry registry) {
      }
  }
  #endregion
  
}
