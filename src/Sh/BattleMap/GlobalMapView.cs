/*
 * Turns clicks on map pieces into events: each public click method raises its matching event if
 * anything subscribed, so callers need not know the listeners. Anchors, zone colliders and cloud
 * animators are exposed as public fields. The festival toggle is passed on to the island
 * controller.
 */
using System;
using Sh.UnityUI.Screens.BattleMap;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Sh.BattleMap
{
	public class GlobalMapView : BattleMapView
	{
		public Transform portalAnchor;

		public Transform coopHeroAnchor;

		public TravelZoneCollider[] zoneColliders;

		public Animator[] clouds;

		public GlobalMapIslandViewController island;

		public event Action<int> OnZoneClicked;

		public event Action OnPortalClicked;

		public event Action OnTourneyClicked;

		public event Action OnFestivalZoneClicked;

		public event Action OnCrusadeShipClicked;

		public event Action OnOtherZoneClicked;

		public event Action OnCoopZoneClicked;

		/// <summary>
		/// zoneId is passed on unchanged; listeners decide what it refers to.
		/// </summary>
		public void ZoneClicked(int zoneId)
		{
			// An event with no subscribers is null, and invoking it would throw a
			// NullReferenceException; every click method below guards the same way.
			if (this.OnZoneClicked != null)
			{
				this.OnZoneClicked(zoneId);
			}
		}


		public void PortalClicked()
		{
			if (this.OnPortalClicked != null)
			{
				this.OnPortalClicked();
			}
		}


		public void OtherZoneClicked()
		{
			if (this.OnOtherZoneClicked != null)
			{
				this.OnOtherZoneClicked();
			}
		}


		public void TourneyClicked()
		{
			if (this.OnTourneyClicked != null)
			{
				this.OnTourneyClicked();
			}
		}


		public void FestivalZoneClicked()
		{
			if (this.OnFestivalZoneClicked != null)
			{
				this.OnFestivalZoneClicked();
			}
		}


		public void CrusadeShipClicked()
		{
			if (this.OnCrusadeShipClicked != null)
			{
				this.OnCrusadeShipClicked();
			}
		}


		public void CoopZoneClicked()
		{
			if (this.OnCoopZoneClicked != null)
			{
				this.OnCoopZoneClicked();
			}
		}


		/// <summary>
		/// Requires island to be assigned in the inspector.
		/// </summary>
		public void SetFestivalIslandActive(bool isFestivalActive)
		{
			island.SetFestivalIslandActive(isFestivalActive);
		}
	}
}
