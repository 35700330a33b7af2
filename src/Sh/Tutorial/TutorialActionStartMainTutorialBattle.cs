using System;
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;

namespace Sh.Tutorial
{
    /// <summary>
    /// The first step of the main tutorial: asks the server for the tutorial battle, which the
    /// battle scene then plays. The action lives through the battle (Instance) and ends when it
    /// is disposed on the way back to the location.
    /// </summary>
    public class TutorialActionStartMainTutorialBattle : BaseTutorialAction, IDisposable
    {
        public static TutorialActionStartMainTutorialBattle Instance { get; private set; }

        public event Action OnStopAction;

        private readonly int _battleId;
        private bool _complete;

        public TutorialActionStartMainTutorialBattle(TutorialAction action)
        {
            _battleId = action.GetExtension(TutorialStartMainTutorialBattle.Ext).CustomBattleId;
        }

        protected override void OnStart()
        {
            Instance = this;
            ServerConnector.Instance.Send(new ExtendedGameRequest<StartTutorialBattleRequest>(
                BaseRequest.Types.Type.START_TUTORIAL_BATTLE,
                StartTutorialBattleRequest.Cmd,
                new StartTutorialBattleRequest(_battleId)));
        }

        protected override void OnStop()
        {
        }

        /// <summary>
        /// A tap during the battle moves its scripted scenario on.
        /// </summary>
        public override void OnInput(GameObject ui)
        {
            if (TutorialScenarioManager.HasInstance)
            {
                TutorialScenarioManager.Instance.ContinueBattleScenario();
            }
        }

        public override bool IsComplete()
        {
            return _complete;
        }

        public void Dispose()
        {
            if (Instance == this)
            {
                Instance = null;
            }

            if (_complete)
            {
                return;
            }

            _complete = true;
            Stop();
            if (OnStopAction != null)
            {
                OnStopAction();
            }
        }
    }
}
