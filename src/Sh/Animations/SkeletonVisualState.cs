/*
 * Builds a value-like description of how a skeleton looks: a skeleton name, one weapon animation
 * suffix, one skin color and a set of skin names. Each public factory turns its input (server
 * battle unit data, a local unit, a unit entry, a mob visual or raw equipment id and tier pairs)
 * into a list of IEquipmentVisual items, optionally leaving weapons out, and passes that list to
 * the private constructor. The constructor folds the items in list order, so the order the
 * factories build matters for which suffix and color win. Equals compares all four parts by value,
 * and GetHashCode returns a sum cached once at the end of construction.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Battle;
using Sh.ServerInteraction;
using Sh.ServerInteraction.OfflineMode.Generators;
using Sh.Settings;
using Sh.Units;
using Sh.Utils;
using UnityEngine;
using BattleUnit = Sh.ServerInteraction.BattleUnit;
using Log = Sh.Utils.Log;

namespace Sh.Animations
{
    public class SkeletonVisualState
    {
        private readonly string _skeletonName;
        private readonly string _weaponSuffix;
        private readonly int _hash;

        /// <summary>
        /// A set, so duplicate skin names from several items collapse to one and item order does
        /// not affect equality or hashing.
        /// </summary>
        private readonly HashSet<string> _skins = new HashSet<string>();

        public string SkeletonName
        {
            get { return _skeletonName; }
        }

        public string WeaponSuffix
        {
            get { return _weaponSuffix; }
        }

        public Color SkinColor { get; private set; }

        /// <summary>
        /// Only reachable through the static factories; the fields it sets are never changed
        /// afterwards, which keeps the cached hash valid.
        /// </summary>
        private SkeletonVisualState(string skeletonName, IEnumerable<IEquipmentVisual> items)
        {
            _skeletonName = skeletonName;
            
            // White marks "no color yet"; the conflict warning below compares against it, so a
            // first color that is itself white lets a later color replace it without a warning.
            SkinColor = Color.white;
            _weaponSuffix = string.Empty;

            foreach (var item in items)
            {
                AddItem(item);

                // When several items carry a skin color, the last one in list order is kept and
                // each earlier one only causes a warning.
                if (item.HasSkinColor())
                {
                    if (SkinColor != Color.white)
                    {
                        Log.Logger.Warning("Multiple skin color!");
                    }

                    SkinColor = item.GetSkinColor();
                }

                var weaponSuffix = item.GetWeaponSuffix();

                // Null or empty suffixes are skipped, so items without a weapon animation never
                // block a later item's suffix.
                if (string.IsNullOrEmpty(weaponSuffix))
                {
                    continue;
                }

                // The first non-empty suffix is kept; for suffixes "", "x", "y" in order, "x" is
                // stored and "y" only logs a warning.
                if (WeaponSuffix == string.Empty)
                {
                    _weaponSuffix = weaponSuffix;
                }
                else
                {
                    Log.Logger.Warning("unit has more weapon animations than one!");
                }
            }

            // Computed after every field and skin is set, because CalculateHash reads all of them.
            _hash = CalculateHash();
        }

        /// <summary>
        /// Adds the hash codes of the name, suffix, color and each skin; addition ignores the set's
        /// iteration order, so two states that Equals treats as equal get the same sum.
        /// </summary>
        private int CalculateHash()
        {
            var hash = 0;

            hash += SkeletonName.GetHashCode();
            hash += WeaponSuffix.GetHashCode();
            hash += SkinColor.GetHashCode();

            foreach (var skin in _skins)
            {
                hash += skin.GetHashCode();
            }

            return hash;
        }

        private void AddItem(IEquipmentVisual item)
        {
            // Null or empty skin names are dropped before they reach the set.
            foreach (var skin in item.GetSkins())
            {
                if (string.IsNullOrEmpty(skin))
                {
                    continue;
                }

                _skins.Add(skin);
            }
        }

        /// <summary>
        /// Server battle data: the skeleton name comes from the skeleton id and sex, then default
        /// items and slot items go through CreateInternal with the same weapon filter.
        /// </summary>
        public static SkeletonVisualState CreateFromBattleUnitData(BattleUnit unitData, bool withWeapon)
        {
            return CreateInternal(AnimationUtils.GetBattleCreatureSkeletonName(unitData.Skeleton, unitData.Sex), unitData.DefaultItemsList, 
                unitData.SlotsList, withWeapon);
        }

        /// <summary>
        /// Uses the unit's own equipment with no custom view.
        /// </summary>
        public static SkeletonVisualState CreateFromUnit(Units.Unit unit, bool withWeapon)
        {
            return new SkeletonVisualState(AnimationUtils.GetSkeletonModelName(unit.Sex, unit.IsChild()),
                GetUnitItemsToDisplay(unit, withWeapon));
        }

        /// <summary>
        /// The given view replaces the unit's item of the same equipment type, or is added when the
        /// unit has nothing of that type.
        /// </summary>
        public static SkeletonVisualState CreateFromUnitWithEquipmentView(Units.Unit unit, bool withWeapon, IEquipmentVisual equipmentView)
        {
            return new SkeletonVisualState(AnimationUtils.GetSkeletonModelName(unit.Sex, unit.IsChild()),
                GetUnitItemsToDisplay(unit, withWeapon, equipmentView));
        }

        public static SkeletonVisualState CreateFromUnitWithEquipmentViewsRange(Units.Unit unit, bool withWeapon, IEnumerable<IEquipmentVisual> equipmentViews)
        {
            return new SkeletonVisualState(AnimationUtils.GetSkeletonModelName(unit.Sex, unit.IsChild()),
                GetUnitItemsToDisplay(unit, withWeapon, equipmentViews));
        }

        /// <summary>
        /// Builds the full item list once per custom view and merges them; Distinct drops entries
        /// that compare equal under their own equality. An empty range yields an empty list, with
        /// no default equipment at all.
        /// </summary>
        private static IEnumerable<IEquipmentVisual> GetUnitItemsToDisplay(Units.Unit unit,
            bool withWeapon, IEnumerable<IEquipmentVisual> customViewsRange)
        {
            var result = new List<IEquipmentVisual>();
            foreach (var customView in customViewsRange)
            {
                result.AddRange(GetUnitItemsToDisplay(unit, withWeapon, customView));
            }

            return result.Distinct();
        }

        /// <summary>
        /// Default equipment is always included, and the weapon filter does not apply to it. A
        /// pregnant unit shows its defaults plus one armor default and nothing from its slots, and
        /// the custom view is ignored.
        /// </summary>
        private static List<IEquipmentVisual> GetUnitItemsToDisplay(Units.Unit unit, 
            bool withWeapon, IEquipmentVisual customView = null)
        {
            var result = new List<IEquipmentVisual>();
            var unitDefaults = unit.GetDefaultEquipmentContainer();
            result.AddRange(unitDefaults.Cast<IEquipmentVisual>());
            if (unit.IsPregnant())
            {
                // This single armor-type default entry replaces every item in the unit's slots.
                var pregnant = Units.UnitDefaultEquipmentContainer.Create((int)EquipmentType.ARMOR_EQUIPMENT, -1);
                result.Add(pregnant);
            }
            else
            {
                var slots = unit.GetEquipmentContainer();
                foreach (var item in slots)
                {
                    // Filtering uses the slot equipment's own type, so a custom weapon view can
                    // still appear later through the check below.
                    if (!withWeapon && item.Equipment.Type == EquipmentType.WEAPON_EQUIPMENT)
                    {
                        continue;
                    }

                    // Only the first view argument is matched; every slot item of the same type is
                    // replaced by that same view.
                    if (customView != null && customView.GetEquipmentType() == item.GetEquipmentType())
                    {
                        result.Add(customView);
                    }
                    else
                    {
                        result.Add(item);
                    }
                }

                // Adds the view when no slot holds its type, so previewing an item for an empty
                // slot still shows it.
                if (customView != null && !slots.HasEquipment(customView.GetEquipmentType()))
                {
                    result.Add(customView);
                }
            }

            return result;
        }

        /// <summary>
        /// Same path as the battle-unit factory, but the skeleton name is chosen from sex and child
        /// state.
        /// </summary>
        public static SkeletonVisualState CreateFromUnitEntry(UnitEntry unit, bool withWeapon)
        {
            return CreateInternal(AnimationUtils.GetSkeletonModelName(unit.Sex, unit.HasChildState), unit.BaseEquipmentsList,
                unit.SlotsList, withWeapon);
        }

        /// <summary>
        /// Mob visuals list only equipment ids; each is paired with tier -1 and there are no
        /// default items.
        /// </summary>
        public static SkeletonVisualState CreateForMob(MobSkeletonVisual visual, bool withWeapon)
        {
            return CreateFromSkeletonAndEquipments(visual.Skeleton, visual.EquipmentIdsList.Select(e =>
            {
                return new EquipmentViewData(e, -1);
            }).ToList(), withWeapon);
        }

        public static SkeletonVisualState CreateFromSkeletonAndEquipments(string skeleton,
            IList<EquipmentViewData> equipments, bool withWeapon)
        {
            // Delegates with an empty default list.
            return CreateFromSkeletonAndEquipments(skeleton, equipments, new List<EquipmentViewData>(), withWeapon);
        }

        /// <summary>
        /// Defaults are added before the regular equipment, so under the constructor's rules a
        /// default's weapon suffix wins over a regular item's, and a regular item's skin color wins
        /// over a default's.
        /// </summary>
        public static SkeletonVisualState CreateFromSkeletonAndEquipments(string skeleton,
            IList<EquipmentViewData> equipments, IList<EquipmentViewData> defaultEquipments, bool withWeapon)
        {
            var items = new List<IEquipmentVisual>();

            foreach (var defaultEquipment in defaultEquipments)
            {
                // Entries are produced by the offline data generator from id and tier alone, so
                // only data those two values determine reaches the visual.
                var defaultEquipmentEntry = OfflineDataGenerator.CreateDefaultEquipmentEntry(defaultEquipment.EquipmentId, defaultEquipment.TierId);
                var equipment = UnitEquipment.LoadDefault(defaultEquipmentEntry);
                if (!withWeapon && IsWeapon(equipment))
                {
                    continue;
                }

                items.Add(equipment);
            }

            foreach (var equipment in equipments)
            {
                var equipmentEntry = OfflineDataGenerator.CreateEquipmentEntry(equipment.EquipmentId, equipment.TierId);
                // Created with a null first argument and 1 as the third argument.
                var item = UnitEquipment.Create(null, equipmentEntry, 1);
                if (!withWeapon && IsWeapon(item))
                {
                    continue;
                }

                items.Add(item);
            }

            return new SkeletonVisualState(skeleton, items);
        }

        /// <summary>
        /// Loads default entries first and slot items second, using the same weapon filter for
        /// both, so the ordering rules match CreateFromSkeletonAndEquipments.
        /// </summary>
        private static SkeletonVisualState CreateInternal(string skeleton, IEnumerable<EquipmentEntry> defaultItems,
            IEnumerable<UnitEquipmentSlot> slotItems, bool withWeapon)
        {
            var items = new List<IEquipmentVisual>();

            foreach (var defaultItem in defaultItems)
            {
                var defaultEquipment = UnitEquipment.LoadDefault(defaultItem);
                if (!withWeapon && IsWeapon(defaultEquipment))
                {
                    continue;
                }

                items.Add(defaultEquipment);
            }

            foreach (var slotItem in slotItems)
            {
                var equipment = UnitEquipment.Load(null, slotItem); 
                if (!withWeapon && IsWeapon(equipment))
                {
                    continue;
                }

                items.Add(equipment);
            }

            return new SkeletonVisualState(skeleton, items);
        }

        /// <summary>
        /// A slotless (UNKNOWN_EQUIPMENT) item counts as a weapon when its tier defines a weapon animation. This way
        /// withWeapon = false also drops built-in weapon visuals.
        /// </summary>
        private static bool IsWeapon(UnitEquipment equip)
        {
            if (equip.Equipment.Type == EquipmentType.WEAPON_EQUIPMENT)
            {
                return true;
            }

            if (equip.Equipment.Type == EquipmentType.UNKNOWN_EQUIPMENT)
            {
                // The tier is looked up by the entry's tier id; its WeaponAnimation decides
                // whether a slotless item counts as a weapon.
                var tier = DataHelper.EquipmentData.GetEquipmentTier(equip.EquipmentEntry.TierId);

                if (!string.IsNullOrEmpty(tier.WeaponAnimation))
                {
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// Checks run from cheapest to costliest: type, name, suffix, color, set size, then
        /// contents.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as SkeletonVisualState;
            if (other == null)
            {
                return false;
            }

            if (other.SkeletonName != SkeletonName)
            {
                return false;
            }

            if (other.WeaponSuffix != WeaponSuffix)
            {
                return false;
            }

            if (!SkinColor.Equals(other.SkinColor))
            {
                return false;
            }

            // Equal sizes plus an empty one-way Except is enough for sets: {a,b} against {a,c} has
            // size 2 on both sides, but Except yields {c}, so the result is false.
            if (other._skins.Count != _skins.Count)
            {
                return false;
            }

            if (other._skins.Except(_skins).Any())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the value cached by the constructor; it is never recomputed.
        /// </summary>
        public override int GetHashCode()
        {
            return _hash;
        }

        /// <summary>
        /// Returns a copy so callers cannot change the set that equality and the cached hash depend
        /// on.
        /// </summary>
        public HashSet<string> CloneSkins()
        {
            return new HashSet<string>(_skins);
        }
    }
}
