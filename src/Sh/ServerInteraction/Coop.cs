/*
 * Defines the extension fields for coop messages. The static constructor creates one
 * GeneratedExtensionLite per extending message, binding it to the message it extends and to a
 * field number, and RegisterAllExtensions adds all eleven of them to a registry. When a containing
 * message is parsed with that registry, these fields can be recognized by number rather than being
 * treated as unknown. Because RegisterAllExtensions is a static member, calling it runs the static
 * constructor first, so every Ext field is already assigned when it is added.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
#region Designer generated code

// ReSharper disable

#pragma warning disable 0168, 0219, 0414, 1591

namespace Sh.ServerInteraction {
  #region Extensions
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Coop {
    #region Extensions

    #endregion
    /// <summary>
    /// Field numbers only need to be unique within one containing message. CoopState takes 100 and
    /// 111, CoopPointEntry takes 100 to 106, and CoopUpdatePointData takes 11 and 12, so 100 is
    /// reused across different containers without clashing.
    /// </summary>
    static Coop() {
      // Descriptor is readonly, so it can only be assigned here, and it stays null.
      Descriptor = null;
      // The arguments are the extension's full name, the default instance of the containing
      // message, the default instance of the extension message, the field number and the message
      // field type.
      CoopStateInvite.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopState, global::Sh.ServerInteraction.CoopStateInvite>("Sh.ServerInteraction.CoopStateInvite.ext", global::Sh.ServerInteraction.CoopState.DefaultInstance, null, global::Sh.ServerInteraction.CoopStateInvite.DefaultInstance, null, 100, pbd::FieldType.Message);
      CoopStateActive.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopState, global::Sh.ServerInteraction.CoopStateActive>("Sh.ServerInteraction.CoopStateActive.ext", global::Sh.ServerInteraction.CoopState.DefaultInstance, null, global::Sh.ServerInteraction.CoopStateActive.DefaultInstance, null, 111, pbd::FieldType.Message);
      CoopBattlePoint.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopPointEntry, global::Sh.ServerInteraction.CoopBattlePoint>("Sh.ServerInteraction.CoopBattlePoint.ext", global::Sh.ServerInteraction.CoopPointEntry.DefaultInstance, null, global::Sh.ServerInteraction.CoopBattlePoint.DefaultInstance, null, 100, pbd::FieldType.Message);
      CoopShopPoint.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopPointEntry, global::Sh.ServerInteraction.CoopShopPoint>("Sh.ServerInteraction.CoopShopPoint.ext", global::Sh.ServerInteraction.CoopPointEntry.DefaultInstance, null, global::Sh.ServerInteraction.CoopShopPoint.DefaultInstance, null, 101, pbd::FieldType.Message);
      CoopChooseModifierPoint.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopPointEntry, global::Sh.ServerInteraction.CoopChooseModifierPoint>("Sh.ServerInteraction.CoopChooseModifierPoint.ext", global::Sh.ServerInteraction.CoopPointEntry.DefaultInstance, null, global::Sh.ServerInteraction.CoopChooseModifierPoint.DefaultInstance, null, 102, pbd::FieldType.Message);
      CoopFreeRewardPoint.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopPointEntry, global::Sh.ServerInteraction.CoopFreeRewardPoint>("Sh.ServerInteraction.CoopFreeRewardPoint.ext", global::Sh.ServerInteraction.CoopPointEntry.DefaultInstance, null, global::Sh.ServerInteraction.CoopFreeRewardPoint.DefaultInstance, null, 103, pbd::FieldType.Message);
      ExchangeSoulPoint.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopPointEntry, global::Sh.ServerInteraction.ExchangeSoulPoint>("Sh.ServerInteraction.ExchangeSoulPoint.ext", global::Sh.ServerInteraction.CoopPointEntry.DefaultInstance, null, global::Sh.ServerInteraction.ExchangeSoulPoint.DefaultInstance, null, 104, pbd::FieldType.Message);
      SacrificePoint.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopPointEntry, global::Sh.ServerInteraction.SacrificePoint>("Sh.ServerInteraction.SacrificePoint.ext", global::Sh.ServerInteraction.CoopPointEntry.DefaultInstance, null, global::Sh.ServerInteraction.SacrificePoint.DefaultInstance, null, 105, pbd::FieldType.Message);
      SelfCopyBattlePoint.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopPointEntry, global::Sh.ServerInteraction.SelfCopyBattlePoint>("Sh.ServerInteraction.SelfCopyBattlePoint.ext", global::Sh.ServerInteraction.CoopPointEntry.DefaultInstance, null, global::Sh.ServerInteraction.SelfCopyBattlePoint.DefaultInstance, null, 106, pbd::FieldType.Message);
      CoopUpdateExchangeSoulData.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopUpdatePointData, global::Sh.ServerInteraction.CoopUpdateExchangeSoulData>("Sh.ServerInteraction.CoopUpdateExchangeSoulData.ext", global::Sh.ServerInteraction.CoopUpdatePointData.DefaultInstance, null, global::Sh.ServerInteraction.CoopUpdateExchangeSoulData.DefaultInstance, null, 11, pbd::FieldType.Message);
      EtherModifierView.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.CoopUpdatePointData, global::Sh.ServerInteraction.EtherModifierView>("Sh.ServerInteraction.EtherModifierView.ext", global::Sh.ServerInteraction.CoopUpdatePointData.DefaultInstance, null, global::Sh.ServerInteraction.EtherModifierView.DefaultInstance, null, 12, pbd::FieldType.Message);
    }

    /// <summary>
    /// Every Ext created in the static constructor is added here, so this list and the static
    /// constructor must be changed together when an extension is added or removed.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      registry.Add(global::Sh.ServerInteraction.CoopStateInvite.Ext);
      registry.Add(global::Sh.ServerInteraction.CoopStateActive.Ext);
      registry.Add(global::Sh.ServerInteraction.CoopBattlePoint.Ext);
      registry.Add(global::Sh.ServerInteraction.CoopShopPoint.Ext);
      registry.Add(global::Sh.ServerInteraction.CoopChooseModifierPoint.Ext);
      registry.Add(global::Sh.ServerInteraction.CoopFreeRewardPoint.Ext);
      registry.Add(global::Sh.ServerInteraction.ExchangeSoulPoint.Ext);
      registry.Add(global::Sh.ServerInteraction.SacrificePoint.Ext);
      registry.Add(global::Sh.ServerInteraction.SelfCopyBattlePoint.Ext);
      registry.Add(global::Sh.ServerInteraction.CoopUpdateExchangeSoulData.Ext);
      registry.Add(global::Sh.ServerInteraction.EtherModifierView.Ext);
    }
    #region Extensions
    /// <summary>
    /// Assigned null in the static constructor and read nowhere else in this class.
    /// </summary>
    internal static readonly object Descriptor;
    #endregion
  }
  #endregion
  
}

#pragma warning restore 0168, 0219, 0414, 1591

#endregion
