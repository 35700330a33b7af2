/*
 * Builds three lite protobuf extensions that attach SimpleTextFakeWallpost,
 * ChangePhotoFakeWallpost and ChangeStatustFakeWallpost payloads to a FakeWallpost message, and
 * hands them to an extension registry. The static constructor assigns each payload type's Ext
 * field, so calling RegisterAllExtensions first runs that constructor and the registry receives
 * built extensions rather than nulls. Descriptor is set to null, so only the lite extensions are
 * available.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class FakeSocialNetwork {
    #region Extensions
    internal static readonly object Descriptor;

    static FakeSocialNetwork() {
      Descriptor = null;
      // Field numbers 101, 102 and 103 mark each payload inside a FakeWallpost on the wire, so
      // they must stay distinct across these three extensions.
      SimpleTextFakeWallpost.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.FakeWallpost, global::Sh.Settings.SimpleTextFakeWallpost>(
          "Sh.Settings.SimpleTextFakeWallpost.ext",
          global::Sh.Settings.FakeWallpost.DefaultInstance,
          null,
          global::Sh.Settings.SimpleTextFakeWallpost.DefaultInstance,
          null,
          101,
          pbd::FieldType.Message);
      ChangePhotoFakeWallpost.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.FakeWallpost, global::Sh.Settings.ChangePhotoFakeWallpost>(
          "Sh.Settings.ChangePhotoFakeWallpost.ext",
          global::Sh.Settings.FakeWallpost.DefaultInstance,
          null,
          global::Sh.Settings.ChangePhotoFakeWallpost.DefaultInstance,
          null,
          102,
          pbd::FieldType.Message);
      ChangeStatustFakeWallpost.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.FakeWallpost, global::Sh.Settings.ChangeStatustFakeWallpost>(
          "Sh.Settings.ChangeStatustFakeWallpost.ext",
          global::Sh.Settings.FakeWallpost.DefaultInstance,
          null,
          global::Sh.Settings.ChangeStatustFakeWallpost.DefaultInstance,
          null,
          103,
          pbd::FieldType.Message);
    }

    /// <summary>
    /// Pass the same registry used to parse FakeWallpost data; without these entries, fields 101 to
    /// 103 are not read into their payload message types.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.Settings.SimpleTextFakeWallpost.Ext);
      registry.Add(global::Sh.Settings.ChangePhotoFakeWallpost.Ext);
      registry.Add(global::Sh.Settings.ChangeStatustFakeWallpost.Ext);
    }
    #endregion
  }
  #endregion
}
