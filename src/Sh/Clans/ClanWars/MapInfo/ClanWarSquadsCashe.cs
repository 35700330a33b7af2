/*
 * Declares a class that holds no state and has only an empty constructor.
 */
using UnityEngine;

namespace Sh.Clans.ClanWars.MapInfo
{
  public class ClanWarSquadsCashe
  {
    public ClanWarSquadsCashe()
    {
    }
  }
}
