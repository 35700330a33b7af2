/*
 * Tutorial step that shows an NPC's text in a bubble, with an optional continue button. It
 * completes on the first input once the bubble reports its text fully displayed. Without a
 * tutorial view it completes at once, and OnStop hides the NPC.
 */
using Sh.Settings;
using UnityEngine;

namespace Sh.Tutorial
{
    /// <summary>
    /// Shows the NPC with its line; the step ends on the first tap after the whole line is shown.
    /// </summary>
    public class TutorialActionShowNpc : BaseTutorialAction
    {
        private readonly TutorialShowNPC _npc;
        private bool _complete;

        public TutorialActionShowNpc(TutorialAction action)
        {
            _npc = action.GetExtension(TutorialShowNPC.Ext);
        }

        protected override void OnStart()
        {
            if (_tutorialView == null)
            {
                _complete = true;
                return;
            }

            // The anchor falls back to LEFT when the step data sets none.
            _tutorialView.ShowNpc(_npc.Npc, _npc.Text, _npc.HasAnchor ? _npc.Anchor : TutorialShowNPC.Types.Anchor.LEFT, true);
            var bubble = UnityUI.Tutorial.TutorialViewController.GetCurrentBubble();
            // The continue button appears only when a bubble exists and a button text key is
            // given.
            if (bubble != null && !string.IsNullOrEmpty(_npc.ContinueButtonLid))
            {
                bubble.ShowButton(_npc.ContinueButtonLid, _npc.ShowContinueAnimation);
            }
        }

        protected override void OnStop()
        {
            if (_tutorialView != null)
            {
                _tutorialView.HideNpc();
            }
        }

        public override void OnInput(GameObject ui)
        {
            var bubble = UnityUI.Tutorial.TutorialViewController.GetCurrentBubble();
            // Input that arrives while the text is still appearing is ignored; with no bubble at
            // all, any input ends the step.
            if (bubble == null || bubble.DisplayIsComplete())
            {
                _complete = true;
            }
        }

        public override bool IsComplete()
        {
            return _complete;
        }
    }
}
