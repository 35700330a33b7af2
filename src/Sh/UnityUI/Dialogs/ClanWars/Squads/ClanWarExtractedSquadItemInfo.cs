/*
 * Carries one extracted squad's data for the carousel item, which reads it in Init and passes it
 * back through OnPlaceClickAction when its button is clicked. Power, squad and clan are fetched
 * from the wrapper on each call.
 */
using System;
using Sh.Clans;
using Sh.Clans.ClanWars.MapInfo;
using Sh.ServerInteraction;
using Sh.Units;

namespace Sh.UnityUI.Dialogs.ClanWars.Squads
{
    /// <summary>
    /// Read-only view data for one extracted squad; Player is taken from the wrapper once, in the
    /// constructor.
    /// </summary>
    public class ClanWarExtractedSquadItemInfo
    {
        /// <summary>
        /// Slots and the unit dialog look up or create their units in this pool.
        /// </summary>
        public readonly UnitsPool Pool;
        
        private readonly ClanWarSquadUnitsWrapper _data;
        
        public ClanWarExtractedSquadItemInfo(ClanWarSquadUnitsWrapper data, Action<ClanWarExtractedSquadItemInfo> clickAction, bool canPlace, UnitsPool pool)
        {
            _data = data;
            Player = _data.GetPlayer();
            OnPlaceClickAction = clickAction;
            CanPlace = canPlace;
            Pool = pool;
        }

        public Character Player { get; private set; }
        public Action<ClanWarExtractedSquadItemInfo> OnPlaceClickAction { get; private set; }
        /// <summary>
        /// When false, the item only greys its button; clicks still invoke OnPlaceClickAction.
        /// </summary>
        public bool CanPlace { get; private set; }
       

        public int GetPower()
        {
            return _data.GetPower();
        }

        public BattleSquad GetSquad()
        {
            return _data.GetSquad();
        }

        public IClanData GetClan()
        {
            return _data.GetClan();
        }
    }
}
