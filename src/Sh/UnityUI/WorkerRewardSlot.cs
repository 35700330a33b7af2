/*
 * A worker reward slot. Clicking it opens a worker tooltip at the slot's position under the
 * nearest parent GUI. The name text can be toggled and is hidden in semi-transparent mode.
 */
using UnityEngine;

namespace Sh.UnityUI
{
	public class WorkerRewardSlot : BaseRewardSlot
	{
		[SerializeField]
		private GameObject _textObject;

		protected override void HandleClick()
		{
			Main.Instance.GuiManager.ShowTooltip<WorkerRewardSlotTooltip>(GetComponentInParent<GuiBase>(), transform.position);
		}

		public override void SetNameVisible(bool visible)
		{
			_textObject.SetActive(visible);
		}

		public override void SetSemiTransparent()
		{
			base.SetSemiTransparent();

			_textObject.SetActive(false);
		}
	}
}
