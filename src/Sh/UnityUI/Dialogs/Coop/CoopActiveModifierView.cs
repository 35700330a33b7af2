/*
 * Shows a modifier icon with a loading throbber, which is hidden when RawIconLoader's completion
 * callback runs. A click goes one of two ways: a custom click handler, or a SimpleTooltip that is
 * opened and whose content is passed to a prepare handler. SetTooltip and SetCustomClickHandler
 * each clear the other handler, so only one mode is active. The bottom or right setting picks the
 * tooltip anchor and arrow direction.
 */
using Sh.ResourceLoading.Icons;
using Sh.UnityUI.GuiSystem;
using System;
using UnityEngine;
using UnityEngine.UI;
using Sh.UnityUI.Dialogs.Coop.BattleMap;
using ArrowPointing = Sh.UnityUI.SimpleTooltip.ArrowPointing;

namespace Sh.UnityUI.Dialogs.Coop
{
	public class CoopActiveModifierView : MonoBehaviour, ICoopActiveModifierView
	{
		[SerializeField]
		private GameObject _iconThrobber;
		[SerializeField]
		private Image _icon;
		[SerializeField]
		private Button _button;

		[SerializeField]
		private RectTransform _bottomTooltipHolder;
		[SerializeField]
		private RectTransform _rightTooltipHolder;

		private Action<SimpleTooltip.ISimpleTooltipContent> _prepareTooltipHandler;
		private Action _customClickHandler;
		private bool _showTooltipBottom = true;

		protected void Awake()
		{
			_icon.enabled = false;
			_iconThrobber.SetActive(true);

			_button.onClick.AddListener(() =>
			{
				// The custom handler comes first. The tooltip opens only when no custom handler is
				// set and a prepare handler exists.
				if (_customClickHandler != null)
				{
					_customClickHandler();
				}
				else if (_prepareTooltipHandler != null)
				{
					_prepareTooltipHandler(ShowTooltip());
				}
			});
		}


		public void SetIcon(string iconName)
		{
			_icon.enabled = false;
			_iconThrobber.SetActive(true);
			RawIconLoader.Load(_icon, iconName, () =>
			{
				_icon.enabled = true;
				_iconThrobber.SetActive(false);
			});
		}

		public void ShowTooltipBottom()
		{
			_showTooltipBottom = true;
		}

		public void ShowTooltipRight()
		{
			_showTooltipBottom = false;
		}

		private SimpleTooltip.ISimpleTooltipContent ShowTooltip()
		{
			// Bottom mode anchors at _bottomTooltipHolder with the arrow pointing up. Right mode
			// anchors at _rightTooltipHolder with the arrow pointing left.
			var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), _showTooltipBottom ? _bottomTooltipHolder.position : _rightTooltipHolder.position);
			return tooltip.Init(_showTooltipBottom ? ArrowPointing.Up : ArrowPointing.Left, SimpleTooltip.Background.Gray);

		}

		public void SetTooltip(Action<SimpleTooltip.ISimpleTooltipContent> prepareTooltip)
		{
			_customClickHandler = null;
			_prepareTooltipHandler = prepareTooltip;
		}

		public void SetCustomClickHandler(Action clickHandler)
		{
			_prepareTooltipHandler = null;
			_customClickHandler = clickHandler;
		}
	}
}
