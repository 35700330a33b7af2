/*
 * Serves as the base for leaderboard pages, holding the Global or Local scope toggle and the
 * waiting and empty labels. ProcessRating is the single path for switching scope: it updates the
 * button sprites, shows the waiting state and calls the subclass's MakeRequest. Subclasses attach
 * and detach their reply handlers through the abstract hooks that Start and OnDestroy call. They
 * can also extend SetWaitingForResponseVisibility to clear their own content.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public abstract class RatingPage : AbstractRatingPage
	{
		// ===========================================================
		// Constants
		// ===========================================================

		public enum RatingTopToggleType
		{
			Global,
			Local
		}

		// ===========================================================
		// Fields
		// ===========================================================

		[SerializeField] protected  Sprite _toggleActive;
		[SerializeField] protected  Sprite _toggleInactive;
		[SerializeField] private    Button _globalRatingButton;
		[SerializeField] private    Button _localRatingButton;
		[SerializeField] private    Text   _ratingEmptyLabel;
		[SerializeField] private    Text   _waitingForResponseLabel;

		/// <summary>
		/// As an unset enum field this starts at Global, the member with value 0, so the first
		/// request in Start is for the global list.
		/// </summary>
		protected RatingTopToggleType _toggleType;

		// ===========================================================
		// Constructors
		// ===========================================================

		// ===========================================================
		// Public Properties & Indexers
		// ===========================================================

		public RatingTopToggleType ToggleType
		{
			get { return _toggleType; }
		}

		// ===========================================================
		// Public Methods
		// ===========================================================

		protected void Start()
		{
			// Sends the first request for the current scope, then attaches the reply handlers that
			// OnDestroy detaches.
			ProcessRating(_toggleType);
			SubscribeToResponseEvent();
		}

		protected void OnDestroy()
		{
			// Detaches the handlers so the command events no longer call into a destroyed page.
			UnsubscribeFromResponseEvent();
		}

		/// <summary>
		/// If you need something else to do with the top page(but not restoring it).
		/// </summary>
		public void ProcessRating(RatingTopToggleType toggleType)
		{
			_toggleType = toggleType;
			// Only the selected scope button gets the active sprite.
			_globalRatingButton.image.sprite = _toggleType == RatingTopToggleType.Global ? _toggleActive : _toggleInactive;
			_localRatingButton.image.sprite = _toggleType == RatingTopToggleType.Local ? _toggleActive : _toggleInactive;

			SetRatingEmptyVisibility(false);
			// Hides the empty label and shows the waiting state before the request; the virtual
			// call lets subclasses clear their old lists here.
			SetWaitingForResponseVisibility(true);

			// Runs after _toggleType is set, so the request uses the new scope.
			MakeRequest();
		}

		public void OnClickGlobalTopRating()
		{
			// Clicking the scope already selected does nothing, so no repeat request is sent.
			if (_toggleType == RatingTopToggleType.Global)
				return;
			ProcessRating(RatingTopToggleType.Global);
		}

		public void OnClickLocalTopRating()
		{
			if (_toggleType == RatingTopToggleType.Local)
				return;
			ProcessRating(RatingTopToggleType.Local);
		}

		// ===========================================================
		// Protected, internal Methods
		// ===========================================================

		protected abstract void SubscribeToResponseEvent();

		protected abstract void UnsubscribeFromResponseEvent();

		// ===========================================================
		// Private Methods
		// ===========================================================

		protected abstract void MakeRequest();

		/// <summary>
		/// Virtual so that subclasses can also clear their content when the waiting state is shown.
		/// </summary>
		protected virtual void SetWaitingForResponseVisibility(bool visibility)
		{
			_waitingForResponseLabel.gameObject.SetActive(visibility);
		}

		protected void SetRatingEmptyVisibility(bool visibility)
		{
			_ratingEmptyLabel.gameObject.SetActive(visibility);
		}
	}
}
