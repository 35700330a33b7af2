/*
 * Shows purchase information for a random equipment item described by an IRandomEquipmentViewData.
 * Awake creates the buy button inside its holder. Init fills the labels, one required-stat range
 * and the gemstone slot range, and hides the buy button when the item is locked for sale.
 * AnimateAndCompletePurchase stores the bought item and plays the "RandomEquipment" clip.
 * CompleteAnimation then hides the dialog and opens ItemsInfoDialog for the stored item.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
public class RandomEquipmentInfoDialog : BaseDialog, IPurchaseInfoDialog, IDialogWithBottomContent
{
	[SerializeField]
	private Text _equipmentNameLabel;

	[SerializeField]
	private Image _rarityTapeImage;

	[SerializeField]
	private Text _rarityDescriptionLabel;

	[SerializeField]
	private Text _equipmentDescriptionLabel;

	[SerializeField]
	private GameObject _requiredStatPanel;

	[SerializeField]
	private Image _statImage;

	[SerializeField]
	private Text _statValueRangeLabel;

	[SerializeField]
	private RandomEquipmentSlot _randomEquipmentSlot;

	[SerializeField]
	private RectTransform _buyButtonHolder;

	[SerializeField]
	private Animation _animation;

	[SerializeField]
	private GameObject _gemstoneSlotsPanel;

	[SerializeField]
	private Text _gemstoneSlotsLabel;

	[SerializeField]
	private GameObject _bottomContent;

	private StoredItem _storedItem;

	private BuyShopGoodEntityButton _buyButton;

	protected void Awake()
	{
		_buyButton = Main.Instance.GuiFactory.CreateGuiInParent<BuyShopGoodEntityButton>(_buyButtonHolder);
	}

	public void Init(IRandomEquipmentViewData equipment)
	{
		_randomEquipmentSlot.Init(equipment.GetRarity(), equipment.GetIcon(), false);
		_equipmentNameLabel.text = equipment.GetName();
		_equipmentDescriptionLabel.text = equipment.GetDescription();
		_rarityTapeImage.color = EquipmentRarityHelper.GetTapeColor(equipment.GetRarity());
		_rarityDescriptionLabel.text = equipment.GetRarityDescription();
		Dictionary<UnitStat, IntRange> requiredStatRanges = equipment.GetRequiredStatRanges();
		if (requiredStatRanges.Count == 0)
		{
			_requiredStatPanel.SetActive(false);
		}
		else
		{
			// Only the first dictionary entry is shown; with several stats, which one appears
			// depends on the dictionary's enumeration order.
			KeyValuePair<UnitStat, IntRange> keyValuePair = requiredStatRanges.First();
			UnitStat key = keyValuePair.Key;
			IntRange value = keyValuePair.Value;
			_requiredStatPanel.SetActive(true);
			_statImage.sprite = Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat(key);
			// Both bounds are formatted, for example Min 10 and Max 20 become "10-20".
			_statValueRangeLabel.text = $"{StringUtils.FormatInt(value.Min)}-{StringUtils.FormatInt(value.Max)}";
		}
		IntRange gemstoneSlots = equipment.GetGemstoneSlots();
		// A null range means no gemstone slots, so the panel is hidden.
		if (gemstoneSlots == null)
		{
			_gemstoneSlotsPanel.SetActive(false);
		}
		else
		{
			_gemstoneSlotsPanel.SetActive(true);
			_gemstoneSlotsLabel.text = DataHelperGemstones.GetFormattedGemstoneSlotsRange(gemstoneSlots);
		}
		// The holder's parent is always enabled, and the holder itself follows the lock state.
		_buyButtonHolder.transform.parent.gameObject.SetActive(true);
		_buyButtonHolder.gameObject.SetActive(!equipment.LockedForSale());
	}

	public BuyShopGoodEntityButton GetPurchaseButton()
	{
		return _buyButton;
	}

	public void HideOnPurchase()
	{
		Hide(true);
	}

	public void AnimateAndCompletePurchase(StoredItem storedItem)
	{
		_storedItem = storedItem;
		AnimationState animationState = _animation["RandomEquipment"];
		// If the clip is missing, nothing plays and the item stays stored without any follow-up
		// dialog.
		if (animationState != null)
		{
			_animation.Play("RandomEquipment");
		}
	}

	public void CompleteAnimation()
	{
		Hide(false);
		if (_storedItem != null)
		{
			Main.Instance.GuiManager.ShowDialog<ItemsInfoDialog>().Init(_storedItem, true, false);
		}
	}

	/// <summary>
	/// While the buy button is not interactable, the dialog reports itself as modal.
	/// </summary>
	public override bool IsModal()
	{
		return !_buyButton.IsInteractable();
	}

	/// <summary>
	/// Passing false keeps the content's local layout values rather than its world position.
	/// </summary>
	public void SetCustomContent(Transform content)
	{
		content.SetParent(_bottomContent.transform, false);
	}
}
}
