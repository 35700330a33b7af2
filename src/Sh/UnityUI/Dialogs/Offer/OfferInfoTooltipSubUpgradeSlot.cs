/*
 * Shows one sub-upgrade entry in the tooltip: its new level, its icon, a spell or defence frame,
 * and either the current level or a new-item marker depending on whether an old level exists.
 */
using Sh.Offers.Logic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Offer
{
    public class OfferInfoTooltipSubUpgradeSlot : MonoBehaviour
    {
        [SerializeField] private Text _level;
        [SerializeField] private GameObject _spellSlot;
        [SerializeField] private GameObject _defenceSlot;
        [SerializeField] private Image _icon;

        [SerializeField] private GameObject _currentLevelObject;
        [SerializeField] private Text _currentLevelText;

        [SerializeField] private GameObject _newGameObject;

        public void Init(IImprovableByOfferRoomContent data)
        {
            _level.text = Localization.Get("LID.OfferDialog.Tooltip.Level$1", data.GetNewLevel());

            // Both frames are driven by the same flag, so exactly one of them is active.
            _spellSlot.SetActive(data.ShouldUseSpellSlot());
            _defenceSlot.SetActive(!data.ShouldUseSpellSlot());

            // Either the current level or the new marker is shown, never both; the level text is
            // emptied when there is no old level.
            _currentLevelObject.SetActive(data.HasOldLevel());
            _currentLevelText.text = data.HasOldLevel() ? data.GetOldLevel().ToString() : string.Empty;

            _newGameObject.SetActive(!data.HasOldLevel());

            _icon.sprite = data.GetIconSprite();
        }
    }
}
