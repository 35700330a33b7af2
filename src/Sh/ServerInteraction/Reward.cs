/*
 * Defines 26 message-typed extensions of Settings.Reward, one per ServerInteraction reward class,
 * with consecutive field numbers 100 through 125. It also provides a method that adds them all to
 * an ExtensionRegistry. The static constructor builds each GeneratedExtensionLite and stores it in
 * that reward class's static Ext field, so the Ext fields can be used only after this class has
 * been initialized. A parser of Settings.Reward given the registry can then decode fields 100 to
 * 125 into the matching reward messages instead of treating them as unknown fields.
 * ResourcesReward forces this initialization by reading Descriptor in its own static constructor.
 */
using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace Sh.ServerInteraction {
  #region Static variables
  namespace Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Reward {
    #region Extensions
    /// <summary>
    /// Exists only as a field that other classes read to trigger this class's static constructor;
    /// its value stays null.
    /// </summary>
    internal static readonly object Descriptor;
    static Reward() {
      Descriptor = null;
      // Each call passes the extension's full name, the Settings.Reward default instance being
      // extended, the reward type's DefaultInstance as the message prototype, the field number,
      // and FieldType.Message, which encodes as wire type 2. For field 100 the tag is 100*8+2 =
      // 802, which goes on the wire as the two-byte varint A2 06.
      global::Sh.ServerInteraction.ResourcesReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.ResourcesReward>("Sh.ServerInteraction.ResourcesReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.ResourcesReward.DefaultInstance, null, 100, pbd::FieldType.Message);
      // Field numbers rise by one per line, in the same order the registry method adds them.
      // Adding a reward type needs a new number here, a matching Add below, and a static Ext field
      // on that class.
      global::Sh.ServerInteraction.EquipmentReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.EquipmentReward>("Sh.ServerInteraction.EquipmentReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.EquipmentReward.DefaultInstance, null, 101, pbd::FieldType.Message);
      // Reading a reward's DefaultInstance here starts that class's static initialization if it
      // has not run yet. If that initialization reads Descriptor again, the runtime sees this
      // constructor already in progress on the same thread and does not run it a second time.
      global::Sh.ServerInteraction.UnitReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.UnitReward>("Sh.ServerInteraction.UnitReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.UnitReward.DefaultInstance, null, 102, pbd::FieldType.Message);
      global::Sh.ServerInteraction.HappinessReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.HappinessReward>("Sh.ServerInteraction.HappinessReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.HappinessReward.DefaultInstance, null, 103, pbd::FieldType.Message);
      global::Sh.ServerInteraction.ChestReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.ChestReward>("Sh.ServerInteraction.ChestReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.ChestReward.DefaultInstance, null, 104, pbd::FieldType.Message);
      global::Sh.ServerInteraction.ExperienceReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.ExperienceReward>("Sh.ServerInteraction.ExperienceReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.ExperienceReward.DefaultInstance, null, 105, pbd::FieldType.Message);
      global::Sh.ServerInteraction.CraftPieceReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.CraftPieceReward>("Sh.ServerInteraction.CraftPieceReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.CraftPieceReward.DefaultInstance, null, 106, pbd::FieldType.Message);
      // Field 107 gives tag 107*8+2 = 858. Every field number from 16 to 2047 needs a two-byte
      // tag, so each extension here costs two tag bytes plus its length prefix.
      global::Sh.ServerInteraction.AnimalReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.AnimalReward>("Sh.ServerInteraction.AnimalReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.AnimalReward.DefaultInstance, null, 107, pbd::FieldType.Message);
      global::Sh.ServerInteraction.PremiumReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.PremiumReward>("Sh.ServerInteraction.PremiumReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.PremiumReward.DefaultInstance, null, 108, pbd::FieldType.Message);
      global::Sh.ServerInteraction.AutoClickerReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.AutoClickerReward>("Sh.ServerInteraction.AutoClickerReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.AutoClickerReward.DefaultInstance, null, 109, pbd::FieldType.Message);
      global::Sh.ServerInteraction.SoulModifierReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.SoulModifierReward>("Sh.ServerInteraction.SoulModifierReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.SoulModifierReward.DefaultInstance, null, 110, pbd::FieldType.Message);
      global::Sh.ServerInteraction.TrophyRoomPedestalReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.TrophyRoomPedestalReward>("Sh.ServerInteraction.TrophyRoomPedestalReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.TrophyRoomPedestalReward.DefaultInstance, null, 111, pbd::FieldType.Message);
      // The number, not the name string, is what appears on the wire, so changing a number breaks
      // the decoding of data written with the old number.
      global::Sh.ServerInteraction.EquipmentViewReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.EquipmentViewReward>("Sh.ServerInteraction.EquipmentViewReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.EquipmentViewReward.DefaultInstance, null, 112, pbd::FieldType.Message);
      global::Sh.ServerInteraction.GemstoneReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.GemstoneReward>("Sh.ServerInteraction.GemstoneReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.GemstoneReward.DefaultInstance, null, 113, pbd::FieldType.Message);
      global::Sh.ServerInteraction.CastleCustomizeReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.CastleCustomizeReward>("Sh.ServerInteraction.CastleCustomizeReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.CastleCustomizeReward.DefaultInstance, null, 114, pbd::FieldType.Message);
      global::Sh.ServerInteraction.SpellReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.SpellReward>("Sh.ServerInteraction.SpellReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.SpellReward.DefaultInstance, null, 115, pbd::FieldType.Message);
      global::Sh.ServerInteraction.DailyQuestPointsReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.DailyQuestPointsReward>("Sh.ServerInteraction.DailyQuestPointsReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.DailyQuestPointsReward.DefaultInstance, null, 116, pbd::FieldType.Message);
      // Only the Ext field and the type argument change from line to line. The containing type and
      // FieldType stay the same, so every entry extends Settings.Reward with a nested message.
      global::Sh.ServerInteraction.ClanGiftReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.ClanGiftReward>("Sh.ServerInteraction.ClanGiftReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.ClanGiftReward.DefaultInstance, null, 117, pbd::FieldType.Message);
      global::Sh.ServerInteraction.RuneReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.RuneReward>("Sh.ServerInteraction.RuneReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.RuneReward.DefaultInstance, null, 118, pbd::FieldType.Message);
      global::Sh.ServerInteraction.CardPackReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.CardPackReward>("Sh.ServerInteraction.CardPackReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.CardPackReward.DefaultInstance, null, 119, pbd::FieldType.Message);
      global::Sh.ServerInteraction.RandomVisualReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.RandomVisualReward>("Sh.ServerInteraction.RandomVisualReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.RandomVisualReward.DefaultInstance, null, 120, pbd::FieldType.Message);
      global::Sh.ServerInteraction.CollectorPassReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.CollectorPassReward>("Sh.ServerInteraction.CollectorPassReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.CollectorPassReward.DefaultInstance, null, 121, pbd::FieldType.Message);
      global::Sh.ServerInteraction.VotingReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.VotingReward>("Sh.ServerInteraction.VotingReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.VotingReward.DefaultInstance, null, 122, pbd::FieldType.Message);
      global::Sh.ServerInteraction.PresentReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.PresentReward>("Sh.ServerInteraction.PresentReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.PresentReward.DefaultInstance, null, 123, pbd::FieldType.Message);
      global::Sh.ServerInteraction.RelicCardReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.RelicCardReward>("Sh.ServerInteraction.RelicCardReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.RelicCardReward.DefaultInstance, null, 124, pbd::FieldType.Message);
      // The last entry is number 125; its tag is 125*8+2 = 1002, which is still two varint bytes
      // (EA 07).
      global::Sh.ServerInteraction.EtherModifierReward.Ext = new pb::GeneratedExtensionLite<global::Sh.Settings.Reward, global::Sh.ServerInteraction.EtherModifierReward>("Sh.ServerInteraction.EtherModifierReward.ext", global::Sh.Settings.Reward.DefaultInstance, null, global::Sh.ServerInteraction.EtherModifierReward.DefaultInstance, null, 125, pbd::FieldType.Message);
    }
    
    /// <summary>
    /// Calling this static method first runs the static constructor, so every Ext read here is
    /// already assigned. Pass the filled registry to the parsing of Settings.Reward; extensions
    /// that were not added are read as unknown fields.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      // Entries are added in the same order and count as the static constructor creates them: 26
      // in all, numbered 100 to 125.
      registry.Add(global::Sh.ServerInteraction.ResourcesReward.Ext);
      registry.Add(global::Sh.ServerInteraction.EquipmentReward.Ext);
      registry.Add(global::Sh.ServerInteraction.UnitReward.Ext);
      registry.Add(global::Sh.ServerInteraction.HappinessReward.Ext);
      registry.Add(global::Sh.ServerInteraction.ChestReward.Ext);
      registry.Add(global::Sh.ServerInteraction.ExperienceReward.Ext);
      registry.Add(global::Sh.ServerInteraction.CraftPieceReward.Ext);
      registry.Add(global::Sh.ServerInteraction.AnimalReward.Ext);
      registry.Add(global::Sh.ServerInteraction.PremiumReward.Ext);
      registry.Add(global::Sh.ServerInteraction.AutoClickerReward.Ext);
      registry.Add(global::Sh.ServerInteraction.SoulModifierReward.Ext);
      registry.Add(global::Sh.ServerInteraction.TrophyRoomPedestalReward.Ext);
      registry.Add(global::Sh.ServerInteraction.EquipmentViewReward.Ext);
      registry.Add(global::Sh.ServerInteraction.GemstoneReward.Ext);
      registry.Add(global::Sh.ServerInteraction.CastleCustomizeReward.Ext);
      registry.Add(global::Sh.ServerInteraction.SpellReward.Ext);
      registry.Add(global::Sh.ServerInteraction.DailyQuestPointsReward.Ext);
      registry.Add(global::Sh.ServerInteraction.ClanGiftReward.Ext);
      registry.Add(global::Sh.ServerInteraction.RuneReward.Ext);
      registry.Add(global::Sh.ServerInteraction.CardPackReward.Ext);
      registry.Add(global::Sh.ServerInteraction.RandomVisualReward.Ext);
      registry.Add(global::Sh.ServerInteraction.CollectorPassReward.Ext);
      registry.Add(global::Sh.ServerInteraction.VotingReward.Ext);
      registry.Add(global::Sh.ServerInteraction.PresentReward.Ext);
      registry.Add(global::Sh.ServerInteraction.RelicCardReward.Ext);
      // Omitting a line here while keeping its assignment above would leave that reward decodable
      // only as an unknown field.
      registry.Add(global::Sh.ServerInteraction.EtherModifierReward.Ext);
    }
    #endregion
  }
  }
  #endregion
}
