/*
 * Shows a hero's constellations as a row of toggle tabs, a map of the selected one, and a token
 * bar with the count of that constellation's token resource. Init builds the tabs, then restores
 * the last viewed constellation id from account-dependent shared data, falling back to the first
 * constellation. On mutable controllers it also subscribes to resource changes. Tab clicks and
 * OnNavigate both go through ShowConstellation, which refreshes the token bar, map and tab
 * selection and saves the id. Clear removes the resource listener on re-init and destroy.
 */
using System.Linq;
using Sh.Heroes.SkillTree;
using Sh.Settings;
using Sh.UI;
using Sh.UI.Helpers;
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Heroes.HeroMainDialog
{
	public class HeroConstellationsView : MonoBehaviour
	{
		[SerializeField] private GameObject _tokenBar;
		[SerializeField] private Image _tokenBarImage;
		[SerializeField] private Text _tokenBarLabel;
		
		[SerializeField] private HeroConstellationsMap _constellationsMap;
		[SerializeField] private HeroConstellationTab _tabPrefab;
		[SerializeField] private ToggleGroup _tabsParent;
		[SerializeField] private ScrollRect _scroll;
		
		/// <summary>
		/// Load defaults to 0, which Init treats as nothing saved.
		/// </summary>
		const string LastPageIdSharedDataKey = "HeroConstellationsView.LastPageIdSharedDataKey";

		IHeroDialogController _controller;
		IHeroConstellation _constellation;

		public void Init(IHeroDialogController controller)
		{
			// Must run before _controller is replaced, because it unregisters from the previous
			// controller.
			Clear();
			_controller = controller;
			// Resetting lets ShowConstellation refresh even when the restored constellation is the
			// same object as before.
			_constellation = null;
			InitTabs();
			
			var constellationIdFromSharedData = SharedData.AccountDependent.LoadInt(LastPageIdSharedDataKey, 0);
			IHeroConstellation constellation = constellationIdFromSharedData == 0 ? null : _controller.GetHero().GetConstellations().GetConstellationById(constellationIdFromSharedData);
			// With no constellations at all this stays null, and ShowConstellation then returns at
			// its reference check, showing nothing.
			constellation = constellation ?? GetFirstExistingConstellation();
			ShowConstellation(constellation);
			
			if (_controller.IsMutable())
				_controller.GetMutablePart().AddResourceListener(OnResourceChanged);
		}

		void Clear()
		{
			if(_controller == null)
				return;
			
			if(_controller.IsMutable())
				_controller.GetMutablePart().RemoveResourceListener(OnResourceChanged);
		}

		void InitTabs()
		{
			UIUtils.EnsureChildrenCountAndInitElements(_tabsParent.transform, _tabPrefab, _controller.GetHero().GetConstellations().GetConstellations(), (tab, constellation) =>
			{
				// Joining the toggle group means turning one tab on turns the others off.
				tab.Init(constellation, _controller, OnConstellationTabClick);
				tab.GetToggle().group = _tabsParent;
			});
		}

		void OnResourceChanged(ResourceType resource)
		{
			// Other resources are ignored; only the shown constellation's token updates the bar.
			if(_constellation != null && _constellation.GetTokenResourceType() == resource)
				RefreshTokenBar();
		}

		void ShowConstellation(IHeroConstellation constellation)
		{
			// Besides skipping redundant map work, this ends the loop where SetSelected(true)
			// fires the tab's callback back into OnConstellationTabClick. It only works because
			// _constellation is assigned before the selection loop.
			if(ReferenceEquals(_constellation, constellation))
				return;
			
			_constellation = constellation;
			
			RefreshTokenBar();
			_constellationsMap.Reinit(_controller, _constellation);

			for (int i = 0; i < _tabsParent.transform.childCount; i++)
			{
				// Assumes every child of the tabs parent carries a HeroConstellationTab.
				var tab = _tabsParent.transform.GetChild(i).GetComponent<HeroConstellationTab>();
				tab.SetSelected(tab.GetConstellationId() == constellation.GetId());
			}
			
			SharedData.AccountDependent.SaveInt(LastPageIdSharedDataKey, _constellation.GetId());
		}

		void RefreshTokenBar()
		{
			if (!_controller.IsMutable())
			{
				_tokenBar.gameObject.SetActive(false);
				return;
			}

			_tokenBar.gameObject.SetActive(true);
			_constellation.GetResourceIconApplier().Apply(_tokenBarImage, IconApplierOptions.Default.UseAutoThrobber());
			_tokenBarLabel.text = _controller.GetMutablePart().GetResourcesCount(_constellation.GetTokenResourceType()).FormatInt();
		}

		void OnConstellationTabClick(int constellationId)
		{
			IHeroConstellation constellation = _controller.GetHero().GetConstellations().GetConstellationById(constellationId);

			if (constellation == null)
			{
				Sh.Utils.Log.Logger.Error("HeroConstellationsView.OnConstellationTabClick no constellation for given id");
				// An unknown id falls back to the first constellation, so the view still shows
				// something.
				constellation = GetFirstExistingConstellation();
			}

			ShowConstellation(constellation);
		}

		void OnDestroy()
		{
			Clear();
		}

		public void OnNavigate(int itemId)
		{
			var item = _controller.GetHero().GetConstellations().GetItemById(itemId);

			if (item == null)
			{
				Sh.Utils.Log.Logger.Error("HeroConstellationsView.OnNavigate no item with givenId");
				return;
			}
			
			ShowConstellation(item.GetConstellation());
			_constellationsMap.ShowNavigationTo(item);

			float widthOfViewport = _scroll.viewport.rect.width;
			float widthOfContent = _scroll.content.rect.width;
			float positionOfItem = _constellationsMap.GetItemXPosition(item);
			// Centring is possible only between half a viewport from each end. For a viewport of
			// 400 and content of 1200, an item at 600 gives (600-200)/800 = 0.5. An item at 100
			// gives a negative ratio, which Lerp clamps to 0.
			float firstFocusablePoint = widthOfViewport / 2;
			float lastFocusablePoint = widthOfContent - widthOfViewport / 2;
			float critical = lastFocusablePoint - firstFocusablePoint;
			// Content no wider than the viewport leaves nothing to scroll, so the position is 0.
			float result = critical > 0 ? Mathf.Lerp(0, 1, (positionOfItem - firstFocusablePoint) / critical) : 0;
			_scroll.horizontalNormalizedPosition = result;
		}

		IHeroConstellation GetFirstExistingConstellation()
		{
			return _controller.GetHero().GetConstellations().GetConstellations().FirstOrDefault();
		}

		[CalledFromUnity]
		public void OnResourcesClick()
		{
			// Anchors the tooltip at the token bar, under the dialog that encloses this view.
			var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), _tokenBar.transform.position);
			tooltip.SetContentOffset(RectTransform.Axis.Horizontal, 140);
			tooltip.Init(_constellation.GetLocalizedResourceTooltipText(), SimpleTooltip.ArrowPointing.Up, SimpleTooltip.Background.Gray);
		}
	}
}
