/*
 * Loads three fixed background sprites when the component wakes. InitByTrainStat then loads two
 * images and two localized hints chosen by the stat's name. Each loaded sprite is kept in a field
 * so OnDestroy can unload all five; the two stat sprites are only set once InitByTrainStat has
 * run.
 */
using System.Globalization;
using Sh.Settings;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class CustomDescriptionTrainContent : MonoBehaviour
	{
		private const string ResourcesRoot = "Gui/Room/RoomTraining/";
		private const string BackName = "infoBack";

		private const string TrainHintLid = "LID.TrainInfoDialog.MoveUnitHint";

		[SerializeField] private Image _backLeft;
		[SerializeField] private Image _backMiddle;
		[SerializeField] private Image _backRight;

		[SerializeField] private Text _middleHint;
		[SerializeField] private Text _rightHint;
		[SerializeField] private Image _middleTrainImage;
		[SerializeField] private Image _rightTrainImage;

		private Sprite _backLeftSprite;
		private Sprite _backMiddleSprite;
		private Sprite _backRightSprite;

		private Sprite _middleTrainSprite;
		private Sprite _rightTrainSprite;

		protected void Awake()
		{
			// Adding an int to a string appends its digits, so this path ends in infoBack1; the
			// next two end in infoBack2 and infoBack3.
			_backLeftSprite = UIUtils.LoadSpriteFromResourcesAndAssignToImage(ResourcesRoot + BackName + 1, _backLeft);
			_backMiddleSprite = UIUtils.LoadSpriteFromResourcesAndAssignToImage(ResourcesRoot + BackName + 2, _backMiddle);
			_backRightSprite = UIUtils.LoadSpriteFromResourcesAndAssignToImage(ResourcesRoot + BackName + 3, _backRight);
		}

		protected void OnDestroy()
		{
			UIUtils.UnloadResourcesSprite(_backLeftSprite);
			UIUtils.UnloadResourcesSprite(_backMiddleSprite);
			UIUtils.UnloadResourcesSprite(_backRightSprite);
			UIUtils.UnloadResourcesSprite(_middleTrainSprite);
			UIUtils.UnloadResourcesSprite(_rightTrainSprite);
		}

		public void InitByTrainStat(UnitStat stat)
		{
			// The path takes the lowercased enum name plus a suffix, so a value named ABC loads
			// Gui/Room/RoomTraining/abcMiddle here and abcRight below.
			_middleTrainSprite = UIUtils.LoadSpriteFromResourcesAndAssignToImage(
				ResourcesRoot + stat.ToString().ToLower() + "Middle", _middleTrainImage);
			// Resizes the image to the sprite's pixel size, so each stat's art keeps its own
			// dimensions.
			_middleTrainImage.SetNativeSize();
			_rightTrainSprite = UIUtils.LoadSpriteFromResourcesAndAssignToImage(
				ResourcesRoot + stat.ToString().ToLower() + "Right", _rightTrainImage);
			_rightTrainImage.SetNativeSize();

			// ToTitleCase leaves all-uppercase words unchanged, so the name is lowercased first;
			// ABC becomes Abc, giving the key LID.TrainInfoDialog.MoveUnitHint.Abc.Train.
			var statName = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(stat.ToString().ToLower());
			_middleHint.text = Localization.Get(TrainHintLid + "." + statName + ".Train");
			_rightHint.text = Localization.Get(TrainHintLid + "." + statName + ".Result");
		}
	}
}
