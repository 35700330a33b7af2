namespace Sh.Checkers.Single
{
	public class HasFreeWorkersChecker : SimpleSingleChecker	
	{
		protected override bool InternalCheck()
		{
			// Passes when the activity manager reports activity as not restricted; the free-worker
			// query itself is used only by the dialog callbacks below.
			return !Game.Instance.Location.ActivityManager.ActvityRestricted();
		}

		public override string GetNotificationMessage()
		{
			return Localization.Get("LID.ForceFirstProcess");
		}

		public override bool HasDialog()
		{
			return true;
		}

		public override void ShowDialog(System.Action successCallback)
		{
			Sh.UI.BuyForResourceDialog dialog = Main.Instance.GuiManager.ShowDialog<Sh.UI.BuyForResourceDialog>();
			// Buying at the current diamond force price calls ForcePriority(false) before the
			// caller's callback. The third lambda returns true while no worker is free; once one
			// frees up, it runs the callback itself and returns false.
			dialog.InitBuyForResource(Localization.Get("LID.ForceFirstProcessLabel"), Localization.Get("LID.ForceFirstProcess"), Settings.ResourceType.DIAMOND, Game.Instance.Location.ActivityManager.GetForcePrice(), () =>
			{
				Game.Instance.Location.ActivityManager.ForcePriority(false);

				if (successCallback != null)
				{
					successCallback();
				}
			}, null, () =>
			{
				if (HasNoFreeWorkers())
				{
					return true;
				}

				if (successCallback != null)
				{
					successCallback();
				}

				return false;
			});
			// Price refresh is tied to the same no-free-workers condition and re-reads the force
			// price each time, always in diamonds.
			dialog.ScheduleUpdatePrice(HasNoFreeWorkers, () =>
			{
				return new System.Collections.Generic.KeyValuePair<Settings.ResourceType, int>(Settings.ResourceType.DIAMOND, Game.Instance.Location.ActivityManager.GetForcePrice());
			}, true);
		}

		private bool HasNoFreeWorkers()
		{
			return !Game.Instance.Location.ActivityManager.HasFreeWorkers();
		}
	}
}
