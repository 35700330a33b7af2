/*
 * Sets up the lite protocol-buffer extensions that attach fifteen variant payloads to three base
 * chat messages: eleven body kinds on ChatMsgBody (numbers 101–111), two author kinds on
 * ChatMsgAuthor (101–102) and two status kinds on ChatStatus (101–102). The static constructor
 * builds each extension object and stores it in the static Ext field of its payload type.
 * RegisterAllExtensions then adds those objects to a registry supplied by the caller. Calling
 * RegisterAllExtensions runs Chat's static constructor first, so the Ext fields are already filled
 * when that method reads them.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.ServerInteraction {
  
  /// <summary>
  /// The attribute marks the class as non-user code, so a debugger with Just My Code enabled steps
  /// over it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Chat {
    #region Extension registration
    /// <summary>
    /// Adds all fifteen extensions to the given registry, so a parse that receives this registry
    /// can map numbers 101 and up on the three base types to their payload types. Body and author
    /// entries share 101 and 102 without clashing because an extension number only has meaning
    /// within the type it extends.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      // The first eleven entries extend ChatMsgBody, in the same number order, 101 to 111, that
      // the static constructor assigns.
      registry.Add(global::Sh.ServerInteraction.SimpleMsgBody.Ext);
      registry.Add(global::Sh.ServerInteraction.ReplayMsgBody.Ext);
      registry.Add(global::Sh.ServerInteraction.SystemMsgBody.Ext);
      registry.Add(global::Sh.ServerInteraction.ReplaySysInfoMsgBody.Ext);
      registry.Add(global::Sh.ServerInteraction.EquipmentMsgBody.Ext);
      registry.Add(global::Sh.ServerInteraction.TourneyWinMsgBody.Ext);
      registry.Add(global::Sh.ServerInteraction.EquipmentViewMsgBody.Ext);
      registry.Add(global::Sh.ServerInteraction.ResourceMsgBody.Ext);
      registry.Add(global::Sh.ServerInteraction.GemstoneMsgBody.Ext);
      registry.Add(global::Sh.ServerInteraction.CraftPieceMsgBody.Ext);
      registry.Add(global::Sh.ServerInteraction.RuneMsgBody.Ext);
      // The remaining four entries extend ChatMsgAuthor and then ChatStatus, and reuse the numbers
      // 101 and 102.
      registry.Add(global::Sh.ServerInteraction.PlayerChatMsgAuthor.Ext);
      registry.Add(global::Sh.ServerInteraction.SystemChatMsgAuthor.Ext);
      registry.Add(global::Sh.ServerInteraction.BannedChatStatus.Ext);
      registry.Add(global::Sh.ServerInteraction.MsgCooldownStatus.Ext);
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Stays null once the static constructor has run. Reading it forces that constructor, and so
    /// every Ext assignment below, to run first.
    /// </summary>
    internal static readonly object Descriptor;
    static Chat() {
        Descriptor = null;
      // Each extension is built from its full name, the extended type's default instance, the
      // payload type's default instance, its field number and FieldType.Message. Every entry
      // leaves the two null arguments unset.
      SimpleMsgBody.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.SimpleMsgBody>(
          "Sh.ServerInteraction.SimpleMsgBody.ext", global::Sh.ServerInteraction.ChatMsgBody.DefaultInstance, null, global::Sh.ServerInteraction.SimpleMsgBody.DefaultInstance, null, 101, pbd::FieldType.Message);
      ReplayMsgBody.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.ReplayMsgBody>(
          "Sh.ServerInteraction.ReplayMsgBody.ext", global::Sh.ServerInteraction.ChatMsgBody.DefaultInstance, null, global::Sh.ServerInteraction.ReplayMsgBody.DefaultInstance, null, 102, pbd::FieldType.Message);
      SystemMsgBody.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.SystemMsgBody>(
          "Sh.ServerInteraction.SystemMsgBody.ext", global::Sh.ServerInteraction.ChatMsgBody.DefaultInstance, null, global::Sh.ServerInteraction.SystemMsgBody.DefaultInstance, null, 103, pbd::FieldType.Message);
      ReplaySysInfoMsgBody.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.ReplaySysInfoMsgBody>(
          "Sh.ServerInteraction.ReplaySysInfoMsgBody.ext", global::Sh.ServerInteraction.ChatMsgBody.DefaultInstance, null, global::Sh.ServerInteraction.ReplaySysInfoMsgBody.DefaultInstance, null, 104, pbd::FieldType.Message);
      EquipmentMsgBody.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.EquipmentMsgBody>(
          "Sh.ServerInteraction.EquipmentMsgBody.ext", global::Sh.ServerInteraction.ChatMsgBody.DefaultInstance, null, global::Sh.ServerInteraction.EquipmentMsgBody.DefaultInstance, null, 105, pbd::FieldType.Message);
      TourneyWinMsgBody.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.TourneyWinMsgBody>(
          "Sh.ServerInteraction.TourneyWinMsgBody.ext", global::Sh.ServerInteraction.ChatMsgBody.DefaultInstance, null, global::Sh.ServerInteraction.TourneyWinMsgBody.DefaultInstance, null, 106, pbd::FieldType.Message);
      // A new body kind on ChatMsgBody needs a number not already taken in 101–111, such as 112,
      // and a matching registry.Add line above.
      EquipmentViewMsgBody.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.EquipmentViewMsgBody>(
          "Sh.ServerInteraction.EquipmentViewMsgBody.ext", global::Sh.ServerInteraction.ChatMsgBody.DefaultInstance, null, global::Sh.ServerInteraction.EquipmentViewMsgBody.DefaultInstance, null, 107, pbd::FieldType.Message);
      ResourceMsgBody.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.ResourceMsgBody>(
          "Sh.ServerInteraction.ResourceMsgBody.ext", global::Sh.ServerInteraction.ChatMsgBody.DefaultInstance, null, global::Sh.ServerInteraction.ResourceMsgBody.DefaultInstance, null, 108, pbd::FieldType.Message);
      GemstoneMsgBody.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.GemstoneMsgBody>(
          "Sh.ServerInteraction.GemstoneMsgBody.ext", global::Sh.ServerInteraction.ChatMsgBody.DefaultInstance, null, global::Sh.ServerInteraction.GemstoneMsgBody.DefaultInstance, null, 109, pbd::FieldType.Message);
      CraftPieceMsgBody.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.CraftPieceMsgBody>(
          "Sh.ServerInteraction.CraftPieceMsgBody.ext", global::Sh.ServerInteraction.ChatMsgBody.DefaultInstance, null, global::Sh.ServerInteraction.CraftPieceMsgBody.DefaultInstance, null, 110, pbd::FieldType.Message);
      RuneMsgBody.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgBody, global::Sh.ServerInteraction.RuneMsgBody>(
          "Sh.ServerInteraction.RuneMsgBody.ext", global::Sh.ServerInteraction.ChatMsgBody.DefaultInstance, null, global::Sh.ServerInteraction.RuneMsgBody.DefaultInstance, null, 111, pbd::FieldType.Message);
      // Author extensions start again at 101 because they extend ChatMsgAuthor, not ChatMsgBody. A
      // clash can only happen between two extensions of the same base type.
      PlayerChatMsgAuthor.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgAuthor, global::Sh.ServerInteraction.PlayerChatMsgAuthor>(
          "Sh.ServerInteraction.PlayerChatMsgAuthor.ext", global::Sh.ServerInteraction.ChatMsgAuthor.DefaultInstance, null, global::Sh.ServerInteraction.PlayerChatMsgAuthor.DefaultInstance, null, 101, pbd::FieldType.Message);
      SystemChatMsgAuthor.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatMsgAuthor, global::Sh.ServerInteraction.SystemChatMsgAuthor>(
          "Sh.ServerInteraction.SystemChatMsgAuthor.ext", global::Sh.ServerInteraction.ChatMsgAuthor.DefaultInstance, null, global::Sh.ServerInteraction.SystemChatMsgAuthor.DefaultInstance, null, 102, pbd::FieldType.Message);
      // Status extensions also start at 101, on ChatStatus. Both are added in
      // RegisterAllExtensions, which reads these Ext fields.
      BannedChatStatus.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatStatus, global::Sh.ServerInteraction.BannedChatStatus>(
          "Sh.ServerInteraction.BannedChatStatus.ext", global::Sh.ServerInteraction.ChatStatus.DefaultInstance, null, global::Sh.ServerInteraction.BannedChatStatus.DefaultInstance, null, 101, pbd::FieldType.Message);
      MsgCooldownStatus.Ext = new pb::GeneratedExtensionLite<global::Sh.ServerInteraction.ChatStatus, global::Sh.ServerInteraction.MsgCooldownStatus>(
          "Sh.ServerInteraction.MsgCooldownStatus.ext", global::Sh.ServerInteraction.ChatStatus.DefaultInstance, null, global::Sh.ServerInteraction.MsgCooldownStatus.DefaultInstance, null, 102, pbd::FieldType.Message);
    }
    #endregion
  }
}

#endregion
