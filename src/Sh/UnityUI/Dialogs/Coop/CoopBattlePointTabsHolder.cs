/*
 * Maps tab types to tab components from serialized entries and tracks the current tab. SetTab
 * installs a caption and a page handler. The handler's state callback restyles the tab: an active
 * tab gets the active sprite and outlined caption and is moved last, and an inactive tab gets the
 * inactive style and is moved first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Coop
{
	/// <summary>
	/// Awake, and so Init, also runs in the editor.
	/// </summary>
	[ExecuteInEditMode]
	public class CoopBattlePointTabsHolder : MonoBehaviour
	{
		[SerializeField]
		private List<TabInfo> _tabsInfo;

		[SerializeField]
		private Sprite _activeTabSprite;
		[SerializeField]
		private Sprite _inactiveTabSprite;

		[SerializeField]
		private Color _activeCaptionColor;
		[SerializeField]
		private Color _inactiveCaptionColor;

		private Dictionary<CoopBattlePointTabType, CoopBattlePointTab> _tabs;
		private CoopBattlePointTab _currentTab;

		protected void Awake()
		{
			Init();
		}

		protected void Init()
		{
			// Registration stops at the first entry with a null Tab, so later entries are left
			// out. Adding a duplicate Type throws. After the loop, _currentTab is the last tab
			// registered.
			_tabs = new Dictionary<CoopBattlePointTabType, CoopBattlePointTab>(_tabsInfo.Count);
			foreach (var info in _tabsInfo)
			{
				if (info.Tab == null)
				{
					return;
				}
				_tabs.Add(info.Type, info.Tab);
				_currentTab = info.Tab;
			}
		}

		public void SetCurrentTab(CoopBattlePointTabType tabType)
		{
			// Throws if tabType was never registered.
			_currentTab = _tabs[tabType];

			_currentTab.Select();
		}

		public void RefreshCurrentTab()
		{
			if (_currentTab != null)
			{
				_currentTab.Refresh();
			}
		}

		public void SetTab<TPage>(CoopBattlePointTabType tabType, string text, Action<TPage> clickHandler)
		{
			var tab = _tabs[tabType];
			tab.SetCaption(text);
			tab.SetOnValueChangedHandler(clickHandler, value => ChangeTabState(tab, value));
		}

		private void ChangeTabState(CoopBattlePointTab tab, bool active)
		{
			if (active)
			{
				_currentTab = tab;
				tab.SetBackgroundState(_activeTabSprite);
				tab.SetCaptionState(_activeCaptionColor, true);
				// Moving the active tab to the last sibling draws it above its neighbours.
				if (tab.transform.GetSiblingIndex() != tab.transform.parent.childCount - 1)
				{
					tab.transform.SetAsLastSibling();
				}
			}
			else
			{
				tab.SetBackgroundState(_inactiveTabSprite);
				tab.SetCaptionState(_inactiveCaptionColor, false);
				if (tab.transform.GetSiblingIndex() != 0)
				{
					tab.transform.SetAsFirstSibling();
				}
			}
		}

		[Serializable]
		private struct TabInfo
		{
			public CoopBattlePointTabType Type;
			public CoopBattlePointTab Tab;
		}
	}
}
