/*
 * Shows an opponent's PvP travel point in a tooltip on the battle map. It fills in the opponent's
 * name, level, rating changes, clan emblem, rewards and change-opponent button from a server
 * response, and offers three actions: change the opponent, scout the point, or open the opponent's
 * profile. Init must run first so the tooltip hears the screen's static response event, and
 * WaitingPointId must hold the point being awaited. The last accepted response is kept in _info
 * and read by every handler, while the throbber stands in for the content whenever a request is
 * pending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Scripts.UnityUI.Dialogs.Clans;
using Sh.Checkers;
using Sh.Location.BackToLocationExecution;
using Sh.ServerInteraction;
using Sh.Settings;
using static Sh.Settings.Resources;
using static Sh.Settings.Resources.Types;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Screens;
using UnityEngine;
using UnityEngine.UI;
using Localization = Sh.Localization;


namespace Sh
{
    public class PvpTravelPointTooltip : BaseTooltip
    {
        [SerializeField]
        private RectTransform _graphics;

        [SerializeField]
        private Text _nickName;

        [SerializeField]
        private Text _levelText;

        [SerializeField]
        private Text _ratingText;

        [SerializeField]
        private Text _winRatingValue;

        [SerializeField]
        private Text _defeatRatingValue;

        [SerializeField]
        private Text _winClanResourceValue;

        [SerializeField]
        private GameObject _winClanResourceObject;

        [SerializeField]
        private Text _powerValue;

        [SerializeField]
        private RectTransform _resourcesContainer;

        [SerializeField]
        private PriceView _pricePrefab;

        [SerializeField]
        private ThrobberRotation _throbber;

        [SerializeField]
        private UnityEngine.UI.Button _changeOpponentButton;

        [SerializeField]
        private PriceView _changeOpponentPriceView;

        [SerializeField]
        private RectTransform _clanEmblemContainer;

        [SerializeField]
        private ClanEmblemView _emblemPrefab;

        [SerializeField]
        private Text _clanName;

        private BattleMapScreen _parentScreen;

        private PvpPointInfo _info;

        private CheckerCase _checkerCase;

        private ClanEmblemView _clanEmblem;

        private int _currentZoneId;

        /// <summary>
        /// Callers set this to the point whose info they are waiting for; RefreshInfo drops
        /// responses that carry any other point id.
        /// </summary>
        public int WaitingPointId { get; set; }

        public void Init(BattleMapScreen parentScreen)
        {
            _parentScreen = parentScreen;
            // The event is static, so this handler sees responses for every zone and point;
            // OnDestroy detaches it, otherwise the static event would keep calling into a
            // destroyed tooltip.
            BattleMapScreen.PvpPointInfoResponseGot += OnPvpPointInfoResponseGot;
        }

        protected void OnDestroy()
        {
            BattleMapScreen.PvpPointInfoResponseGot -= OnPvpPointInfoResponseGot;
        }

        private void OnPvpPointInfoResponseGot(int zoneid, PvpPointInfoResponse response)
        {
            RefreshInfo(response, zoneid);
        }

        internal void SetThrobberState(bool showThrobber)
        {
            // Either the content or the throbber is visible, not both; an unassigned reference
            // just skips its half.
            if (_graphics != null)
                _graphics.gameObject.SetActive(!showThrobber);

            if (_throbber != null)
                _throbber.gameObject.SetActive(showThrobber);
        }

        public void RefreshInfo(PvpPointInfoResponse response, int zoneId)
        {
            // Since && binds tighter than ||, a response is dropped when it is for another point,
            // or when it names the same character already held in _info, so a repeated response
            // does not rebuild the views.
            if (WaitingPointId != response.PvpPointInfo.PvpPointId
                || _info != null && _info.CharacterWithClanInfo.Character.Id == response.PvpPointInfo.CharacterWithClanInfo.Character.Id)
            {
                return;
            }

            // Kept for the callbacks below that reopen this zone's map point after a dialog or on
            // return from scouting.
            _currentZoneId = zoneId;
            SetThrobberState(false);
            _info = response.PvpPointInfo;
            _powerValue.text = StringUtils.FormatInt(_info.Power);

            RefreshClanEmblem();
            RefreshOpponentInfo();
            RefreshRewards();
            RefreshChangeOpponentButton();

            // Coroutines cannot start on an inactive object, so realignment is skipped while the
            // tooltip is hidden.
            if (gameObject.activeInHierarchy)
            {
                StartCoroutine(AlignRoutined());
            }
        }

        /// <summary>
        /// The filled-in texts change the tooltip's size: the layout is rebuilt a frame later so
        /// the graphics take their final size.
        /// </summary>
        private IEnumerator AlignRoutined()
        {
            yield return null;
            if (_graphics != null)
            {
                LayoutRebuilder.ForceRebuildLayoutImmediate(_graphics);
            }
        }

        private void RefreshClanEmblem()
        {
            bool hasClan = _info.CharacterWithClanInfo.HasClanInfo;
            // The emblem is created on the first refresh only and reused afterwards, so refreshes
            // never stack emblems in the container.
            if (_clanEmblem == null)
            {
                _clanEmblem = Instantiate(_emblemPrefab);
                _clanEmblem.transform.SetParent(_clanEmblemContainer, false);
            }

            if (hasClan)
            {
                _clanEmblem.Init(_info.CharacterWithClanInfo.ClanInfo.Standard, "#FFFFFF");
                _clanName.text = _info.CharacterWithClanInfo.ClanInfo.Name;
            }
            else
            {
                // A clanless opponent gets an empty emblem and the localized empty-clan label in
                // place of a clan name.
                _clanEmblem.InitEmpty("#4399b1");
                _clanName.text = Localization.Get("LID.Clans.EmptyClan");
            }
        }

        private void RefreshOpponentInfo()
        {
            _nickName.text = _info.CharacterWithClanInfo.Character.Name;
            _levelText.text = StringUtils.FormatInt(_info.CharacterWithClanInfo.Character.Level);
            _ratingText.text = StringUtils.FormatInt(_info.CharacterWithClanInfo.Character.Rating);
            _winRatingValue.text = StringUtils.FormatInt(_info.RatingDelta.WinDelta);
            _defeatRatingValue.text = StringUtils.FormatInt(_info.RatingDelta.LoseDelta);

            // The clan resource row appears only when the response carries that delta.
            if (!_info.HasClanResourceDelta)
            {
                _winClanResourceObject.SetActive(false);
            }
            else
            {
                _winClanResourceObject.SetActive(true);
                _winClanResourceValue.text = StringUtils.FormatInt(_info.ClanResourceDelta);
            }
        }

        private void RefreshRewards()
        {
            // Old price views are destroyed first so each refresh shows just the current rewards.
            _resourcesContainer.DestroyChildren();
            // Only reward types present in the player's current resources are listed; with two
            // reward types of which only one is in OurResources.Current, one price view is
            // created.
            IEnumerable<ResourceValue> storageResources = _info.WinRewards.ValuesList.Where(v => Game.Instance.Location.OurResources.Current.Contains(v.Type));
            foreach (ResourceValue resource in storageResources)
            {
                PriceView pv = Instantiate(_pricePrefab);
                pv.Init(resource.Type, resource.Value, Color.white);
                pv.transform.SetParent(_resourcesContainer, false);
            }

            // Turning the container off and on again gives it a fresh enable pass with its new
            // children in place.
            _resourcesContainer.gameObject.SetActive(false);
            _resourcesContainer.gameObject.SetActive(true);
        }

        private void RefreshChangeOpponentButton()
        {
            bool canShowButton = Main.Instance.Session.TravelMap.PvP.CanChangePvpOpponent(_info, Game.Instance.Location.Rooms.GetThroneRoomGrade());

            // The button also shows when the opponent is in the player's own clan, whatever
            // CanChangePvpOpponent returned.
            canShowButton = canShowButton || Main.Instance.Session.ClanManager.IsPlayerInClan()
                                          && _info.CharacterWithClanInfo.HasClanInfo
                                          && _info.CharacterWithClanInfo.ClanInfo.Id == Main.Instance.Session.ClanManager.GetPlayerClanSafe().Id;

            _changeOpponentButton.gameObject.SetActive(canShowButton);

            // The price depends on the throne room grade and is filled in even when the button
            // stays hidden.
            KeyValuePair<ResourceType, int> price = DataHelper.Pvp.GetChangePvpOpponentPrice(Game.Instance.Location.Rooms.GetThroneRoomGrade());
            _changeOpponentPriceView.Init(price.Key, price.Value, true, false, false);
        }

        public void OnChangeOpponentClicked()
        {
            if (_info == null)
            {
                return;
            }

            ChangeOpponent();
        }

        private void ChangeOpponent()
        {
            ResourcesCollection price = new ResourcesCollection(DataHelper.Pvp.GetChangePvpOpponentPrice(Game.Instance.Location.Rooms.GetThroneRoomGrade()));
            // If resources fall short, the checker's dialog callback reopens this map point;
            // ChangeOpponent itself is passed to CheckAndShowDialog as the action to re-run.
            CheckerCase resChecker = CheckerCaseFactory.CreateForHasEnoughResources(price, () => Main.Instance.Session.TravelMap.ShowZoneMapPoint(_currentZoneId, _info.PvpPointId));
            if (!ComplexChecker.CheckAndShowDialog(resChecker, ChangeOpponent))
            {
                return;
            }

            // The price is deducted locally by applying the inverted collection, before the server
            // request is sent.
            Game.Instance.Location.OurResources.DeltaResources(price.Invert());

            SetThrobberState(true);
            // Clears the parent screen's cached entry for this point, then the throbber waits
            // until a response for the new opponent passes RefreshInfo.
            if (_parentScreen != null)
                _parentScreen.ClearCache(_info.PvpPointId);

            Main.Instance.Session.TravelMap.ChangePvpOpponent(_info.PvpPointId);
        }

        public void OnPvpVisitClicked()
        {
            if (_info == null)
            {
                return;
            }
            // Reset on every click so GoScout builds a fresh checker, while retries through
            // CheckAndShowDialog reuse the same one.
            _checkerCase = null;
            GoScout();
        }

        private void GoScout()
        {
            if (_checkerCase == null)
            {
                // Cancelling does nothing; agreeing reopens this map point on the travel map.
                System.Action onCancelAction = delegate
                {
                };
                System.Action onAgreeAction = () => Main.Instance.Session.TravelMap.ShowZoneMapPoint(_currentZoneId, _info.PvpPointId);
                _checkerCase =
                    CheckerCaseFactory.CreateForAllReadySpellsInUse(onCancelAction,
                        onAgreeAction);
            }

            if (!ComplexChecker.CheckAndShowDialog(_checkerCase, GoScout))
            {
                return;
            }

            ScoutPoint();
        }

        private void ScoutPoint()
        {
            // Shows the loading scene and sends the scout command. It then registers an execution
            // that carries the zone id, for use when the player comes back to the location, and
            // finally hides the tooltip.
            Main.Instance.SceneController.ShowLoadingScene();
            ScoutPlayerCommand.ScoutPlayer(_info.PvpPointId);
            Main.Instance.Session.BackToLocationExecutor.AddExecution(new BackFromScoutExecution(_currentZoneId));

            Hide();
        }

        public void OnProfileButtonClick()
        {
            ProfileDialog dialog = Main.Instance.GuiManager.ShowDialog<ProfileDialog>();
            dialog.Init(_info.CharacterWithClanInfo.Character.Id, _info.LocationChanges);
            // Closing the profile reopens this map point, so the player lands back on the same
            // opponent.
            dialog.AddCloseCallback(() => Main.Instance.Session.TravelMap.ShowZoneMapPoint(_currentZoneId, _info.PvpPointId));
        }
    }
}
