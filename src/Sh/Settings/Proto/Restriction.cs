/*
 * Builds the protobuf-lite extension handles that let many concrete restriction messages travel
 * inside one shared Sh.Settings.Restriction message, each under its own field number. The static
 * constructor creates one GeneratedExtensionLite per restriction type and stores it in that type's
 * static Ext field. RegisterAllExtensions then copies Ext values into an ExtensionRegistry, which
 * a parser needs before it can recognise those fields. Calling RegisterAllExtensions is a use of
 * this class, so the constructor has always run first and the handles it assigns are already in
 * place.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings.Proto {
  /// <summary>
  /// The attribute marks this class as non-user code, so a debugger with Just My Code enabled steps
  /// over its members.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static class Restriction {
    /// <summary>
    /// The lite runtime works without reflection descriptors, so the constructor sets this to null
    /// and nothing in this class reads it.
    /// </summary>
    internal static readonly object Descriptor;
    /// <summary>
    /// Runs once, before any static member of this class is first used. Every statement writes a
    /// field on another class, so the values set here appear only after something has touched this
    /// class.
    /// </summary>
    static Restriction() {
      Descriptor = null;
      // The arguments, in order, are: the extension's full name, the default instance of the
      // message being extended, a null default value, the default instance of the extension's own
      // message type, a null enum map because the field is a message, the field number and the
      // wire field type. A message field is length-delimited (wire type 2), so field 100 gets tag
      // 100 << 3 | 2 = 802, written as the varint bytes 0xA2 0x06.
      UnitStatRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.UnitStatRestriction>("Sh.Settings.UnitStatRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.UnitStatRestriction.DefaultInstance, null, 100, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      // A reader maps the field number alone back to UnitSexRestriction; the full-name string does
      // not decide that. Numbers must therefore be unique among extensions of
      // Sh.Settings.Restriction and must not change once data has been written with them.
      UnitSexRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.UnitSexRestriction>("Sh.Settings.UnitSexRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.UnitSexRestriction.DefaultInstance, null, 101, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      // The constructor skips 102 here, and later 112, 114, 121 to 123 and 125 to 134. A new
      // extension needs a number that no other extension of this message uses, not just one absent
      // from this list.
      UnitWorkingInRoomRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.UnitWorkingInRoomRestriction>("Sh.Settings.UnitWorkingInRoomRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.UnitWorkingInRoomRestriction.DefaultInstance, null, 103, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      RoomExistingGradeRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.RoomExistingGradeRestriction>("Sh.Settings.RoomExistingGradeRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.RoomExistingGradeRestriction.DefaultInstance, null, 104, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      RoomExistingGradeCountRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.RoomExistingGradeCountRestriction>("Sh.Settings.RoomExistingGradeCountRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.RoomExistingGradeCountRestriction.DefaultInstance, null, 105, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      // Each line differs from the others only in the type pair, the name string and the field
      // number. The containing type is always Sh.Settings.Restriction, so all these extensions
      // draw from one number space.
      TravelPassedRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.TravelPassedRestriction>("Sh.Settings.TravelPassedRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.TravelPassedRestriction.DefaultInstance, null, 106, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      ZoneCompletedRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.ZoneCompletedRestriction>("Sh.Settings.ZoneCompletedRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.ZoneCompletedRestriction.DefaultInstance, null, 107, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      PveCompletedCountRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.PveCompletedCountRestriction>("Sh.Settings.PveCompletedCountRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.PveCompletedCountRestriction.DefaultInstance, null, 108, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      UnitWithMaxStatRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.UnitWithMaxStatRestriction>("Sh.Settings.UnitWithMaxStatRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.UnitWithMaxStatRestriction.DefaultInstance, null, 109, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      // The handle is stored on the type it describes. Callers reach this extension through
      // CountryRestriction.Ext rather than through this class, and get it only after this
      // constructor has run.
      CountryRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.CountryRestriction>("Sh.Settings.CountryRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.CountryRestriction.DefaultInstance, null, 110, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      RatingRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.RatingRestriction>("Sh.Settings.RatingRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.RatingRestriction.DefaultInstance, null, 111, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      GameIdRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.GameIdRestriction>("Sh.Settings.GameIdRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.GameIdRestriction.DefaultInstance, null, 113, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      RegistrationTimeRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.RegistrationTimeRestriction>("Sh.Settings.RegistrationTimeRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.RegistrationTimeRestriction.DefaultInstance, null, 115, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      // Like the other entries, this one is registered as FieldType.Message. The payload is a
      // nested UserIdDivisionByModRestriction message, not a scalar, and its encoding follows that
      // message's own fields.
      UserIdDivisionByModRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.UserIdDivisionByModRestriction>("Sh.Settings.UserIdDivisionByModRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.UserIdDivisionByModRestriction.DefaultInstance, null, 116, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      PortalRoomGradeRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.PortalRoomGradeRestriction>("Sh.Settings.PortalRoomGradeRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.PortalRoomGradeRestriction.DefaultInstance, null, 117, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      AnimalsCountRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.AnimalsCountRestriction>("Sh.Settings.AnimalsCountRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.AnimalsCountRestriction.DefaultInstance, null, 118, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      PremiumRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.PremiumRestriction>("Sh.Settings.PremiumRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.PremiumRestriction.DefaultInstance, null, 119, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      TimeSinceRegistrationRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.TimeSinceRegistrationRestriction>("Sh.Settings.TimeSinceRegistrationRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.TimeSinceRegistrationRestriction.DefaultInstance, null, 120, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      // After 124 the numbers jump straight to 135, the next handle created.
      BlockPlayersRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.BlockPlayersRestriction>("Sh.Settings.BlockPlayersRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.BlockPlayersRestriction.DefaultInstance, null, 124, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      // From 135 the numbers run without gaps up to 144.
      UnitBattleClassRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.UnitBattleClassRestriction>("Sh.Settings.UnitBattleClassRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.UnitBattleClassRestriction.DefaultInstance, null, 135, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      HasEquipmentViewRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.HasEquipmentViewRestriction>("Sh.Settings.HasEquipmentViewRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.HasEquipmentViewRestriction.DefaultInstance, null, 136, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      HasRuneRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.HasRuneRestriction>("Sh.Settings.HasRuneRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.HasRuneRestriction.DefaultInstance, null, 137, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      CollectionsCountInGroupRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.CollectionsCountInGroupRestriction>("Sh.Settings.CollectionsCountInGroupRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.CollectionsCountInGroupRestriction.DefaultInstance, null, 138, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      HasCastleCustomizationRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.HasCastleCustomizationRestriction>("Sh.Settings.HasCastleCustomizationRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.HasCastleCustomizationRestriction.DefaultInstance, null, 139, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      HasEquipmentRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.HasEquipmentRestriction>("Sh.Settings.HasEquipmentRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.HasEquipmentRestriction.DefaultInstance, null, 140, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      CurrentTimeRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.CurrentTimeRestriction>("Sh.Settings.CurrentTimeRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.CurrentTimeRestriction.DefaultInstance, null, 141, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      ConstellationLevelRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.ConstellationLevelRestriction>("Sh.Settings.ConstellationLevelRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.ConstellationLevelRestriction.DefaultInstance, null, 142, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      ConstellationItemLevelRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.ConstellationItemLevelRestriction>("Sh.Settings.ConstellationItemLevelRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.ConstellationItemLevelRestriction.DefaultInstance, null, 143, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
      // This is the last handle. Adding a new restriction takes a line here plus a matching Add in
      // RegisterAllExtensions; otherwise parsers built from that registry will not decode the new
      // field as its type.
      RelicCardsRestriction.Ext = new global::Google.ProtocolBuffers.GeneratedExtensionLite<global::Sh.Settings.Restriction, global::Sh.Settings.RelicCardsRestriction>("Sh.Settings.RelicCardsRestriction.ext", global::Sh.Settings.Restriction.DefaultInstance, null, global::Sh.Settings.RelicCardsRestriction.DefaultInstance, null, 144, global::Google.ProtocolBuffers.Descriptors.FieldType.Message);
    }
    /// <summary>
    /// Adds every handle to the caller's registry, which a parser uses to turn extension fields of
    /// a Restriction message into typed messages. The method does not check registry, so a null
    /// argument fails at the first Add.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
      // The first eight entries come from Ext fields that this class's constructor never assigns.
      // The registry receives whatever those fields hold at the moment this method runs.
      registry.Add(global::Sh.Settings.SettlersCountRestriction.Ext);
      registry.Add(global::Sh.Settings.ResourceAmountRestriction.Ext);
      registry.Add(global::Sh.Settings.OfferActionationCountRestriction.Ext);
      registry.Add(global::Sh.Settings.LastPaymentTimeRestriction.Ext);
      registry.Add(global::Sh.Settings.InactivePremiumRestriction.Ext);
      registry.Add(global::Sh.Settings.ConfiguredValueRestriction.Ext);
      registry.Add(global::Sh.Settings.CompletedTourneyCountRestriction.Ext);
      registry.Add(global::Sh.Settings.BoughtDiamondsPerPeriodRestriction.Ext);
      // From here the order follows the constructor, field 100 upward. Each constructor line has
      // its Add at the same position in this block, which makes it easy to check that none is
      // missing.
      registry.Add(global::Sh.Settings.UnitStatRestriction.Ext);
      registry.Add(global::Sh.Settings.UnitSexRestriction.Ext);
      registry.Add(global::Sh.Settings.UnitWorkingInRoomRestriction.Ext);
      registry.Add(global::Sh.Settings.RoomExistingGradeRestriction.Ext);
      registry.Add(global::Sh.Settings.RoomExistingGradeCountRestriction.Ext);
      registry.Add(global::Sh.Settings.TravelPassedRestriction.Ext);
      registry.Add(global::Sh.Settings.ZoneCompletedRestriction.Ext);
      registry.Add(global::Sh.Settings.PveCompletedCountRestriction.Ext);
      registry.Add(global::Sh.Settings.UnitWithMaxStatRestriction.Ext);
      registry.Add(global::Sh.Settings.CountryRestriction.Ext);
      registry.Add(global::Sh.Settings.RatingRestriction.Ext);
      registry.Add(global::Sh.Settings.GameIdRestriction.Ext);
      registry.Add(global::Sh.Settings.RegistrationTimeRestriction.Ext);
      registry.Add(global::Sh.Settings.UserIdDivisionByModRestriction.Ext);
      registry.Add(global::Sh.Settings.PortalRoomGradeRestriction.Ext);
      registry.Add(global::Sh.Settings.AnimalsCountRestriction.Ext);
      registry.Add(global::Sh.Settings.PremiumRestriction.Ext);
      registry.Add(global::Sh.Settings.TimeSinceRegistrationRestriction.Ext);
      registry.Add(global::Sh.Settings.BlockPlayersRestriction.Ext);
      registry.Add(global::Sh.Settings.UnitBattleClassRestriction.Ext);
      registry.Add(global::Sh.Settings.HasEquipmentViewRestriction.Ext);
      registry.Add(global::Sh.Settings.HasRuneRestriction.Ext);
      registry.Add(global::Sh.Settings.CollectionsCountInGroupRestriction.Ext);
      registry.Add(global::Sh.Settings.HasCastleCustomizationRestriction.Ext);
      registry.Add(global::Sh.Settings.HasEquipmentRestriction.Ext);
      registry.Add(global::Sh.Settings.CurrentTimeRestriction.Ext);
      registry.Add(global::Sh.Settings.ConstellationLevelRestriction.Ext);
      registry.Add(global::Sh.Settings.ConstellationItemLevelRestriction.Ext);
      // Matches the constructor's last handle, field 144, and completes the set a parser needs to
      // read every extension created above.
      registry.Add(global::Sh.Settings.RelicCardsRestriction.Ext);
    }
  }
}
