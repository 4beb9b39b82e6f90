using pb = global::Google.ProtocolBuffers;

namespace Proto.Files {

  /// <summary>
  /// Holder for reflection information generated from file
  /// </summary>
  public static class ServerSms {
    internal static readonly object Descriptor;

    static ServerSms() {
      Descriptor = null;
    }

    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}
