using Sh.UnityUI;
using UnityEngine;

namespace Sh.Lottery
{
	/// <summary>
	/// The bottom of a unique equipment prize's dialog once the lottery has given the prize out in
	/// full: a label telling that the prize is no longer to be won.
	/// </summary>
	public class LotteryPrizeUniqueEquipmentItemContent : MonoBehaviour
	{
		[SerializeField] private GameObject _fullyGivenLabel;

		public static void Decorate(IDialogWithBottomContent dialog)
		{
			var content = Main.Instance.GuiFactory.CreateGui<LotteryPrizeUniqueEquipmentItemContent>();
			if (content._fullyGivenLabel != null)
			{
				content._fullyGivenLabel.SetActive(true);
			}
			dialog.SetCustomContent(content.transform);
		}
	}
}
