/*
 * Builds a strip of tabs from prefabs and places each new tab at startTabPosition, which then
 * moves on by the tab offsets. If resizing is on, every tab is re-laid-out so that the tabs fit
 * the maximum width or height. Only one tab is active at a time and it is drawn on top. Clear
 * destroys the tabs and puts the layout back to the start position saved in Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

namespace Sh.UnityUI
{
	public class PageControl : MonoBehaviour
	{
		public delegate void OnTabSelected(PageControlTab tab);

		[FormerlySerializedAs("parentContaner")]
		[SerializeField]
		protected RectTransform _parentContainer;
		[SerializeField]
		protected Vector2 startTabPosition;
		[SerializeField]
		private int horizontalTabOffset;
		[SerializeField]
		private int verticalTabOffset;

		[SerializeField]
		private bool _isResizableTabs;
		[FormerlySerializedAs("_isHorisontalTabs")]
		[SerializeField]
		private bool _isHorizontalTabs;
		[SerializeField]
		private bool _isVerticalTabs;
		[SerializeField]
		private float _maxWidth;
		[SerializeField]
		private float _maxHeight;
		[SerializeField]
		private float _space;

		protected readonly IDictionary<int, PageControlTab> tabs = new Dictionary<int, PageControlTab>();
		protected PageControlTab activeTab;

		public OnTabSelected clickDelegate;

		private Vector2 _startPosition;

		protected virtual void Awake()
		{
			// Saves the first position because AddTab changes startTabPosition as tabs are added.
			_startPosition = new Vector2(startTabPosition.x, startTabPosition.y);
		}

		public T AddTab<T>(int tabId, Sprite icon, T tabPrefab) where T : PageControlTab
		{
			var tab = Instantiate(tabPrefab);
			tab.Init(tabId, icon);
			AddTab(tab);
			return tab;
		}

		public T AddTab<T>(int tabId, string text, T tabPrefab) where T : PageControlTab
		{
			var tab = Instantiate(tabPrefab);
			tab.Init(tabId, text);
			AddTab(tab);
			return tab;
		}

		private void AddTab(PageControlTab tab)
		{
			RectTransform rectTransf = tab.RectTransform;
			rectTransf.SetParent(_parentContainer.transform, false);
			// New tabs are drawn behind the existing ones. ActivateTab later moves the active tab
			// to the front.
			rectTransf.SetAsFirstSibling();
			rectTransf.localPosition = startTabPosition;
			startTabPosition = NextStartPosition(startTabPosition, tab);
			tab.SetOnClick(OnTabPressed);
			
			
			// A repeated tab id makes Dictionary.Add throw.
			tabs.Add(tab.GetId(), tab);
			if (_isResizableTabs)
			{
				// Shrinks the tabs so that their count plus the spacing fits the maximum. For
				// example, a max width of 600, a space of 10, an offset of 200 and 3 tabs give
				// 580/600, so each tab is about 193.3 wide. Three of them plus two gaps make 600.
				float widthRatio = _isHorizontalTabs ? (_maxWidth - _space * (tabs.Count - 1)) / (horizontalTabOffset * tabs.Count) : 1;
				float heightRatio = _isVerticalTabs ? (_maxHeight - _space * (tabs.Count - 1)) / (verticalTabOffset * tabs.Count) : 1;
				startTabPosition = _startPosition;
				foreach (var keyValuePair in tabs)
				{
					var rectTransform = keyValuePair.Value.RectTransform;
					rectTransform.anchoredPosition = startTabPosition;
					if (_isHorizontalTabs && _isVerticalTabs )
					{
						rectTransform.sizeDelta = new Vector2(horizontalTabOffset * widthRatio, verticalTabOffset * heightRatio);
						startTabPosition += new Vector2(horizontalTabOffset * widthRatio + _space, verticalTabOffset * heightRatio + _space);

					}else if (_isHorizontalTabs )
					{
						rectTransform.sizeDelta = new Vector2(horizontalTabOffset * widthRatio, rectTransform.sizeDelta.y);
						startTabPosition += new Vector2(horizontalTabOffset * widthRatio  + _space, verticalTabOffset);
					}else if (_isVerticalTabs)
					{
						rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, verticalTabOffset * heightRatio);
						startTabPosition += new Vector2(horizontalTabOffset , verticalTabOffset * heightRatio + _space);
					}
					
				}
			}
		}

		protected virtual Vector2 NextStartPosition(Vector2 currentPosition, PageControlTab lastTab)
		{
			return currentPosition + new Vector2(horizontalTabOffset, verticalTabOffset);
		}

		protected virtual void OnTabPressed(PageControlTab tab)
		{
			// Pressing the already active tab does nothing, and the delegate fires only when the
			// tab changes.
			if(activeTab == tab) return;

			ActivateTab(tab);

			if(clickDelegate != null)
			{
				clickDelegate(tab);
			}
		}

		public void ActivateTab(PageControlTab tab)
		{
			if(activeTab != null)
			{
				activeTab.Deactivate();
				activeTab.transform.SetAsFirstSibling();
			}
			activeTab = tab;
			tab.Activate();
			activeTab.transform.SetAsLastSibling();
		}

		/// <summary>
		/// Unknown ids are ignored.
		/// </summary>
		public void SelectTab(int tabId)
		{
			if(tabs.ContainsKey(tabId))
			{
				PageControlTab selectedTab = tabs[tabId];
				OnTabPressed(selectedTab);
			}
		}

		public void Clear()
		{
			foreach(var tab in tabs.Values)
			{
				tab.SetOnClick(null);
				tab.transform.SetParent(null);
				Destroy(tab.gameObject);
			}
			tabs.Clear();
			startTabPosition = _startPosition;
		}
	}
}
