/*
 * Tracks a single active tooltip. Showing one hides the previous tooltip, creates the new one
 * through the GUI factory and attaches it to an owner GuiBase. When no owner is given, the active
 * BaseDialog becomes the owner and corrects the position.
 */
using UnityEngine;

namespace Sh.UnityUI.GuiSystem
{
	public class TooltipsManager : ITooltipsManager
	{
		private BaseTooltip _activeTooltip;

		public void RemoveTooltip(BaseTooltip tooltip)
		{
			if (_activeTooltip == tooltip)
				_activeTooltip = null;
			GameObject.Destroy(tooltip.gameObject);
		}

		public void HideCurrentTooltip()
		{
			if (_activeTooltip != null)
			{
				_activeTooltip.Hide();
				_activeTooltip = null;
			}
		}

		public T ShowTooltip<T>(GuiBase owner, Vector3 position)
			where T : BaseTooltip
		{
			return ShowTooltipInner<T>(owner, position, null);
		}

		public T ShowTooltipWithOverridenBehaviour<T>(GuiBase owner, Vector3 position, BaseTooltip.HideBehavior forcedHideBehavior) where T : BaseTooltip
		{
			return ShowTooltipInner<T>(owner, position, forcedHideBehavior);
		}

		private TTooltipType ShowTooltipInner<TTooltipType>(GuiBase owner, Vector3 position, BaseTooltip.HideBehavior? forcedHideBehavior) where TTooltipType : BaseTooltip
		{
			if (_activeTooltip != null)
				_activeTooltip.Hide();
			_activeTooltip = Main.Instance.GuiFactory.CreateGui<TTooltipType>();
			_activeTooltip.BaseInit(this);

			// A null value keeps the tooltip's own hide behaviour.
			if(forcedHideBehavior != null)
				_activeTooltip.OverrideHideBehaviour((BaseTooltip.HideBehavior)forcedHideBehavior);

			if (owner == null)
			{
				Main.Instance.GuiManager.TryPerformActionOnActiveDialog<BaseDialog>(dialog =>
				{
					owner = dialog;
					position = dialog.CorrectTooltipPosition(position);
				});
			}

			// With no owner given and no active dialog, the tooltip is still created and returned,
			// but it is not attached and only an error is logged.
			if (owner != null)
				owner.AddTooltip(_activeTooltip, position);
			else
			{
				Sh.Utils.Log.Logger.Error("TooltipsManager owner GuiBase is null!");
			}
			return (TTooltipType) _activeTooltip;
		}

		/// <summary>
		/// Returns true whenever a tooltip is active, signalling that the back press was consumed.
		/// </summary>
		public bool HandleBackButton()
		{
			if (_activeTooltip == null)
				return false;
			_activeTooltip.HandleBack();
			return true;
		}
	}
}
