// Part of the game server stand-in: the battle part's settings and files, in their plainest
// working form. The default travel zone (id 1) with its PvE points and an invasion point, the
// mobs that hold them, the melee attack that units and mobs strike with (through the sword, a
// default weapon, with its tier and view), each PvE point's reward (a reward pack of its own, of
// id PointRewardPackId), stat descriptions, the battle duration and the fighter
// level's hidden stats, the invasion, the arsenal room; the battlegrounds' bundles as blank
// placeholders, the fighters' and mobs' skeletons (no bones, their animations), and the battle's
// music and sounds in the audio lists.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Sh;
using Sh.Settings;

namespace GameServer
{
    public static partial class GameResources
    {
        public const int ZoneId = 1;
        public const int WeakPointId = 1, StrongPointId = 2, InvasionPointId = 3;
        public const int WeakMobId = 100, StrongMobId = 101;
        public const int MeleeAttackId = 100, SwordId = 100, SwordTierId = 100, SwordViewId = 100;
        public const int InvasionId = 100, ArsenalRoomId = 100;
        public const int FighterLevel = 1;

        /// <summary>
        /// The skeletons of the fighters (a man's, a woman's) and of the mobs: their bundles hold
        /// skeletons with the animations they play (in place of the base part's unanimated ones).
        /// </summary>
        public const string UnitSkeleton = "man", WomanSkeleton = "woman", MobSkeleton = "goblin";

        /// <summary>
        /// The PvE points of the default zone (travelling there costs food): the weak one in the
        /// forest, the strong one in the dark forest; and the point the invasion takes.
        /// </summary>
        public static readonly TravelPoint[] BattlePoints =
        {
            Point(WeakPointId, TravelPoint.Types.Background.FOREST, 5),
            Point(StrongPointId, TravelPoint.Types.Background.DARK_FOREST, 10),
            Point(InvasionPointId, TravelPoint.Types.Background.FOREST, 5),
        };

        /// <summary>
        /// The mobs each point holds, by their ids.
        /// </summary>
        public static int[] MobsOfPoint(int pointId)
        {
            return pointId == StrongPointId ? new[] { StrongMobId, StrongMobId } : new[] { WeakMobId };
        }

        /// <summary>
        /// The reward pack of a PvE point: a won battle there gives ten gold a food it costs.
        /// </summary>
        public static int PointRewardPackId(int pointId)
        {
            return 100 + pointId;
        }

        public static readonly ReusableRewardPack[] PointRewardPacks = BattlePoints.Select(point => new ReusableRewardPack(PointRewardPackId(point.Id),
            new RewardPack(new List<RewardElement> { new RewardElement(null, null, null, ResourceReward(ResourceType.GOLD, 10 * point.FoodPrice)) }))).ToArray();

        /// <summary>
        /// What a won battle on the point gives: its reward pack's rewards.
        /// </summary>
        public static List<Reward> PointRewards(int pointId)
        {
            ReusableRewardPack pack = PointRewardPacks.FirstOrDefault(each => each.Id == PointRewardPackId(pointId));
            return pack == null ? new List<Reward>() : pack.RewardPack.ElementsList.Select(element => element.Reward).ToList();
        }

        private static TravelPoint Point(int id, TravelPoint.Types.Background background, int food)
        {
            return new TravelPoint(id, TravelPoint.Types.Type.PVE, id, 0, 0, food, "LID.TravelPoint." + id, background,
                new List<Restriction>(), null, null, null, null);
        }

        /// <summary>
        /// The mobs: their power at level 1 is their health; they hit for a tenth of it.
        /// </summary>
        public static readonly MobSettings[] Mobs =
        {
            new MobSettings(WeakMobId, BattleClassType.MOBTANK, MobSkeleton, "LID.Mob.Weak", new List<int> { 6 }),
            new MobSettings(StrongMobId, BattleClassType.MOBTANK, MobSkeleton, "LID.Mob.Strong", new List<int> { 120 }),
        };

        /// <summary>
        /// The melee attack: the nearest enemy within 1.5, once a second; its one damage grade is
        /// the sword's blow.
        /// </summary>
        public static readonly Ability[] Abilities = { MeleeAttack(MeleeAttackId) };

        private static Ability MeleeAttack(int id)
        {
            var nearestEnemy = new TargetSettings(false, TargetType.DISTANCE, TargetTypeTeam.ENEMY, TargetTypeGrade.LEAST);
            var attack = new Ability(id, Ability.Types.Type.DEFAULT_ATTACK, 0, 1f, new List<TargetSettings> { nearestEnemy }, 1.5f,
                null, 1f, null, null, null, null, null, null, "LID.Ability.MeleeAttack", null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null);
            attack.SetExtension(DefaultAttackAbility.Ext, new DefaultAttackAbility(new List<VariableDamageGroup>
            {
                new VariableDamageGroup(new List<VariableDamage> { new VariableDamage(DamageType.PHYSICAL, new IntRange(10, 12)) }),
            }, null, null, null, null));
            return attack;
        }

        /// <summary>
        /// The invasion: a day long, a new point every ten minutes, two points to complete at the
        /// first throne grade; its look (title, description, icon) is its one profile's.
        /// </summary>
        public static readonly Invasion InvasionSettings = new Invasion(InvasionId, 600, 24 * 3600, new List<Invasion.Types.InvasionSettingsForThroneGrade>
        {
            new Invasion.Types.InvasionSettingsForThroneGrade(1, 5, new List<Invasion.Types.CompletedZonesPointCount>
            {
                new Invasion.Types.CompletedZonesPointCount(0, 2, null),
            }),
        }, new List<Invasion.Types.InvasionSettingProfile>
        {
            new Invasion.Types.InvasionSettingProfile(1, "LID.Invasion.Title", "LID.Invasion.Description", "invasion", "LID.Invasion.Info"),
        });

        /// <summary>
        /// A unit's sword, as its items list it: its ability parameter is the melee attack, hitting
        /// for 10 to 12; a mob's hits for a tenth of its power (to two more).
        /// </summary>
        public static EquipmentEntry SwordEntry(int? power = null)
        {
            return new EquipmentEntry(SwordId, SwordTierId, null, new List<ParameterEntry> { Attack(power == null ? 10 : power.Value / 10) });
        }

        private static ParameterEntry Attack(int damage)
        {
            var attack = new AbilityEntry(MeleeAttackId, null, null, null);
            attack.SetExtension(DefaultAttackAbilityEntry.Ext, new DefaultAttackAbilityEntry(
                new List<VariableDamage> { new VariableDamage(DamageType.PHYSICAL, new IntRange(damage, damage + 2)) }));
            var parameter = new ParameterEntry(ParameterEntry.Types.Type.ABILITY_PARAMETER, 1);
            return parameter.SetExtension(AbilityParameterEntry.Ext, new AbilityParameterEntry(attack));
        }

        /// <summary>
        /// The sword: a default weapon (and the base part's stored and crafted one); its entries
        /// carry its attack (SwordEntry, GameResources.EquipmentEntryOf).
        /// </summary>
        public static Equipment Sword()
        {
            return new Equipment(SwordId, EquipmentType.WEAPON_EQUIPMENT, Rarity.COMMON, "sword", new List<Restriction>(), 1,
                new EquipmentParameters(0, null, null, null, null), 1, true, null, new IntRange(1), SwordViewId, null);
        }

        static partial void SettingsBattle(SettingsEntries settings)
        {
            settings.Add(SettingsTags.TravelMap, new TravelZone(ZoneId, TravelZone.Types.ZoneType.DEFAULT, "LID.TravelZone.1",
                new List<Restriction>(), BattlePoints, "TravelZone1"));
            foreach (MobSettings mob in Mobs)
            {
                settings.Add(SettingsTags.MobSettings, mob);
            }
            settings.Add(SettingsTags.BattleClasses, new BattleClass(BattleClassType.MOBTANK, "LID.BattleClass.MobTank", "mobtank", "LID.BattleClass.MobTank.Description"));
            foreach (Ability ability in Abilities)
            {
                settings.Add(SettingsTags.Abilities, ability);
            }
            CompleteWeapons(settings);
            settings.Add(SettingsTags.DefaultEquipments, Sword());
            settings.Add(SettingsTags.EquipmentTiers, new EquipmentTier(SwordTierId, "sword", "sword", null, null, "sword", WeaponRole.MELEE_ROLE, null,
                "LID.Tier.Sword", null, null, null, null));
            settings.Add(SettingsTags.EquipmentViews, new EquipmentView(SwordViewId, SwordTierId, "LID.EquipmentView.Sword", null));

            // The description of each stat (the battle's too) that the base part (which owns unit
            // stats) did not describe.
            List<IMessageLite> described;
            settings.Lists.TryGetValue(SettingsTags.UnitStats, out described);
            foreach (UnitStat stat in Enum.GetValues(typeof(UnitStat)))
            {
                if (stat != UnitStat.NONE && (described == null || !described.Cast<UnitStatDescription>().Any(description => description.Type == stat)))
                {
                    settings.Add(SettingsTags.UnitStats, new UnitStatDescription(stat, "LID.Stat." + stat, 0f, null, null, null, null, null));
                }
            }
            settings.SetValue(typeof(Sh.Settings.BattleSettings), "_defaultBattleDuration", 90f);
            // A fighter of level 1 pierces armour up to 10, and gets no health on top of his own.
            settings.Set(new HiddenStatsSettings(UnitStat.FIGHTER, new List<HiddenStatsSettings.Types.HiddenStatValues>
            {
                new HiddenStatsSettings.Types.HiddenStatValues(FighterLevel, 0, null, null,
                    new List<UnitStatValue> { new UnitStatValue(UnitStat.PHYSICAL_ARMOR, 10) }),
            }));
            settings.Set(new FighterToHealthRelation(new List<FighterToHealthRelation.Types.Relation> { new FighterToHealthRelation.Types.Relation(FighterLevel, 0) }, 0));

            settings.Add(SettingsTags.Invasions, InvasionSettings);
            foreach (ReusableRewardPack pack in PointRewardPacks)
            {
                settings.Add(SettingsTags.RewardPacks, pack);
            }
        }

        /// <summary>
        /// The arsenal (no defences yet): its first grade is a ruin, so the new castle's stands
        /// repaired, at the second.
        /// </summary>
        public static Room Arsenal(int grade)
        {
            return new Room(ArsenalRoomId, Room.Types.Type.ARSENAL, 1, grade, "LID.Room.Arsenal.Name", 0, "Arsenal", "LID.Room.Arsenal.LongDescription",
                    "LID.Room.Arsenal.ShortDescription", 0, new Resources(new List<Resources.Types.ResourceValue>()), RoomCellSize, 0, false, "Arsenal",
                    null, null, null, null, null)
                .SetExtension(ArsenalRoomArticle.Ext, new ArsenalRoomArticle(new List<int>()));
        }

        /// <summary>
        /// The battle part owns abilities and equipment tiers: a default attack that another part
        /// put in with no targets strikes as the melee attack does, and the tier of another part's
        /// weapon with no role is a melee weapon's.
        /// </summary>
        private static void CompleteWeapons(SettingsEntries settings)
        {
            List<IMessageLite> abilities = settings.Lists[SettingsTags.Abilities];
            for (int i = 0; i < abilities.Count; i++)
            {
                var ability = (Ability) abilities[i];
                if (ability.Type == Ability.Types.Type.DEFAULT_ATTACK && ability.TargetSettingsList.Count == 0)
                {
                    abilities[i] = MeleeAttack(ability.Id);
                }
            }
            var weapons = new HashSet<string>(new[] { SettingsTags.DefaultEquipments, SettingsTags.Equipments }
                .SelectMany(tag => settings.Lists.ContainsKey(tag) ? settings.Lists[tag] : new List<IMessageLite>())
                .Cast<Equipment>().Where(equipment => equipment.Type == EquipmentType.WEAPON_EQUIPMENT).Select(equipment => equipment.TierTag));
            List<IMessageLite> tiers = settings.Lists[SettingsTags.EquipmentTiers];
            for (int i = 0; i < tiers.Count; i++)
            {
                var tier = (EquipmentTier) tiers[i];
                if (weapons.Contains(tier.Tag) && !tier.HasWeaponRole)
                {
                    tiers[i] = new EquipmentTier(tier.Id, tier.Tag, tier.Icon, tier.UnitSkinList, tier.AbilityRefList, tier.WeaponAnimation, WeaponRole.MELEE_ROLE,
                        tier.HasArmorType ? tier.ArmorType : (ArmorType?) null, tier.Name, tier.StartAttackSoundsList, tier.ResultAttackSoundsList, tier.SkinColor,
                        tier.HasWeaponSubRole ? tier.WeaponSubRole : (WeaponSubRole?) null);
                }
            }
        }

        static partial void CastleRoomsBattle(List<Room> rooms)
        {
            rooms.Add(Arsenal(2));
        }

        static partial void FilesBattle(Dictionary<string, byte[]> files)
        {
            foreach (string background in new[] { "battle_background_01", "battle_background_02" })
            {
                files["assets/battlefields/" + background + "_" + DeviceUtils.GetGraphicsQualityAsString() + "_" + DeviceUtils.Platform() + ".unity3d"] =
                    Bundle("GameObject " + background);
            }
            Room arsenal = Rooms.First(room => room.Id == ArsenalRoomId);
            files[RoomBundleName(arsenal)] = RoomBundle(arsenal);
            foreach (string skeleton in new[] { UnitSkeleton, WomanSkeleton, MobSkeleton })
            {
                SkeletonBundles(files, skeleton);
            }
            // The battle's music beside the location's, and its sounds: a unit's death, a won and a
            // lost battle.
            AddAudio(files, "assets/audio/music.json", "Music_Battle_main");
            AddAudio(files, "assets/audio/sounds.json", "Battle_die_male", "Battle_die_female", "UI_Battle_Win", "UI_Battle_Lose");
        }

        private static void AddAudio(Dictionary<string, byte[]> files, string list, params string[] ids)
        {
            string entries = string.Join(",", ids.Select(id => "{\"id\":\"" + id + "\",\"file\":\"" + id + "\"}"));
            string json = System.Text.Encoding.UTF8.GetString(files[list]).TrimEnd();
            files[list] = Text(json.Substring(0, json.Length - 1) + (json.EndsWith("[]") ? string.Empty : ",") + entries + "]");
        }

    }
}
