/*
 * Shows the clan that won a clan war point: its name, a copied emblem and a caption that differs
 * when the winner is the player's own clan. Init stores the clan first because both helpers read
 * _clan.
 */
namespace Sh.UnityUI.Dialogs.ClanWars.Components
{
    using Scripts.UnityUI.Dialogs.Clans;
    using Sh;
    using Sh.Clans;
    using static Sh.Session;
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    public class ClanWarPointWinnerView : MonoBehaviour
    {
        [SerializeField]
        private RectTransform _clanEmblemContainer;
        [SerializeField]
        private ClanEmblemView _emblemPrefab;
        [SerializeField]
        private Text _clanName;
        [SerializeField]
        private Text _winnerLabel;
        private IClanData _clan;

        private void InitClanEmblem()
        {
            // Each call instantiates a new emblem copy, so calling Init twice leaves two emblems
            // in the container.
            ClanEmblemView view = UnityEngine.Object.Instantiate<ClanEmblemView>(this._emblemPrefab);
            view.Init(this._clan.Emblem, "#FFFFFF");
            view.transform.SetParent(this._clanEmblemContainer, false);
        }

        private void InitLabel()
        {
            // Compares ids with the player clan from the session's clan manager to pick between
            // the our-clan and alien-clan texts.
            if (this._clan.Id == Main.Instance.Session.ClanManager.GetPlayerClan().Id)
            {
                this._winnerLabel.text = Localization.Get("LID.ClanWar.Winner.OurClan", new object[0]);
            }
            else
            {
                this._winnerLabel.text = Localization.Get("LID.ClanWar.Winner.AlienClan", new object[0]);
            }
        }

        public void Init(IClanData winnerClan)
        {
            this._clan = winnerClan;
            this._clanName.text = this._clan.Name;
            this.InitLabel();
            this.InitClanEmblem();
        }
    }
}
