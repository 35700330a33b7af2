/*
 * Holds one unit's entry for the crusade management carousel: the unit, its drop handler,
 * background color, style and power. Power is computed once in the constructor, so later changes
 * to the unit do not show in Power.
 */
using System;
using Sh.Units;
using Sh.Units.Power;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
    public class CrusadeUnitManagementItemData : IUnitManagementItemData
    {
        readonly Unit _unit;
        readonly int _power;
        readonly Func<DragItemBase, DragItemBase, bool> _dropAction;
        readonly Color32 _backgroundColor;
        private readonly StyleType _style;

        public CrusadeUnitManagementItemData(Unit unit, Func<DragItemBase, DragItemBase, bool> dropAction, Color32 backgroundColor, StyleType style = StyleType.Crusade)
        {
            _unit = unit;
            _dropAction = dropAction;

            _power = PowerHelper.FromUnit(unit, false);

            _backgroundColor = backgroundColor;
            _style = style;
        }

        public Unit Unit => _unit;

        public Func<DragItemBase, DragItemBase, bool> DropAction => _dropAction;

        public int Power => _power;

        public Color32 BackgroundColor => _backgroundColor;

        public StyleType Style => _style;
    }
}
