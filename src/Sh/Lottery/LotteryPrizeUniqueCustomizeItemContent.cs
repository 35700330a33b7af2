using Sh.Settings;
using Sh.UnityUI;
using UnityEngine;

namespace Sh.Lottery
{
	/// <summary>
	/// The bottom of a unique castle item's dialog opened from a lottery's prize list: whether the
	/// player already owns the item, and a button that opens the castle customization to use it.
	/// </summary>
	public class LotteryPrizeUniqueCustomizeItemContent : MonoBehaviour
	{
		[SerializeField] private GameObject _ownedLabel;
		[SerializeField] private GameObject _notOwnedLabel;
		[SerializeField] private GameObject _customizeButton;

		private IDialogWithBottomContent _dialog;

		public static void Decorate(IDialogWithBottomContent dialog, CustomizeCastleType category, int itemId)
		{
			var content = Main.Instance.GuiFactory.CreateGui<LotteryPrizeUniqueCustomizeItemContent>();
			content.Init(dialog, category, itemId);
			dialog.SetCustomContent(content.transform);
		}

		private void Init(IDialogWithBottomContent dialog, CustomizeCastleType category, int itemId)
		{
			_dialog = dialog;
			bool owned = Game.IsOurNormalLocation() && !Game.Instance.Location.CustomizeCastleManager.IsItemLocked(category, itemId);
			SetActive(_ownedLabel, owned);
			SetActive(_notOwnedLabel, !owned);
			SetActive(_customizeButton, owned);
		}

		public void OnCustomizeClick()
		{
			_dialog.Hide(false);
			Main.Instance.GuiManager.ShowDialog<CustomizeCastleDialog>().Init();
		}

		private static void SetActive(GameObject target, bool active)
		{
			if (target != null)
			{
				target.SetActive(active);
			}
		}
	}
}
