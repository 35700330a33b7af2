/*
 * Holds battle modifiers and combines the damage-multiplier ones that match a damage type, weapon
 * role and side into a single factor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

public class GlobalDamageMultiplierController
{
    readonly List<BattleEmulation.IBattleModifier> _multipliers = 
        new List<BattleEmulation.IBattleModifier>();

    public double GetMultiplier(DamageType type, WeaponRole weaponRole, Side side)
    {
        // Multipliers add rather than multiply: each contributes Value - 1, so 1.2 and 0.9 give
        // 0.2 - 0.1 = 0.1 and a factor of 1.1. With no match the sum is 0 and the factor is 1.
        double result = _multipliers
            .Where(mp =>
                mp.IsValidForConditions(side, weaponRole) && 
                mp.GetExtension<DamageMultiplierModifier>(DamageMultiplierModifier.Ext).DamageType == type)
            .Sum(mp => mp.GetExtension<DamageMultiplierModifier>(DamageMultiplierModifier.Ext).Value - 1);

        return Math.Abs(result) > 0
            ? 1 + result
            : 1;
    }

    public void Store(BattleEmulation.IBattleModifier dm)
    {
        // Adding the same modifier twice makes it count twice; Remove takes out one occurrence at
        // a time.
        _multipliers.Add(dm);
    }

    public void Remove(BattleEmulation.IBattleModifier mp)
    {
        _multipliers.Remove(mp);
    }
}
