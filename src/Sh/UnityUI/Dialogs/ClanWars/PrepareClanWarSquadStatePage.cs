/*
 * Page shown while clan war squads can be managed. It shows the time left until the finish time,
 * updated on every time step from Init until OnDestroy. Clicking it closes dialogs and opens the
 * clan war map for the war.
 */
namespace Sh.UnityUI.Dialogs.ClanWars
{
    using Sh;
    using Sh.Clans.ClanWars;
    using Sh.LocationState;
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class PrepareClanWarSquadStatePage : ClanWarStatePage
    {
        [SerializeField]
        private Text _timeLeft;

        public override bool NeedBeShown(IClanWarsManager manager) =>
            manager.ShortInfo.ClanWarCanBeManaged();

        protected void OnDestroy()
        {
            Main.Instance.TimeUpdater.TimeStepPerformed -= new Action(this.OnTimeTick);
        }

        private void OnTimeTick()
        {
            this.SetLeftTime(this._manager.ShortInfo.FinishTime - GameTime.ServerTime);
        }

        public void OnClick()
        {
            Main.Instance.GuiManager.CloseActiveDialogs();
            Game.Instance.Location.SetState(new MainStateClanWarMap(this._manager.ShortInfo.ClanWarId));
        }

        public void SetLeftTime(int value)
        {
            // A finish time that has already been reached shows the wait text.
            this._timeLeft.text = (value <= 0) ? Localization.Get("LID.ClanWar.Resource.Wait", new object[0]) : DateUtils.FormatSeconds(value, 2);
        }

        public override void Init(IClanWarsManager manager)
        {
            base.Init(manager);
            Main.Instance.TimeUpdater.TimeStepPerformed += new Action(this.OnTimeTick);
        }

        /// <summary>
        /// Recomputes the remaining time immediately instead of waiting for the next tick.
        /// </summary>
        public override void Refresh()
        {
            this.OnTimeTick();
        }
    }
}
