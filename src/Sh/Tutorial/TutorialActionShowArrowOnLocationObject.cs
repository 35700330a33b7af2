/*
 * Points an arrow at a named location object and completes when that object is selected. On start
 * it looks the object up by name, moves the camera to its position plus the optional offset, and
 * allows input only on that object. The arrow is shown even when the lookup failed.
 */
using System.Collections.Generic;
using Sh.UnityUI.Tutorial;
using Sh.Utils;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Tutorial
{
    public class TutorialActionShowArrowOnLocationObject : BaseTutorialAction
    {
        private readonly Settings.TutorialShowArrowOnLocationObject _arrow;
        private GameObject _object;
        private bool _clicked;

        public TutorialActionShowArrowOnLocationObject(Settings.TutorialAction action)
        {
            _arrow = action.GetExtension<Settings.TutorialShowArrowOnLocationObject>(Settings.TutorialShowArrowOnLocationObject.Ext);
        }

        protected override void OnStart()
        {
            // Looked up once at start; OnSelect compares against this same reference.
            _object = GameObject.Find(_arrow.NameUI);
            if (_object == null)
            {
                Logger.Error("TutorialActionShowArrowOnLocationObject.OnStart no object " + _arrow.NameUI);
            }
            else
            {
                var vector = _object.transform.position;
                if (_arrow.HasOffset)
                {
                    vector += _arrow.Offset.ToUnity();
                }
                Game.Instance.CameraNavigator.TweenTo(vector, 4f);
                AllowLocationElements(new List<string>
                {
                    _arrow.NameUI
                }, false);
            }
            ShowArrowOnLocationElement(_arrow.NameUI, _arrow.Orientation, _arrow.Offset);
        }

        protected override void OnStop()
        {
            if (_tutorialView != null)
            {
                _tutorialView.HideArrow();
            }
        }

        public override bool IsComplete()
        {
            return _clicked;
        }

        public override void OnSelect(ISelectable selectable)
        {
            // When the object was not found, any selection completes the action; otherwise only
            // selecting that object does. Each later selection overwrites the result.
            _clicked = _object == null || _object == selectable.gameObject;
        }
    }
}
