/*
 * Holds the Bank proto file's static members: RegisterAllExtensions adds nothing to the given
 * registry, and the static constructor sets the readonly Descriptor to null, so it stays null.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Proto.Files {
  public static class Bank {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    internal static readonly object Descriptor;
    static Bank() {
      Descriptor = null;
    }
    #endregion
  }
}
#endregion Designer generated code
