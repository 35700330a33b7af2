/*
 * Profile section for portals. On Init it instantiates a portal level slot under the container,
 * stretches it to fill the container, and initializes it with the profile's best level.
 */
using Sh.UnityUI.Portal;
using UnityEngine;

namespace Sh.UnityUI
{
	public class ProfilePortalsView : ProfileView<IProfilePortalsData>
	{
		[SerializeField] private PortalLevelSlot _portalLevelSlot;
		[SerializeField] private RectTransform _portalLevelSlotTransfortm;
		
		protected override IProfilePortalsData GetData(ProfileData data)
		{
			return data.Portals;
		}

		protected override void Init()
		{
			var portalLevelSlot = Instantiate(_portalLevelSlot, _portalLevelSlotTransfortm, false);
			var portalLevelSlotRect = portalLevelSlot.GetComponent<RectTransform>();
			// Anchors from 0 to 1 with zero size delta and position make the slot match its
			// parent's rect exactly.
			portalLevelSlotRect.anchorMin = Vector2.zero;
			portalLevelSlotRect.anchorMax = Vector2.one;
			portalLevelSlotRect.sizeDelta = Vector2.zero;
			portalLevelSlotRect.anchoredPosition = Vector2.zero;
			portalLevelSlot.InitForProfile(Data.BestLevel);
		}
	}
}
