/*
 * Renders one player row in the portal rating carousel: place, place change, level, name, rating,
 * clan name and clan emblem. An info button is shown only when the player's tooltip context has
 * any buttons. OnClicked builds that context again and opens the tooltip at the button. Data is
 * set by Init and read by every later call.
 */
using Scripts.UnityUI.Dialogs.Clans;
using Sh.ServerInteraction;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Portal
{
	public class PortalRatingTopCarouselItemContentCharacter: CarouselItem<PortalRatingTopContainer.RatingEntry>
	{
		[SerializeField]
		private RatingPlace _characterPlace = null;

		[SerializeField]
		private RatingPlaceDiff _characterPlaceDiff = null;

		[SerializeField]
		private Text _characterLevel = null;

		[SerializeField]
		private Text _characterName = null;

		[SerializeField]
		private Text _characterRating = null;

		[SerializeField]
		private RectTransform _infoButtonTransform = null;

		[SerializeField]
		private Text _clanNameLabel = null;

		[SerializeField]
		private RectTransform _clanEmblemTransform = null;

		[SerializeField]
		private ClanEmblemView _clanEmblemViewPrefab = null;

		[SerializeField]
		private Button _infoButton = null;

		/// <summary>
		/// Created lazily by GetClanEmblem and reused on later Init calls, so a recycled row never
		/// instantiates a second emblem.
		/// </summary>
		private ClanEmblemView _clanEmblem;

		public override PortalRatingTopContainer.RatingEntry Data
		{
			get;
			protected set;
		}

		public override void Init( PortalRatingTopContainer.RatingEntry data )
		{
			Data = data;

			_characterPlace.Init( Data.Place );
			// The place change and the rating come from the extension that the rating container
			// filled from the winners list.
			_characterPlaceDiff.Init( Data.Ext.PositionDelta );
			_characterLevel.text = StringUtils.FormatInt( Data.Ext.Character.Level );
			_characterName.text = Data.Ext.Character.Name;
			_characterRating.text = StringUtils.FormatInt( Data.GetRating() );
			_clanNameLabel.text = Data.Ext.ClanName;
			// The hex color constant is passed along with the clan's emblem data. The emblem
			// instance is created on first use.
			GetClanEmblem().Init( Data.Ext.ClanEmblem, EmptyClanIconColor );

			// The row is clickable only if the tooltip would offer at least one action.
			// _infoButton is optional, but the info icon transform is always toggled.
			bool isActive = CreateTooltipContext().HasButtons();
			if ( _infoButton != null )
			{
				_infoButton.enabled = isActive;
			}
			_infoButtonTransform.gameObject.SetActive( isActive );
		}

		public override void Clear()
		{
			//empty
		}

		public void OnClicked()
		{
			// Ignores clicks on a row that has not been initialized.
			if ( Data == null )
				return;

			CharacterTooltipContext tooltipContext = CreateTooltipContext();
			if ( tooltipContext.HasButtons() )
			{
				// The tooltip is raised for the nearest parent GUI and placed at the info icon's
				// world position.
				CharacterTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<CharacterTooltip>( GetComponentInParent<GuiBase>(), _infoButtonTransform.position );
				tooltip.Init( tooltipContext );
			}
		}

		private CharacterTooltipContext CreateTooltipContext()
		{
			// Built fresh each time, so it reflects the current state of the character when the
			// row is drawn or clicked.
			CharacterTooltipContext context = CharacterTooltipContext.CreateDefault( Data.Ext.Character );
			context.SetHideAllDialogsOnAboutClan( false );
			return context;
		}

		private ClanEmblemView GetClanEmblem()
		{
			// Instantiated under the emblem anchor with worldPositionStays false, so it takes the
			// anchor's local layout.
			return _clanEmblem ??
			       (_clanEmblem = Instantiate( _clanEmblemViewPrefab, _clanEmblemTransform, false));
		}
		private const string EmptyClanIconColor = "#a39dba";
	}
}
