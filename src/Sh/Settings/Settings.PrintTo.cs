/*
 * Builds a readable text dump of a Settings message by appending each of its fields, one after
 * another, to a caller-supplied StringBuilder. Every line hands a label, the backing field and the
 * shared writer to PrintField, so the text comes out in exactly the order of these calls. Fields
 * that hold an object reference are passed with an extra flag computed as a null test, while the
 * remaining fields are passed without any flag. The method keeps no state of its own beyond the
 * fields it reads and the writer it appends to.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {

  #region Messages

  public sealed partial class Settings : pb::GeneratedMessageLite<Settings> {
    
  /// <summary>
  /// The writer is shared by every call below and is only appended to, so whatever the caller
  /// already put in it stays in front of this dump. The method returns nothing; the StringBuilder
  /// itself is the result.
  /// </summary>
  public override void PrintTo(global::System.Text.StringBuilder writer) {
      // Each label is a literal string chosen per call and is not derived from the field, so
      // renaming a field does not change its printed label unless this string is edited too.
      PrintField("rooms", rooms_, writer);
      // This is the two-value form: the boolean says whether shop_ has been assigned at all. When
      // shop_ is null, the flag is false and the null reference is still passed, so PrintField
      // gets both facts together.
      PrintField("shop", shop_ != null, shop_, writer);
      PrintField("globalSettings", globalSettings_ != null, globalSettings_, writer);
      // Fields such as resources_ are passed with no presence flag, so the call carries no null
      // test for them and hands the value over exactly as stored.
      PrintField("resources", resources_, writer);
      PrintField("unitStats", unitStats_, writer);
      PrintField("unit", unit_ != null, unit_, writer);
      PrintField("defaultEquipments", defaultEquipments_, writer);
      PrintField("equipments", equipments_, writer);
      PrintField("equipmentTiers", equipmentTiers_, writer);
      PrintField("rarity", rarity_, writer);
      PrintField("damageType", damageType_, writer);
      // Each flag is evaluated right before its own call, so a field's presence is judged at the
      // moment its line is reached, not once for the whole message.
      PrintField("locationBounds", locationBounds_ != null, locationBounds_, writer);
      PrintField("throneRoom", throneRoom_, writer);
      PrintField("obstacles", obstacles_, writer);
      PrintField("battleSettings", battleSettings_ != null, battleSettings_, writer);
      PrintField("weaponAnimationData", weaponAnimationData_, writer);
      PrintField("happiness", happiness_ != null, happiness_, writer);
      PrintField("travelMap", travelMap_, writer);
      PrintField("mobSettings", mobSettings_, writer);
      PrintField("pvpSettings", pvpSettings_ != null, pvpSettings_, writer);
      PrintField("wishes", wishes_, writer);
      PrintField("hiddenStatsSettings", hiddenStatsSettings_ != null, hiddenStatsSettings_, writer);
      PrintField("fighterToHealthRelation", fighterToHealthRelation_ != null, fighterToHealthRelation_, writer);
      // The quest data spans three neighbouring calls: quests and questsChapter are passed bare,
      // while questsDaily carries a null test. Keeping that split matters if any of their types is
      // changed.
      PrintField("quests", quests_, writer);
      PrintField("questsChapter", questsChapter_, writer);
      PrintField("questsDaily", questsDaily_ != null, questsDaily_, writer);
      PrintField("abilities", abilities_, writer);
      PrintField("levels", levels_, writer);
      PrintField("achievements", achievements_, writer);
      PrintField("diamonds", diamonds_, writer);
      PrintField("rewardPacks", rewardPacks_, writer);
      PrintField("tutorials", tutorials_ != null, tutorials_, writer);
      PrintField("tutorialAssistants", tutorialAssistants_, writer);
      PrintField("friendsGifts", friendsGifts_ != null, friendsGifts_, writer);
      PrintField("chests", chests_, writer);
      PrintField("equipmentSlotSettings", equipmentSlotSettings_, writer);
      PrintField("convertPrices", convertPrices_ != null, convertPrices_, writer);
      PrintField("randomEvents", randomEvents_ != null, randomEvents_, writer);
      PrintField("defences", defences_ != null, defences_, writer);
      PrintField("invasions", invasions_, writer);
      PrintField("craftPieces", craftPieces_, writer);
      PrintField("craftRules", craftRules_, writer);
      PrintField("disenchantSettings", disenchantSettings_, writer);
      PrintField("tutorialBattles", tutorialBattles_, writer);
      PrintField("spells", spells_, writer);
      PrintField("battleClasses", battleClasses_, writer);
      // Before breedingSettings, the two call forms alternate with no fixed pattern, so the form
      // for each field depends on that field alone and not on its position in the list.
      PrintField("breedingSettings", breedingSettings_ != null, breedingSettings_, writer);
      PrintField("adminMessageSettings", adminMessageSettings_ != null, adminMessageSettings_, writer);
      PrintField("fakeSocialCharacters", fakeSocialCharacters_, writer);
      PrintField("fakeWallposts", fakeWallposts_, writer);
      PrintField("portal", portal_ != null, portal_, writer);
      PrintField("portalSpells", portalSpells_, writer);
      PrintField("premiumAccount", premiumAccount_, writer);
      PrintField("soundsSettings", soundsSettings_ != null, soundsSettings_, writer);
      PrintField("clanSettings", clanSettings_ != null, clanSettings_, writer);
      PrintField("locales", locales_, writer);
      PrintField("clanEmblemsAndColors", clanEmblemsAndColors_ != null, clanEmblemsAndColors_, writer);
      PrintField("animals", animals_, writer);
      PrintField("offers", offers_ != null, offers_, writer);
      PrintField("autoClickers", autoClickers_, writer);
      PrintField("pushNotifications", pushNotifications_, writer);
      PrintField("playerBack", playerBack_ != null, playerBack_, writer);
      PrintField("tourneySettings", tourneySettings_ != null, tourneySettings_, writer);
      PrintField("trophySettings", trophySettings_ != null, trophySettings_, writer);
      PrintField("profileSettings", profileSettings_ != null, profileSettings_, writer);
      PrintField("clanWars", clanWars_ != null, clanWars_, writer);
      PrintField("battleModifiers", battleModifiers_, writer);
      PrintField("equipmentViews", equipmentViews_, writer);
      PrintField("summonedMobs", summonedMobs_, writer);
      PrintField("refundSettings", refundSettings_ != null, refundSettings_, writer);
      PrintField("gemstoneSettings", gemstoneSettings_ != null, gemstoneSettings_, writer);
      PrintField("gemstoneSlotGenerationRules", gemstoneSlotGenerationRules_, writer);
      PrintField("customShopGoods", customShopGoods_, writer);
      PrintField("crusadeSettings", crusadeSettings_ != null, crusadeSettings_, writer);
      PrintField("crusadeBattleShop", crusadeBattleShop_ != null, crusadeBattleShop_, writer);
      PrintField("crusadeSpells", crusadeSpells_, writer);
      PrintField("trainingAdsSettings", trainingAdsSettings_, writer);
      PrintField("captcha", captcha_ != null, captcha_, writer);
      PrintField("battleNavigation", battleNavigation_, writer);
      PrintField("customizeCastleSettings", customizeCastleSettings_ != null, customizeCastleSettings_, writer);
      PrintField("advertisingSettings", advertisingSettings_ != null, advertisingSettings_, writer);
      // festivalSettings_ and lotterySettings_ use the bare form, while their neighbours push and
      // loss-recovery settings are checked against null. The festival shops, goods and travel
      // zones further down also use the bare form.
      PrintField("festivalSettings", festivalSettings_, writer);
      PrintField("lotterySettings", lotterySettings_, writer);
      PrintField("pushNotificationSettings", pushNotificationSettings_ != null, pushNotificationSettings_, writer);
      PrintField("lossRecoverySettings", lossRecoverySettings_ != null, lossRecoverySettings_, writer);
      PrintField("festivalShops", festivalShops_, writer);
      PrintField("festivalGoods", festivalGoods_, writer);
      PrintField("clanGifts", clanGifts_, writer);
      PrintField("commanderPathSettings", commanderPathSettings_, writer);
      PrintField("summonSettings", summonSettings_, writer);
      PrintField("presentsSettings", presentsSettings_ != null, presentsSettings_, writer);
      PrintField("runeSettings", runeSettings_ != null, runeSettings_, writer);
      PrintField("collectionSets", collectionSets_, writer);
      PrintField("collectionCards", collectionCards_, writer);
      PrintField("festivalTravelZones", festivalTravelZones_, writer);
      PrintField("collectionsDropSettings", collectionsDropSettings_, writer);
      PrintField("collectionsSmartDrop", collectionsSmartDrop_, writer);
      PrintField("collectorPasses", collectorPasses_, writer);
      PrintField("votingsSettings", votingsSettings_, writer);
      PrintField("skeletonViewAdjustments", skeletonViewAdjustments_, writer);
      PrintField("festivalGlobalProgresses", festivalGlobalProgresses_, writer);
      PrintField("longNews", longNews_, writer);
      PrintField("serverStopMessageSettings", serverStopMessageSettings_ != null, serverStopMessageSettings_, writer);
      PrintField("rewardVisualizers", rewardVisualizers_, writer);
      PrintField("chestRewardInfos", chestRewardInfos_, writer);
      // The hero and coop entries both use the flagged form. The coop group continues below with a
      // run of bare fields, broken by two flagged entries for parametrizedMobs and coopGlobalShop.
      PrintField("hero", hero_ != null, hero_, writer);
      PrintField("coop", coop_ != null, coop_, writer);
      PrintField("coopTravelZones", coopTravelZones_, writer);
      PrintField("coopPointContents", coopPointContents_, writer);
      PrintField("coopPointShop", coopPointShop_, writer);
      PrintField("coopPointShopGoods", coopPointShopGoods_, writer);
      // When a new field is added to the message, it needs its own line here; without one, nothing
      // about that field reaches the writer. If the field is a reference, the line should use the
      // flagged form with a null test.
      PrintField("parametrizedMobs", parametrizedMobs_ != null, parametrizedMobs_, writer);
      PrintField("coopRewardInfo", coopRewardInfo_, writer);
      PrintField("coopGlobalShop", coopGlobalShop_ != null, coopGlobalShop_, writer);
      // This is the last call, so coopGlobalShopGoods always appears at the end of the dump.
      // Nothing is written after it, so any trailing separator comes from PrintField or from the
      // caller.
      PrintField("coopGlobalShopGoods", coopGlobalShopGoods_, writer);
    }
  }

  #endregion
  
}

#endregion Designer generated code
