using System;

namespace Sh.UnityUI.Screens.BattleMap
{
	// Token: 0x0200037E RID: 894
	public interface ICoopTravelPointView
	{
		// Token: 0x0600341A RID: 13338
		void SetClickHandler(Action clickHandler);

		// Token: 0x0600341B RID: 13339
		void SetVisible(bool visible);

		// Token: 0x0600341C RID: 13340
		void SetGraphics(string notAvailableState, string availableState);

		// Token: 0x0600341D RID: 13341
		void SetTitle(string text);

		// Token: 0x0600341E RID: 13342
		void SetWaypointsState(bool state);

		// Token: 0x0600341F RID: 13343
		void SetPointAvailable();

		// Token: 0x06003420 RID: 13344
		void SetPointNotAvailable();

		// Token: 0x06003421 RID: 13345
		void SetPointCompleted();

		// Token: 0x06003422 RID: 13346
		void SetSelected(bool selected);

		// Token: 0x06003423 RID: 13347
		void SetAttackAnimationEnabled(bool enabled);
	}
}
