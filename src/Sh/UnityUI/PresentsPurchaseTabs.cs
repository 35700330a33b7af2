/*
 * Tab strip for the purchase dialog. Awake indexes the serialized tab entries by type, and each
 * tab's toggle gets a handler that runs the caller's action when the tab is activated. The active
 * tab is redrawn with its own sprite and moved to the front, and the frame and background take the
 * colours for the tab type. The setters look up _tabs, so they must be called after Awake and for
 * a type that appears in _tabInfo.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class PresentsPurchaseTabs : MonoBehaviour
	{
		[Serializable]
		private struct Tab
		{
			public Image Image;

			public Toggle Toggle;

			public LifeCycleNotifier Holder;
		}

		[Serializable]
		private struct TabInfo
		{
			public PresentsTabType Type;

			public Tab Tab;
		}

		protected void Awake()
		{
			// A duplicate Type in _tabInfo makes Dictionary.Add throw, and a missing one makes the
			// setters throw KeyNotFoundException.
			_tabs = new Dictionary<PresentsTabType, TabInfo>(_tabInfo.Count);
			foreach (var info in _tabInfo)
			{
				_tabs.Add(info.Type, info);
			}
		}

		private void SetTabClickHandler(TabInfo tabInfo, Action clickHandler)
		{
			var tab = tabInfo.Tab;

			// Earlier runtime listeners are replaced, so setting a handler again does not stack
			// them.
			tab.Toggle.onValueChanged.RemoveAllListeners();
			tab.Toggle.onValueChanged.AddListener(active =>
			{
				// The caller's action runs only when the toggle turns on; both on and off events
				// still redraw the frame and the tab.
				if (active && clickHandler != null)
				{
					clickHandler();
				}
				// Uses this tab's type on both edges: turning RealPurchase on or off sets the
				// real-purchase colours, and any other tab sets the resources colours.
				ChangeFrameState(tabInfo.Type);
				ChangeTabState(tab.Image, active);
			});
		}

		public void SetResourcesClickHandler(Action clickHandler)
		{
			SetTabClickHandler(_tabs[PresentsTabType.Resources], clickHandler);
		}

		public void SetRealPurchaseClickHandler(Action clickHandler)
		{
			SetTabClickHandler(_tabs[PresentsTabType.RealPurchase], clickHandler);
		}

		public void SetTemporaryClickHandler(Action clickhandler)
		{
			SetTabClickHandler(_tabs[PresentsTabType.Temporary], clickhandler);
		}

		public void SetVisible(PresentsTabType tabType, bool visible)
		{
			var tab = _tabs[tabType];
			// Only the holder's GameObject is switched; the toggle's on/off state is left as it
			// is.
			tab.Tab.Holder.gameObject.SetActive(visible);
		}

		private void ChangeTabState(Image image, bool active)
		{
			if (active)
			{
				image.sprite = _activeTabSprite;
				// The last sibling draws on top, so the active tab overlaps its neighbours, while
				// inactive tabs move first, behind them.
				image.transform.SetAsLastSibling();
			}
			else
			{
				image.sprite = _inactiveTabSprite;
				image.transform.SetAsFirstSibling();
			}
		}

		private void ChangeFrameState(PresentsTabType tabType)
		{
			_frame.color = (tabType == PresentsTabType.RealPurchase) ? _realPurchaseFrameColor : _resourcesFrameColor;
			_background.color = (tabType == PresentsTabType.RealPurchase) ? _realPurchaseBackgroundColor : _resourcesBackgroundColor;
		}

		#region Fields
		[SerializeField]
		private List<TabInfo> _tabInfo;
		[SerializeField]
		private Sprite _activeTabSprite;
		[SerializeField]
		private Sprite _inactiveTabSprite;
		[SerializeField]
		private MaskableGraphic _frame;
		[SerializeField]
		private MaskableGraphic _background;
		[SerializeField]
		private Color _resourcesFrameColor;
		[SerializeField]
		private Color _realPurchaseFrameColor;
		[SerializeField]
		private Color _resourcesBackgroundColor;
		[SerializeField]
		private Color _realPurchaseBackgroundColor;

		/// <summary>
		/// Built in Awake from _tabInfo and null until then.
		/// </summary>
		private Dictionary<PresentsTabType, TabInfo> _tabs;
		#endregion
	}
}
