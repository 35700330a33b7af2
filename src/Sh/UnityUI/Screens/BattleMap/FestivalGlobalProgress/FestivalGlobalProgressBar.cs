using Sh.Festivals.GlobalProgress;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens.BattleMap.FestivalGlobalProgress
{
	/// <summary>
	/// The festival's common progress on the travel map: how much of its main resource all the
	/// players have gathered out of the goal.
	/// </summary>
	public class FestivalGlobalProgressBar : MonoBehaviour
	{
		[SerializeField] private Image _fill;
		[SerializeField] private Text _valueLabel;
		[SerializeField] private Image _resourceIcon;

		public void Init(IFestivalGlobalProgressManager progress)
		{
			long max = progress.GetMaxValue();
			long current = progress.GetCurrentValue();
			if (_fill != null)
				_fill.fillAmount = max > 0 ? Mathf.Clamp01((float)current / max) : 0;
			if (_valueLabel != null)
				_valueLabel.text = StringUtils.FormatInt(current) + "/" + StringUtils.FormatInt(max);
			if (_resourceIcon != null)
				_resourceIcon.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(progress.GetMainResourceType());
		}
	}
}
