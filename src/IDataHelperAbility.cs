using Sh.Settings;

public interface IDataHelperAbility
{
    /// <summary>
    /// Looks the ability up by the entry's ability id.
    /// </summary>
    Ability GetAbilityByEntry(AbilityEntry abilityEntry);
}
