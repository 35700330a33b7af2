using System.Collections.Generic;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// Asks the clan for resources: one button per resource the clan hall's grade lets members
	/// request (with the piece size and count a request brings). Choosing one sends the request
	/// through the clan's donate system and closes the dialog.
	/// </summary>
	public class RequestResourcesDonateDialog : BaseDialog
	{
		[SerializeField] private RectTransform _optionsContainer;
		[SerializeField] private RequestResourcesDonateOption _optionPrefab;
		[SerializeField] private GameObject _noOptionsLabel;

		private readonly List<RequestResourcesDonateOption> _options = new List<RequestResourcesDonateOption>();

		public void Init()
		{
			foreach (var option in _options)
			{
				Destroy(option.gameObject);
			}
			_options.Clear();

			var clanManager = Main.Instance.Session.ClanManager;
			IList<ClanDonateSettings.Types.ResourceDonateSetting> settings = clanManager.IsPlayerInClan()
				? DataHelper.Clans.GetDonateSettingsForGrade(clanManager.GetClanRoomGrade())
				: new List<ClanDonateSettings.Types.ResourceDonateSetting>();
			foreach (var setting in settings)
			{
				var option = Instantiate(_optionPrefab, _optionsContainer, false);
				option.Init(setting, OnResourceChosen);
				_options.Add(option);
			}
			if (_noOptionsLabel != null)
			{
				_noOptionsLabel.SetActive(_options.Count == 0);
			}
		}

		private void OnResourceChosen(ResourceType resourceType)
		{
			var donateSystem = Main.Instance.Session.ClanManager.GetDonateSystem();
			if (donateSystem.RequestIsOnCooldown())
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Clan.RequestResources.OnCooldown"));
				return;
			}
			donateSystem.RequestDonate(resourceType);
			Hide(false);
		}
	}

	/// <summary>
	/// One requestable resource: its icon and the amount a request brings (piece size times
	/// pieces).
	/// </summary>
	public class RequestResourcesDonateOption : MonoBehaviour
	{
		[SerializeField] private Image _icon;
		[SerializeField] private Text _amountLabel;

		private ResourceType _resourceType;
		private System.Action<ResourceType> _onChosen;

		public void Init(ClanDonateSettings.Types.ResourceDonateSetting setting, System.Action<ResourceType> onChosen)
		{
			_resourceType = setting.ResourceType;
			_onChosen = onChosen;
			if (_icon != null)
			{
				_icon.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(_resourceType);
			}
			if (_amountLabel != null)
			{
				_amountLabel.text = StringUtils.FormatInt(setting.DonatePieceSize * setting.DonatePiecesCount);
			}
		}

		public void OnClick()
		{
			if (_onChosen != null)
			{
				_onChosen(_resourceType);
			}
		}
	}
}
