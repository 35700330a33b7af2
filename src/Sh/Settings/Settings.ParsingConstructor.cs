/*
 * Builds a Settings message by reading a protobuf-encoded stream one field at a time. Each key
 * read from the stream is matched against the fixed set of keys this message knows, and a match
 * stores one nested message, or one array of nested messages, in the private field for that key.
 * Keys not in the set go to ParseUnknownField, a zero key throws, and an end-group key stops
 * reading at once. After the input runs out, each repeated field that is still null gets a value
 * from ReadOnlyCollectionsCache, and the last-tag check runs last.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using scg = global::System.Collections.Generic;
using system = global::System;

namespace Sh.Settings {
  #region Messages
  public sealed partial class Settings : pb::GeneratedMessageLite<Settings> {

    /// <summary>
    /// The extension registry passed in goes unchanged to every nested ReadMessage and
    /// ReadMessageArray call and to ParseUnknownField, so the same registry is used at every depth.
    /// This constructor never touches a singular field whose key does not appear. Repeated fields
    /// are handled by the block after the loop.
    /// </summary>
    public Settings(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      // Holds the whole key as it was read, with the field number and wire type together, so each
      // case below compares complete keys and not field numbers alone.
      uint tag;
      // Each pass reads one key and then consumes that field's body. The loop ends when ReadTag
      // reports that no further key is available.
      while (input.ReadTag(out tag)) {
      // Keys follow the protobuf rule key = (field number << 3) | wire type. For example, 10 = (1
      // << 3) | 2 is field 1 with wire type 2, a length-delimited body. Every case value below
      // except 0 leaves remainder 2 when divided by 8, so every known field is read as
      // length-delimited. Field 1 sent as a varint (key 8) matches no case and goes to default.
      switch(tag) {
        // A key of zero cannot name a real field because protobuf field numbers start at 1, so it
        // is rejected with an exception and is not skipped.
        case 0: {
          throw pb::InvalidProtocolBufferException.InvalidTag();
        }
        // The default label comes before the numbered cases in the source, but it still runs only
        // when no case value matches. C# does not try case labels in source order.
        default: {
          // Wire type 4 marks the end of a group, so reading stops at this key and does not
          // continue to the next one.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            input.CheckLastTagZero();
            // This return leaves the constructor before the steps after the loop run, so none of
            // the null substitutions below are applied on this path.
            return;
          }
          // Any other key goes to ParseUnknownField together with the registry, and then the loop
          // reads the next key. That includes a known field number sent with a different wire type
          // and a field number that has no case here.
          ParseUnknownField(input, extensionRegistry, tag);
          break;
        }
        // Key 10 is field 1, an array of Room messages. ReadMessageArray receives the key itself,
        // unlike the singular ReadMessage calls, and its result is assigned to the field, so the
        // field holds whatever the last occurrence of key 10 returned.
        case 10: {
          rooms_ = input.ReadMessageArray<global::Sh.Settings.Room>(tag, global::Sh.Settings.Room.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 18 is field 2. A singular message field is read with ReadMessage and assigned
        // directly, so if key 18 appears twice, the later body replaces the earlier one.
        case 18: {
          shop_ = input.ReadMessage<global::Sh.Settings.Shop>(global::Sh.Settings.Shop.DefaultInstance, extensionRegistry);
          break;
        }
        case 26: {
          // Like every nested read in this switch, this one gets the target type's DefaultInstance
          // and the same extension registry as the outer message.
          globalSettings_ = input.ReadMessage<global::Sh.Settings.GlobalSettings>(global::Sh.Settings.GlobalSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 34: {
          // Key 34 is field 4: 4 << 3 is 32, plus wire type 2.
          resources_ = input.ReadMessageArray<global::Sh.Settings.ResourceDescription>(tag, global::Sh.Settings.ResourceDescription.DefaultInstance, extensionRegistry);
          break;
        }
        case 42: {
          unitStats_ = input.ReadMessageArray<global::Sh.Settings.UnitStatDescription>(tag, global::Sh.Settings.UnitStatDescription.DefaultInstance, extensionRegistry);
          break;
        }
        case 50: {
          unit_ = input.ReadMessage<global::Sh.Settings.UnitsSettings>(global::Sh.Settings.UnitsSettings.DefaultInstance, extensionRegistry);
          break;
        }
        // Keys 58 and 66 both produce Equipment arrays. The two fields hold the same element type
        // and differ only by field number, 7 versus 8.
        case 58: {
          defaultEquipments_ = input.ReadMessageArray<global::Sh.Settings.Equipment>(tag, global::Sh.Settings.Equipment.DefaultInstance, extensionRegistry);
          break;
        }
        case 66: {
          equipments_ = input.ReadMessageArray<global::Sh.Settings.Equipment>(tag, global::Sh.Settings.Equipment.DefaultInstance, extensionRegistry);
          break;
        }
        case 74: {
          equipmentTiers_ = input.ReadMessageArray<global::Sh.Settings.EquipmentTier>(tag, global::Sh.Settings.EquipmentTier.DefaultInstance, extensionRegistry);
          break;
        }
        case 82: {
          rarity_ = input.ReadMessageArray<global::Sh.Settings.RarityDescription>(tag, global::Sh.Settings.RarityDescription.DefaultInstance, extensionRegistry);
          break;
        }
        case 90: {
          damageType_ = input.ReadMessageArray<global::Sh.Settings.DamageTypeDescription>(tag, global::Sh.Settings.DamageTypeDescription.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 106 is field 13. Key 98, which would be field 12, has no case and falls to default.
        case 106: {
          locationBounds_ = input.ReadMessage<global::Sh.Settings.LocationBounds>(global::Sh.Settings.LocationBounds.DefaultInstance, extensionRegistry);
          break;
        }
        case 114: {
          throneRoom_ = input.ReadMessageArray<global::Sh.Settings.ThroneRoomRestriction>(tag, global::Sh.Settings.ThroneRoomRestriction.DefaultInstance, extensionRegistry);
          break;
        }
        case 122: {
          obstacles_ = input.ReadMessageArray<global::Sh.Settings.Obstacle>(tag, global::Sh.Settings.Obstacle.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 130 is field 16, the first key here above 127, so on the wire it takes two varint
        // bytes. ReadTag has already decoded it, so the case compares the plain number.
        case 130: {
          battleSettings_ = input.ReadMessage<global::Sh.Settings.BattleSettings>(global::Sh.Settings.BattleSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 138: {
          weaponAnimationData_ = input.ReadMessageArray<global::Sh.Settings.WeaponAnimationData>(tag, global::Sh.Settings.WeaponAnimationData.DefaultInstance, extensionRegistry);
          break;
        }
        case 146: {
          happiness_ = input.ReadMessage<global::Sh.Settings.Happiness>(global::Sh.Settings.Happiness.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 154 reads TravelZone messages into travelMap_. Key 1026 reads the same element type
        // into coopTravelZones_, so a change to TravelZone affects both lists.
        case 154: {
          travelMap_ = input.ReadMessageArray<global::Sh.Settings.TravelZone>(tag, global::Sh.Settings.TravelZone.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 162 is field 20. Key 882 reads the same MobSettings element type into
        // summonSettings_, and each key fills only its own field.
        case 162: {
          mobSettings_ = input.ReadMessageArray<global::Sh.Settings.MobSettings>(tag, global::Sh.Settings.MobSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 170: {
          pvpSettings_ = input.ReadMessage<global::Sh.Settings.PvpSettings>(global::Sh.Settings.PvpSettings.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 194 is field 24: 24 << 3 is 192, plus 2. Keys 178 and 186, for fields 22 and 23, are
        // not listed, so if they arrive they go to default.
        case 194: {
          wishes_ = input.ReadMessageArray<global::Sh.Settings.Wish>(tag, global::Sh.Settings.Wish.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 210 is field 26. Field 25 (key 202) has no case.
        case 210: {
          hiddenStatsSettings_ = input.ReadMessage<global::Sh.Settings.HiddenStatsSettings>(global::Sh.Settings.HiddenStatsSettings.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 226 is field 28. Field 27 (key 218) has no case.
        case 226: {
          fighterToHealthRelation_ = input.ReadMessage<global::Sh.Settings.FighterToHealthRelation>(global::Sh.Settings.FighterToHealthRelation.DefaultInstance, extensionRegistry);
          break;
        }
        case 234: {
          quests_ = input.ReadMessageArray<global::Sh.Settings.Quest>(tag, global::Sh.Settings.Quest.DefaultInstance, extensionRegistry);
          break;
        }
        case 242: {
          questsChapter_ = input.ReadMessageArray<global::Sh.Settings.Chapter>(tag, global::Sh.Settings.Chapter.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 250 is field 31. questsDaily_ is singular while quests_ and questsChapter_ next to
        // it are arrays, so it is read with ReadMessage and gets no null substitution after the
        // loop.
        case 250: {
          questsDaily_ = input.ReadMessage<global::Sh.Settings.DailyQuests>(global::Sh.Settings.DailyQuests.DefaultInstance, extensionRegistry);
          break;
        }
        case 258: {
          abilities_ = input.ReadMessageArray<global::Sh.Settings.Ability>(tag, global::Sh.Settings.Ability.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 282 is field 35. Fields 33 and 34 (keys 266 and 274) have no case.
        case 282: {
          levels_ = input.ReadMessageArray<global::Sh.Settings.Level>(tag, global::Sh.Settings.Level.DefaultInstance, extensionRegistry);
          break;
        }
        case 290: {
          achievements_ = input.ReadMessageArray<global::Sh.Settings.Achievement>(tag, global::Sh.Settings.Achievement.DefaultInstance, extensionRegistry);
          break;
        }
        case 298: {
          diamonds_ = input.ReadMessageArray<global::Sh.Settings.Diamond>(tag, global::Sh.Settings.Diamond.DefaultInstance, extensionRegistry);
          break;
        }
        case 306: {
          rewardPacks_ = input.ReadMessageArray<global::Sh.Settings.ReusableRewardPack>(tag, global::Sh.Settings.ReusableRewardPack.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 322 is field 40. Field 39 (key 314) has no case.
        case 322: {
          tutorials_ = input.ReadMessage<global::Sh.Settings.TutorialSettings>(global::Sh.Settings.TutorialSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 330: {
          tutorialAssistants_ = input.ReadMessageArray<global::Sh.Settings.TutorialAssistant>(tag, global::Sh.Settings.TutorialAssistant.DefaultInstance, extensionRegistry);
          break;
        }
        case 338: {
          friendsGifts_ = input.ReadMessage<global::Sh.Settings.FriendsGiftsSettings>(global::Sh.Settings.FriendsGiftsSettings.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 362 is field 45. Fields 43 and 44 (keys 346 and 354) have no case.
        case 362: {
          chests_ = input.ReadMessageArray<global::Sh.Settings.Chest>(tag, global::Sh.Settings.Chest.DefaultInstance, extensionRegistry);
          break;
        }
        case 370: {
          equipmentSlotSettings_ = input.ReadMessageArray<global::Sh.Settings.EquipmentSlotSettings>(tag, global::Sh.Settings.EquipmentSlotSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 378: {
          convertPrices_ = input.ReadMessage<global::Sh.Settings.ConvertPrices>(global::Sh.Settings.ConvertPrices.DefaultInstance, extensionRegistry);
          break;
        }
        case 386: {
          randomEvents_ = input.ReadMessage<global::Sh.Settings.RandomEvents>(global::Sh.Settings.RandomEvents.DefaultInstance, extensionRegistry);
          break;
        }
        case 394: {
          defences_ = input.ReadMessage<global::Sh.Settings.DefencesSettings>(global::Sh.Settings.DefencesSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 402: {
          invasions_ = input.ReadMessageArray<global::Sh.Settings.Invasion>(tag, global::Sh.Settings.Invasion.DefaultInstance, extensionRegistry);
          break;
        }
        case 410: {
          craftPieces_ = input.ReadMessageArray<global::Sh.Settings.CraftPiece>(tag, global::Sh.Settings.CraftPiece.DefaultInstance, extensionRegistry);
          break;
        }
        case 418: {
          craftRules_ = input.ReadMessageArray<global::Sh.Settings.CraftRules>(tag, global::Sh.Settings.CraftRules.DefaultInstance, extensionRegistry);
          break;
        }
        case 426: {
          disenchantSettings_ = input.ReadMessageArray<global::Sh.Settings.EquipmentDisenchant>(tag, global::Sh.Settings.EquipmentDisenchant.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 442 is field 55. Field 54 (key 434) has no case.
        case 442: {
          tutorialBattles_ = input.ReadMessageArray<global::Sh.Settings.TutorialBattle>(tag, global::Sh.Settings.TutorialBattle.DefaultInstance, extensionRegistry);
          break;
        }
        case 450: {
          spells_ = input.ReadMessageArray<global::Sh.Settings.Spell>(tag, global::Sh.Settings.Spell.DefaultInstance, extensionRegistry);
          break;
        }
        case 458: {
          battleClasses_ = input.ReadMessageArray<global::Sh.Settings.BattleClass>(tag, global::Sh.Settings.BattleClass.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 474 is field 59. Field 58 (key 466) has no case.
        case 474: {
          breedingSettings_ = input.ReadMessage<global::Sh.Settings.BreedingSettings>(global::Sh.Settings.BreedingSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 482: {
          adminMessageSettings_ = input.ReadMessage<global::Sh.Settings.AdminMessageSettings>(global::Sh.Settings.AdminMessageSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 490: {
          fakeSocialCharacters_ = input.ReadMessageArray<global::Sh.Settings.FakeSocialCharacter>(tag, global::Sh.Settings.FakeSocialCharacter.DefaultInstance, extensionRegistry);
          break;
        }
        case 498: {
          fakeWallposts_ = input.ReadMessageArray<global::Sh.Settings.FakeWallpost>(tag, global::Sh.Settings.FakeWallpost.DefaultInstance, extensionRegistry);
          break;
        }
        case 506: {
          portal_ = input.ReadMessage<global::Sh.Settings.Portal>(global::Sh.Settings.Portal.DefaultInstance, extensionRegistry);
          break;
        }
        case 514: {
          portalSpells_ = input.ReadMessageArray<global::Sh.Settings.PortalSpell>(tag, global::Sh.Settings.PortalSpell.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 530 is field 66. Field 65 (key 522) has no case.
        case 530: {
          premiumAccount_ = input.ReadMessageArray<global::Sh.Settings.PremiumAccount>(tag, global::Sh.Settings.PremiumAccount.DefaultInstance, extensionRegistry);
          break;
        }
        case 538: {
          soundsSettings_ = input.ReadMessage<global::Sh.Settings.SoundsSettings>(global::Sh.Settings.SoundsSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 546: {
          clanSettings_ = input.ReadMessage<global::Sh.Settings.GlobalClanSettings>(global::Sh.Settings.GlobalClanSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 554: {
          locales_ = input.ReadMessageArray<global::Sh.Settings.Locale>(tag, global::Sh.Settings.Locale.DefaultInstance, extensionRegistry);
          break;
        }
        case 562: {
          clanEmblemsAndColors_ = input.ReadMessage<global::Sh.Settings.ClanEmblemsAndColors>(global::Sh.Settings.ClanEmblemsAndColors.DefaultInstance, extensionRegistry);
          break;
        }
        case 570: {
          animals_ = input.ReadMessageArray<global::Sh.Settings.Animal>(tag, global::Sh.Settings.Animal.DefaultInstance, extensionRegistry);
          break;
        }
        case 578: {
          offers_ = input.ReadMessage<global::Sh.Settings.OfferSettings>(global::Sh.Settings.OfferSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 586: {
          autoClickers_ = input.ReadMessageArray<global::Sh.Settings.AutoClicker>(tag, global::Sh.Settings.AutoClicker.DefaultInstance, extensionRegistry);
          break;
        }
        case 594: {
          pushNotifications_ = input.ReadMessageArray<global::Sh.Settings.PushNotification>(tag, global::Sh.Settings.PushNotification.DefaultInstance, extensionRegistry);
          break;
        }
        case 602: {
          playerBack_ = input.ReadMessage<global::Sh.Settings.PlayerBackSettings>(global::Sh.Settings.PlayerBackSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 610: {
          tourneySettings_ = input.ReadMessage<global::Sh.Settings.TourneySettings>(global::Sh.Settings.TourneySettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 618: {
          trophySettings_ = input.ReadMessage<global::Sh.Settings.TrophySettings>(global::Sh.Settings.TrophySettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 626: {
          profileSettings_ = input.ReadMessage<global::Sh.Settings.ProfileSettings>(global::Sh.Settings.ProfileSettings.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 650 is field 81. Fields 79 and 80 (keys 634 and 642) have no case.
        case 650: {
          clanWars_ = input.ReadMessage<global::Sh.Settings.ClanWarsSettings>(global::Sh.Settings.ClanWarsSettings.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 666 is field 83. Field 82 (key 658) has no case.
        case 666: {
          battleModifiers_ = input.ReadMessageArray<global::Sh.Settings.BattleModifier>(tag, global::Sh.Settings.BattleModifier.DefaultInstance, extensionRegistry);
          break;
        }
        case 674: {
          equipmentViews_ = input.ReadMessageArray<global::Sh.Settings.EquipmentView>(tag, global::Sh.Settings.EquipmentView.DefaultInstance, extensionRegistry);
          break;
        }
        case 682: {
          summonedMobs_ = input.ReadMessageArray<global::Sh.Settings.SummonedMobSettings>(tag, global::Sh.Settings.SummonedMobSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 690: {
          refundSettings_ = input.ReadMessage<global::Sh.Settings.RefundSettings>(global::Sh.Settings.RefundSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 698: {
          gemstoneSettings_ = input.ReadMessage<global::Sh.Settings.GemstoneSettings>(global::Sh.Settings.GemstoneSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 706: {
          gemstoneSlotGenerationRules_ = input.ReadMessageArray<global::Sh.Settings.GemstoneSlotGenerationRule>(tag, global::Sh.Settings.GemstoneSlotGenerationRule.DefaultInstance, extensionRegistry);
          break;
        }
        case 714: {
          customShopGoods_ = input.ReadMessageArray<global::Sh.Settings.ShopGoodView>(tag, global::Sh.Settings.ShopGoodView.DefaultInstance, extensionRegistry);
          break;
        }
        case 722: {
          crusadeSettings_ = input.ReadMessage<global::Sh.Settings.CrusadeSettings>(global::Sh.Settings.CrusadeSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 730: {
          crusadeBattleShop_ = input.ReadMessage<global::Sh.Settings.CrusadeBattleShopSettings>(global::Sh.Settings.CrusadeBattleShopSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 738: {
          crusadeSpells_ = input.ReadMessageArray<global::Sh.Settings.CrusadeSpell>(tag, global::Sh.Settings.CrusadeSpell.DefaultInstance, extensionRegistry);
          break;
        }
        case 746: {
          trainingAdsSettings_ = input.ReadMessageArray<global::Sh.Settings.TrainingAdsSettings>(tag, global::Sh.Settings.TrainingAdsSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 754: {
          captcha_ = input.ReadMessage<global::Sh.Settings.CaptchaSettings>(global::Sh.Settings.CaptchaSettings.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 786 is field 98. Fields 95 to 97 (keys 762, 770 and 778) have no case, so the listed
        // keys jump from 754 (field 94) to here.
        case 786: {
          battleNavigation_ = input.ReadMessageArray<global::Sh.Settings.BattleNavigation>(tag, global::Sh.Settings.BattleNavigation.DefaultInstance, extensionRegistry);
          break;
        }
        case 794: {
          customizeCastleSettings_ = input.ReadMessage<global::Sh.Settings.CustomizeCastleSettings>(global::Sh.Settings.CustomizeCastleSettings.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 810 is field 101. Field 100 (key 802) has no case.
        case 810: {
          advertisingSettings_ = input.ReadMessage<global::Sh.Settings.AdvertisingSettings>(global::Sh.Settings.AdvertisingSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 818: {
          festivalSettings_ = input.ReadMessageArray<global::Sh.Settings.Festival>(tag, global::Sh.Settings.Festival.DefaultInstance, extensionRegistry);
          break;
        }
        case 826: {
          lotterySettings_ = input.ReadMessageArray<global::Sh.Settings.Lottery>(tag, global::Sh.Settings.Lottery.DefaultInstance, extensionRegistry);
          break;
        }
        case 834: {
          pushNotificationSettings_ = input.ReadMessage<global::Sh.Settings.PushNotificationSettings>(global::Sh.Settings.PushNotificationSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 842: {
          lossRecoverySettings_ = input.ReadMessage<global::Sh.Settings.LossRecoverySettings>(global::Sh.Settings.LossRecoverySettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 850: {
          festivalShops_ = input.ReadMessageArray<global::Sh.Settings.FestivalShop>(tag, global::Sh.Settings.FestivalShop.DefaultInstance, extensionRegistry);
          break;
        }
        // festivalGoods_ here, coopPointShopGoods_ (key 1058) and coopGlobalShopGoods_ (key 1090)
        // all hold ShopGood arrays. Only the key decides which of them a body goes into.
        case 858: {
          festivalGoods_ = input.ReadMessageArray<global::Sh.Settings.ShopGood>(tag, global::Sh.Settings.ShopGood.DefaultInstance, extensionRegistry);
          break;
        }
        case 866: {
          clanGifts_ = input.ReadMessageArray<global::Sh.Settings.ClanGift>(tag, global::Sh.Settings.ClanGift.DefaultInstance, extensionRegistry);
          break;
        }
        case 874: {
          commanderPathSettings_ = input.ReadMessageArray<global::Sh.Settings.CommanderPathSettings>(tag, global::Sh.Settings.CommanderPathSettings.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 882 is field 110: 110 << 3 is 880, plus 2. See key 162 for the other MobSettings
        // list.
        case 882: {
          summonSettings_ = input.ReadMessageArray<global::Sh.Settings.MobSettings>(tag, global::Sh.Settings.MobSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 890: {
          presentsSettings_ = input.ReadMessage<global::Sh.Settings.PresentSettings>(global::Sh.Settings.PresentSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 898: {
          runeSettings_ = input.ReadMessage<global::Sh.Settings.RuneSettings>(global::Sh.Settings.RuneSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 906: {
          collectionSets_ = input.ReadMessageArray<global::Sh.Settings.CollectionSet>(tag, global::Sh.Settings.CollectionSet.DefaultInstance, extensionRegistry);
          break;
        }
        case 914: {
          collectionCards_ = input.ReadMessageArray<global::Sh.Settings.CollectionCard>(tag, global::Sh.Settings.CollectionCard.DefaultInstance, extensionRegistry);
          break;
        }
        case 922: {
          festivalTravelZones_ = input.ReadMessageArray<global::Sh.Settings.FestivalTravelZone>(tag, global::Sh.Settings.FestivalTravelZone.DefaultInstance, extensionRegistry);
          break;
        }
        case 930: {
          collectionsDropSettings_ = input.ReadMessageArray<global::Sh.Settings.CollectionsDropSettings>(tag, global::Sh.Settings.CollectionsDropSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 938: {
          collectionsSmartDrop_ = input.ReadMessageArray<global::Sh.Settings.CollectionsSmartDropGroup>(tag, global::Sh.Settings.CollectionsSmartDropGroup.DefaultInstance, extensionRegistry);
          break;
        }
        case 946: {
          collectorPasses_ = input.ReadMessageArray<global::Sh.Settings.CollectorPassSettings>(tag, global::Sh.Settings.CollectorPassSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 954: {
          votingsSettings_ = input.ReadMessageArray<global::Sh.Settings.Voting>(tag, global::Sh.Settings.Voting.DefaultInstance, extensionRegistry);
          break;
        }
        case 962: {
          skeletonViewAdjustments_ = input.ReadMessageArray<global::Sh.Settings.SkeletonViewAdjustment>(tag, global::Sh.Settings.SkeletonViewAdjustment.DefaultInstance, extensionRegistry);
          break;
        }
        case 970: {
          festivalGlobalProgresses_ = input.ReadMessageArray<global::Sh.Settings.FestivalGlobalProgress>(tag, global::Sh.Settings.FestivalGlobalProgress.DefaultInstance, extensionRegistry);
          break;
        }
        case 978: {
          longNews_ = input.ReadMessageArray<global::Sh.Settings.LongNews>(tag, global::Sh.Settings.LongNews.DefaultInstance, extensionRegistry);
          break;
        }
        case 986: {
          serverStopMessageSettings_ = input.ReadMessage<global::Sh.Settings.ServerStopMessageSettings>(global::Sh.Settings.ServerStopMessageSettings.DefaultInstance, extensionRegistry);
          break;
        }
        case 994: {
          rewardVisualizers_ = input.ReadMessageArray<global::Sh.Settings.RewardVisualizer>(tag, global::Sh.Settings.RewardVisualizer.DefaultInstance, extensionRegistry);
          break;
        }
        case 1002: {
          chestRewardInfos_ = input.ReadMessageArray<global::Sh.Settings.ChestRewardInfo>(tag, global::Sh.Settings.ChestRewardInfo.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 1010 is field 126. This singular Hero message is replaced as a whole if the key
        // repeats.
        case 1010: {
          hero_ = input.ReadMessage<global::Sh.Settings.Hero>(global::Sh.Settings.Hero.DefaultInstance, extensionRegistry);
          break;
        }
        case 1018: {
          coop_ = input.ReadMessage<global::Sh.Settings.Coop>(global::Sh.Settings.Coop.DefaultInstance, extensionRegistry);
          break;
        }
        case 1026: {
          coopTravelZones_ = input.ReadMessageArray<global::Sh.Settings.TravelZone>(tag, global::Sh.Settings.TravelZone.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 1042 is field 130. Field 129 (key 1034) has no case.
        case 1042: {
          coopPointContents_ = input.ReadMessageArray<global::Sh.Settings.CoopPointContent>(tag, global::Sh.Settings.CoopPointContent.DefaultInstance, extensionRegistry);
          break;
        }
        case 1050: {
          coopPointShop_ = input.ReadMessageArray<global::Sh.Settings.CoopPointShop>(tag, global::Sh.Settings.CoopPointShop.DefaultInstance, extensionRegistry);
          break;
        }
        case 1058: {
          coopPointShopGoods_ = input.ReadMessageArray<global::Sh.Settings.ShopGood>(tag, global::Sh.Settings.ShopGood.DefaultInstance, extensionRegistry);
          break;
        }
        case 1066: {
          parametrizedMobs_ = input.ReadMessage<global::Sh.Settings.ParametrizedMobs>(global::Sh.Settings.ParametrizedMobs.DefaultInstance, extensionRegistry);
          break;
        }
        case 1074: {
          coopRewardInfo_ = input.ReadMessageArray<global::Sh.Settings.CoopRewardInfo>(tag, global::Sh.Settings.CoopRewardInfo.DefaultInstance, extensionRegistry);
          break;
        }
        case 1082: {
          coopGlobalShop_ = input.ReadMessage<global::Sh.Settings.GlobalShop>(global::Sh.Settings.GlobalShop.DefaultInstance, extensionRegistry);
          break;
        }
        // Key 1090 is field 136, the highest key handled here. Any key above it goes to default.
        case 1090: {
          coopGlobalShopGoods_ = input.ReadMessageArray<global::Sh.Settings.ShopGood>(tag, global::Sh.Settings.ShopGood.DefaultInstance, extensionRegistry);
          break;
        }
      }
      }

      // This point is reached only after ReadTag reports no more keys. Each repeated field that is
      // still null because its key never appeared gets the value ReadOnlyCollectionsCache.Get
      // returns for its element type, instead of staying null. Singular message fields are not
      // part of this block.
      if (rooms_ == null) {
        rooms_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Room>();
      }
      if (resources_ == null) {
        resources_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ResourceDescription>();
      }
      // The order of these checks does not matter, because each one reads and writes only its own
      // field.
      if (unitStats_ == null) {
        unitStats_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.UnitStatDescription>();
      }
      // defaultEquipments_ and equipments_ are checked separately even though they share an
      // element type, so one can come from input while the other gets the substituted value.
      if (defaultEquipments_ == null) {
        defaultEquipments_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Equipment>();
      }
      if (equipments_ == null) {
        equipments_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Equipment>();
      }
      if (equipmentTiers_ == null) {
        equipmentTiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentTier>();
      }
      if (rarity_ == null) {
        rarity_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RarityDescription>();
      }
      if (damageType_ == null) {
        damageType_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.DamageTypeDescription>();
      }
      if (throneRoom_ == null) {
        throneRoom_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ThroneRoomRestriction>();
      }
      if (obstacles_ == null) {
        obstacles_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Obstacle>();
      }
      if (weaponAnimationData_ == null) {
        weaponAnimationData_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.WeaponAnimationData>();
      }
      // travelMap_ and coopTravelZones_, further down, are independent checks on two TravelZone
      // lists.
      if (travelMap_ == null) {
        travelMap_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TravelZone>();
      }
      // mobSettings_ here and summonSettings_ further down are independent checks on two
      // MobSettings lists.
      if (mobSettings_ == null) {
        mobSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.MobSettings>();
      }
      if (wishes_ == null) {
        wishes_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Wish>();
      }
      if (quests_ == null) {
        quests_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Quest>();
      }
      if (questsChapter_ == null) {
        questsChapter_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Chapter>();
      }
      if (abilities_ == null) {
        abilities_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Ability>();
      }
      if (levels_ == null) {
        levels_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Level>();
      }
      if (achievements_ == null) {
        achievements_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Achievement>();
      }
      if (diamonds_ == null) {
        diamonds_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Diamond>();
      }
      if (rewardPacks_ == null) {
        rewardPacks_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ReusableRewardPack>();
      }
      if (tutorialAssistants_ == null) {
        tutorialAssistants_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialAssistant>();
      }
      if (chests_ == null) {
        chests_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Chest>();
      }
      if (equipmentSlotSettings_ == null) {
        equipmentSlotSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentSlotSettings>();
      }
      if (invasions_ == null) {
        invasions_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Invasion>();
      }
      if (craftPieces_ == null) {
        craftPieces_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CraftPiece>();
      }
      if (craftRules_ == null) {
        craftRules_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CraftRules>();
      }
      if (disenchantSettings_ == null) {
        disenchantSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentDisenchant>();
      }
      if (tutorialBattles_ == null) {
        tutorialBattles_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TutorialBattle>();
      }
      if (spells_ == null) {
        spells_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Spell>();
      }
      if (battleClasses_ == null) {
        battleClasses_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleClass>();
      }
      if (fakeSocialCharacters_ == null) {
        fakeSocialCharacters_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FakeSocialCharacter>();
      }
      if (fakeWallposts_ == null) {
        fakeWallposts_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FakeWallpost>();
      }
      if (portalSpells_ == null) {
        portalSpells_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PortalSpell>();
      }
      if (premiumAccount_ == null) {
        premiumAccount_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PremiumAccount>();
      }
      if (locales_ == null) {
        locales_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Locale>();
      }
      if (animals_ == null) {
        animals_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Animal>();
      }
      if (autoClickers_ == null) {
        autoClickers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.AutoClicker>();
      }
      if (pushNotifications_ == null) {
        pushNotifications_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.PushNotification>();
      }
      if (battleModifiers_ == null) {
        battleModifiers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleModifier>();
      }
      if (equipmentViews_ == null) {
        equipmentViews_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.EquipmentView>();
      }
      if (summonedMobs_ == null) {
        summonedMobs_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SummonedMobSettings>();
      }
      if (gemstoneSlotGenerationRules_ == null) {
        gemstoneSlotGenerationRules_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.GemstoneSlotGenerationRule>();
      }
      if (customShopGoods_ == null) {
        customShopGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ShopGoodView>();
      }
      if (crusadeSpells_ == null) {
        crusadeSpells_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CrusadeSpell>();
      }
      if (trainingAdsSettings_ == null) {
        trainingAdsSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TrainingAdsSettings>();
      }
      if (battleNavigation_ == null) {
        battleNavigation_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.BattleNavigation>();
      }
      if (festivalSettings_ == null) {
        festivalSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Festival>();
      }
      if (lotterySettings_ == null) {
        lotterySettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Lottery>();
      }
      if (festivalShops_ == null) {
        festivalShops_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FestivalShop>();
      }
      // Each of the three ShopGood lists is checked on its own, so one can be filled from input
      // while another gets the substituted value.
      if (festivalGoods_ == null) {
        festivalGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ShopGood>();
      }
      if (clanGifts_ == null) {
        clanGifts_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ClanGift>();
      }
      if (commanderPathSettings_ == null) {
        commanderPathSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CommanderPathSettings>();
      }
      // This check covers the MobSettings list read under key 882, separate from mobSettings_
      // above.
      if (summonSettings_ == null) {
        summonSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.MobSettings>();
      }
      if (collectionSets_ == null) {
        collectionSets_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CollectionSet>();
      }
      if (collectionCards_ == null) {
        collectionCards_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CollectionCard>();
      }
      if (festivalTravelZones_ == null) {
        festivalTravelZones_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FestivalTravelZone>();
      }
      if (collectionsDropSettings_ == null) {
        collectionsDropSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CollectionsDropSettings>();
      }
      if (collectionsSmartDrop_ == null) {
        collectionsSmartDrop_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CollectionsSmartDropGroup>();
      }
      if (collectorPasses_ == null) {
        collectorPasses_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CollectorPassSettings>();
      }
      if (votingsSettings_ == null) {
        votingsSettings_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.Voting>();
      }
      if (skeletonViewAdjustments_ == null) {
        skeletonViewAdjustments_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.SkeletonViewAdjustment>();
      }
      if (festivalGlobalProgresses_ == null) {
        festivalGlobalProgresses_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.FestivalGlobalProgress>();
      }
      if (longNews_ == null) {
        longNews_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.LongNews>();
      }
      if (rewardVisualizers_ == null) {
        rewardVisualizers_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.RewardVisualizer>();
      }
      if (chestRewardInfos_ == null) {
        chestRewardInfos_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ChestRewardInfo>();
      }
      // This check covers the TravelZone list read under key 1026, separate from travelMap_ above.
      if (coopTravelZones_ == null) {
        coopTravelZones_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.TravelZone>();
      }
      if (coopPointContents_ == null) {
        coopPointContents_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CoopPointContent>();
      }
      if (coopPointShop_ == null) {
        coopPointShop_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CoopPointShop>();
      }
      if (coopPointShopGoods_ == null) {
        coopPointShopGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ShopGood>();
      }
      if (coopRewardInfo_ == null) {
        coopRewardInfo_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.CoopRewardInfo>();
      }
      // This is the last substitution. A repeated field added to the switch also needs a check
      // here, or it stays null whenever its key is missing from the input.
      if (coopGlobalShopGoods_ == null) {
        coopGlobalShopGoods_ = pb::ReadOnlyCollectionsCache.Get<global::Sh.Settings.ShopGood>();
      }
      // This call is the final step of the normal end-of-input path and runs after all
      // substitutions. The end-group path makes the same call just before its own early return.
      input.CheckLastTagZero();
    }
  }
  #endregion
}

#endregion Designer generated code
