/*
 * Wires protocol buffer extension fields onto four container messages, so that the specific shop
 * good, good view, reward list view and category messages can travel inside them. The static
 * constructor builds one lite extension descriptor per specific message and stores it in that
 * message's static Ext field. RegisterAllExtensions then adds each of those descriptors to a
 * registry that parsers consult. Calling that static method first runs the static constructor, so
 * every Ext field is assigned before it is added. CategoryDescription and ShopGood read Descriptor
 * in their static constructors, so initializing either of them also runs this setup.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Sh.Settings.Proto {
  #region Extensions
  /// <summary>
  /// The debugger treats this class as non-user code and steps over it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Shop {
    /// <summary>
    /// Always null, and only its reads matter. Any read of this static field forces the static
    /// constructor below to run first. The message classes rely on this when they compare it to
    /// null and discard the result.
    /// </summary>
    internal static readonly object Descriptor = null;
    /// <summary>
    /// Runs once, before the first access to any static member of Shop. It reads DefaultInstance of
    /// every container and extension message, which starts their static initializers too. Those
    /// initializers read Descriptor back; a read of it from inside this running constructor on the
    /// same thread just returns the null value.
    /// </summary>
    static Shop() {
      // Extension field 100 on ShopGood, carrying a RoomGood message. The arguments are, in order:
      // the full name, the container's default instance, a null default value, the RoomGood
      // default instance used as the prototype when parsing, no enum map because the payload is a
      // message, the field number, and the wire field type. On the wire its tag is 100 << 3 | 2 =
      // 802, because message payloads are length-delimited, and 802 takes two varint bytes.
      RoomGood.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGood, Sh.Settings.RoomGood>("Sh.Settings.RoomGood.ext", Sh.Settings.ShopGood.DefaultInstance, (Sh.Settings.RoomGood) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.RoomGood.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 100, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      ChestGood.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGood, Sh.Settings.ChestGood>("Sh.Settings.ChestGood.ext", Sh.Settings.ShopGood.DefaultInstance, (Sh.Settings.ChestGood) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.ChestGood.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 101, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      DiamondGood.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGood, Sh.Settings.DiamondGood>("Sh.Settings.DiamondGood.ext", Sh.Settings.ShopGood.DefaultInstance, (Sh.Settings.DiamondGood) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.DiamondGood.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 102, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      // Field number 103 is not assigned in this list, so CraftPieceGood takes 104 and the numbers
      // run on to 116.
      CraftPieceGood.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGood, Sh.Settings.CraftPieceGood>("Sh.Settings.CraftPieceGood.ext", Sh.Settings.ShopGood.DefaultInstance, (Sh.Settings.CraftPieceGood) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.CraftPieceGood.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 104, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      EquipmentGood.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGood, Sh.Settings.EquipmentGood>("Sh.Settings.EquipmentGood.ext", Sh.Settings.ShopGood.DefaultInstance, (Sh.Settings.EquipmentGood) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.EquipmentGood.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 105, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      PortalSpellGood.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGood, Sh.Settings.PortalSpellGood>("Sh.Settings.PortalSpellGood.ext", Sh.Settings.ShopGood.DefaultInstance, (Sh.Settings.PortalSpellGood) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.PortalSpellGood.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 106, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      RandomRewardGood.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGood, Sh.Settings.RandomRewardGood>("Sh.Settings.RandomRewardGood.ext", Sh.Settings.ShopGood.DefaultInstance, (Sh.Settings.RandomRewardGood) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.RandomRewardGood.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 107, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      SoulModifierGood.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGood, Sh.Settings.SoulModifierGood>("Sh.Settings.SoulModifierGood.ext", Sh.Settings.ShopGood.DefaultInstance, (Sh.Settings.SoulModifierGood) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.SoulModifierGood.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 108, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      AnimalGood.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGood, Sh.Settings.AnimalGood>("Sh.Settings.AnimalGood.ext", Sh.Settings.ShopGood.DefaultInstance, (Sh.Settings.AnimalGood) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.AnimalGood.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 109, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      RelativeResourceGood.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGood, Sh.Settings.RelativeResourceGood>("Sh.Settings.RelativeResourceGood.ext", Sh.Settings.ShopGood.DefaultInstance, (Sh.Settings.RelativeResourceGood) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.RelativeResourceGood.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 110, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      PeriodicChestGood.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGood, Sh.Settings.PeriodicChestGood>("Sh.Settings.PeriodicChestGood.ext", Sh.Settings.ShopGood.DefaultInstance, (Sh.Settings.PeriodicChestGood) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.PeriodicChestGood.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 111, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      PremiumGood.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGood, Sh.Settings.PremiumGood>("Sh.Settings.PremiumGood.ext", Sh.Settings.ShopGood.DefaultInstance, (Sh.Settings.PremiumGood) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.PremiumGood.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 112, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      AutoClickerGood.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGood, Sh.Settings.AutoClickerGood>("Sh.Settings.AutoClickerGood.ext", Sh.Settings.ShopGood.DefaultInstance, (Sh.Settings.AutoClickerGood) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.AutoClickerGood.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 113, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      GeneratedEquipmentGood.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGood, Sh.Settings.GeneratedEquipmentGood>("Sh.Settings.GeneratedEquipmentGood.ext", Sh.Settings.ShopGood.DefaultInstance, (Sh.Settings.GeneratedEquipmentGood) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.GeneratedEquipmentGood.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 114, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      AdsChestGood.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGood, Sh.Settings.AdsChestGood>("Sh.Settings.AdsChestGood.ext", Sh.Settings.ShopGood.DefaultInstance, (Sh.Settings.AdsChestGood) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.AdsChestGood.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 115, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      // RewardListGood at 116 is the last ShopGood extension; the lines below extend other
      // containers.
      RewardListGood.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGood, Sh.Settings.RewardListGood>("Sh.Settings.RewardListGood.ext", Sh.Settings.ShopGood.DefaultInstance, (Sh.Settings.RewardListGood) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.RewardListGood.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 116, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      // Numbers start again at 100 because they only need to be unique within one container type.
      // These three extend ShopGoodView, not ShopGood, so 100 here cannot clash with RoomGood's
      // 100.
      AnimalGoodView.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGoodView, Sh.Settings.AnimalGoodView>("Sh.Settings.AnimalGoodView.ext", Sh.Settings.ShopGoodView.DefaultInstance, (Sh.Settings.AnimalGoodView) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.AnimalGoodView.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 100, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      GemstoneGoodView.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGoodView, Sh.Settings.GemstoneGoodView>("Sh.Settings.GemstoneGoodView.ext", Sh.Settings.ShopGoodView.DefaultInstance, (Sh.Settings.GemstoneGoodView) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.GemstoneGoodView.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 101, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      EtherMultiplierGoodView.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.ShopGoodView, Sh.Settings.EtherMultiplierGoodView>("Sh.Settings.EtherMultiplierGoodView.ext", Sh.Settings.ShopGoodView.DefaultInstance, (Sh.Settings.EtherMultiplierGoodView) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.EtherMultiplierGoodView.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 102, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      // These two extend RewardListGoodView, using numbers 100 and 101.
      RewardListGoodViewTwoEquipmentView.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.RewardListGoodView, Sh.Settings.RewardListGoodViewTwoEquipmentView>("Sh.Settings.RewardListGoodViewTwoEquipmentView.ext", Sh.Settings.RewardListGoodView.DefaultInstance, (Sh.Settings.RewardListGoodViewTwoEquipmentView) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.RewardListGoodViewTwoEquipmentView.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 100, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      RewardListGoodViewAutoClicker.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.RewardListGoodView, Sh.Settings.RewardListGoodViewAutoClicker>("Sh.Settings.RewardListGoodViewAutoClicker.ext", Sh.Settings.RewardListGoodView.DefaultInstance, (Sh.Settings.RewardListGoodViewAutoClicker) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.RewardListGoodViewAutoClicker.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 101, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      // Category extensions on GoodsCategory, again numbered from 100.
      SimpleCategories.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.GoodsCategory, Sh.Settings.SimpleCategories>("Sh.Settings.SimpleCategories.ext", Sh.Settings.GoodsCategory.DefaultInstance, (Sh.Settings.SimpleCategories) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.SimpleCategories.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 100, Google.ProtocolBuffers.Descriptors.FieldType.Message);
      // Field 101 on GoodsCategory, whose tag is 101 << 3 | 2 = 810.
      RotatedWithCommonTimeCategory.Ext = new Google.ProtocolBuffers.GeneratedExtensionLite<Sh.Settings.GoodsCategory, Sh.Settings.RotatedWithCommonTimeCategory>("Sh.Settings.RotatedWithCommonTimeCategory.ext", Sh.Settings.GoodsCategory.DefaultInstance, (Sh.Settings.RotatedWithCommonTimeCategory) null, (Google.ProtocolBuffers.IMessageLite) Sh.Settings.RotatedWithCommonTimeCategory.DefaultInstance, (Google.ProtocolBuffers.IEnumLiteMap) null, 101, Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    
    #region Extension registration
    /// <summary>
    /// Adds every extension built in the static constructor to the given registry. The parsing
    /// constructors send each tag they do not handle to ParseUnknownField together with the
    /// registry, so a registry filled here lets fields 100 and up on the four containers be matched
    /// to these message types. Call this before parsing any message that may carry these
    /// extensions. Calling this static method runs Shop's static constructor first, so no Ext value
    /// is still unassigned when it is added.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      // The sixteen ShopGood extensions come first, in the same order as the static constructor.
      registry.Add(Sh.Settings.RoomGood.Ext);
      registry.Add(Sh.Settings.ChestGood.Ext);
      registry.Add(Sh.Settings.DiamondGood.Ext);
      registry.Add(Sh.Settings.CraftPieceGood.Ext);
      registry.Add(Sh.Settings.EquipmentGood.Ext);
      registry.Add(Sh.Settings.PortalSpellGood.Ext);
      registry.Add(Sh.Settings.RandomRewardGood.Ext);
      registry.Add(Sh.Settings.SoulModifierGood.Ext);
      registry.Add(Sh.Settings.AnimalGood.Ext);
      registry.Add(Sh.Settings.RelativeResourceGood.Ext);
      registry.Add(Sh.Settings.PeriodicChestGood.Ext);
      registry.Add(Sh.Settings.PremiumGood.Ext);
      registry.Add(Sh.Settings.AutoClickerGood.Ext);
      registry.Add(Sh.Settings.GeneratedEquipmentGood.Ext);
      registry.Add(Sh.Settings.AdsChestGood.Ext);
      registry.Add(Sh.Settings.RewardListGood.Ext);
      // From here the entries cover the view, reward list view and category extensions.
      registry.Add(Sh.Settings.AnimalGoodView.Ext);
      registry.Add(Sh.Settings.GemstoneGoodView.Ext);
      registry.Add(Sh.Settings.EtherMultiplierGoodView.Ext);
      registry.Add(Sh.Settings.RewardListGoodViewTwoEquipmentView.Ext);
      registry.Add(Sh.Settings.RewardListGoodViewAutoClicker.Ext);
      // The two GoodsCategory extensions are the last entries added.
      registry.Add(Sh.Settings.SimpleCategories.Ext);
      registry.Add(Sh.Settings.RotatedWithCommonTimeCategory.Ext);
    }
    #endregion
    
  }
  #endregion
  
}

#endregion Designer generated code
