/*
 * Exposes a descriptor set to null and an extension-registration method that registers nothing.
 */
using pb = global::Google.ProtocolBuffers;
using Proto;

namespace Proto.Files {
  public static class EmailsCollection {
    internal static readonly object Descriptor;

    static EmailsCollection() {
      Descriptor = null;
    }

    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }

  }

}
