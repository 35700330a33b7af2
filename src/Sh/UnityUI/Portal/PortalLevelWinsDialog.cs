/*
 * Requests the winners of one level and fills the carousel when the answer arrives. The waiting
 * indicator is hidden at that point.
 */
using UnityEngine;

namespace Sh.UnityUI.Portal
{
	public class PortalLevelWinsDialog : BaseDialog
	{
#pragma warning disable 0649
		[SerializeField] private GameObject _waitingForResponse;
		[SerializeField] private PortalLevelWinsCarousel _carousel;
#pragma warning restore 0649

		private bool _destroyed;

		public void Init(int level)
		{
			Main.Instance.Session.TravelMap.Portal.GetLevelWinners(level, InitWinners);
		}

		protected void OnDestroy()
		{
			_destroyed = true;
		}

		private void InitWinners(PortalLevelWinContainer winners)
		{
			// The response can arrive after the dialog is destroyed, and this guard stops the
			// callback from touching its objects.
			if (_destroyed) return;
			_waitingForResponse.SetActive(false);
			_carousel.Init(winners.GetRatingEntriesList());
		}
	}
}
