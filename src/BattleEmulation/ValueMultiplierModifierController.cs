/*
 * Supplies a multiplier from a battle modifier: SetValue stores the modifier and its extension,
 * and GetValue returns the extension's value only for a matching side and weapon role.
 */
using Sh.Settings;

namespace BattleEmulation
{
    internal class ValueMultiplierModifierController
    {
        #region Constructor

        public ValueMultiplierModifierController()
        {
        }

        #endregion Constructor

        public void SetValue(IBattleModifier modifier)
        {
            _modifier = modifier;
            _ext = _modifier.GetExtension<ValueMultiplierModifier>(ValueMultiplierModifier.Ext);
        }

        public double GetValue(Side side, WeaponRole role)
        {
            // 1 is the neutral multiplier, returned before SetValue is called or when the
            // conditions don't match.
            if (_modifier == null || !_modifier.IsValidForConditions(side, role))
                return 1;
            
            return _ext.Value;
        }
        
        private IBattleModifier _modifier;
        private ValueMultiplierModifier _ext;
    }
}
