/*
 * Shows an item's main stat line from an IEquipmentMainStatController. Init hides the root when
 * the value is near zero or negative. Otherwise it fills the name and value, hides the resource
 * and time-reduction icons, and sets the up/down arrow. Last, it hands the view to the
 * controller's CustomizeView, which can change what was set above. Clicks and the tooltip position
 * are both used by the controller.
 */
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class EquipmentMainStatView : MonoBehaviour
	{
		public GameObject Root;
		public Text NameLabel;
		public Text ValueLabel;
		public Image MoreLessImage;
		public Sprite MoreSprite;
		public Sprite LessSprite;
		public GameObject MagicDamageIcon;
		public GameObject MagicPowerBonusIcon;
		public GameObject TimeReductionIcon;
		public Image ResourceImage;
		private IEquipmentMainStatController _controller;

		public void Init(IEquipmentMainStatController controller)
		{
			_controller = controller;
			float value = controller.GetMainStat().GetValue();
			// Values below 0.0001 count as absent: 0.00005 or any negative value hides the whole
			// line.
			if (value < 0.0001f)
			{
				Root.SetActive(false);
				return;
			}
			Root.SetActive(true);
			NameLabel.text = controller.GetLocalizedName();
			ValueLabel.text = controller.GetFormattedValue();
			ResourceImage.gameObject.SetActive(false);
			TimeReductionIcon.SetActive(false);
			if (controller.IsDifferenceVisible())
			{
				MoreLessImage.transform.parent.gameObject.SetActive(true);
				MoreLessImage.sprite = (controller.GetDifferenceType() == DifferenceType.Up) ? MoreSprite : LessSprite;
			}
			else
			{
				MoreLessImage.transform.parent.gameObject.SetActive(false);
			}
			_controller.CustomizeView(this);
		}

		public Vector3 GetMainStatTooltipPosition()
		{
			RectTransform valueLabel = ValueLabel.rectTransform;
			// For example, with the label at (500,300), sizeDelta (100,40) and scale 1, the result
			// is (630,280). That is 30 units past the label's width and half its height down,
			// scaled to world space. The cast to Vector2 drops z, so the returned z is 0.
			return (Vector2)valueLabel.position + new Vector2((valueLabel.sizeDelta.x + 30f) * valueLabel.lossyScale.x, (0f - valueLabel.sizeDelta.y) * valueLabel.lossyScale.y * 0.5f);
		}

		public void ClickHandler()
		{
			_controller.ClickHandler(this);
		}
	}
}
