/*
 * Shows a training-complete icon above a unit and turns a tap on it, or the end of training, into
 * the collect feedback. Init creates the icon and registers it with the unit's GUI container. It
 * also wires the icon's click to TrainUnitInfo.CompleteCycle and TrainUnitInfo.OnTrainComplete to
 * ShowCompleted. The component reports click activity only while it is active and no random event
 * is running. Every change to either flag goes through ClickActivityHolderHelper so the unit's
 * click handling is recalculated.
 */
using UnityEngine;
using Sh;
using Sh.Settings;
using Sh.UnityUI.LocationObjectsElements;
using Sh.Utils.Log;
using Sh.Audio;
using Sh.Rooms;
using Sh.Rooms.HelpingComponents;
using Sh.Rooms.StateListeners;

namespace Units
{
    public class TrainingCompleteComponent : MonoBehaviour, IClickActivityHolder, IRandomEventListener
    {
        private TrainUnitInfo _info;
        private TrainingCompleteIcon _icon;
        private bool _clickActivity = false;

        private bool _underRandomEvent;

        public void Init(TrainUnitInfo info, UnitStat stat)
        {
            _info = info;
            Sh.Units.Unit unit = _info.Unit;

            var uiObject = Main.Instance.GuiFactory.CreateAnchoredUiObject<TrainingCompleteIcon>();
            unit.GuiContainer.AddGuiObject<TrainingCompleteIcon>(uiObject);
            uiObject.GetComponent().Init(unit, stat, 1);
            _icon = uiObject.GetComponent();
            _icon.OnRealizeClickActivity += RealizeClickActivity;

            _info.OnTrainComplete += OnTrainCompleted;

            ChangeClickActivity(true);
        }

        void OnTrainCompleted()
        {
            ShowCompleted();
        }

        void ShowCompleted()
        {
            Sh.Units.Unit unit = _info.Unit;
            Vector2 pos = Camera.main.WorldToScreenPoint(unit.GetHeadPos());
            Game.Instance.TryToPlayResourceCollectEffect(null, pos, 10);
            // Unity defers Destroy to the end of the frame, so the steps below still run, and
            // OnDestroy later finds _icon already cleared.
            Destroy(this);
            ChangeClickActivity(false);
            if (_icon != null)
            {
                unit.GuiContainer.RemoveGuiObject(_icon);
                _icon = null;
            }

            Main.Instance.Audio.PlaySound(SoundIds.UI_Click_Collect, 1f);
            VibroHelper.Vibrate(VibroPattern.LIGHT_SHORT);
        }

        public void SetVisible(bool active)
        {
            if (_icon != null)
            {
                _icon.SetVisibility(active);
            }
        }

        public ClickActivityPriority GetPriority()
        {
            return ClickActivityPriority.TrainingComplete;
        }

        public void OnRandomEventStarted()
        {
            _underRandomEvent = true;
            ClickActivityHolderHelper.OnActivityHoldersChanged(_info.Unit);
        }

        public void OnRandomEventFinished()
        {
            _underRandomEvent = false;
            ClickActivityHolderHelper.OnActivityHoldersChanged(_info.Unit);
        }

        private void ChangeClickActivity(bool activity)
        {
            _clickActivity = activity;
            ClickActivityHolderHelper.OnActivityHoldersChanged(_info.Unit);
        }

        public bool HasClickActivity()
        {
            // A running random event suppresses the click even while the component is active.
            return _underRandomEvent == false && _clickActivity;
        }

        public void RealizeClickActivity()
        {
            _info.CompleteCycle();
        }


        void OnDestroy()
        {
            // Clears click activity and removes the icon if ShowCompleted has not already done so.
            ChangeClickActivity(false);
            if (_icon != null)
            {
                _info.Unit.GuiContainer.RemoveGuiObject(_icon);
            }
        }
    }
}
