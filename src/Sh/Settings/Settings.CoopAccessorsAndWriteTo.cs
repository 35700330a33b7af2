/*
 * Exposes the co-op part of the Settings protocol buffer message through read-only accessors, and
 * serializes every populated field of the message to a coded output stream. Each co-op field has a
 * pair of accessors: a check (HasX for a single nested message, XNullOrEmpty for a list) and a
 * getter that returns the backing field as it is. WriteTo and these accessors read the same
 * private fields, which the rest of the partial class declares and fills. WriteTo first calls
 * CalcSerializedSize, then writes the fields in ascending field-number order from 1 to 136,
 * skipping any that are null or empty. SerializedSize recomputes its value through that same
 * CalcSerializedSize call.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::System.Collections.ObjectModel;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections;
using scg2 = global::System.Collections.Generic;
namespace Sh.Settings {
  public sealed partial class Settings : pb::GeneratedMessageLite<Settings> {

    /// <summary>
    /// Returns the same collection instance held in coopTravelZones_, so it is null whenever that
    /// field is null. WriteTo writes nothing for field 128 in that case, and also when the list is
    /// empty.
    /// </summary>
    public pbc::ReadOnlyCollection<global::Sh.Settings.TravelZone> CoopTravelZonesList {
      get { return coopTravelZones_; }
    }

    /// <summary>
    /// True both when the list is null and when it has zero entries. That is the exact condition
    /// under which WriteTo omits field 130, so a true result means this field adds no bytes to the
    /// output.
    /// </summary>
    public bool CoopPointContentsNullOrEmpty {
      get { return coopPointContents_ == null || coopPointContents_.Count == 0; }
    }
    /// <summary>
    /// Can return null, so callers should test CoopPointContentsNullOrEmpty before they enumerate.
    /// The ReadOnlyCollection wrapper stops callers from adding or removing entries through this
    /// property.
    /// </summary>
    public pbc::ReadOnlyCollection<global::Sh.Settings.CoopPointContent> CoopPointContentsList {
      get { return coopPointContents_; }
    }

    public bool CoopPointShopNullOrEmpty {
      get { return coopPointShop_ == null || coopPointShop_.Count == 0; }
    }
    /// <summary>
    /// The element type here differs from ShopGood. The ShopGood lists below are written under
    /// their own field numbers, 132 and 136, so the receiver keeps them apart.
    /// </summary>
    public pbc::ReadOnlyCollection<global::Sh.Settings.CoopPointShop> CoopPointShopList {
      get { return coopPointShop_; }
    }

    /// <summary>
    /// Follows the same null-or-empty rule as the other list checks. It governs field 132 in
    /// WriteTo.
    /// </summary>
    public bool CoopPointShopGoodsNullOrEmpty {
      get { return coopPointShopGoods_ == null || coopPointShopGoods_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.ShopGood> CoopPointShopGoodsList {
      get { return coopPointShopGoods_; }
    }

    /// <summary>
    /// Checks only for null. A ParametrizedMobs instance with no fields set still counts as
    /// present, and WriteTo still emits it under field 133 as a tag followed by a zero length.
    /// </summary>
    public bool HasParametrizedMobs {
      get { return parametrizedMobs_ != null; }
    }
    /// <summary>
    /// Returns null rather than a default instance when the field is unset, so test
    /// HasParametrizedMobs first.
    /// </summary>
    public global::Sh.Settings.ParametrizedMobs ParametrizedMobs {
      get { return parametrizedMobs_; }
    }

    /// <summary>
    /// Mirrors the omission rule WriteTo applies to field 134.
    /// </summary>
    public bool CoopRewardInfoNullOrEmpty {
      get { return coopRewardInfo_ == null || coopRewardInfo_.Count == 0; }
    }
    public pbc::ReadOnlyCollection<global::Sh.Settings.CoopRewardInfo> CoopRewardInfoList {
      get { return coopRewardInfo_; }
    }

    /// <summary>
    /// Decides whether field 135 appears in the output, since WriteTo writes coopGlobalShop_
    /// exactly when this returns true.
    /// </summary>
    public bool HasCoopGlobalShop {
      get { return coopGlobalShop_ != null; }
    }
    public global::Sh.Settings.GlobalShop CoopGlobalShop {
      get { return coopGlobalShop_; }
    }

    public bool CoopGlobalShopGoodsNullOrEmpty {
      get { return coopGlobalShopGoods_ == null || coopGlobalShopGoods_.Count == 0; }
    }
    /// <summary>
    /// Holds the same element type as CoopPointShopGoodsList but is a separate field, numbered 136,
    /// the last one WriteTo writes.
    /// </summary>
    public pbc::ReadOnlyCollection<global::Sh.Settings.ShopGood> CoopGlobalShopGoodsList {
      get { return coopGlobalShopGoods_; }
    }
    /// <summary>
    /// Emits each field under a fixed field number in ascending order, and the receiver matches
    /// fields by number, not by position. Single messages go through WriteMessage and lists through
    /// WriteMessageArray, and each is guarded so that unset data produces no bytes at all.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The returned total is discarded, because WriteTo itself never uses it. The call runs
      // before any field is written.
      CalcSerializedSize();
      // A null list and an empty list both write nothing here, so a reader of the output cannot
      // tell them apart. WriteMessageArray writes each element as its own record under the field
      // number, so three rooms become three field-1 records.
      if (rooms_ != null && rooms_.Count > 0) {
        output.WriteMessageArray(1, rooms_);
      }
      // Written whenever the reference is non-null. Under the protobuf wire format, field 2 with
      // the length-delimited wire type has the one-byte tag (2<<3)|2 = 18, followed by the nested
      // message's length and bytes.
      if (shop_ != null) {
        output.WriteMessage(2, shop_);
      }
      if (globalSettings_ != null) {
        output.WriteMessage(3, globalSettings_);
      }
      if (resources_ != null && resources_.Count > 0) {
        output.WriteMessageArray(4, resources_);
      }
      if (unitStats_ != null && unitStats_.Count > 0) {
        output.WriteMessageArray(5, unitStats_);
      }
      if (unit_ != null) {
        output.WriteMessage(6, unit_);
      }
      if (defaultEquipments_ != null && defaultEquipments_.Count > 0) {
        output.WriteMessageArray(7, defaultEquipments_);
      }
      if (equipments_ != null && equipments_.Count > 0) {
        output.WriteMessageArray(8, equipments_);
      }
      if (equipmentTiers_ != null && equipmentTiers_.Count > 0) {
        output.WriteMessageArray(9, equipmentTiers_);
      }
      if (rarity_ != null && rarity_.Count > 0) {
        output.WriteMessageArray(10, rarity_);
      }
      if (damageType_ != null && damageType_.Count > 0) {
        output.WriteMessageArray(11, damageType_);
      }
      // No field 12 is written, so the numbering jumps from 11 to 13. Numbers only need to be
      // unique, and a gap just means this method emits nothing for that number.
      if (locationBounds_ != null) {
        output.WriteMessage(13, locationBounds_);
      }
      if (throneRoom_ != null && throneRoom_.Count > 0) {
        output.WriteMessageArray(14, throneRoom_);
      }
      if (obstacles_ != null && obstacles_.Count > 0) {
        output.WriteMessageArray(15, obstacles_);
      }
      // Field 16 is the first field that needs a two-byte tag: (16<<3)|2 = 130 is at least 128, so
      // its varint takes two bytes, while fields 1 to 15 fit in one.
      if (battleSettings_ != null) {
        output.WriteMessage(16, battleSettings_);
      }
      if (weaponAnimationData_ != null && weaponAnimationData_.Count > 0) {
        output.WriteMessageArray(17, weaponAnimationData_);
      }
      if (happiness_ != null) {
        output.WriteMessage(18, happiness_);
      }
      if (travelMap_ != null && travelMap_.Count > 0) {
        output.WriteMessageArray(19, travelMap_);
      }
      if (mobSettings_ != null && mobSettings_.Count > 0) {
        output.WriteMessageArray(20, mobSettings_);
      }
      if (pvpSettings_ != null) {
        output.WriteMessage(21, pvpSettings_);
      }
      // The numbering jumps from 21 to 24 here. Writing stays in ascending order, which is the
      // order the protobuf format recommends.
      if (wishes_ != null && wishes_.Count > 0) {
        output.WriteMessageArray(24, wishes_);
      }
      if (hiddenStatsSettings_ != null) {
        output.WriteMessage(26, hiddenStatsSettings_);
      }
      if (fighterToHealthRelation_ != null) {
        output.WriteMessage(28, fighterToHealthRelation_);
      }
      if (quests_ != null && quests_.Count > 0) {
        output.WriteMessageArray(29, quests_);
      }
      if (questsChapter_ != null && questsChapter_.Count > 0) {
        output.WriteMessageArray(30, questsChapter_);
      }
      if (questsDaily_ != null) {
        output.WriteMessage(31, questsDaily_);
      }
      if (abilities_ != null && abilities_.Count > 0) {
        output.WriteMessageArray(32, abilities_);
      }
      // Fields 33 and 34 are not written here, and the sequence resumes at 35.
      if (levels_ != null && levels_.Count > 0) {
        output.WriteMessageArray(35, levels_);
      }
      if (achievements_ != null && achievements_.Count > 0) {
        output.WriteMessageArray(36, achievements_);
      }
      if (diamonds_ != null && diamonds_.Count > 0) {
        output.WriteMessageArray(37, diamonds_);
      }
      if (rewardPacks_ != null && rewardPacks_.Count > 0) {
        output.WriteMessageArray(38, rewardPacks_);
      }
      if (tutorials_ != null) {
        output.WriteMessage(40, tutorials_);
      }
      if (tutorialAssistants_ != null && tutorialAssistants_.Count > 0) {
        output.WriteMessageArray(41, tutorialAssistants_);
      }
      if (friendsGifts_ != null) {
        output.WriteMessage(42, friendsGifts_);
      }
      if (chests_ != null && chests_.Count > 0) {
        output.WriteMessageArray(45, chests_);
      }
      if (equipmentSlotSettings_ != null && equipmentSlotSettings_.Count > 0) {
        output.WriteMessageArray(46, equipmentSlotSettings_);
      }
      if (convertPrices_ != null) {
        output.WriteMessage(47, convertPrices_);
      }
      if (randomEvents_ != null) {
        output.WriteMessage(48, randomEvents_);
      }
      if (defences_ != null) {
        output.WriteMessage(49, defences_);
      }
      if (invasions_ != null && invasions_.Count > 0) {
        output.WriteMessageArray(50, invasions_);
      }
      if (craftPieces_ != null && craftPieces_.Count > 0) {
        output.WriteMessageArray(51, craftPieces_);
      }
      if (craftRules_ != null && craftRules_.Count > 0) {
        output.WriteMessageArray(52, craftRules_);
      }
      if (disenchantSettings_ != null && disenchantSettings_.Count > 0) {
        output.WriteMessageArray(53, disenchantSettings_);
      }
      if (tutorialBattles_ != null && tutorialBattles_.Count > 0) {
        output.WriteMessageArray(55, tutorialBattles_);
      }
      if (spells_ != null && spells_.Count > 0) {
        output.WriteMessageArray(56, spells_);
      }
      if (battleClasses_ != null && battleClasses_.Count > 0) {
        output.WriteMessageArray(57, battleClasses_);
      }
      if (breedingSettings_ != null) {
        output.WriteMessage(59, breedingSettings_);
      }
      if (adminMessageSettings_ != null) {
        output.WriteMessage(60, adminMessageSettings_);
      }
      if (fakeSocialCharacters_ != null && fakeSocialCharacters_.Count > 0) {
        output.WriteMessageArray(61, fakeSocialCharacters_);
      }
      if (fakeWallposts_ != null && fakeWallposts_.Count > 0) {
        output.WriteMessageArray(62, fakeWallposts_);
      }
      if (portal_ != null) {
        output.WriteMessage(63, portal_);
      }
      if (portalSpells_ != null && portalSpells_.Count > 0) {
        output.WriteMessageArray(64, portalSpells_);
      }
      // Field 65 is not written here, and field 66 follows field 64.
      if (premiumAccount_ != null && premiumAccount_.Count > 0) {
        output.WriteMessageArray(66, premiumAccount_);
      }
      if (soundsSettings_ != null) {
        output.WriteMessage(67, soundsSettings_);
      }
      if (clanSettings_ != null) {
        output.WriteMessage(68, clanSettings_);
      }
      if (locales_ != null && locales_.Count > 0) {
        output.WriteMessageArray(69, locales_);
      }
      if (clanEmblemsAndColors_ != null) {
        output.WriteMessage(70, clanEmblemsAndColors_);
      }
      if (animals_ != null && animals_.Count > 0) {
        output.WriteMessageArray(71, animals_);
      }
      if (offers_ != null) {
        output.WriteMessage(72, offers_);
      }
      if (autoClickers_ != null && autoClickers_.Count > 0) {
        output.WriteMessageArray(73, autoClickers_);
      }
      if (pushNotifications_ != null && pushNotifications_.Count > 0) {
        output.WriteMessageArray(74, pushNotifications_);
      }
      if (playerBack_ != null) {
        output.WriteMessage(75, playerBack_);
      }
      if (tourneySettings_ != null) {
        output.WriteMessage(76, tourneySettings_);
      }
      if (trophySettings_ != null) {
        output.WriteMessage(77, trophySettings_);
      }
      if (profileSettings_ != null) {
        output.WriteMessage(78, profileSettings_);
      }
      // The number jumps from 78 to 81, and the ascending order is kept through this part of the
      // method.
      if (clanWars_ != null) {
        output.WriteMessage(81, clanWars_);
      }
      if (battleModifiers_ != null && battleModifiers_.Count > 0) {
        output.WriteMessageArray(83, battleModifiers_);
      }
      if (equipmentViews_ != null && equipmentViews_.Count > 0) {
        output.WriteMessageArray(84, equipmentViews_);
      }
      if (summonedMobs_ != null && summonedMobs_.Count > 0) {
        output.WriteMessageArray(85, summonedMobs_);
      }
      if (refundSettings_ != null) {
        output.WriteMessage(86, refundSettings_);
      }
      if (gemstoneSettings_ != null) {
        output.WriteMessage(87, gemstoneSettings_);
      }
      if (gemstoneSlotGenerationRules_ != null && gemstoneSlotGenerationRules_.Count > 0) {
        output.WriteMessageArray(88, gemstoneSlotGenerationRules_);
      }
      if (customShopGoods_ != null && customShopGoods_.Count > 0) {
        output.WriteMessageArray(89, customShopGoods_);
      }
      if (crusadeSettings_ != null) {
        output.WriteMessage(90, crusadeSettings_);
      }
      if (crusadeBattleShop_ != null) {
        output.WriteMessage(91, crusadeBattleShop_);
      }
      if (crusadeSpells_ != null && crusadeSpells_.Count > 0) {
        output.WriteMessageArray(92, crusadeSpells_);
      }
      if (trainingAdsSettings_ != null && trainingAdsSettings_.Count > 0) {
        output.WriteMessageArray(93, trainingAdsSettings_);
      }
      if (captcha_ != null) {
        output.WriteMessage(94, captcha_);
      }
      // The number jumps from 94 to 98, and the order continues upward from here.
      if (battleNavigation_ != null && battleNavigation_.Count > 0) {
        output.WriteMessageArray(98, battleNavigation_);
      }
      if (customizeCastleSettings_ != null) {
        output.WriteMessage(99, customizeCastleSettings_);
      }
      if (advertisingSettings_ != null) {
        output.WriteMessage(101, advertisingSettings_);
      }
      if (festivalSettings_ != null && festivalSettings_.Count > 0) {
        output.WriteMessageArray(102, festivalSettings_);
      }
      if (lotterySettings_ != null && lotterySettings_.Count > 0) {
        output.WriteMessageArray(103, lotterySettings_);
      }
      if (pushNotificationSettings_ != null) {
        output.WriteMessage(104, pushNotificationSettings_);
      }
      if (lossRecoverySettings_ != null) {
        output.WriteMessage(105, lossRecoverySettings_);
      }
      if (festivalShops_ != null && festivalShops_.Count > 0) {
        output.WriteMessageArray(106, festivalShops_);
      }
      if (festivalGoods_ != null && festivalGoods_.Count > 0) {
        output.WriteMessageArray(107, festivalGoods_);
      }
      if (clanGifts_ != null && clanGifts_.Count > 0) {
        output.WriteMessageArray(108, clanGifts_);
      }
      if (commanderPathSettings_ != null && commanderPathSettings_.Count > 0) {
        output.WriteMessageArray(109, commanderPathSettings_);
      }
      if (summonSettings_ != null && summonSettings_.Count > 0) {
        output.WriteMessageArray(110, summonSettings_);
      }
      if (presentsSettings_ != null) {
        output.WriteMessage(111, presentsSettings_);
      }
      if (runeSettings_ != null) {
        output.WriteMessage(112, runeSettings_);
      }
      if (collectionSets_ != null && collectionSets_.Count > 0) {
        output.WriteMessageArray(113, collectionSets_);
      }
      if (collectionCards_ != null && collectionCards_.Count > 0) {
        output.WriteMessageArray(114, collectionCards_);
      }
      if (festivalTravelZones_ != null && festivalTravelZones_.Count > 0) {
        output.WriteMessageArray(115, festivalTravelZones_);
      }
      if (collectionsDropSettings_ != null && collectionsDropSettings_.Count > 0) {
        output.WriteMessageArray(116, collectionsDropSettings_);
      }
      if (collectionsSmartDrop_ != null && collectionsSmartDrop_.Count > 0) {
        output.WriteMessageArray(117, collectionsSmartDrop_);
      }
      if (collectorPasses_ != null && collectorPasses_.Count > 0) {
        output.WriteMessageArray(118, collectorPasses_);
      }
      if (votingsSettings_ != null && votingsSettings_.Count > 0) {
        output.WriteMessageArray(119, votingsSettings_);
      }
      if (skeletonViewAdjustments_ != null && skeletonViewAdjustments_.Count > 0) {
        output.WriteMessageArray(120, skeletonViewAdjustments_);
      }
      if (festivalGlobalProgresses_ != null && festivalGlobalProgresses_.Count > 0) {
        output.WriteMessageArray(121, festivalGlobalProgresses_);
      }
      if (longNews_ != null && longNews_.Count > 0) {
        output.WriteMessageArray(122, longNews_);
      }
      if (serverStopMessageSettings_ != null) {
        output.WriteMessage(123, serverStopMessageSettings_);
      }
      if (rewardVisualizers_ != null && rewardVisualizers_.Count > 0) {
        output.WriteMessageArray(124, rewardVisualizers_);
      }
      if (chestRewardInfos_ != null && chestRewardInfos_.Count > 0) {
        output.WriteMessageArray(125, chestRewardInfos_);
      }
      if (hero_ != null) {
        output.WriteMessage(126, hero_);
      }
      // Field 127 is the last field whose tag still fits in two bytes with room to spare:
      // (127<<3)|2 = 1018.
      if (coop_ != null) {
        output.WriteMessage(127, coop_);
      }
      // From here on, the guards match the co-op accessors above: field 128 is empty exactly when
      // the collection behind CoopTravelZonesList is null or empty. The numbering then skips 129.
      if (coopTravelZones_ != null && coopTravelZones_.Count > 0) {
        output.WriteMessageArray(128, coopTravelZones_);
      }
      if (coopPointContents_ != null && coopPointContents_.Count > 0) {
        output.WriteMessageArray(130, coopPointContents_);
      }
      if (coopPointShop_ != null && coopPointShop_.Count > 0) {
        output.WriteMessageArray(131, coopPointShop_);
      }
      if (coopPointShopGoods_ != null && coopPointShopGoods_.Count > 0) {
        output.WriteMessageArray(132, coopPointShopGoods_);
      }
      // The single co-op message fields, 133 and 135, use a plain null check, matching
      // HasParametrizedMobs and HasCoopGlobalShop. The co-op lists use the null-or-Count-zero
      // test, matching the NullOrEmpty properties.
      if (parametrizedMobs_ != null) {
        output.WriteMessage(133, parametrizedMobs_);
      }
      if (coopRewardInfo_ != null && coopRewardInfo_.Count > 0) {
        output.WriteMessageArray(134, coopRewardInfo_);
      }
      if (coopGlobalShop_ != null) {
        output.WriteMessage(135, coopGlobalShop_);
      }
      // This is the highest field number in the message. Its tag (136<<3)|2 = 1090 is still a
      // two-byte varint, because two bytes hold values up to 16383.
      if (coopGlobalShopGoods_ != null && coopGlobalShopGoods_.Count > 0) {
        output.WriteMessageArray(136, coopGlobalShopGoods_);
      }
    }

    /// <summary>
    /// Every read calls CalcSerializedSize, the same method WriteTo calls before it writes any
    /// field.
    /// </summary>
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
  }
}
