/*
 * Page shown while the clan war is matchmaking: it counts down to the finish time on every time
 * step and lets players with change rights cancel the war. The tick handler is added in Init and
 * removed in OnDestroy, which runs once the panel replaces the page.
 */
namespace Sh.UnityUI.Dialogs.ClanWars
{
    using Sh;
    using Sh.Clans.ClanWars;
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class MatchMakingClanWarStatePage : ClanWarStatePage
    {
        [SerializeField]
        private Text _text;
        [SerializeField]
        private GameObject _animation;
        [SerializeField]
        private GameObject _cancelButton;

        public override bool NeedBeShown(IClanWarsManager manager) =>
            manager.ShortInfo.IsClanWarMatching();

        protected void OnDestroy()
        {
            Main.Instance.TimeUpdater.TimeStepPerformed -= new Action(this.OnTimerTick);
        }

        private void OnTimerTick()
        {
            // Seconds left is finish time minus server time, e.g. 1000 - 940 gives 60.
            this.SetLeftTime(this._manager.ShortInfo.FinishTime - GameTime.ServerTime);
        }

        public void OnClick()
        {
            this._manager.CancelClanWar();
        }

        public void SetLeftTime(int value)
        {
            // Zero or negative time shows the wait text instead of a countdown.
            this._text.text = (value <= 0) ? Localization.Get("LID.ClanWar.Resource.Wait", new object[0]) : DateUtils.FormatSeconds(value, 2);
        }

        public override void Init(IClanWarsManager manager)
        {
            base.Init(manager);
            Main.Instance.TimeUpdater.TimeStepPerformed += new Action(this.OnTimerTick);
        }

        public override void Refresh()
        {
            // Players with rights get the cancel button, its greyed state following the
            // request-sent flag, while others see the animation instead.
            if (this._manager.PlayerHasRightsToChangeClanWar())
            {
                this._cancelButton.gameObject.SetActive(true);
                Desaturation.SetEnabled(this._cancelButton, this._manager.IsJoinOrCancelRequestSent());
                this._animation.gameObject.SetActive(false);
            }
            else
            {
                this._cancelButton.gameObject.SetActive(false);
                this._animation.gameObject.SetActive(true);
            }
        }
    }
}
