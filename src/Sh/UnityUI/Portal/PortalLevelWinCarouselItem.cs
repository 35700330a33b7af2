/*
 * Shows one row of a portal level winners list: place, character level and name, clan name and
 * emblem, and how long ago the win happened. The row's info button is shown and enabled only when
 * the character tooltip context has buttons. Clicking the row opens that tooltip at the info
 * button.
 */
using Scripts.UnityUI.Dialogs.Clans;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
	public class PortalLevelWinCarouselItem : CarouselItem<PortalLevelWinContainer.RatingEntry>
	{
#pragma warning disable 0649
		[SerializeField] private Text _placeLabel;
		[SerializeField] private Text _levelLabel;
		[SerializeField] private Text _nameLabel;
		[SerializeField] private RectTransform _infoButtonTransform;
		[SerializeField] private Text _clanNameLabel;
		[SerializeField] private RectTransform _clanEmblemTransform;
		[SerializeField] private ClanEmblemView _clanEmblemViewPrefab;
		[SerializeField] private Text _timeAgoLabel;
		[SerializeField] private Button _infoButton;
#pragma warning restore 0649

		private ClanEmblemView _clanEmblem;

		private const string EmptyClanIconColor = "#a39dba";

		public override PortalLevelWinContainer.RatingEntry Data { get; protected set; }

		/// <summary>
		/// Creates the emblem view on first use and reuses it afterwards, so refilling a row never
		/// stacks emblems.
		/// </summary>
		private ClanEmblemView GetClanEmblem()
		{
			return _clanEmblem
				?? (_clanEmblem = Instantiate(_clanEmblemViewPrefab, _clanEmblemTransform, false));
		}

		public override void Init(PortalLevelWinContainer.RatingEntry data)
		{
			Data = data;

			_placeLabel.text = StringUtils.FormatInt(Data.Place);
			_levelLabel.text = StringUtils.FormatInt(Data.Ext.Character.Level);
			_nameLabel.text = Data.Ext.Character.Name;

			_clanNameLabel.text = Data.Ext.ClanName;
			GetClanEmblem().Init(Data.Ext.ClanEmblem, EmptyClanIconColor);

			// SecondsAgo is computed from the server time, so the text reflects the moment Init
			// ran.
			_timeAgoLabel.text = Localization.Get("LID.AttackLog.Time.Ago", DateUtils.FormatSeconds(Data.Ext.SecondsAgo, 2));

			var interactable = CreateTooltipContext().HasButtons();
			// _infoButton may be unassigned. The button's transform is still toggled below,
			// whether or not it is.
			if (_infoButton != null)
			{
				_infoButton.enabled = interactable;
			}

			_infoButtonTransform.gameObject.SetActive(interactable);
		}

		public override void Clear()
		{
		}

		public void OnClicked()
		{
			// A row that was never initialised ignores clicks.
			if (Data == null)
			{
				return;
			}

			var context = CreateTooltipContext();
			if (context.HasButtons())
			{
				var tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>(GetComponentInParent<GuiBase>(),
					_infoButtonTransform.position);
				tooltip.Init(context);
			}
		}

		/// <summary>
		/// Both the Init visibility check and the click build the context in the same way, so they
		/// agree on whether buttons exist.
		/// </summary>
		private CharacterTooltipContext CreateTooltipContext()
		{
			var context = CharacterTooltipContext.CreateDefault(Data.Ext.Character);
			context.SetHideAllDialogsOnAboutClan(false);
			return context;
		}
	}
}
