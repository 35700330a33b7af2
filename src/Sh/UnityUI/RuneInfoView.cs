/*
 * Fills a rune card from a Rune. It shows the localized group name and icon, the rarity tape and
 * rarity background colour, and the restriction and battle class views. It then picks a title and
 * description by whether the group is for weapons or armor.
 */
using Sh.Data;
using Sh.Settings;
using Sh.Storage;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{	
	public class RuneInfoView : MonoBehaviour
	{
		[SerializeField] private Text _titleLabel = null;
		[SerializeField] private Image _icon = null;
		[SerializeField] private Image _background = null;
		[SerializeField] private EquipmentRestrictionsView _restrictions = null;
		[SerializeField] private EquipmentBattleClassView _battleClass = null;
		[SerializeField] private EquipmentRarityView _rarityTape = null;
		[SerializeField] private Text _contentTitle = null;
		[SerializeField] private Text _contentDescription = null;
		
		public void Init(Rune rune)
		{
			var group = rune.GetGroup();
			_titleLabel.text = Localization.Get(group.Name);
			_icon.sprite = Main.Instance.ResourcesManager.Icons.Get(group.Icon);
			_rarityTape.InitForRune(rune.Rarity);
			// The inventory colour table is indexed by the rune's rarity.
			_background.color = RarityColors.GetRarityColors(SlotColorType.Inventory)[rune.Rarity];
			_restrictions.Init(new EquipmentRestrictionsRunePreviewController(rune.Id));
			_battleClass.Init(DataHelper.GetBattleClass(rune.GetGroup().BattleClass));
			
			// Any other equipment type leaves the content title and description as they were.
			switch (group.EquipmentType)
			{
				case EquipmentType.WEAPON_EQUIPMENT:
					_contentTitle.text = Localization.Get("LID.Runes.Info.Title");
					_contentDescription.text = Localization.Get("LID.Runes.Info.Description");
					break;
				
				case EquipmentType.ARMOR_EQUIPMENT:
					_contentTitle.text = Localization.Get("LID.Runes.Info.TitleArmor");
					_contentDescription.text = Localization.Get("LID.Runes.Info.DescriptionArmor");
					break;
			}
		}
	}
}
