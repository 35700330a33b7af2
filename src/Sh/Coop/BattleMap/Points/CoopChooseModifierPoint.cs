/*
 * A map point where each participant picks one battle modifier from a set the server generated for
 * them. The point delegates storage and lookup to a CoopChooseModifierPointBehaviour.
 * SendSyncServerState asks the behaviour to fetch the offered modifiers, RefreshServerState hands
 * it the point's server extension holding the current selections, and PerformSelectModifier
 * forwards the local choice to the battle map. Listeners get OnServerStateChanged when the
 * modifiers arrive and when a selection is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Coop.BattleMap.Presenters;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Utils.Log;
using CSCoopChooseModifierPoint = Sh.ServerInteraction.CoopChooseModifierPoint;

namespace Sh.Coop.BattleMap.Points
{
    public class CoopChooseModifierPoint : CoopPoint, ICoopChooseModifierPoint
    {
        private CSCoopChooseModifierPoint _lastServerState;
        private readonly CoopChooseModifierPointBehaviour _behaviour;


        public CoopChooseModifierPoint(TravelPoint staticData, CoopPointEntry serverState, ICoopBattleMap battleMap,
            ICoopBattleModifiersFactory factory) : base(staticData, serverState, battleMap)
        {
            _behaviour = new CoopChooseModifierPointBehaviour(this, battleMap, factory);
        }


        protected override string GetCustomDescriptionLid()
        {
            return "LID.Coop.ChooseModifiersPoint.Description.Default";
        }


        protected override void SendSyncServerState()
        {
            base.SendSyncServerState();
            _behaviour.SendSyncServerState(CallPointChanged);
        }

        public override void RefreshServerState()
        {
            // The extension is read from the entry stored by CoopPoint.Refresh. When it is
            // missing, the error is logged and the behaviour keeps its previous selections.
            _lastServerState = GetServerStateExtension(CSCoopChooseModifierPoint.Ext);
            if (_lastServerState == null)
            {
                Logger.Error("CoopChooseModifierPoint.RefreshServerState: _lastServerState == null");
                return;
            }

            _behaviour.RefreshServerState(_lastServerState);
        }


        public IEnumerable<ICoopBattleModifier> GetModifiers(ICoopParticipant participant)
        {
            return _behaviour.GetModifiers(participant);
        }

        public ICoopBattleModifier GetSelectedModifier(ICoopParticipant participant)
        {
            return _behaviour.GetSelectedModifier(participant);
        }

        /// <summary>
        /// Decided by the first offered modifier only; if the participant has no modifiers, it
        /// returns false.
        /// </summary>
        public bool IsBuffsChoose(ICoopParticipant participant)
        {
            var modifier = GetModifiers(participant).FirstOrDefault();
            return modifier != null && modifier.IsBuff();
        }


        /// <summary>
        /// Listeners are notified only when the id matched one of the local participant's offered
        /// modifiers. Otherwise nothing is sent and onResult is never called.
        /// </summary>
        public void PerformSelectModifier(int modifierId, Action onResult)
        {
            var result = _behaviour.PerformSelectModifier(modifierId, onResult);
            if (result)
            {
                CallPointChanged();
            }
        }


        public override CoopPointPresenter CreatePresenter()
        {
            return new CoopChooseModifierPointPresenter(this, BattleMap);
        }
    }
}
