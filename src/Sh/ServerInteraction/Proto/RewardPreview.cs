/*
 * Declares how an EquipmentRewardPreview rides inside a RewardPreview message as extension field
 * 100, and registers that extension. The static constructor builds the extension object and stores
 * it in EquipmentRewardPreview.Ext. Both message classes read Descriptor so that this constructor
 * runs first.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
namespace Sh.ServerInteraction.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class RewardPreview {

    #region Extensions

    internal static readonly object Descriptor;
    static RewardPreview() {
      Descriptor = null;
      EquipmentRewardPreview.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.RewardPreview, global::Sh.ServerInteraction.EquipmentRewardPreview>(
          "Sh.ServerInteraction.EquipmentRewardPreview.ext",
          global::Sh.ServerInteraction.RewardPreview.DefaultInstance,
          (global::Sh.ServerInteraction.EquipmentRewardPreview) null,
          global::Sh.ServerInteraction.EquipmentRewardPreview.DefaultInstance,
          (pb::IEnumLiteMap) null,
          100,
          pbd::FieldType.Message);
    }

    #endregion

    #region Extension registration
    /// <summary>
    /// Calling this static method runs the static constructor first, so Ext is already assigned
    /// when it is added to the registry.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.ServerInteraction.EquipmentRewardPreview.Ext);
    }
    #endregion
  }
}
