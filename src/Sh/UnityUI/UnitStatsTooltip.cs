/*
 * Fills a tooltip with one line per unit stat class, showing either the stat's base value or, in
 * the production view, the resource it yields. Values are gathered first, sorted in descending
 * order, then instantiated as alternately shaded lines under the layout.
 */
using Sh.Settings;
using Sh.UnityUI.Dialogs.UnitInfo;
using Sh.Units;
using Sh.Units.Stats;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sh.UnityUI
{
    public class UnitStatsTooltip : BaseTooltip
    {
        [SerializeField] private RectTransform _layout;
        [SerializeField] private UnitStatLine _linePrefab;

        public void Init(Unit unit, bool forProduction)
        {
            bool shaded = false;
            UnitStats unitStats = unit.GetStats();
            var items = new List<SpriteToValue>();
            foreach (var keyed in unit.GetSortedClassesValues())
            {
                Sprite icon;
                int value;
                var map = UnitStatToProductionCoefficientMap.GetProductionCoefficient(keyed.GetStat());
                // The production view needs a positive coefficient, and a stat without one falls
                // back to its stat icon and base value. Example: coefficient 0.4 and modified base
                // 12 give RoundToInt(4.8) = 5.
                if (forProduction && map.Value > float.Epsilon)
                {
                    icon = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(map.Key.Type);
                    value = Mathf.RoundToInt(map.Value * unitStats.GetBaseWithModifiers(keyed.GetStat()).AsFloat());
                }
                else
                {
                    icon = Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat(keyed.GetStat());
                    value = unitStats.GetBase(keyed.GetStat()).ExactInt();
                }
                items.Add(new SpriteToValue(icon, value));
            }
            items.Sort((SpriteToValue item1, SpriteToValue item2) => item2.value - item1.value);
            foreach (var item in items)
            {
                var line = GameObject.Instantiate(_linePrefab);
                line.Init(item.sprite, item.value, shaded);
                // Alternation starts unshaded, so the first and highest line is plain.
                shaded = !shaded;
                // Passing false keeps the prefab's local layout instead of preserving its world
                // position under the new parent.
                line.transform.SetParent(_layout, false);
            }
        }

        internal struct SpriteToValue
        {
            internal Sprite sprite;
            internal int value;

            internal SpriteToValue(Sprite sprite, int value)
            {
                this.sprite = sprite;
                this.value = value;
            }
        }
    }
}
