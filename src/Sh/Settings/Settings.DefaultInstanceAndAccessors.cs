/*
 * Exposes one large configuration message: a single shared default instance whose every field is
 * empty, a factory that builds new instances by reading a coded input stream, and read-only
 * accessors for each field. Each singular sub-message field pairs a Has flag, true when the stored
 * reference is non-null, with a plain getter. Each repeated field pairs a NullOrEmpty flag, true
 * when the stored collection's Count is zero, with a getter that returns a ReadOnlyCollection.
 * Both default-instance properties hand out the same static object. Warnings 1591, 0612 and 3021
 * stay off until the matching restore at the end.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using sco = global::System.Collections.ObjectModel;
using scg = global::System.Collections.Generic;

namespace Sh.Settings {
  #region Messages
  public sealed partial class Settings : pb::GeneratedMessageLite<Settings> {
    /// <summary>
    /// Runs once, on first use of the type. C# runs static field initializers before the static
    /// constructor body, so defaultInstance below is already built by the time this body executes.
    /// </summary>
    static Settings() {
      // Reading the Descriptor property forces the type that declares it to run its own static
      // initialization, if that has not happened yet. The comparison result is thrown away, so
      // only that side effect matters.
      object.ReferenceEquals(global::Sh.Settings.Proto.Settings.Descriptor, null);
    }
    
    /// <summary>
    /// Built by passing null for every constructor parameter, in the same order the accessors below
    /// follow: rooms, shop, global settings, and so on. Each null is cast to its parameter's type,
    /// which fixes the static type of every argument. Several types repeat at different positions:
    /// the Equipment list twice, the MobSettings list twice, the TravelZone list twice and the
    /// ShopGood list three times. Swapping two same-typed arguments would still compile but would
    /// store data under the wrong field, so positions must stay aligned with the constructor.
    /// </summary>
    static readonly Settings defaultInstance =
        new Settings(null as scg::IList<global::Sh.Settings.Room>, null as global::Sh.Settings.Shop, null as global::Sh.Settings.GlobalSettings, null as scg::IList<global::Sh.Settings.ResourceDescription>, null as scg::IList<global::Sh.Settings.UnitStatDescription>, null as global::Sh.Settings.UnitsSettings, null as scg::IList<global::Sh.Settings.Equipment>, null as scg::IList<global::Sh.Settings.Equipment>, null as scg::IList<global::Sh.Settings.EquipmentTier>, null as scg::IList<global::Sh.Settings.RarityDescription>, null as scg::IList<global::Sh.Settings.DamageTypeDescription>, null as global::Sh.Settings.LocationBounds, null as scg::IList<global::Sh.Settings.ThroneRoomRestriction>, null as scg::IList<global::Sh.Settings.Obstacle>, null as global::Sh.Settings.BattleSettings, null as scg::IList<global::Sh.Settings.WeaponAnimationData>, null as global::Sh.Settings.Happiness, null as scg::IList<global::Sh.Settings.TravelZone>, null as scg::IList<global::Sh.Settings.MobSettings>, null as global::Sh.Settings.PvpSettings, null as scg::IList<global::Sh.Settings.Wish>, null as global::Sh.Settings.HiddenStatsSettings, null as global::Sh.Settings.FighterToHealthRelation, null as scg::IList<global::Sh.Settings.Quest>, null as scg::IList<global::Sh.Settings.Chapter>, null as global::Sh.Settings.DailyQuests, null as scg::IList<global::Sh.Settings.Ability>, null as scg::IList<global::Sh.Settings.Level>, null as scg::IList<global::Sh.Settings.Achievement>, null as scg::IList<global::Sh.Settings.Diamond>, null as scg::IList<global::Sh.Settings.ReusableRewardPack>, null as global::Sh.Settings.TutorialSettings, null as scg::IList<global::Sh.Settings.TutorialAssistant>, null as global::Sh.Settings.FriendsGiftsSettings, null as scg::IList<global::Sh.Settings.Chest>, null as scg::IList<global::Sh.Settings.EquipmentSlotSettings>, null as global::Sh.Settings.ConvertPrices, null as global::Sh.Settings.RandomEvents, null as global::Sh.Settings.DefencesSettings, null as scg::IList<global::Sh.Settings.Invasion>, null as scg::IList<global::Sh.Settings.CraftPiece>, null as scg::IList<global::Sh.Settings.CraftRules>, null as scg::IList<global::Sh.Settings.EquipmentDisenchant>, null as scg::IList<global::Sh.Settings.TutorialBattle>, null as scg::IList<global::Sh.Settings.Spell>, null as scg::IList<global::Sh.Settings.BattleClass>, null as global::Sh.Settings.BreedingSettings, null as global::Sh.Settings.AdminMessageSettings, null as scg::IList<global::Sh.Settings.FakeSocialCharacter>, null as scg::IList<global::Sh.Settings.FakeWallpost>, null as global::Sh.Settings.Portal, null as scg::IList<global::Sh.Settings.PortalSpell>, null as scg::IList<global::Sh.Settings.PremiumAccount>, null as global::Sh.Settings.SoundsSettings, null as global::Sh.Settings.GlobalClanSettings, null as scg::IList<global::Sh.Settings.Locale>, null as global::Sh.Settings.ClanEmblemsAndColors, null as scg::IList<global::Sh.Settings.Animal>, null as global::Sh.Settings.OfferSettings, null as scg::IList<global::Sh.Settings.AutoClicker>, null as scg::IList<global::Sh.Settings.PushNotification>, null as global::Sh.Settings.PlayerBackSettings, null as global::Sh.Settings.TourneySettings, null as global::Sh.Settings.TrophySettings, null as global::Sh.Settings.ProfileSettings, null as global::Sh.Settings.ClanWarsSettings, null as scg::IList<global::Sh.Settings.BattleModifier>, null as scg::IList<global::Sh.Settings.EquipmentView>, null as scg::IList<global::Sh.Settings.SummonedMobSettings>, null as global::Sh.Settings.RefundSettings, null as global::Sh.Settings.GemstoneSettings, null as scg::IList<global::Sh.Settings.GemstoneSlotGenerationRule>, null as scg::IList<global::Sh.Settings.ShopGoodView>, null as global::Sh.Settings.CrusadeSettings, null as global::Sh.Settings.CrusadeBattleShopSettings, null as scg::IList<global::Sh.Settings.CrusadeSpell>, null as scg::IList<global::Sh.Settings.TrainingAdsSettings>, null as global::Sh.Settings.CaptchaSettings, null as scg::IList<global::Sh.Settings.BattleNavigation>, null as global::Sh.Settings.CustomizeCastleSettings, null as global::Sh.Settings.AdvertisingSettings, null as scg::IList<global::Sh.Settings.Festival>, null as scg::IList<global::Sh.Settings.Lottery>, null as global::Sh.Settings.PushNotificationSettings, null as global::Sh.Settings.LossRecoverySettings, null as scg::IList<global::Sh.Settings.FestivalShop>, null as scg::IList<global::Sh.Settings.ShopGood>, null as scg::IList<global::Sh.Settings.ClanGift>, null as scg::IList<global::Sh.Settings.CommanderPathSettings>, null as scg::IList<global::Sh.Settings.MobSettings>, null as global::Sh.Settings.PresentSettings, null as global::Sh.Settings.RuneSettings, null as scg::IList<global::Sh.Settings.CollectionSet>, null as scg::IList<global::Sh.Settings.CollectionCard>, null as scg::IList<global::Sh.Settings.FestivalTravelZone>, null as scg::IList<global::Sh.Settings.CollectionsDropSettings>, null as scg::IList<global::Sh.Settings.CollectionsSmartDropGroup>, null as scg::IList<global::Sh.Settings.CollectorPassSettings>, null as scg::IList<global::Sh.Settings.Voting>, null as scg::IList<global::Sh.Settings.SkeletonViewAdjustment>, null as scg::IList<global::Sh.Settings.FestivalGlobalProgress>, null as scg::IList<global::Sh.Settings.LongNews>, null as global::Sh.Settings.ServerStopMessageSettings, null as scg::IList<global::Sh.Settings.RewardVisualizer>, null as scg::IList<global::Sh.Settings.ChestRewardInfo>, null as global::Sh.Settings.Hero, null as global::Sh.Settings.Coop, null as scg::IList<global::Sh.Settings.TravelZone>, null as scg::IList<global::Sh.Settings.CoopPointContent>, null as scg::IList<global::Sh.Settings.CoopPointShop>, null as scg::IList<global::Sh.Settings.ShopGood>, null as global::Sh.Settings.ParametrizedMobs, null as scg::IList<global::Sh.Settings.CoopRewardInfo>, null as global::Sh.Settings.GlobalShop, null as scg::IList<global::Sh.Settings.ShopGood>);
    
    /// <summary>
    /// This factory override returns a new message decoded from input, passing extensionRegistry on
    /// to the reading constructor. It neither reads nor changes the receiver's own fields, so one
    /// instance can produce any number of parsed messages.
    /// </summary>
    public override pb::IMessageLite Create(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return new Settings(input, extensionRegistry);
    }
    
    /// <summary>
    /// Returns the same object on every call: the one created by the static initializer. A
    /// reference comparison against it shows whether a given Settings is that shared empty message.
    /// </summary>
    public static Settings DefaultInstance {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// An instance-level route to the same singleton. Code that holds any Settings, or works
    /// through the generic base type, can reach the empty instance without naming the static
    /// property.
    /// </summary>
    public override Settings DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// True exactly when the rooms collection has zero entries. For example, with two rooms stored,
    /// RoomsList.Count is 2 and this flag is false. The getter reads Count straight from the field,
    /// so it needs the field to hold a collection rather than null.
    /// </summary>
    public bool RoomsNullOrEmpty { 
      get { return rooms_.Count == 0; }
    }
    /// <summary>
    /// Returns the stored field itself without making a copy. Because the type is
    /// ReadOnlyCollection, callers cannot add or remove rooms through it, but the Room objects
    /// inside are the very ones this message holds.
    /// </summary>
    public sco::ReadOnlyCollection<global::Sh.Settings.Room> RoomsList { 
      get { return rooms_; }
    }
    
        /// <summary>
        /// Presence of a sub-message is signalled only by a non-null reference. A Shop whose own
        /// fields are all empty still makes this true.
        /// </summary>
        public bool HasShop {
      get { return shop_ != null; }
    }
    /// <summary>
    /// Returns whatever the field holds, including null when HasShop is false. Test HasShop first
    /// instead of expecting an empty Shop in its place.
    /// </summary>
    public global::Sh.Settings.Shop Shop {
      get { return shop_; }
    }
    
        /// <summary>
        /// Same null-based presence test as for the shop, applied to the global settings object.
        /// </summary>
        public bool HasGlobalSettings {
      get { return globalSettings_ != null; }
    }
    public global::Sh.Settings.GlobalSettings GlobalSettings {
      get { return globalSettings_; }
    }
    
    /// <summary>
    /// Applies the same zero-count test used for rooms to the resource descriptions.
    /// </summary>
    public bool ResourcesNullOrEmpty { 
      get { return resources_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.ResourceDescription> ResourcesList { 
      get { return resources_; }
    }
    
    /// <summary>
    /// False as soon as at least one UnitStatDescription is stored; with none stored it is true.
    /// </summary>
    public bool UnitStatsNullOrEmpty { 
      get { return unitStats_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.UnitStatDescription> UnitStatsList { 
      get { return unitStats_; }
    }
    
        /// <summary>
        /// The field is named unit_ but holds a UnitsSettings object. Both this flag and the getter
        /// below read that one field.
        /// </summary>
        public bool HasUnit {
      get { return unit_ != null; }
    }
    public global::Sh.Settings.UnitsSettings Unit {
      get { return unit_; }
    }
    
    /// <summary>
    /// Default equipments and equipments are two separate lists with the same element type,
    /// Equipment. Each has its own flag and getter, so emptiness of one says nothing about the
    /// other.
    /// </summary>
    public bool DefaultEquipmentsNullOrEmpty { 
      get { return defaultEquipments_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Equipment> DefaultEquipmentsList { 
      get { return defaultEquipments_; }
    }
    
    /// <summary>
    /// Tests only the equipments list. A message can hold five default equipments while this flag
    /// is still true.
    /// </summary>
    public bool EquipmentsNullOrEmpty { 
      get { return equipments_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Equipment> EquipmentsList { 
      get { return equipments_; }
    }
    
    public bool EquipmentTiersNullOrEmpty { 
      get { return equipmentTiers_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.EquipmentTier> EquipmentTiersList { 
      get { return equipmentTiers_; }
    }
    
    /// <summary>
    /// Despite its singular name this is a repeated field, holding any number of RarityDescription
    /// entries. It is empty when the count is zero.
    /// </summary>
    public bool RarityNullOrEmpty { 
      get { return rarity_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.RarityDescription> RarityList { 
      get { return rarity_; }
    }
    
    public bool DamageTypeNullOrEmpty { 
      get { return damageType_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.DamageTypeDescription> DamageTypeList { 
      get { return damageType_; }
    }
    
        /// <summary>
        /// A single LocationBounds object, so presence is tested by null rather than by a count.
        /// </summary>
        public bool HasLocationBounds {
      get { return locationBounds_ != null; }
    }
    public global::Sh.Settings.LocationBounds LocationBounds {
      get { return locationBounds_; }
    }
    
    /// <summary>
    /// A list of ThroneRoomRestriction elements. The flag is true only when that list's Count is
    /// zero.
    /// </summary>
    public bool ThroneRoomNullOrEmpty { 
      get { return throneRoom_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.ThroneRoomRestriction> ThroneRoomList { 
      get { return throneRoom_; }
    }
    
    public bool ObstaclesNullOrEmpty { 
      get { return obstacles_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Obstacle> ObstaclesList { 
      get { return obstacles_; }
    }
    
        /// <summary>
        /// Null-based presence test for the single BattleSettings object.
        /// </summary>
        public bool HasBattleSettings {
      get { return battleSettings_ != null; }
    }
    public global::Sh.Settings.BattleSettings BattleSettings {
      get { return battleSettings_; }
    }
    
    public bool WeaponAnimationDataNullOrEmpty { 
      get { return weaponAnimationData_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.WeaponAnimationData> WeaponAnimationDataList { 
      get { return weaponAnimationData_; }
    }
    
        public bool HasHappiness {
      get { return happiness_ != null; }
    }
    public global::Sh.Settings.Happiness Happiness {
      get { return happiness_; }
    }
    
    /// <summary>
    /// These travel zones are stored apart from the coop travel zones at the end of the class,
    /// although both lists hold TravelZone elements.
    /// </summary>
    public bool TravelMapNullOrEmpty { 
      get { return travelMap_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.TravelZone> TravelMapList { 
      get { return travelMap_; }
    }
    
    /// <summary>
    /// Kept apart from SummonSettingsList, which also holds MobSettings elements. The two lists are
    /// tested and returned independently.
    /// </summary>
    public bool MobSettingsNullOrEmpty { 
      get { return mobSettings_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.MobSettings> MobSettingsList { 
      get { return mobSettings_; }
    }
    
        /// <summary>
        /// True when a PvpSettings object is stored, even one whose own fields are all empty.
        /// </summary>
        public bool HasPvpSettings {
      get { return pvpSettings_ != null; }
    }
    public global::Sh.Settings.PvpSettings PvpSettings {
      get { return pvpSettings_; }
    }
    
    public bool WishesNullOrEmpty { 
      get { return wishes_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Wish> WishesList { 
      get { return wishes_; }
    }
    
        public bool HasHiddenStatsSettings {
      get { return hiddenStatsSettings_ != null; }
    }
    public global::Sh.Settings.HiddenStatsSettings HiddenStatsSettings {
      get { return hiddenStatsSettings_; }
    }
    
        /// <summary>
        /// Reports whether the FighterToHealthRelation reference is non-null; the getter below
        /// returns that same reference.
        /// </summary>
        public bool HasFighterToHealthRelation {
      get { return fighterToHealthRelation_ != null; }
    }
    public global::Sh.Settings.FighterToHealthRelation FighterToHealthRelation {
      get { return fighterToHealthRelation_; }
    }
    
    public bool QuestsNullOrEmpty { 
      get { return quests_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Quest> QuestsList { 
      get { return quests_; }
    }
    
    /// <summary>
    /// The chapter list holds Chapter elements and is separate from the quests list just above.
    /// Either list can be empty while the other is not.
    /// </summary>
    public bool QuestsChapterNullOrEmpty { 
      get { return questsChapter_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Chapter> QuestsChapterList { 
      get { return questsChapter_; }
    }
    
        /// <summary>
        /// A single DailyQuests object, unlike the quest and chapter lists above. Its presence is
        /// therefore a null test, not a count.
        /// </summary>
        public bool HasQuestsDaily {
      get { return questsDaily_ != null; }
    }
    public global::Sh.Settings.DailyQuests QuestsDaily {
      get { return questsDaily_; }
    }
    
    public bool AbilitiesNullOrEmpty { 
      get { return abilities_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Ability> AbilitiesList { 
      get { return abilities_; }
    }
    
    public bool LevelsNullOrEmpty { 
      get { return levels_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Level> LevelsList { 
      get { return levels_; }
    }
    
    /// <summary>
    /// Zero achievements makes this flag true; one or more makes it false.
    /// </summary>
    public bool AchievementsNullOrEmpty { 
      get { return achievements_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Achievement> AchievementsList { 
      get { return achievements_; }
    }
    
    public bool DiamondsNullOrEmpty { 
      get { return diamonds_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Diamond> DiamondsList { 
      get { return diamonds_; }
    }
    
    /// <summary>
    /// Tests the list of ReusableRewardPack entries that RewardPacksList returns.
    /// </summary>
    public bool RewardPacksNullOrEmpty { 
      get { return rewardPacks_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.ReusableRewardPack> RewardPacksList { 
      get { return rewardPacks_; }
    }
    
        /// <summary>
        /// The tutorial data is split across several fields. This one is a single TutorialSettings
        /// object, while tutorial assistants and tutorial battles are separate lists with their own
        /// flags.
        /// </summary>
        public bool HasTutorials {
      get { return tutorials_ != null; }
    }
    public global::Sh.Settings.TutorialSettings Tutorials {
      get { return tutorials_; }
    }
    
    public bool TutorialAssistantsNullOrEmpty { 
      get { return tutorialAssistants_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.TutorialAssistant> TutorialAssistantsList { 
      get { return tutorialAssistants_; }
    }
    
        public bool HasFriendsGifts {
      get { return friendsGifts_ != null; }
    }
    public global::Sh.Settings.FriendsGiftsSettings FriendsGifts {
      get { return friendsGifts_; }
    }
    
    /// <summary>
    /// Count-based emptiness test for the chest list, which ChestsList returns unchanged.
    /// </summary>
    public bool ChestsNullOrEmpty { 
      get { return chests_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Chest> ChestsList { 
      get { return chests_; }
    }
    
    public bool EquipmentSlotSettingsNullOrEmpty { 
      get { return equipmentSlotSettings_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.EquipmentSlotSettings> EquipmentSlotSettingsList { 
      get { return equipmentSlotSettings_; }
    }
    
        public bool HasConvertPrices {
      get { return convertPrices_ != null; }
    }
    public global::Sh.Settings.ConvertPrices ConvertPrices {
      get { return convertPrices_; }
    }
    
        public bool HasRandomEvents {
      get { return randomEvents_ != null; }
    }
    public global::Sh.Settings.RandomEvents RandomEvents {
      get { return randomEvents_; }
    }
    
        /// <summary>
        /// The field is named defences_ but holds a DefencesSettings object, and presence means the
        /// reference is non-null.
        /// </summary>
        public bool HasDefences {
      get { return defences_ != null; }
    }
    public global::Sh.Settings.DefencesSettings Defences {
      get { return defences_; }
    }
    
    public bool InvasionsNullOrEmpty { 
      get { return invasions_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Invasion> InvasionsList { 
      get { return invasions_; }
    }
    
    public bool CraftPiecesNullOrEmpty { 
      get { return craftPieces_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.CraftPiece> CraftPiecesList { 
      get { return craftPieces_; }
    }
    
    public bool CraftRulesNullOrEmpty { 
      get { return craftRules_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.CraftRules> CraftRulesList { 
      get { return craftRules_; }
    }
    
    /// <summary>
    /// Disenchant settings are a list of EquipmentDisenchant elements, even though the name reads
    /// like a single settings object.
    /// </summary>
    public bool DisenchantSettingsNullOrEmpty { 
      get { return disenchantSettings_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.EquipmentDisenchant> DisenchantSettingsList { 
      get { return disenchantSettings_; }
    }
    
    public bool TutorialBattlesNullOrEmpty { 
      get { return tutorialBattles_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.TutorialBattle> TutorialBattlesList { 
      get { return tutorialBattles_; }
    }
    
    public bool SpellsNullOrEmpty { 
      get { return spells_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Spell> SpellsList { 
      get { return spells_; }
    }
    
    /// <summary>
    /// True when no BattleClass entries are stored.
    /// </summary>
    public bool BattleClassesNullOrEmpty { 
      get { return battleClasses_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.BattleClass> BattleClassesList { 
      get { return battleClasses_; }
    }
    
        public bool HasBreedingSettings {
      get { return breedingSettings_ != null; }
    }
    public global::Sh.Settings.BreedingSettings BreedingSettings {
      get { return breedingSettings_; }
    }
    
        public bool HasAdminMessageSettings {
      get { return adminMessageSettings_ != null; }
    }
    public global::Sh.Settings.AdminMessageSettings AdminMessageSettings {
      get { return adminMessageSettings_; }
    }
    
    public bool FakeSocialCharactersNullOrEmpty { 
      get { return fakeSocialCharacters_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.FakeSocialCharacter> FakeSocialCharactersList { 
      get { return fakeSocialCharacters_; }
    }
    
    public bool FakeWallpostsNullOrEmpty { 
      get { return fakeWallposts_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.FakeWallpost> FakeWallpostsList { 
      get { return fakeWallposts_; }
    }
    
        /// <summary>
        /// The portal is one Portal object, tested by null. Portal spells are a separate list with
        /// their own count-based flag just below.
        /// </summary>
        public bool HasPortal {
      get { return portal_ != null; }
    }
    public global::Sh.Settings.Portal Portal {
      get { return portal_; }
    }
    
    public bool PortalSpellsNullOrEmpty { 
      get { return portalSpells_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.PortalSpell> PortalSpellsList { 
      get { return portalSpells_; }
    }
    
    /// <summary>
    /// A repeated field of PremiumAccount elements, despite the singular name. It is empty when its
    /// Count is zero.
    /// </summary>
    public bool PremiumAccountNullOrEmpty { 
      get { return premiumAccount_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.PremiumAccount> PremiumAccountList { 
      get { return premiumAccount_; }
    }
    
        public bool HasSoundsSettings {
      get { return soundsSettings_ != null; }
    }
    public global::Sh.Settings.SoundsSettings SoundsSettings {
      get { return soundsSettings_; }
    }
    
        /// <summary>
        /// The field is named clanSettings_ but holds a GlobalClanSettings object. It is present
        /// when not null.
        /// </summary>
        public bool HasClanSettings {
      get { return clanSettings_ != null; }
    }
    public global::Sh.Settings.GlobalClanSettings ClanSettings {
      get { return clanSettings_; }
    }
    
    public bool LocalesNullOrEmpty { 
      get { return locales_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Locale> LocalesList { 
      get { return locales_; }
    }
    
        public bool HasClanEmblemsAndColors {
      get { return clanEmblemsAndColors_ != null; }
    }
    public global::Sh.Settings.ClanEmblemsAndColors ClanEmblemsAndColors {
      get { return clanEmblemsAndColors_; }
    }
    
    /// <summary>
    /// Count-based test on the Animal list that AnimalsList returns.
    /// </summary>
    public bool AnimalsNullOrEmpty { 
      get { return animals_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Animal> AnimalsList { 
      get { return animals_; }
    }
    
        /// <summary>
        /// The field is named offers_ but holds one OfferSettings object rather than a list, so
        /// presence is a null test.
        /// </summary>
        public bool HasOffers {
      get { return offers_ != null; }
    }
    public global::Sh.Settings.OfferSettings Offers {
      get { return offers_; }
    }
    
    public bool AutoClickersNullOrEmpty { 
      get { return autoClickers_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.AutoClicker> AutoClickersList { 
      get { return autoClickers_; }
    }
    
    /// <summary>
    /// This is the list of PushNotification entries. The single PushNotificationSettings object is
    /// a different field, checked by HasPushNotificationSettings.
    /// </summary>
    public bool PushNotificationsNullOrEmpty { 
      get { return pushNotifications_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.PushNotification> PushNotificationsList { 
      get { return pushNotifications_; }
    }
    
        public bool HasPlayerBack {
      get { return playerBack_ != null; }
    }
    public global::Sh.Settings.PlayerBackSettings PlayerBack {
      get { return playerBack_; }
    }
    
        public bool HasTourneySettings {
      get { return tourneySettings_ != null; }
    }
    public global::Sh.Settings.TourneySettings TourneySettings {
      get { return tourneySettings_; }
    }
    
        public bool HasTrophySettings {
      get { return trophySettings_ != null; }
    }
    public global::Sh.Settings.TrophySettings TrophySettings {
      get { return trophySettings_; }
    }
    
        public bool HasProfileSettings {
      get { return profileSettings_ != null; }
    }
    public global::Sh.Settings.ProfileSettings ProfileSettings {
      get { return profileSettings_; }
    }
    
        /// <summary>
        /// Presence of the single ClanWarsSettings object, read from clanWars_.
        /// </summary>
        public bool HasClanWars {
      get { return clanWars_ != null; }
    }
    public global::Sh.Settings.ClanWarsSettings ClanWars {
      get { return clanWars_; }
    }
    
    public bool BattleModifiersNullOrEmpty { 
      get { return battleModifiers_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.BattleModifier> BattleModifiersList { 
      get { return battleModifiers_; }
    }
    
    public bool EquipmentViewsNullOrEmpty { 
      get { return equipmentViews_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.EquipmentView> EquipmentViewsList { 
      get { return equipmentViews_; }
    }
    
    /// <summary>
    /// Summoned mobs hold SummonedMobSettings elements. This is a different list and element type
    /// from the summon settings further down, which hold MobSettings.
    /// </summary>
    public bool SummonedMobsNullOrEmpty { 
      get { return summonedMobs_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.SummonedMobSettings> SummonedMobsList { 
      get { return summonedMobs_; }
    }
    
        public bool HasRefundSettings {
      get { return refundSettings_ != null; }
    }
    public global::Sh.Settings.RefundSettings RefundSettings {
      get { return refundSettings_; }
    }
    
        public bool HasGemstoneSettings {
      get { return gemstoneSettings_ != null; }
    }
    public global::Sh.Settings.GemstoneSettings GemstoneSettings {
      get { return gemstoneSettings_; }
    }
    
    /// <summary>
    /// True only when no GemstoneSlotGenerationRule entries are stored. GemstoneSettings above is a
    /// separate single object.
    /// </summary>
    public bool GemstoneSlotGenerationRulesNullOrEmpty { 
      get { return gemstoneSlotGenerationRules_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.GemstoneSlotGenerationRule> GemstoneSlotGenerationRulesList { 
      get { return gemstoneSlotGenerationRules_; }
    }
    
    /// <summary>
    /// Custom shop goods hold ShopGoodView elements, not ShopGood, so they are kept apart from the
    /// festival goods list.
    /// </summary>
    public bool CustomShopGoodsNullOrEmpty { 
      get { return customShopGoods_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.ShopGoodView> CustomShopGoodsList { 
      get { return customShopGoods_; }
    }
    
        public bool HasCrusadeSettings {
      get { return crusadeSettings_ != null; }
    }
    public global::Sh.Settings.CrusadeSettings CrusadeSettings {
      get { return crusadeSettings_; }
    }
    
        /// <summary>
        /// The field is named crusadeBattleShop_ but holds a CrusadeBattleShopSettings object. This
        /// flag is true when that object is non-null.
        /// </summary>
        public bool HasCrusadeBattleShop {
      get { return crusadeBattleShop_ != null; }
    }
    public global::Sh.Settings.CrusadeBattleShopSettings CrusadeBattleShop {
      get { return crusadeBattleShop_; }
    }
    
    public bool CrusadeSpellsNullOrEmpty { 
      get { return crusadeSpells_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.CrusadeSpell> CrusadeSpellsList { 
      get { return crusadeSpells_; }
    }
    
    public bool TrainingAdsSettingsNullOrEmpty { 
      get { return trainingAdsSettings_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.TrainingAdsSettings> TrainingAdsSettingsList { 
      get { return trainingAdsSettings_; }
    }
    
        /// <summary>
        /// Null-based presence test for the single CaptchaSettings object.
        /// </summary>
        public bool HasCaptcha {
      get { return captcha_ != null; }
    }
    public global::Sh.Settings.CaptchaSettings Captcha {
      get { return captcha_; }
    }
    
    public bool BattleNavigationNullOrEmpty { 
      get { return battleNavigation_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.BattleNavigation> BattleNavigationList { 
      get { return battleNavigation_; }
    }
    
        public bool HasCustomizeCastleSettings {
      get { return customizeCastleSettings_ != null; }
    }
    public global::Sh.Settings.CustomizeCastleSettings CustomizeCastleSettings {
      get { return customizeCastleSettings_; }
    }
    
        public bool HasAdvertisingSettings {
      get { return advertisingSettings_ != null; }
    }
    public global::Sh.Settings.AdvertisingSettings AdvertisingSettings {
      get { return advertisingSettings_; }
    }
    
    /// <summary>
    /// Holds Festival elements, one per stored entry, despite the name. It is empty when its count
    /// is zero.
    /// </summary>
    public bool FestivalSettingsNullOrEmpty { 
      get { return festivalSettings_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Festival> FestivalSettingsList { 
      get { return festivalSettings_; }
    }
    
    public bool LotterySettingsNullOrEmpty { 
      get { return lotterySettings_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Lottery> LotterySettingsList { 
      get { return lotterySettings_; }
    }
    
        /// <summary>
        /// The single settings object for push notifications. It is unrelated in storage to the
        /// PushNotificationsList above.
        /// </summary>
        public bool HasPushNotificationSettings {
      get { return pushNotificationSettings_ != null; }
    }
    public global::Sh.Settings.PushNotificationSettings PushNotificationSettings {
      get { return pushNotificationSettings_; }
    }
    
        public bool HasLossRecoverySettings {
      get { return lossRecoverySettings_ != null; }
    }
    public global::Sh.Settings.LossRecoverySettings LossRecoverySettings {
      get { return lossRecoverySettings_; }
    }
    
    public bool FestivalShopsNullOrEmpty { 
      get { return festivalShops_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.FestivalShop> FestivalShopsList { 
      get { return festivalShops_; }
    }
    
    /// <summary>
    /// Festival goods are ShopGood elements. They stay separate from the festival shops list just
    /// above, which holds FestivalShop elements.
    /// </summary>
    public bool FestivalGoodsNullOrEmpty { 
      get { return festivalGoods_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.ShopGood> FestivalGoodsList { 
      get { return festivalGoods_; }
    }
    
    public bool ClanGiftsNullOrEmpty { 
      get { return clanGifts_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.ClanGift> ClanGiftsList { 
      get { return clanGifts_; }
    }
    
    public bool CommanderPathSettingsNullOrEmpty { 
      get { return commanderPathSettings_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.CommanderPathSettings> CommanderPathSettingsList { 
      get { return commanderPathSettings_; }
    }
    
    /// <summary>
    /// Holds MobSettings elements, the same element type as MobSettingsList, but in a field of its
    /// own.
    /// </summary>
    public bool SummonSettingsNullOrEmpty { 
      get { return summonSettings_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.MobSettings> SummonSettingsList { 
      get { return summonSettings_; }
    }
    
        /// <summary>
        /// The field is named presentsSettings_ but holds a PresentSettings object, and presence
        /// means non-null.
        /// </summary>
        public bool HasPresentsSettings {
      get { return presentsSettings_ != null; }
    }
    public global::Sh.Settings.PresentSettings PresentsSettings {
      get { return presentsSettings_; }
    }
    
        public bool HasRuneSettings {
      get { return runeSettings_ != null; }
    }
    public global::Sh.Settings.RuneSettings RuneSettings {
      get { return runeSettings_; }
    }
    
    public bool CollectionSetsNullOrEmpty { 
      get { return collectionSets_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.CollectionSet> CollectionSetsList { 
      get { return collectionSets_; }
    }
    
    public bool CollectionCardsNullOrEmpty { 
      get { return collectionCards_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.CollectionCard> CollectionCardsList { 
      get { return collectionCards_; }
    }
    
    /// <summary>
    /// Festival travel zones use the FestivalTravelZone element type, which differs from the
    /// TravelZone lists.
    /// </summary>
    public bool FestivalTravelZonesNullOrEmpty { 
      get { return festivalTravelZones_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.FestivalTravelZone> FestivalTravelZonesList { 
      get { return festivalTravelZones_; }
    }
    
    public bool CollectionsDropSettingsNullOrEmpty { 
      get { return collectionsDropSettings_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.CollectionsDropSettings> CollectionsDropSettingsList { 
      get { return collectionsDropSettings_; }
    }
    
    public bool CollectionsSmartDropNullOrEmpty { 
      get { return collectionsSmartDrop_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.CollectionsSmartDropGroup> CollectionsSmartDropList { 
      get { return collectionsSmartDrop_; }
    }
    
    public bool CollectorPassesNullOrEmpty { 
      get { return collectorPasses_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.CollectorPassSettings> CollectorPassesList { 
      get { return collectorPasses_; }
    }
    
    /// <summary>
    /// A list of Voting elements. The flag is true when the list holds none.
    /// </summary>
    public bool VotingsSettingsNullOrEmpty { 
      get { return votingsSettings_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.Voting> VotingsSettingsList { 
      get { return votingsSettings_; }
    }
    
    public bool SkeletonViewAdjustmentsNullOrEmpty { 
      get { return skeletonViewAdjustments_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.SkeletonViewAdjustment> SkeletonViewAdjustmentsList { 
      get { return skeletonViewAdjustments_; }
    }
    
    public bool FestivalGlobalProgressesNullOrEmpty { 
      get { return festivalGlobalProgresses_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.FestivalGlobalProgress> FestivalGlobalProgressesList { 
      get { return festivalGlobalProgresses_; }
    }
    
    public bool LongNewsNullOrEmpty { 
      get { return longNews_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.LongNews> LongNewsList { 
      get { return longNews_; }
    }
    
        /// <summary>
        /// Null-based presence test for the single ServerStopMessageSettings object.
        /// </summary>
        public bool HasServerStopMessageSettings {
      get { return serverStopMessageSettings_ != null; }
    }
    public global::Sh.Settings.ServerStopMessageSettings ServerStopMessageSettings {
      get { return serverStopMessageSettings_; }
    }
    
    public bool RewardVisualizersNullOrEmpty { 
      get { return rewardVisualizers_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.RewardVisualizer> RewardVisualizersList { 
      get { return rewardVisualizers_; }
    }
    
    public bool ChestRewardInfosNullOrEmpty { 
      get { return chestRewardInfos_.Count == 0; }
    }
    public sco::ReadOnlyCollection<global::Sh.Settings.ChestRewardInfo> ChestRewardInfosList { 
      get { return chestRewardInfos_; }
    }
    
        /// <summary>
        /// One Hero object, present when the reference is non-null.
        /// </summary>
        public bool HasHero {
      get { return hero_ != null; }
    }
    public global::Sh.Settings.Hero Hero {
      get { return hero_; }
    }
    
        /// <summary>
        /// One Coop object. The coop travel zones are a separate list, tested next.
        /// </summary>
        public bool HasCoop {
      get { return coop_ != null; }
    }
    public global::Sh.Settings.Coop Coop {
      get { return coop_; }
    }
    
    /// <summary>
    /// Holds TravelZone elements separately from TravelMapList. With three zones in the travel map
    /// and none here, TravelMapNullOrEmpty is false while this flag is true.
    /// </summary>
    public bool CoopTravelZonesNullOrEmpty { 
      get { return coopTravelZones_.Count == 0; }
    }
  }
  
  #endregion
  
}
#endregion Designer generated code
#pragma warning restore 1591, 0612, 3021
