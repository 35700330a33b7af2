/*
 * Keeps the modifier choice data for a choose-modifier point. The modifiers offered to each
 * participant come from one server request and are stored by participant game id. The selected
 * modifier ids come from the point's server extension through RefreshServerState.
 * GetSelectedModifier joins the two, and PerformSelectModifier checks a local choice against the
 * offered list before passing it to the battle map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Sh.ServerInteraction;
using Sh.Settings;
using CSCoopChooseModifierPoint = Sh.ServerInteraction.CoopChooseModifierPoint;

namespace Sh.Coop.BattleMap.Points
{
    public class CoopChooseModifierPointBehaviour : ICoopChooseModifierPointBehaviour
    {
        private readonly ICoopChooseModifierPoint _point;
        private readonly ICoopBattleModifiersFactory _factory;
        private readonly ICoopBattleMap _battleMap;

        private CSCoopChooseModifierPoint _serverState;
        private readonly Dictionary<int, List<ICoopBattleModifier>> _modifiers;
        private bool _modifiersAlreadyAsked;
        /// <summary>
        /// Keyed by participant game id; a null value means that participant's slot has no
        /// selection yet.
        /// </summary>
        private readonly Dictionary<int, int?> _selectedModifiers = new Dictionary<int, int?>();


        public CoopChooseModifierPointBehaviour(ICoopChooseModifierPoint point, ICoopBattleMap battleMap,
            ICoopBattleModifiersFactory factory)
        {
            _point = point;
            _battleMap = battleMap;
            _factory = factory;
            _modifiers = new Dictionary<int, List<ICoopBattleModifier>>();
        }


        /// <summary>
        /// Requests the modifiers once per instance; the response replaces the whole map and then
        /// calls onResult. Later calls do nothing and never call their onResult.
        /// </summary>
        public void SendSyncServerState(Action onResult)
        {
            if (!_modifiersAlreadyAsked)
            {
                _modifiersAlreadyAsked = true;
                CoopCommands.SendGetBattleModifiers(_point.GetId(), response =>
                {
                    _modifiers.Clear();
                    foreach (var memberGeneratedModifiers in response.GeneratedModifiersList)
                    {
                        _modifiers[memberGeneratedModifiers.GameId] =
                            _factory.Create(memberGeneratedModifiers.ModifiersList).ToList();
                    }

                    onResult?.Invoke();
                });
            }
        }

        /// <summary>
        /// Updates only the slots present in the new state; entries for game ids absent from it
        /// keep their earlier values.
        /// </summary>
        public void RefreshServerState(CSCoopChooseModifierPoint serverState)
        {
            _serverState = serverState;

            foreach (var slot in _serverState.MemberSlotsList)
            {
                _selectedModifiers[slot.GameId] = slot.HasSelectedModifier ? slot.SelectedModifier : (int?) null;
            }
        }


        public IEnumerable<ICoopBattleModifier> GetModifiers(ICoopParticipant participant)
        {
            if (!_modifiers.TryGetValue(participant.GetId(), out var list))
                return ReadOnlyCollectionsCache.Get<ICoopBattleModifier>();

            return list;
        }

        /// <summary>
        /// Returns null when no selection is known or when the selected id is not among the
        /// participant's offered modifiers, for example if the selection arrives before the
        /// modifiers response.
        /// </summary>
        public ICoopBattleModifier GetSelectedModifier(ICoopParticipant participant)
        {
            if (!_selectedModifiers.TryGetValue(participant.GetId(), out var modifierId) || !modifierId.HasValue)
                return null;

            foreach (var modifier in GetModifiers(participant))
            {
                if (modifier.GetId() == modifierId.Value)
                    return modifier;
            }

            return null;
        }

        /// <summary>
        /// Looks only at the local participant's modifiers. Returns true when the id was found and
        /// the choice was passed to the battle map together with onResult.
        /// </summary>
        public bool PerformSelectModifier(int modifierId, Action onResult)
        {
            var localModifiers = GetModifiers(_battleMap.GetParticipants().GetLocal());
            if (localModifiers == null)
                return false;

            var hasModifier = false;
            foreach (var modifier in localModifiers)
            {
                if (modifier.GetId() == modifierId)
                {
                    _battleMap.ChooseModifier(_point, modifier, onResult);
                    hasModifier = true;
                }
            }

            return hasModifier;
        }
    }
}
