/*
 * Page telling a clan it cannot start a war yet because it is waiting for older members. It shows
 * the member waiting time, an info tooltip and, on click, the manager's reason text. It subscribes
 * to time steps in Awake rather than Init, so the handler is attached as soon as the page is
 * instantiated. OnDestroy removes that handler and hides any open tooltip.
 */
namespace Sh.UnityUI.Dialogs.ClanWars
{
    using Sh;
    using Sh.Clans.ClanWars;
    using Sh.UnityUI.GuiSystem;
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class WaitOldMembersStatePage : ClanWarStatePage
    {
        [SerializeField]
        private Text _timer;
        [SerializeField]
        private GameObject _infoButton;
        [SerializeField]
        private RectTransform _tooltipTransform;
        private SimpleTooltip _tooltip;

        private void Awake()
        {
            Main.Instance.TimeUpdater.TimeStepPerformed += new Action(this.OnTimer);
        }

        protected void OnDestroy()
        {
            Main.Instance.TimeUpdater.TimeStepPerformed -= new Action(this.OnTimer);
            if (this._tooltip != null)
            {
                // The tooltip is hidden here as well so it does not stay on screen after the page
                // is destroyed.
                this._tooltip.Hide();
            }
        }

        private void OnTimer()
        {
            this.RefreshTimeLabels();
        }

        public void OnClick()
        {
            Main.Instance.GuiManager.ShowMessage(this._manager.CantStartReasonLocalizedText);
        }

        public void OnInfoButtonClick()
        {
            Vector3 position = this._tooltipTransform.position;
            // Moves the anchor down from the rect's pivot by half its scaled height, e.g. height
            // 100 at scale 0.5 lowers it by 25, so the up-pointing arrow sits below the info area.
            position.y -= this._tooltipTransform.sizeDelta.y * this._tooltipTransform.lossyScale.y / 2f;
            this._tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(base.GetComponentInParent<GuiBase>(), position);
            this._tooltip.Init(Localization.Get("LID.ClanWar.NotEnoughOldMembersTooltip", new object[0]), SimpleTooltip.ArrowPointing.Up, SimpleTooltip.Background.Gray);
        }

        private void RefreshTimeLabels()
        {
            this._timer.text = DateUtils.FormatSeconds(this._manager.ClanMemberWaitingTime, 2);
        }

        /// <summary>
        /// Matches only when the short info allows a start, the start page's test fails (no rights
        /// or the manager refuses) and the waiting time is positive, so it never shows alongside
        /// StartClanWarStatePage.
        /// </summary>
        public override bool NeedBeShown(IClanWarsManager manager)
        {
            if (!manager.ShortInfo.ClanWarCanBeStarted())
            {
                return false;
            }
            if (manager.PlayerHasRightsToChangeClanWar() && manager.ClanWarCanBeStarted())
            {
                return false;
            }
            return (manager.ClanMemberWaitingTime > 0);
        }

        public override void Refresh()
        {
            this.RefreshTimeLabels();
            this._infoButton.gameObject.SetActive(true);
        }
    }
}
