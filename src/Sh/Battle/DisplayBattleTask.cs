/*
 * Plays a battle on screen as a sequence of timed turns, either simulated live or replayed from a
 * finished result. In the live case a calculator is started in the constructor, and each event it
 * raises becomes a turn that is added to a result builder and queued for display; FixedUpdate
 * advances the calculator. In the replay case all turns are queued up front from the stored result
 * and no calculator exists. Update advances a clock, starts a visualizer for each queued turn
 * whose time has come, then steps the running visualizers and drops the finished ones. A
 * visualizer waiting for an action pauses both the clock and the simulation, and OnExit reports
 * the built or replayed result through whichever callback is set.
 */
using System;
using System.Collections.Generic;
using Sh.Battle.Visualizers;
using Sh.ServerInteraction;
using Sh.UnityUI.Screens;
using BattleEmulation;
using UnityEngine;
using BattleObject = Sh.ServerInteraction.BattleObject;

namespace Sh.Battle
{
    class DisplayBattleTask : IBattleTask
    {
        /// <summary>
        /// Turns not yet handed to a visualizer; a turn is removed as soon as a visualizer is
        /// created for it.
        /// </summary>
        private readonly List<BattleTurn> _turns = new List<BattleTurn>();
        private VisualizersFactory _visualizersFactory;
        /// <summary>
        /// Visualizers currently playing; each is removed once it reports complete.
        /// </summary>
        private readonly List<TurnVisualizer> _currentVisualizers = new List<TurnVisualizer>();
        private BattleCalculator _battleCalculator;
        /// <summary>
        /// Collects the generated turns during a live battle and is built into the reported result
        /// in OnExit.
        /// </summary>
        private ClientBattleResult.Builder _battleResultBuilder = ClientBattleResult.CreateBuilder();
        /// <summary>
        /// Set only by the replay constructor, so it stays null for a live battle.
        /// </summary>
        private BattleResult _battleResult;
        /// <summary>
        /// Display clock in seconds, reset in OnEnter and compared with each turn's time; it does
        /// not advance while paused.
        /// </summary>
        private float _time;
        /// <summary>
        /// Refreshed on every FixedUpdate; it stays false in replay mode because there is no
        /// calculator.
        /// </summary>
        private bool _battleInProgress;
        public Action<ClientBattleResult> OnBattleDoneAction;
        public Action<BattleResult> OnReplayDoneAction;
        private BattleScreen _battleScreen;

        public DisplayBattleTask(BattleTaskController battleTaskController, BattleInitialState initialState)
        {
            _battleCalculator = BattleCalculator.InitBattleCalculator(initialState, DataHelper.BattleDataProvider);
            // The handler is subscribed before BeginBattle, so any events raised while the battle
            // begins are already turned into turns.
            _battleCalculator.OnAddBattleEvent += OnBattleEvent;
            _battleCalculator.BeginBattle();

            _visualizersFactory = new VisualizersFactory(battleTaskController, 
                initialState.ObjectsList, initialState.SummonsList);
           // Timer length is 300 seconds for portal battles and 180 seconds for every other type.
           float battleDuration = initialState.BattleType == BattleType.PORTAL_BATTLE_TYPE ? 300f : 180f;
            _battleScreen = battleTaskController.UI;
            _battleScreen.Init(initialState.Attacker.Name, 
                GetDefenderName(initialState), battleDuration, _battleCalculator.LastWaveNum,
                battleTaskController.GetFriendlySide() == BattleObject.Types.Side.ATTACKER);
            // Only the live constructor hands the calculator to the screen.
            _battleScreen.InitBattleData(_battleCalculator);
        }

        public DisplayBattleTask(BattleTaskController battleTaskController, BattleResult battleResult)
        {
            _battleResult = battleResult;
            foreach (var objectTurn in _battleResult.TurnsList)
            {
                _turns.Add(new BattleTurn(objectTurn));
            }

            _visualizersFactory = new VisualizersFactory(battleTaskController, 
                battleResult.InitialState.ObjectsList, battleResult.InitialState.SummonsList);
            float battleDuration = battleResult.InitialState.BattleType == BattleType.PORTAL_BATTLE_TYPE ? 300f : 180f;
            // With no calculator in replay mode, the last wave number is taken from the object
            // list instead.
            var lastWaveNum = BattleHelper.GetLastWaveNum(_battleResult.InitialState.ObjectsList);
            _battleScreen = battleTaskController.UI;
            _battleScreen.Init(battleResult.InitialState.Attacker.Name,
                GetDefenderName(battleResult.InitialState), battleDuration,
                lastWaveNum, battleTaskController.GetFriendlySide() == BattleObject.Types.Side.ATTACKER);
        }

        /// <summary>
        /// Portal battles show a localized slot-level text built from the defender id, invasions
        /// show a fixed localized label, and other types show the defender's name.
        /// </summary>
        private static string GetDefenderName(BattleInitialState initialState)
        {
            switch (initialState.BattleType)
            {
                case BattleType.PORTAL_BATTLE_TYPE:
                    return Localization.Get("LID.Portal.Slot.Level", initialState.Defender.Id);
                case BattleType.INVASION_BATTLE_TYPE:
                    return Localization.Get("LID.Invasion.TravelPoint");
                default:
                    return initialState.Defender.Name;
            }
        }

        private void OnBattleEvent(BattleEvent battleEvent)
        {
            var generatedTurn = BattleHelper.GenerateObjectTurn(battleEvent, _battleResultBuilder);
            // Events for which the generator returns null produce no turn and are ignored.
            if (generatedTurn != null)
            {
                _battleResultBuilder.AddTurns(generatedTurn);
                _turns.Add(new BattleTurn(generatedTurn));
            }
        }

        public bool IsComplete()
        {
            // Complete only when no turn is waiting, no visualizer is running and the simulation
            // has stopped.
            return _turns.Count == 0 && _currentVisualizers.Count == 0 && !_battleInProgress;
        }

        public void OnExit()
        {
            // Both callbacks are checked, and they are cleared afterwards, so a second OnExit
            // reports nothing.
            if (OnBattleDoneAction != null)
            {
                OnBattleDoneAction(_battleResultBuilder.Build());
            }
            if (OnReplayDoneAction != null)
            {
                OnReplayDoneAction(_battleResult);
            }
            OnBattleDoneAction = null;
            OnReplayDoneAction = null;
        }

        public void OnEnter()
        {
            _time = 0;
        }

        public void FixedUpdate(float dt)
        {
            _battleInProgress = _battleCalculator != null && _battleCalculator.BattleInProgress();

            // A visualizer waiting for an action also freezes the simulation, so the calculator
            // does not produce turns while the display is held.
            if (Paused() || !_battleInProgress) return;
            _battleCalculator.Process(dt);
        }

        public void Update(float dt)
        {
            if (Paused())
            {
                return;
            }

            _time += dt;
            
            // New visualizers are started before the update pass, so they get their first Update
            // in the same frame.
            StartNewVisualizers();
            UpdateCurrentVisualizers(dt);
        }

        private bool Paused()
        {
            var result = false;
            foreach (var visualizer in _currentVisualizers)
            {
                if (visualizer.IsWaitingForAction())
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        private void UpdateCurrentVisualizers(float dt)
        {
            // After RemoveAt the index is stepped back, so the element that shifts into slot i is
            // not skipped; OnExit runs before removal.
            for (var i = 0; i < _currentVisualizers.Count; ++i)
            {
                var visualizer = _currentVisualizers[i];
                visualizer.Update(dt);
                if (!visualizer.IsComplete())
                {
                    continue;
                }

                visualizer.OnExit();
                _currentVisualizers.RemoveAt(i);
                --i;
            }
        }

        private void StartNewVisualizers()
        {
            var toShowTurns = new List<BattleTurn>();
            // Due turns are collected in list order, and turns not yet due are skipped rather than
            // ending the scan. The scan stops right after a due WAIT_ACTION turn. Example: at
            // _time 2.0 with turns at 1.0, 1.5 (wait), 1.8 and 3.0, the turns at 1.0 and 1.5
            // start, 1.8 stays queued and 3.0 is not yet due.
            foreach (var turn in _turns)
            {
                if (_time < turn._data.Time)
                {
                    continue;
                }
                
                toShowTurns.Add(turn);
                if (turn._data.Action.Type == BaseAction.Types.Type.WAIT_ACTION)
                {
                    break;
                }
            }

            // Removal from _turns happens in this second loop because changing the list while
            // enumerating it would throw.
            foreach (var turn in toShowTurns)
            {
                var newVisualizer = _visualizersFactory.CreateForTurn(turn);
                newVisualizer.OnEnter();
                _currentVisualizers.Add(newVisualizer);
                _turns.Remove(turn);
            }
        }
    }
}
