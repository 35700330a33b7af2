/*
 * Computes how many bytes a Settings message takes up in protocol buffer wire format, and gives it
 * a hash code. CalcSerializedSize goes through the message-typed fields in ascending field-number
 * order and adds nothing for a field that is null. A singular field adds one length-delimited
 * entry, and a list field adds one entry for each element. For every entry, the library sizes the
 * tag, the length prefix and the nested message. GetHashCode looks at no field at all and returns
 * the same value for every instance.
 */
using pb = global::Google.ProtocolBuffers;

namespace Sh.Settings {
  public sealed partial class Settings : pb::GeneratedMessageLite<Settings> {
    /// <summary>
    /// Adds up the size of each present field into a single int and returns it. It reads the fields
    /// but never changes them. Each ComputeMessageSize call asks its message for that message's own
    /// serialized size, so the total covers the whole nested tree and not just the top level.
    /// </summary>
    private int CalcSerializedSize() {
      // The sum starts at zero, so a Settings whose fields are all null sizes to 0 bytes, meaning
      // nothing is written for it.
      int size = 0;
      // A null list and an empty list both add nothing here: null is skipped by this check, and an
      // empty list runs the loop zero times.
      if (rooms_ != null) {
        foreach (Room element in rooms_) {
          // Each element gets its own tag and length, because message lists are not packed. For
          // field 1 the tag is (1 << 3) | 2 = 10, which fits in one byte. So one Room of 20 bytes
          // adds 1 + 1 + 20 = 22, and three such rooms add 66.
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
      }
      if (shop_ != null) {
        // A singular field counts once whenever it is non-null, even if every field inside it is
        // unset. An empty Shop still adds the 1-byte tag plus a 1-byte length of 0, which is 2
        // bytes.
        size += pb::CodedOutputStream.ComputeMessageSize(2, shop_);
      }
      if (globalSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, globalSettings_);
      }
      if (resources_ != null) {
        foreach (ResourceDescription element in resources_) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
      }
      if (unitStats_ != null) {
        foreach (UnitStatDescription element in unitStats_) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
      }
      if (unit_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, unit_);
      }
      if (defaultEquipments_ != null) {
        // Equipment is also the element type of field 8 below. The field number passed here, not
        // the element type, decides the tag, so these are two separate fields on the wire.
        foreach (Equipment element in defaultEquipments_) {
          size += pb::CodedOutputStream.ComputeMessageSize(7, element);
        }
      }
      if (equipments_ != null) {
        foreach (Equipment element in equipments_) {
          size += pb::CodedOutputStream.ComputeMessageSize(8, element);
        }
      }
      if (equipmentTiers_ != null) {
        foreach (EquipmentTier element in equipmentTiers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(9, element);
        }
      }
      if (rarity_ != null) {
        foreach (RarityDescription element in rarity_) {
          size += pb::CodedOutputStream.ComputeMessageSize(10, element);
        }
      }
      if (damageType_ != null) {
        foreach (DamageTypeDescription element in damageType_) {
          size += pb::CodedOutputStream.ComputeMessageSize(11, element);
        }
      }
      // Field numbers go from 11 straight to 13. Any number that has no block in this method adds
      // nothing to the size.
      if (locationBounds_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, locationBounds_);
      }
      if (throneRoom_ != null) {
        foreach (ThroneRoomRestriction element in throneRoom_) {
          size += pb::CodedOutputStream.ComputeMessageSize(14, element);
        }
      }
      if (obstacles_ != null) {
        foreach (Obstacle element in obstacles_) {
          size += pb::CodedOutputStream.ComputeMessageSize(15, element);
        }
      }
      if (battleSettings_ != null) {
        // Field 16 is the first one whose tag needs two varint bytes: (16 << 3) | 2 = 130, which
        // is 128 or more. A 10-byte battleSettings_ therefore adds 2 + 1 + 10 = 13, one byte more
        // than the same message under a field number below 16.
        size += pb::CodedOutputStream.ComputeMessageSize(16, battleSettings_);
      }
      if (weaponAnimationData_ != null) {
        foreach (WeaponAnimationData element in weaponAnimationData_) {
          size += pb::CodedOutputStream.ComputeMessageSize(17, element);
        }
      }
      if (happiness_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(18, happiness_);
      }
      if (travelMap_ != null) {
        // TravelZone elements also appear under field 128 (coopTravelZones_). The two lists are
        // sized separately and tagged with different numbers.
        foreach (TravelZone element in travelMap_) {
          size += pb::CodedOutputStream.ComputeMessageSize(19, element);
        }
      }
      if (mobSettings_ != null) {
        // MobSettings is reused by summonSettings_ at field 110. Each list adds only its own
        // elements.
        foreach (MobSettings element in mobSettings_) {
          size += pb::CodedOutputStream.ComputeMessageSize(20, element);
        }
      }
      if (pvpSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(21, pvpSettings_);
      }
      if (wishes_ != null) {
        foreach (Wish element in wishes_) {
          // Numbers 22 and 23 are passed over between pvpSettings_ at 21 and this field at 24, so
          // they cost no bytes.
          size += pb::CodedOutputStream.ComputeMessageSize(24, element);
        }
      }
      if (hiddenStatsSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(26, hiddenStatsSettings_);
      }
      if (fighterToHealthRelation_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(28, fighterToHealthRelation_);
      }
      if (quests_ != null) {
        foreach (Quest element in quests_) {
          size += pb::CodedOutputStream.ComputeMessageSize(29, element);
        }
      }
      if (questsChapter_ != null) {
        foreach (Chapter element in questsChapter_) {
          size += pb::CodedOutputStream.ComputeMessageSize(30, element);
        }
      }
      if (questsDaily_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(31, questsDaily_);
      }
      if (abilities_ != null) {
        foreach (Ability element in abilities_) {
          size += pb::CodedOutputStream.ComputeMessageSize(32, element);
        }
      }
      if (levels_ != null) {
        foreach (Level element in levels_) {
          // Length prefixes are varints too. A 200-byte Level needs a 2-byte length, because 200
          // is 128 or more, and field 35 has a 2-byte tag ((35 << 3) | 2 = 282). That element adds
          // 2 + 2 + 200 = 204.
          size += pb::CodedOutputStream.ComputeMessageSize(35, element);
        }
      }
      if (achievements_ != null) {
        foreach (Achievement element in achievements_) {
          size += pb::CodedOutputStream.ComputeMessageSize(36, element);
        }
      }
      if (diamonds_ != null) {
        foreach (Diamond element in diamonds_) {
          size += pb::CodedOutputStream.ComputeMessageSize(37, element);
        }
      }
      if (rewardPacks_ != null) {
        foreach (ReusableRewardPack element in rewardPacks_) {
          size += pb::CodedOutputStream.ComputeMessageSize(38, element);
        }
      }
      if (tutorials_ != null) {
        // tutorials_ is a single nested message, not a list, so it adds at most one tag, however
        // much its own size is.
        size += pb::CodedOutputStream.ComputeMessageSize(40, tutorials_);
      }
      if (tutorialAssistants_ != null) {
        foreach (TutorialAssistant element in tutorialAssistants_) {
          size += pb::CodedOutputStream.ComputeMessageSize(41, element);
        }
      }
      if (friendsGifts_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(42, friendsGifts_);
      }
      if (chests_ != null) {
        foreach (Chest element in chests_) {
          // The step from 42 to 45 leaves 43 and 44 unused here. Each number used in this method
          // must be the same number used when the field is written. If the two numbers have tag
          // encodings of different lengths, the predicted size no longer matches the bytes
          // produced.
          size += pb::CodedOutputStream.ComputeMessageSize(45, element);
        }
      }
      if (equipmentSlotSettings_ != null) {
        foreach (EquipmentSlotSettings element in equipmentSlotSettings_) {
          size += pb::CodedOutputStream.ComputeMessageSize(46, element);
        }
      }
      if (convertPrices_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(47, convertPrices_);
      }
      if (randomEvents_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(48, randomEvents_);
      }
      if (defences_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(49, defences_);
      }
      if (invasions_ != null) {
        foreach (Invasion element in invasions_) {
          size += pb::CodedOutputStream.ComputeMessageSize(50, element);
        }
      }
      if (craftPieces_ != null) {
        foreach (CraftPiece element in craftPieces_) {
          size += pb::CodedOutputStream.ComputeMessageSize(51, element);
        }
      }
      if (craftRules_ != null) {
        foreach (CraftRules element in craftRules_) {
          size += pb::CodedOutputStream.ComputeMessageSize(52, element);
        }
      }
      if (disenchantSettings_ != null) {
        foreach (EquipmentDisenchant element in disenchantSettings_) {
          size += pb::CodedOutputStream.ComputeMessageSize(53, element);
        }
      }
      if (tutorialBattles_ != null) {
        foreach (TutorialBattle element in tutorialBattles_) {
          size += pb::CodedOutputStream.ComputeMessageSize(55, element);
        }
      }
      if (spells_ != null) {
        foreach (Spell element in spells_) {
          size += pb::CodedOutputStream.ComputeMessageSize(56, element);
        }
      }
      if (battleClasses_ != null) {
        foreach (BattleClass element in battleClasses_) {
          size += pb::CodedOutputStream.ComputeMessageSize(57, element);
        }
      }
      if (breedingSettings_ != null) {
        // battleClasses_ is at 57 and breedingSettings_ is at 59; field 58 has no entry here.
        size += pb::CodedOutputStream.ComputeMessageSize(59, breedingSettings_);
      }
      if (adminMessageSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(60, adminMessageSettings_);
      }
      if (fakeSocialCharacters_ != null) {
        foreach (FakeSocialCharacter element in fakeSocialCharacters_) {
          size += pb::CodedOutputStream.ComputeMessageSize(61, element);
        }
      }
      if (fakeWallposts_ != null) {
        foreach (FakeWallpost element in fakeWallposts_) {
          size += pb::CodedOutputStream.ComputeMessageSize(62, element);
        }
      }
      if (portal_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(63, portal_);
      }
      if (portalSpells_ != null) {
        foreach (PortalSpell element in portalSpells_) {
          size += pb::CodedOutputStream.ComputeMessageSize(64, element);
        }
      }
      if (premiumAccount_ != null) {
        // Field 65 has no entry, so premiumAccount_ follows portalSpells_ at 64 directly.
        foreach (PremiumAccount element in premiumAccount_) {
          size += pb::CodedOutputStream.ComputeMessageSize(66, element);
        }
      }
      if (soundsSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(67, soundsSettings_);
      }
      if (clanSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(68, clanSettings_);
      }
      if (locales_ != null) {
        foreach (Locale element in locales_) {
          size += pb::CodedOutputStream.ComputeMessageSize(69, element);
        }
      }
      if (clanEmblemsAndColors_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(70, clanEmblemsAndColors_);
      }
      if (animals_ != null) {
        foreach (Animal element in animals_) {
          size += pb::CodedOutputStream.ComputeMessageSize(71, element);
        }
      }
      if (offers_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(72, offers_);
      }
      if (autoClickers_ != null) {
        foreach (AutoClicker element in autoClickers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(73, element);
        }
      }
      if (pushNotifications_ != null) {
        foreach (PushNotification element in pushNotifications_) {
          size += pb::CodedOutputStream.ComputeMessageSize(74, element);
        }
      }
      if (playerBack_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(75, playerBack_);
      }
      if (tourneySettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(76, tourneySettings_);
      }
      if (trophySettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(77, trophySettings_);
      }
      if (profileSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(78, profileSettings_);
      }
      if (clanWars_ != null) {
        // Fields 79 and 80 add nothing. clanWars_ is sized once under 81 when it is set.
        size += pb::CodedOutputStream.ComputeMessageSize(81, clanWars_);
      }
      if (battleModifiers_ != null) {
        foreach (BattleModifier element in battleModifiers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(83, element);
        }
      }
      if (equipmentViews_ != null) {
        foreach (EquipmentView element in equipmentViews_) {
          size += pb::CodedOutputStream.ComputeMessageSize(84, element);
        }
      }
      if (summonedMobs_ != null) {
        foreach (SummonedMobSettings element in summonedMobs_) {
          size += pb::CodedOutputStream.ComputeMessageSize(85, element);
        }
      }
      if (refundSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(86, refundSettings_);
      }
      if (gemstoneSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(87, gemstoneSettings_);
      }
      if (gemstoneSlotGenerationRules_ != null) {
        foreach (GemstoneSlotGenerationRule element in gemstoneSlotGenerationRules_) {
          size += pb::CodedOutputStream.ComputeMessageSize(88, element);
        }
      }
      if (customShopGoods_ != null) {
        // The elements here are ShopGoodView, which differs from the ShopGood element type used
        // under fields 107, 132 and 136.
        foreach (ShopGoodView element in customShopGoods_) {
          size += pb::CodedOutputStream.ComputeMessageSize(89, element);
        }
      }
      if (crusadeSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(90, crusadeSettings_);
      }
      if (crusadeBattleShop_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(91, crusadeBattleShop_);
      }
      if (crusadeSpells_ != null) {
        foreach (CrusadeSpell element in crusadeSpells_) {
          size += pb::CodedOutputStream.ComputeMessageSize(92, element);
        }
      }
      if (trainingAdsSettings_ != null) {
        foreach (TrainingAdsSettings element in trainingAdsSettings_) {
          size += pb::CodedOutputStream.ComputeMessageSize(93, element);
        }
      }
      if (captcha_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(94, captcha_);
      }
      if (battleNavigation_ != null) {
        foreach (BattleNavigation element in battleNavigation_) {
          // Numbers 95 to 97 are skipped between captcha_ at 94 and this list at 98.
          size += pb::CodedOutputStream.ComputeMessageSize(98, element);
        }
      }
      if (customizeCastleSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(99, customizeCastleSettings_);
      }
      if (advertisingSettings_ != null) {
        // Field 100 has no entry, so advertisingSettings_ follows customizeCastleSettings_ at 99.
        size += pb::CodedOutputStream.ComputeMessageSize(101, advertisingSettings_);
      }
      if (festivalSettings_ != null) {
        foreach (Festival element in festivalSettings_) {
          size += pb::CodedOutputStream.ComputeMessageSize(102, element);
        }
      }
      if (lotterySettings_ != null) {
        foreach (Lottery element in lotterySettings_) {
          size += pb::CodedOutputStream.ComputeMessageSize(103, element);
        }
      }
      if (pushNotificationSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(104, pushNotificationSettings_);
      }
      if (lossRecoverySettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(105, lossRecoverySettings_);
      }
      if (festivalShops_ != null) {
        foreach (FestivalShop element in festivalShops_) {
          size += pb::CodedOutputStream.ComputeMessageSize(106, element);
        }
      }
      if (festivalGoods_ != null) {
        // ShopGood is the element type of three lists: festivalGoods_ (107), coopPointShopGoods_
        // (132) and coopGlobalShopGoods_ (136). Each list is sized on its own with its own tag, so
        // one object placed in two lists is counted in both.
        foreach (ShopGood element in festivalGoods_) {
          size += pb::CodedOutputStream.ComputeMessageSize(107, element);
        }
      }
      if (clanGifts_ != null) {
        foreach (ClanGift element in clanGifts_) {
          size += pb::CodedOutputStream.ComputeMessageSize(108, element);
        }
      }
      if (commanderPathSettings_ != null) {
        foreach (CommanderPathSettings element in commanderPathSettings_) {
          size += pb::CodedOutputStream.ComputeMessageSize(109, element);
        }
      }
      if (summonSettings_ != null) {
        // summonSettings_ reuses MobSettings from field 20 but is tagged 110: (110 << 3) | 2 =
        // 882, which takes two varint bytes.
        foreach (MobSettings element in summonSettings_) {
          size += pb::CodedOutputStream.ComputeMessageSize(110, element);
        }
      }
      if (presentsSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(111, presentsSettings_);
      }
      if (runeSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(112, runeSettings_);
      }
      if (collectionSets_ != null) {
        foreach (CollectionSet element in collectionSets_) {
          size += pb::CodedOutputStream.ComputeMessageSize(113, element);
        }
      }
      if (collectionCards_ != null) {
        foreach (CollectionCard element in collectionCards_) {
          size += pb::CodedOutputStream.ComputeMessageSize(114, element);
        }
      }
      if (festivalTravelZones_ != null) {
        foreach (FestivalTravelZone element in festivalTravelZones_) {
          size += pb::CodedOutputStream.ComputeMessageSize(115, element);
        }
      }
      if (collectionsDropSettings_ != null) {
        foreach (CollectionsDropSettings element in collectionsDropSettings_) {
          size += pb::CodedOutputStream.ComputeMessageSize(116, element);
        }
      }
      if (collectionsSmartDrop_ != null) {
        // A group element is sized as a single nested message. Whatever it holds is included
        // through its own serialized size and is not walked here.
        foreach (CollectionsSmartDropGroup element in collectionsSmartDrop_) {
          size += pb::CodedOutputStream.ComputeMessageSize(117, element);
        }
      }
      if (collectorPasses_ != null) {
        foreach (CollectorPassSettings element in collectorPasses_) {
          size += pb::CodedOutputStream.ComputeMessageSize(118, element);
        }
      }
      if (votingsSettings_ != null) {
        foreach (Voting element in votingsSettings_) {
          size += pb::CodedOutputStream.ComputeMessageSize(119, element);
        }
      }
      if (skeletonViewAdjustments_ != null) {
        foreach (SkeletonViewAdjustment element in skeletonViewAdjustments_) {
          size += pb::CodedOutputStream.ComputeMessageSize(120, element);
        }
      }
      if (festivalGlobalProgresses_ != null) {
        foreach (FestivalGlobalProgress element in festivalGlobalProgresses_) {
          size += pb::CodedOutputStream.ComputeMessageSize(121, element);
        }
      }
      if (longNews_ != null) {
        foreach (LongNews element in longNews_) {
          size += pb::CodedOutputStream.ComputeMessageSize(122, element);
        }
      }
      if (serverStopMessageSettings_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(123, serverStopMessageSettings_);
      }
      if (rewardVisualizers_ != null) {
        foreach (RewardVisualizer element in rewardVisualizers_) {
          size += pb::CodedOutputStream.ComputeMessageSize(124, element);
        }
      }
      if (chestRewardInfos_ != null) {
        foreach (ChestRewardInfo element in chestRewardInfos_) {
          size += pb::CodedOutputStream.ComputeMessageSize(125, element);
        }
      }
      if (hero_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(126, hero_);
      }
      if (coop_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(127, coop_);
      }
      if (coopTravelZones_ != null) {
        foreach (TravelZone element in coopTravelZones_) {
          // Field 128 gives a tag of (128 << 3) | 2 = 1026. This is still two varint bytes, so
          // coop zones cost the same tag overhead as the field 19 list, even though the two lists
          // share an element type.
          size += pb::CodedOutputStream.ComputeMessageSize(128, element);
        }
      }
      if (coopPointContents_ != null) {
        foreach (CoopPointContent element in coopPointContents_) {
          // Field 129 has no entry. coopPointContents_ picks up at 130.
          size += pb::CodedOutputStream.ComputeMessageSize(130, element);
        }
      }
      if (coopPointShop_ != null) {
        foreach (CoopPointShop element in coopPointShop_) {
          size += pb::CodedOutputStream.ComputeMessageSize(131, element);
        }
      }
      if (coopPointShopGoods_ != null) {
        foreach (ShopGood element in coopPointShopGoods_) {
          size += pb::CodedOutputStream.ComputeMessageSize(132, element);
        }
      }
      if (parametrizedMobs_ != null) {
        // parametrizedMobs_ is a single message, so it contributes at most one tag, length and
        // body, however many mobs it describes inside.
        size += pb::CodedOutputStream.ComputeMessageSize(133, parametrizedMobs_);
      }
      if (coopRewardInfo_ != null) {
        foreach (CoopRewardInfo element in coopRewardInfo_) {
          size += pb::CodedOutputStream.ComputeMessageSize(134, element);
        }
      }
      if (coopGlobalShop_ != null) {
        size += pb::CodedOutputStream.ComputeMessageSize(135, coopGlobalShop_);
      }
      if (coopGlobalShopGoods_ != null) {
        foreach (ShopGood element in coopGlobalShopGoods_) {
          // The last field, 136, gives a tag of (136 << 3) | 2 = 1090. Tags stay two bytes up to
          // field 2047 and take three bytes from 2048 on.
          size += pb::CodedOutputStream.ComputeMessageSize(136, element);
        }
      }
      // The total covers only this message's fields. It has no tag or length prefix for Settings
      // itself; those are added only when a Settings is sized as a field of another message. The
      // sum is plain int addition.
      return size;
    }
    /// <summary>
    /// Every instance gets the same hash code whatever its field values, so equal instances always
    /// share a hash code. A hash-based collection of Settings still works, but it cannot tell
    /// instances apart by hash and must fall back on equality checks.
    /// </summary>
    public override int GetHashCode() {
      // No field is folded into the value, so it stays 0 from start to return.
      int hash = 0;
      return hash;
    }
  }
}
