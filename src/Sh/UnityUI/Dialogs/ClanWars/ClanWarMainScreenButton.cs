/*
 * Keeps the main-screen clan-war button in step with the short clan-war state. On enable it sets
 * the icon and notification and subscribes to state changes; on disable it unsubscribes. Each
 * state change shows the button only while a war is active. Otherwise it disables the main-screen
 * button entry and returns; when a war is active it reruns Init.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh.Clans.ClanWars;

namespace Sh.UnityUI.Dialogs.ClanWars
{
    public class ClanWarMainScreenButton : MonoBehaviour
    {
        [SerializeField] private Image _icon;
        [SerializeField] private Image _notificationIcon;
        [SerializeField] private GameObject _button;
        [SerializeField] private Sprite _clanWarSprite;
        [SerializeField] private Sprite _clanWarBattleSprite;

        private void OnEnable()
        {
            // Both Init and the subscription depend on Main existing, and OnDisable checks the
            // same condition before removing the handler.
            if (Main.Instance != null)
            {
                Init();
                Main.Instance.Session.ClanManager.ClanWars.Events.ShortClanWarStateChanged += ClanWarsStateChanged;
            }
        }

        private void OnDisable()
        {
            if (Main.Instance != null)
            {
                Main.Instance.Session.ClanManager.ClanWars.Events.ShortClanWarStateChanged -= ClanWarsStateChanged;
            }
        }

        private void Init()
        {
            // The battle sprite is used while the war is in fighting; any other state shows the
            // plain clan-war sprite.
            if (Main.Instance.Session.ClanManager.ClanWars.ShortInfo.IsFighting())
            {
                _icon.sprite = _clanWarBattleSprite;
            }
            else
            {
                _icon.sprite = _clanWarSprite;
            }

            // The badge shows only when no squad is on the map and the war can be managed; for
            // example, a squad already on the map hides it.
            SetNotificationActive(!Main.Instance.Session.ClanManager.ClanWars.ShortInfo.SquadOnTheMap && Main.Instance.Session.ClanManager.ClanWars.ShortInfo.ClanWarCanBeManaged());
        }

        private void ClanWarsStateChanged()
        {
            if (Main.Instance != null)
            {
                _button.SetActive(false);
            }

            _button.SetActive(Main.Instance.Session.ClanManager.ClanWars.ShortInfo.IsClanWarActive());
            if (!Main.Instance.Session.ClanManager.ClanWars.ShortInfo.IsClanWarActive())
            {
                Game.Instance.GetMainScreen().DisableButton(ButtonType.ClanWarsActive);
                return;
            }
                
            Init();
        }

        public void SetNotificationActive(bool isActive)
        {
            _notificationIcon.gameObject.SetActive(isActive);
        }
    }
}
