/*
 * Holds the Purchase proto file's static members in a partial class: its static constructor sets
 * the readonly Descriptor to null, and RegisterAllExtensions adds nothing to the registry.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto.Files {
  public static partial class Purchase {
    #region Static variables
    internal static readonly object Descriptor;
    static Purchase() {
      Descriptor = null;
    }
    #endregion
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}

#endregion Designer generated code
