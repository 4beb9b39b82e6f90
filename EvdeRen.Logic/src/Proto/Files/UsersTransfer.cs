/*
 * Holds a static descriptor that its static constructor sets to null, and an extension
 * registration method that registers nothing.
 */
using pb = global::Google.ProtocolBuffers;

namespace Proto.Files {
  public static class UsersTransfer {
    #region Extension registration
    internal static readonly object Descriptor;
    static UsersTransfer() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}
