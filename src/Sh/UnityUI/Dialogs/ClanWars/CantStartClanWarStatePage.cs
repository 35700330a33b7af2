/*
 * Page for a clan war that cannot start yet. It shows the manager's localized reason as its text,
 * and shows it again as a message when clicked.
 */
using Sh.Clans.ClanWars;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.ClanWars
{
    public class CantStartClanWarStatePage : ClanWarStatePage
    {
        [SerializeField]
        private Text _text;

        public override void Refresh()
        {
            _text.text = _manager.CantStartReasonLocalizedText;
        }

        /// <summary>
        /// Returns true only when the short info says a war can start, no member waiting time is
        /// pending, and the player cannot both change and start the war. If any of these checks
        /// fails, the method returns false early.
        /// </summary>
        public override bool NeedBeShown(IClanWarsManager manager)
        {
            if (!manager.ShortInfo.ClanWarCanBeStarted())
            {
                return false;
            }
            if (manager.ClanMemberWaitingTime > 0)
            {
                return false;
            }
            if (manager.PlayerHasRightsToChangeClanWar() && manager.ClanWarCanBeStarted())
            {
                return false;
            }
            return true;
        }

        public void OnClick()
        {
            Main.Instance.GuiManager.ShowMessage(_manager.CantStartReasonLocalizedText);
        }
    }
}
