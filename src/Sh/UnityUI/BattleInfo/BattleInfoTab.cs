/*
 * A tab button that shows an active or inactive image and, on Click, raises OnClick with the tab
 * kind set in the inspector; Click does nothing when no handler is subscribed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.BattleInfo
{
    public class BattleInfoTab : MonoBehaviour
    {
        [SerializeField] private BattleTab _battleTab;

        [SerializeField] private Image _activeImage;
        [SerializeField] private Image _inactiveImage;

        public event Action<BattleTab> OnClick;

        public void SetActive(bool isActive)
        {
            _activeImage.gameObject.SetActive(isActive);
            _inactiveImage.gameObject.SetActive(!isActive);
        }

        public void Click()
        {
            if (OnClick != null)
                OnClick(_battleTab);
        }

        public enum BattleTab
        {
            Units,
            SpellsAndDefence
        }
    }
}
