/*
 * Shows one clan-war map point: its title, reward and one of four pages chosen from the point's
 * state. Init wires Refresh to map-info updates, squad arrivals and lock changes, initialises
 * every page, then refreshes; OnDestroy removes those handlers. Refresh shows a throbber while the
 * point's squads are dirty; otherwise it picks a page type, and RefreshPage activates the matching
 * page and sets up the switch button. The switch button toggles between Progress and Squads. A
 * short state change hides the dialog when clan wars are disabled on the server.
 */
using Sh.Clans.ClanWars;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Sh.Clans.ClanWars.MapInfo;

namespace Sh.UnityUI.Dialogs.ClanWars
{
    public class ClanWarPointDialog : BaseDialog
    {
        [SerializeField] private Text _title;
        [SerializeField] private Text _rewardValue;
        [SerializeField] private RectTransform _switchProgressButton;
        [SerializeField] private RectTransform _squadIcon;
        [SerializeField] private RectTransform _backIcon;
        [SerializeField] private GameObject _bottomInfoContainer;
        [SerializeField] private ClanWarPointPage[] _pages;
        [SerializeField] private GameObject _throbber;

        [System.Serializable]
        public enum ClanWarPointPageType
        {
            Management,
            Progress,
            Squads,
            NoParticipants
        }

        [System.Serializable]
        public abstract class ClanWarPointPage : MonoBehaviour
        {
            /// <summary>
            /// Called once for every page in Init, before the first Refresh.
            /// </summary>
            public abstract void Init(ClanWarPointInfo info, ClanWarMapManager manager);

            public abstract void Refresh();

            public abstract ClanWarPointPageType PageType { get; }
        }

        private ClanWarMapInfo _info;
        private ClanWarPointInfo _currentPoint;
        private ClanWarPointPageType _currentPageType;
        private ClanWarMapManager _manager;

        public void Init(ClanWarPointInfo currentPoint, ClanWarMapManager manager)
        {
            _info = currentPoint.MapInfo;
            _manager = manager;
            _info.OnUpdate += Refresh;
            // These subscriptions are undone in OnDestroy, which reads _info, _currentPoint and
            // _manager, so Init must run before the dialog is destroyed.
            Main.Instance.Session.ClanManager.ClanWars.Events.ShortClanWarStateChanged += OnShortStateChanged;


            _currentPoint = currentPoint;
            _currentPoint.SquadsReceived += Refresh;
            _manager.OnLockChanged += Refresh;

            _title.text = Localization.Get(_currentPoint.PointName);
            _rewardValue.text = StringUtils.FormatInt(_currentPoint.ActivityResource);

            // Starts hidden; RefreshPage shows it only for the Progress and Squads pages.
            _switchProgressButton.gameObject.SetActive(false);
            foreach (var page in _pages)
            {
                page.Init(currentPoint, manager);
            }

            Refresh();
        }

        private void OnShortStateChanged()
        {
            if (!Main.Instance.Session.ClanManager.ClanWars.ShortInfo.IsClanWarsEnabledOnServer())
            {
                Sh.Utils.Log.Logger.Warning("ClanWarPointDialog.OnShortStateChanged clan wars disabled");
                Hide(false);
                return;
            }
            // While clan wars stay enabled, a state change only asks the manager to refresh this
            // point's units if it needs to.
            _manager.RefreshUnitsIfNeeded(_currentPoint);
        }

        private void InitCurrentPageType()
        {
            // Management is chosen only when this map belongs to the current war and that war can
            // be managed; otherwise selection falls through to the participant count.
            if (_info.ClanWarId == Main.Instance.Session.ClanManager.ClanWars.ShortInfo.ClanWarId)
            {
                bool canBeControlled = Main.Instance.Session.ClanManager.ClanWars.ClanWarCanBeManaged();
                if (canBeControlled)
                {
                    _currentPageType = ClanWarPointPageType.Management;
                    return;
                }
            }
            
            int clansCount = _currentPoint.GetClansCount();
            if (clansCount == 0)
            {
                _currentPageType = ClanWarPointPageType.NoParticipants;
                return;
            }
            else if (_currentPageType != ClanWarPointPageType.Squads)
            {
                _currentPageType = ClanWarPointPageType.Progress;
            }
        }

        private void Refresh()
        {
            // Dirty squads request a unit refresh, show the throbber and skip page selection.
            // Refresh runs again on SquadsReceived, which Init subscribed.
            if (_currentPoint.IsSquadsDirty)
            {
                _manager.RefreshUnitsIfNeeded(_currentPoint);
                _throbber.SetActive(true);
                return;
            }
            // A lock from a user request keeps the throbber on, but the page is still chosen and
            // refreshed.
            _throbber.SetActive(_manager.IsLockedByUserRequest());
            InitCurrentPageType();
            RefreshPage();
        }

        private void RefreshPage()
        {
            ClanWarPointPage currentPage = null;
            foreach (var page in _pages)
            {
                var show = page.PageType == _currentPageType;
                page.gameObject.SetActive(show);
                // The bottom info block is hidden only on the Squads page.
                _bottomInfoContainer.SetActive(_currentPageType != ClanWarPointPageType.Squads);

                if (show)
                {
                    currentPage = page;
                }
            }
            if (currentPage == null)
            {
                Sh.Utils.Log.Logger.Error("Can't find valid page for this page type " + _currentPageType + "!");
                return;
            }

            // Progress shows the squad icon as the way into Squads, and Squads shows the back icon
            // instead.
            switch (_currentPageType)
            {
                case ClanWarPointPageType.Management:
                    _switchProgressButton.gameObject.SetActive(false);
                    break;
                case ClanWarPointPageType.Progress:
                    _switchProgressButton.gameObject.SetActive(true);
                    _backIcon.gameObject.SetActive(false);
                    _squadIcon.gameObject.SetActive(true);
                    break;
                case ClanWarPointPageType.Squads:
                    _switchProgressButton.gameObject.SetActive(true);
                    _backIcon.gameObject.SetActive(true);
                    _squadIcon.gameObject.SetActive(false);
                    break;
                case ClanWarPointPageType.NoParticipants:
                    _switchProgressButton.gameObject.SetActive(false);
                    break;
                default:
                    Sh.Utils.Log.Logger.Error("Unexpected PageType " + _currentPageType);
                    break;
            }
            // The chosen page redraws itself last, after the dialog's own controls are set.
            currentPage.Refresh();
        }

        private void OnDestroy()
        {
            _info.OnUpdate -= Refresh;
            _currentPoint.SquadsReceived -= Refresh;
            _manager.OnLockChanged -= Refresh;

            Main.Instance.Session.ClanManager.ClanWars.Events.ShortClanWarStateChanged -= OnShortStateChanged;
        }

        /// <summary>
        /// From Progress this goes to Squads, and from any other page it goes to Progress. It calls
        /// RefreshPage directly, so InitCurrentPageType does not override the choice until the next
        /// Refresh.
        /// </summary>
        public void OnSwitchButtonClicked()
        {
            if (_currentPageType == ClanWarPointPageType.Progress)
            {
                _currentPageType = ClanWarPointPageType.Squads;
            }
            else
            {
                _currentPageType = ClanWarPointPageType.Progress;
            }
            RefreshPage();
        }
    }
}
