/// <summary>
/// The equipment settings lookups, beside IDataHelperStat and IDataHelperDefence; DataHelperEquipment
/// implements it. No caller reads equipment through this interface yet, so it names no member.
/// </summary>
public interface IDataHelperEquipment
{
}
