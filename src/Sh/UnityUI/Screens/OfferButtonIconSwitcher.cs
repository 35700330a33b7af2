/*
 * Each time the object is enabled, shows the first offer from the session's dialog offers on a
 * button. It loads the offer's screen icon behind a throbber and shows a countdown to the deadline
 * unless the offer is one-shot. If the offer asks for it, it also shows a clan emblem that
 * refreshes on clan events. With no offers, the object deactivates itself.
 */
using System.Linq;
using Scripts.UnityUI.Dialogs.Clans;
using static Sh.ServerInteraction.ClanInfo.Types;
using Sh.Location;
using Sh.Offers;
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens
{
    public class OfferButtonIconSwitcher : MonoBehaviour
    {
        [SerializeField] private Image _icon;
        [SerializeField] private GameObject _throbber;
        [SerializeField] private Timer _timer;
        [SerializeField] private RectTransform _clanEmblemContainer;
        [SerializeField] private ClanEmblemView _emblemPrefab;
        
        private IOfferPageContent _currentOffer;

        /// <summary>
        /// Init runs on every enable, so the shown offer is re-read each time.
        /// </summary>
        private void OnEnable()
        {
            Init();
        }

        private void Init()
        {
            var offers = Main.Instance.Session.Offers.GetOffersForDialog();
            
            if (offers.Count == 0)
            {
                gameObject.SetActive(false);
                return;
            }

             _currentOffer = offers.First();
            
            _clanEmblemContainer.gameObject.SetActive(_currentOffer.NeedShowClanEmblem());

            if (_currentOffer.IsOneShot())
            {
                _timer.gameObject.SetActive(false);
            }
            else
            {
                _timer.gameObject.SetActive(true);
                // The timer receives the time left: the offer's deadline minus the current server
                // time.
                _timer.Init(_currentOffer.GetDeadTime() - GameTime.ServerTime);
            }

            _throbber.SetActive(true);
            var loader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();
            _icon.gameObject.SetActive(false);
            // The icon stays hidden until loading completes. The callback then shows it at native
            // size and hides the throbber.
            loader.Load(_icon, () =>
            {
                _icon.gameObject.SetActive(true);
                _throbber.SetActive(false);
                _icon.SetNativeSize();
            }, _currentOffer.GetScreenIcon());

            if (_currentOffer.NeedShowClanEmblem())
            {
                // Any earlier pair is removed first, so OnDestroy has only one pair to remove.
                Main.Instance.Session.ClanManager.EventDispatcher.PlayerClanChanged -= RefreshEmblem;
                Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan -= RefreshEmblem;
                Main.Instance.Session.ClanManager.EventDispatcher.PlayerClanChanged += RefreshEmblem;
                Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan += RefreshEmblem;
                _clanEmblemContainer.gameObject.SetActive(true);
                RefreshEmblem();
            }
        }

        private void RefreshEmblem()
        {
            // Each call instantiates another emblem under the container.
            var emblem = Instantiate(_emblemPrefab, _clanEmblemContainer);
            
            if (Main.Instance.Session.ClanManager.IsPlayerInClan())
                emblem.Init(Main.Instance.Session.ClanManager.GetPlayerClan().Emblem, "#FFFFFF");
            else
                emblem.Init(new ClanEmblem(1, 3, 11, 102), "#FFFFFF");
        }

        private void OnDestroy()
        {
            // _currentOffer is the offer picked by the last Init. It stays null if no offer was
            // ever found, and then there is nothing to remove.
            if (_currentOffer == null)
                return;
            
            if (_currentOffer.NeedShowClanEmblem())
            {
                Main.Instance.Session.ClanManager.EventDispatcher.PlayerClanChanged -= RefreshEmblem;
                Main.Instance.Session.ClanManager.EventDispatcher.PlayerEntersOrLeavesClan -= RefreshEmblem;
            }
        }
    }
}
