/*
 * Pairs a server squad record with its clan and builds one BattleSquad in the constructor, so
 * every GetPower call uses that same instance; the player and player id are read straight from the
 * record.
 */
using Sh.ServerInteraction;
using Sh.Units;

namespace Sh.Clans.ClanWars.MapInfo
{
  public class ClanWarSquadUnitsWrapper
  {
    private readonly ClanWarSquadUnits _data;
    private readonly BattleSquad _squad;
    private readonly IClanData _clan;

    public ClanWarSquadUnitsWrapper(ClanWarSquadUnits data, IClanData clan)
    {
      _data = data;
      _squad = new BattleSquad(data.Squad);
      _clan = clan;
    }

    public int GetPower()
    {
      return _squad.GetPower();
    }

    public int GetPlayerId()
    {
      return _data.Player.Id;
    }

    public Character GetPlayer()
    {
      return _data.Player;
    }

    public IClanData GetClan()
    {
      return _clan;
    }

    public BattleSquad GetSquad()
    {
      return _squad;
    }
  }
}
