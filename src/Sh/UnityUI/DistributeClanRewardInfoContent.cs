/*
 * Shows one of three panels inside a reward info view: a button to distribute a reward, the member
 * who already received it, or a plain description. Each Init method activates its panel and
 * deactivates the other two. It also stores the reward or character that the later click handlers
 * use. Distributing opens DistributeClanRewardDialog when the manager allows it and then asks the
 * enclosing info dialog to hide. The character info button opens a profile tooltip for the stored
 * character.
 */
using UnityEngine;
using UnityEngine.UI;
using Sh.ServerInteraction;
using Sh.Clans;
using Sh.Clans.ClanResource;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;
using System.Collections.Generic;

namespace Sh.UnityUI
{
	public class DistributeClanRewardInfoContent : MonoBehaviour
	{
		[Header("Contents")]
		[SerializeField]
		GameObject _distributeContent;
		[SerializeField]
		GameObject _alreadyDistributedContent;
		[SerializeField]
		GameObject _distributeDescriptionContent;
		[SerializeField]
		Text _levelLabel;
		[SerializeField]
		Text _nameLabel;
		[SerializeField]
		RectTransform _characterInfoButtonTransform;

		List<GameObject> _contents;
		ClanResourceRewardElement _rewardElement;
		Character _character;

		protected void Awake()
		{
			_contents = new List<GameObject>
			{
				_distributeContent,
				_alreadyDistributedContent,
				_distributeDescriptionContent
			};
		}

		void HideAllExcept(GameObject except)
		{
			foreach (GameObject gameObject in _contents)
			{
				// Comparison is by reference, so exactly the matching panel stays active; a null
				// argument hides all three.
				gameObject.SetActive(object.ReferenceEquals(gameObject, except));
			}
		}

		public void InitDistribute(ClanResourceRewardElement data)
		{
			HideAllExcept(_distributeContent);
			_rewardElement = data;
		}

		public void InitAlreadyDistributed(Character character)
		{
			HideAllExcept(_alreadyDistributedContent);
			_character = character;
			_levelLabel.text = StringUtils.FormatInt(character.Level);
			_nameLabel.text = character.Name;
			// The info button appears only when the tooltip would offer buttons.
			_characterInfoButtonTransform.gameObject.SetActive(CreateTooltipContext(character).HasButtons());
		}

		public void InitDistributeDescription()
		{
			HideAllExcept(_distributeDescriptionContent);
		}

		public void OnDistributeClicked()
		{
			if (Main.Instance.Session.ClanManager.GetClanResourceManager().PlayerCanDistributeReward(_rewardElement))
			{
				Main.Instance.GuiManager.ShowDialog<Dialogs.ClanWars.ClanRewards.DistributeClanRewardDialog>().Init(_rewardElement);
			}
			// The enclosing dialog is hidden whether or not the distribute dialog was opened.
			IDistributeClanRewardInfoDialog componentInParent = GetComponentInParent<IDistributeClanRewardInfoDialog>();
			componentInParent.HideAfterDistribute();
		}

		static CharacterTooltipContext CreateTooltipContext(Character character)
		{
			return new CharacterTooltipContext(CharacterTooltipContext.Type.ProfileAndVisit, new TooltipCharacterInfo(character));
		}

		public void OnCharacterInfoClicked()
		{
			// _character stays null until InitAlreadyDistributed has run.
			if (_character == null)
			{
				return;
			}
			CharacterTooltipContext characterTooltipContext = CreateTooltipContext(_character);
			if (characterTooltipContext == null || !characterTooltipContext.HasButtons())
			{
				return;
			}
			CharacterTooltip characterTooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(), _characterInfoButtonTransform.position);
			characterTooltip.Init(characterTooltipContext);
			// ignoreLayout keeps any parent layout group from repositioning the tooltip.
			LayoutElement layoutElement = characterTooltip.gameObject.AddComponent<LayoutElement>();
			layoutElement.ignoreLayout = true;
		}
	}
}
