/*
 * Rating page: requests the portal top list when it starts, fills the top carousel and shows the
 * local player's own entry. The show and hide callbacks switch the dialog's rating button between
 * its open and closed looks. The _live flag, set in Start and cleared in OnDestroy, makes the
 * asynchronous GetTop callback ignore results that arrive after the page was destroyed.
 */
using System;
using System.Linq;
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace Sh.UnityUI.Portal
{
    public class PortalDialogContentPageRating : BasePortalDialogContent
    {
        [SerializeField]
        private PortalRatingTopCarousel _topCarousel;

        [SerializeField]
        private PortalRatingTopCarouselItemContentCharacter _localRating;

        [SerializeField]
        private GameObject _throbber;

        private bool _live;

        protected override void Start()
        {
            base.Start();

            _live = true;
            Main.Instance.Session.TravelMap.Portal.GetTop(Init);
        }

        private void OnDestroy()
        {
            _live = false;
        }

        #region BasePortalDialogContent

        public override void OnShowBegin(PortalDialog dialog)
        {
            dialog.ChangeRatingButtonState(true);
        }
        public override void OnShowComplete()
        {
        }
        public override void OnHideBegin(PortalDialog dialog)
        {
            dialog.ChangeRatingButtonState(false);
        }
        public override void OnHideComplete()
        {
        }

        public override void OnStateChanged()
        {
        }

        #endregion

        private void Init(PortalRatingTopContainer topContainer)
        {
            if (!_live)
            {
                return;
            }
            // The throbber stays visible until the top list arrives.
            _throbber.SetActive(false);
            var topList = topContainer.GetRatingEntriesList();

            _topCarousel.Init(topList);


            // The player is found by matching the character Id to Game.Id; entries without a
            // character are skipped.
            var localCharacter = topList.FirstOrDefault(element => (element.Ext.Character != null) && element.Ext.Character.Id == Game.Id);
            // When the player is not in the returned list, a substitute entry is built from the
            // session owner's data, clan (null without one) and portal rating, with no position
            // change and Int32.MaxValue as its place.
            if (localCharacter == null)
            {
                var extension = new PortalRatingTopContainer.Extension();
                extension.Character = Main.Instance.Session.Owner.AsCharacterProto();
                extension.ClanData = Main.Instance.Session.ClanManager.IsPlayerInClan() ? Main.Instance.Session.ClanManager.GetPlayerClan() : null;
                extension.PositionDelta = 0;
                localCharacter = new PortalRatingTopContainer.RatingEntry(extension);
                localCharacter.Place = Int32.MaxValue;

                extension.Rating = Main.Instance.Session.TravelMap.Portal.GetSessionOwnerPortalRaing();
            }
           
            _localRating.Init(localCharacter);
        }
    }
}
