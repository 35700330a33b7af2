/*
 * Renders one constellation item: name, level, type, a slot icon, card count, description, power,
 * tip and action buttons. Init fills all of these from the item and the caller's flags.
 * SetLeftReplacebleDialog and SetRightReplacebleDialog then reposition the view for a side-by-side
 * replace comparison. The right variant stores a replacement id, which switches the action button
 * to Replace. The equip, unequip and replace handlers invoke their delegates without a null check,
 * so InitCalbacks must set them before those buttons can be pressed.
 */
using System.Linq;
using Sh.Heroes.SkillTree;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;
using Sh.UnityUI.Dialogs.Heroes.Slots;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Heroes {
	public class HeroConstellationItemInfoView : MonoBehaviour {
		[SerializeField] private RectTransform         _equipmentLabel;
		[SerializeField] private Text                  _nameLabel;
		[SerializeField] private Text                  _levelLabel;
		[SerializeField] private Text                  _typeLabel;

		[SerializeField] private HeroConstellationItemSlotView _slotPrefab;
		[SerializeField] private RectTransform                 _slotParent;

		[SerializeField] private RectTransform _activePanel;
		[SerializeField] private Text          _descriptionLabel;

		[SerializeField] private RectTransform _cardCountParent;
		[SerializeField] private Text          _countLabel;

		[SerializeField] private RectTransform _tipLabelParent;
		[SerializeField] private Text          _tipLabel;

		[SerializeField] private RectTransform _powerParent;
		[SerializeField] private Text          _powerLabel;

		[SerializeField] private VerticalLayoutGroup _bottomHolder;
		[SerializeField] private RectTransform       _buttonsHolder;
		[SerializeField] private RectTransform       _bottomSeparator;

		[Header("Buttons")]
		[SerializeField] private RectTransform _equipButton;
		[SerializeField] private RectTransform _unEquipButton;
		[SerializeField] private RectTransform _replaceButton;
		[SerializeField] private RectTransform _infoButton;
		
		[SerializeField] private Text _debugIdLabel;
		
		[SerializeField] private GameObject _navigationButton;

		private HeroConstellationItemSlotView _slot;

		private IHeroConstellationItem        _itemData;
		private bool                          _isInSlot;

		private HeroConstellationItemInfoDialog.ClickDelegate _startEquip;
		private HeroConstellationItemInfoDialog.ClickDelegate _onUnEquip;
		private HeroConstellationItemInfoDialog.ClickDelegate _onReplace;
		private HeroConstellationItemInfoDialog.ClickDelegate _onNavigate;
		
		/// <summary>
		/// A value of -1 means no replacement is pending; any other id makes ShowButtons show
		/// Replace.
		/// </summary>
		private int  _newReplaceId = -1;
		private bool _isFriendly;
		
		/// <summary>
		/// _isFriendly is set before RefreshSlot because the slot data is built from it.
		/// RefreshSlot instantiates a new slot on each call, so Init is meant to run once per view.
		/// </summary>
		public void Init(IHeroConstellationItem itemData, bool isInSlot, bool showCardsCount, int cardCount, bool isMutable, bool isFrendly, bool showNavigation) {
			_itemData = itemData;

			_debugIdLabel.gameObject.SetActive(false);
			
			_isInSlot = isInSlot;
			_isFriendly = isFrendly;
			
			_equipmentLabel.gameObject.SetActive(_isInSlot);
			_nameLabel.text  = _itemData.GetLocalizedName();
			_levelLabel.text = HeroGuiHelper.GetLevelText(_itemData);
			_typeLabel.text  = HeroGuiHelper.GetConstellationItemLocalizedType(_itemData);

			RefreshSlot();

			_cardCountParent.gameObject.SetActive(showCardsCount);
			if (showCardsCount) {
				SetCurrentCardCount(cardCount);
			}

			_activePanel.gameObject.SetActive(_itemData.IsActiveBattleTalent());
			_descriptionLabel.text = HeroGuiHelper.GetBigDescription(_itemData);

			ShowButtons();

			// Power is shown only for a friendly relic whose level and current power are both
			// non-zero.
			bool showPower = _isFriendly && itemData.IsRelic() && _itemData.GetCurrentLevel() != 0 && _itemData.GetCurrentLevelPower() != 0;
			if (showPower) {
				_powerLabel.text = _itemData.GetCurrentLevelPower().FormatInt();
			}
			_powerParent.gameObject.SetActive(showPower);
			
			// The bottom holder, which contains the buttons, appears only for a mutable owner.
			_bottomHolder.gameObject.SetActive(isMutable);

			RefreshTipText();

			// The separator shows only when the view is neither mutable nor friendly.
			_bottomSeparator.gameObject.SetActive(!isMutable && !isFrendly);
			
			_navigationButton.SetActive(showNavigation);
		}

		/// <summary>
		/// At level 0 no button shows. Otherwise exactly one button shows, and Replace takes
		/// precedence over slot state: an equipped item with a pending replacement id of 5 shows
		/// Replace, not Unequip.
		/// </summary>
		private void ShowButtons() {
			HideAllButtons();

			if (_itemData.GetCurrentLevel() == 0) {
				return;
			}

			if (_newReplaceId != -1) {
				_replaceButton.gameObject.SetActive(true);
			} else if (!_isInSlot) {
				_equipButton.gameObject.SetActive(true);
			} else {
				_unEquipButton.gameObject.SetActive(true);
			}

			_buttonsHolder.gameObject.SetActive(_equipButton.gameObject.activeSelf || _unEquipButton.gameObject.activeSelf || _replaceButton.gameObject.activeSelf);
		}

		private void HideAllButtons() {
			_equipButton.gameObject.SetActive(false);
			_unEquipButton.gameObject.SetActive(false);
			_replaceButton.gameObject.SetActive(false);
			_buttonsHolder.gameObject.SetActive(false);
		}

		private void RefreshSlot() {
			_slot = Instantiate(_slotPrefab, _slotParent, false);
			_slot.Init(new Slots.HeroSkillTreeSlot.HeroSkillDialogSlotData(_itemData, _isFriendly));
			_slot.HideActive();
			// A zero anchored position pins the slot to its parent's anchor.
			_slot.transform.AsRt().anchoredPosition = Vector2.zero;
		}

		/// <summary>
		/// The left view always shows the equipment label and hides the buttons. It shows power
		/// whenever that power is non-zero, without Init's friendly and level checks. It is offset
		/// left by half its width and up by a third of its height, so a 600×300 view lands at
		/// (-300, 100).
		/// </summary>
		public void SetLeftReplacebleDialog() {
			_equipmentLabel.gameObject.SetActive(true);

			_bottomHolder.gameObject.SetActive(false);
			_powerParent.gameObject.SetActive(_itemData.GetCurrentLevelPower() != 0);
			_bottomSeparator.gameObject.SetActive(true);
			var oldTransform = transform.AsRt();
			transform.AsRt().anchoredPosition = new Vector2(-oldTransform.sizeDelta.x / 2,
			                                oldTransform.sizeDelta.y / 3);
		}

		/// <summary>
		/// The tip appears only for items at level 0. Its text is picked from the resource type of
		/// the first upgrade price: warrior, mage or archer token. Any other type logs an error and
		/// hides the tip.
		/// </summary>
		private void RefreshTipText() {
			_tipLabelParent.gameObject.SetActive(_itemData.GetCurrentLevel() == 0);
			if (_itemData.GetCurrentLevel() == 0) {
				var tokenResource = _itemData.GetUpgradePrice().FirstOrDefault();
				if (tokenResource.Equals(null)) {
					Logger.Error("HeroConstellationItemInfoView.RefreshTipText: can't find price for item id: " + _itemData.GetId());
					_tipLabelParent.gameObject.SetActive(false);
					return;
				}

				if (tokenResource.Key == ResourceType.HERO_TOKEN_WARRIOR) {
					_tipLabel.text = Localization.Get("LID.HeroItemDialog.HowToGotTip.Warrior");
				} else if (tokenResource.Key == ResourceType.HERO_TOKEN_MAGE) {
					_tipLabel.text = Localization.Get("LID.HeroItemDialog.HowToGotTip.Mage");
				} else if (tokenResource.Key == ResourceType.HERO_TOKEN_ARCHER) {
					_tipLabel.text = Localization.Get("LID.HeroItemDialog.HowToGotTip.Archer");
				} else {
					Logger.Error("HeroConstellationItemInfoView.RefreshTipText: can't find price type for item id: " + _itemData.GetId());
					_tipLabelParent.gameObject.SetActive(false);
				}
			}
		}

		/// <summary>
		/// The right view moves right by half its width with y 0, so a 600-wide view lands at (300,
		/// 0). ShowButtons reruns after the id is stored so that Replace appears, provided the
		/// item's level is above 0.
		/// </summary>
		public void SetRightReplacebleDialog(int newReplaceId) {
			var oldTransform = transform.AsRt();
			transform.AsRt().anchoredPosition = new Vector2(oldTransform.sizeDelta.x / 2,
			                                0);
			_newReplaceId = newReplaceId;
			ShowButtons();
		}

		public void OnNavigationClick() {
			// Navigation is the only callback checked for null, so a view without a navigate
			// delegate ignores the click.
			if (_onNavigate != null) {
				_onNavigate.Invoke(_itemData.GetId());
			}
		}
		
		public void OnActiveInfoClick() {
			// The tooltip anchor is shifted left by a quarter of the button's rect width: an
			// 80-wide button moves it 20 units.
			Vector3 position = _infoButton.position + new Vector3(-_infoButton.rect.width / 4f, 0f, 0f);
			SimpleTooltip simpleTooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(
				_infoButton.GetComponentInParent<GuiBase>(), position);
			simpleTooltip.Init(Localization.Get("LID.HeroItemDialog.ActiveTooltip"),
				SimpleTooltip.ArrowPointing.Down, SimpleTooltip.Background.Transparent);
		}

		public void OnEquipButton() {
			_startEquip.Invoke(_itemData.GetId());
		}

		public void OnUnEquipButton() {
			_onUnEquip.Invoke(_itemData.GetId());
		}

		public void OnReplaceButton() {
			_onReplace.Invoke(_itemData.GetId());
		}

		public void InitCalbacks(HeroConstellationItemInfoDialog.ClickDelegate onStartEquip,
		                         HeroConstellationItemInfoDialog.ClickDelegate onUnEquip,
		                         HeroConstellationItemInfoDialog.ClickDelegate onReplace,
		                         HeroConstellationItemInfoDialog.ClickDelegate onNavigate) {
			_startEquip = onStartEquip;
			_onUnEquip  = onUnEquip;
			_onReplace  = onReplace;
			_onNavigate = onNavigate;
		}

		/// <summary>
		/// Only relics get count text; other items log an error and leave the label unchanged.
		/// </summary>
		private void SetCurrentCardCount(int count) {
			if (_itemData.AsRelic() != null) {
				_countLabel.text =
					HeroGuiHelper.GetCardCountText(_itemData, count);
			} else {
				Logger.Error("HeroConstellationItemInfoView.SetCurrentCardCount not relic");
			}
		}
	}
}
