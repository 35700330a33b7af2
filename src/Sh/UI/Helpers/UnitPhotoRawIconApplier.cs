/*
 * Shows a unit photo on a RawImage by passing the stored unit and settings to
 * UnitPhotoComponent.Apply, then removes any throbber left under the image.
 */
namespace Sh.UI.Helpers
{
	using Sh.ResourceLoading.Icons;
	using Sh.ServerInteraction;
	using Sh.Units;
	using UnityEngine.UI;

	public class UnitPhotoRawIconApplier : IRawImageIconApplier
	{
		private readonly BattleObject _unit;

		private readonly UnitPhotoSettings _settings;

		public UnitPhotoRawIconApplier(BattleObject unit, UnitPhotoSettings settings)
		{
			this._unit = unit;
			this._settings = settings;
		}


		public void Apply(RawImage image)
		{
			UnitPhotoComponent.Apply(image, this._unit, this._settings);
			RawIconLoaderThrobberHelper.Destroy(image.transform);
		}
	}
}
