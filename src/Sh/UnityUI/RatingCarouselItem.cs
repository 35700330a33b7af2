/*
 * Shows one leaderboard entry: place, place change, name, level and formatted rating. The place
 * comes from ParentRatingCarousel, so that property must be set before Init. OnClick opens a visit
 * tooltip only for characters other than the location owner and the session owner. Clear resets
 * the fields to zero and empty text.
 */
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
	public class RatingCarouselItem : MonoBehaviour, ICarouselItem<PlayersTopResponse.Types.TopEntry> {
		[SerializeField]
		private RatingPlace     _characterPlace;
		[SerializeField]
		private RatingPlaceDiff _characterPlaceDiff;
		[SerializeField]
		private Text            _characterLevel;
		[SerializeField]
		private Text            _characterRating;
		[SerializeField]
		private Text            _characterName;

		[SerializeField]
		private RectTransform _infoRect;

		public RatingCarouselItem() {
		}

		public PlayersTopResponse.Types.TopEntry Data { get; private set; }

		public RectTransform Rect { get; private set; }

		public RatingCarousel ParentRatingCarousel { get; set; }

		protected void Awake() {
			Rect = GetComponent<RectTransform>();
		}

		public virtual void Init(PlayersTopResponse.Types.TopEntry data) {
			Data = data;
			// If ParentRatingCarousel is still null here, this line throws.
			_characterPlace.Init(ParentRatingCarousel.GetPlace(Data));
			_characterPlaceDiff.Init(data.PositionDiff);
			_characterName.text   = data.Character.Name;
			_characterLevel.text  = data.Character.Level.ToString();
			_characterRating.text = StringUtils.FormatInt(data.Character.Rating);
		}

		public void OnClick() {
			if (Data == null) {
				return;
			}

			// No tooltip is shown for the location owner's own entry or the session owner's own
			// entry.
			if (Data.Character.Id == Game.Instance.Location.LocationOwner.Id ||
				Data.Character.Id == Main.Instance.Session.SessionOwner.Id) {
				return;
			}

			// The tooltip is anchored at the info rect's position, under the nearest GuiBase
			// ancestor.
			VisitCharacterTooltip tt = Main.Instance.GuiManager.ShowTooltip<VisitCharacterTooltip>(GetComponentInParent<GuiBase>(), _infoRect.position);
			tt.Init(Data.Character);
		}

		public virtual void Clear() {
			_characterPlace.Init(0);
			_characterPlaceDiff.Init(0);
			_characterLevel.text  = string.Empty;
			_characterRating.text = string.Empty;
			_characterName.text   = string.Empty;
		}

		public virtual void Destroy() {
			Destroy(gameObject);
		}
	}
}
