/*
 * Displays one enemy on a battle point: photo, class icon, health bar, boss or plain frame,
 * desaturated background and a click action. The photo loads asynchronously through RawIconLoader.
 * A throbber stays visible until the load callback swaps it for the image. The button listener is
 * attached once in Awake and calls whatever handler is set at click time.
 */
using System;
using Sh.ResourceLoading.Icons;
using Sh.Settings;
using Sh.UnityUI.ProgressBars;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
    public class CoopBattlePointEnemyView : MonoBehaviour, ICoopBattlePointEnemyView
    {
        [SerializeField]
        private Image _enemyPhoto;
        [SerializeField]
        private GameObject _enemyPhotoThrobber;

        [SerializeField]
        private Image _classImage;
        [SerializeField]
        private GameObject _classHolder;
        [SerializeField]
        private Button _button;
        [SerializeField]
        private BaseProgressBar _health;
        [SerializeField]
        private GameObject _background;
        [SerializeField]
        private GameObject _bossFrame;
        [SerializeField]
        private GameObject _simpleFrame;

        private string _lastIconName;
        private Action _clickHandler;

        protected void Awake()
        {
            _enemyPhotoThrobber.SetActive(true);
            _enemyPhoto.enabled = false;

            _button.onClick.AddListener(()=>
            {
                // The handler is read when the click happens, so SetClickHandler can replace it
                // without adding listeners. A null handler makes the click do nothing.
                _clickHandler?.Invoke();
            });
        }

        public void SetBattleClass(BattleClassType battleClassType, bool boss)
        {
            var bossBattleClass = DataHelper.GetBattleClass(battleClassType);

            // The class icon appears only for non-boss enemies whose battle class resolves. In
            // every other case the holder is hidden before SetBoss sets the frames.
            if (bossBattleClass != null && !boss)
            {
                _classHolder.SetActive(true);
                _classImage.sprite = Main.Instance.SpriteStorages.BattleClasses.GetSprite(bossBattleClass.Icon);
            }
            else
            {
                _classHolder.SetActive(false);
            }

            SetBoss(boss);
        }

        public void SetIcon(string icon)
        {
            // Repeating the same name, empty included, does nothing, so a load already started or
            // shown is not restarted.
            if(_lastIconName == icon)
            {
                return;
            }

            _lastIconName = icon;
            _enemyPhotoThrobber.SetActive(true);
            _enemyPhoto.enabled = false;
            // With an empty name nothing is loaded and the throbber stays on.
            if (!string.IsNullOrEmpty(icon))
            {
                RawIconLoader.Load(_enemyPhoto, icon, () => {
                    _enemyPhotoThrobber.SetActive(false);
                    _enemyPhoto.enabled = true;
                });
            }
            else
            {
                Logger.WarningFormat("CoopBattlePointEnemyView {0} - empty icon!", icon);
            }
        }

        public void SetClickHandler(Action clickHandler)
        {
            _clickHandler = clickHandler;
        }

        public void SetHealthVisible(bool visible)
        {
            _health.gameObject.SetActive(visible);
        }

        public void SetHealth(int current, int max)
        {
            _health.SetProgress(max, current);
        }

        public void SetDesaturated(bool desaturated)
        {
            Desaturation.SetEnabled(_background, desaturated);
        }

        public void SetBoss(bool boss)
        {
            // Boss and plain frames are exclusive, and the class holder is tied to the plain
            // frame.
            _bossFrame.SetActive(boss);
            _classHolder.SetActive(!boss);
            _simpleFrame.SetActive(!boss);
        }
    }
}
