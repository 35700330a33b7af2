using System.Collections.Generic;
using Sh.Settings;

public interface IDataHelperStat
{
    /// <summary>
    /// Takes the whole stat list, so the correction can depend on several values.
    /// </summary>
    UnitStatValue GetCorrectedHealth(IList<UnitStatValue> unitStatValueList);
    /// <summary>
    /// The flag chooses which hidden set is returned for the one stat.
    /// </summary>
    IList<UnitStatValue> GetHiddenStatValues(UnitStatValue unitStatValue, bool isAntiStat);
    UnitStatDescription GetUnitStatDescription(UnitStat stat);
    string GetUnitStatIcon(UnitStat stat);

    /// <summary>
    /// Return unit power based on provided stat value.
    /// </summary>
    int GetUnitPower(int statValue);
}
