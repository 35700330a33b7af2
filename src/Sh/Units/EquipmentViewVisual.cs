/*
 * Wraps a stored equipment view so it can serve as an IEquipmentVisual, passing each query through
 * to that view. The skin list and the weapon animation suffix both come from the view's custom
 * equipment tier.
 */
using System.Collections.Generic;
using Sh.Animations;
using Sh.Settings;
using Sh.Storage;
using UnityEngine;

namespace Sh.Units
{
    public class EquipmentViewVisual : IEquipmentVisual
    {
        private readonly StoredEquipmentView _equipmentView;

        public EquipmentViewVisual(StoredEquipmentView view)
        {
            _equipmentView = view;
        }

        public EquipmentType GetEquipmentType()
            => _equipmentView.GetEquipmentType();

        public IList<string> GetSkins()
        {
            EquipmentTier equipmentTier = _equipmentView.GetCustomEquipmentTier();
            return equipmentTier.UnitSkinList;
        }

        /// <summary>
        /// Pairs with GetSkinColor, which reads the view's colour without checking HasColor first.
        /// </summary>
        public bool HasSkinColor()
        {
            return _equipmentView.HasColor();
        }

        public Color GetSkinColor()
        {
            return _equipmentView.GetColor();
        }

        public string GetWeaponSuffix()
        {
            return _equipmentView.GetCustomEquipmentTier().WeaponAnimation;
        }
    }
}
