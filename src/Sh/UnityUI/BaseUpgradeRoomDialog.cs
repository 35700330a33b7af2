/*
 * Fills the room dialog's upgrade section. The sealed Init hook binds the upgrade component and
 * runs the InitUpgradeRoom hook. It then shows a warning that either permits the upgrade or
 * explains why it is blocked. When premium info is on, it adds a premium button carrying the
 * build-time reduction as a whole percentage.
 */
using Sh.Checkers;
using Sh.Rooms;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Premium;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public partial class BaseUpgradeRoomDialog : BaseRoomDialog
	{
		[SerializeField]
		protected UpgradeRoomComponent _upgradeRoom;

		[SerializeField]
		protected Image _warningPanel;

		[SerializeField]
		protected Text _warningText;

		[SerializeField]
		protected Color32 _closedWarningColor;

		[SerializeField]
		private PremiumRoomUpgradeButton _premiumButtonPrefab;

		protected sealed override void Init()
		{
			this._upgradeRoom.Init(this.room);
			this.InitUpgradeRoom();

			if (IsSetWarningNeeded())
			{
				this.SetWarning();
			}

			if (DataHelper.PremiumAccountHelper.IsShowPremiumInfo())
			{
				bool featureExists = Main.Instance.Session.Features.HasFeature(LocationFeature.Types.FeatureType.BUILD_TIME_REDUCTION);
				// The session's own feature wins; the premium helper's copy is used only when the
				// session lacks BUILD_TIME_REDUCTION.
				var feature = featureExists ?
					Main.Instance.Session.Features.GetFeature<TimeReductionFeatureIntegrator>(LocationFeature.Types.FeatureType.BUILD_TIME_REDUCTION) :
					DataHelper.PremiumAccountHelper.GetFeature<TimeReductionFeatureIntegrator>(LocationFeature.Types.FeatureType.BUILD_TIME_REDUCTION);

				// Converts a fraction to a truncated percent, e.g. 0.25 gives 25 and 0.257 also
				// gives 25.
				int timeMultiplyerInteger = (int)(feature.GetIntegratedTimeReduction() * 100);

				PremiumRoomUpgradeButton premiumButton = Instantiate(_premiumButtonPrefab);
				premiumButton.transform.SetParent(this.transform, false);
				premiumButton.Init(timeMultiplyerInteger, this);
			}
		}

		protected virtual void InitUpgradeRoom()
		{
		}

		protected virtual bool IsSetWarningNeeded()
		{
			return true;
		}

		protected virtual void SetWarning()
		{
			Room room = this.room.Room;
			// Looks up data for the next grade of the same room id and stack size, so the checker
			// tests the step the player would take.
			Room nextRoomLevel = DataHelper.GetRoom(room.Id, room.Grade + 1, room.StackSize);

			int firstValidThroneLevelForUpgradeRoom = ThroneRoomSettings.GetFirstValidThroneLevelForUpgradeRoom(nextRoomLevel.Id, nextRoomLevel.Grade);
			CheckerCase checkerCase = CheckerCaseFactory.CreateForCanUpgradeRoom(this.room, firstValidThroneLevelForUpgradeRoom);
			string restrictMessage = ComplexChecker.GetRestrictMessage(checkerCase);

			// An empty restriction message means the upgrade is allowed and only the generic
			// warning shows; otherwise the panel turns to the closed colour, shows the reason and
			// disables the upgrade component.
			if (string.IsNullOrEmpty(restrictMessage))
			{
				this._warningText.text = Localization.Get("LID.Window.UpgradeRoom.Warning");
			}
			else
			{
				this._warningPanel.color = _closedWarningColor;
				this._warningText.text = restrictMessage;

				this._upgradeRoom.Disable();
			}
		}
	}
}
