/*
 * Tutorial step that opens input only to the UI element named in the step data and completes when
 * input arrives from an object with exactly that name. OnStop turns input off again.
 */
using System.Collections.Generic;
using Sh.Settings;
using UnityEngine;

namespace Sh.Tutorial
{
    /// <summary>
    /// Lets only the named UI element through and ends when it is clicked.
    /// </summary>
    public class TutorialActionClickUI : BaseTutorialAction
    {
        private readonly TutorialClickUI _click;
        private bool _clicked;

        public TutorialActionClickUI(TutorialAction action)
        {
            _click = action.GetExtension(TutorialClickUI.Ext);
        }

        protected override void OnStart()
        {
            AllowUiElements(new List<string> { _click.Ui });
        }

        protected override void OnStop()
        {
            DisableInput();
        }

        public override void OnInput(GameObject ui)
        {
            // The match is by GameObject name only, so any object with the same name also
            // completes the step.
            if (ui != null && ui.name == _click.Ui)
            {
                _clicked = true;
            }
        }

        public override bool IsComplete()
        {
            return _clicked;
        }
    }
}
