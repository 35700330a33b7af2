/*
 * Battle-map heads-up display: Start adds the location's resource bars and shows the rating button
 * according to an A/B test, while Init, given a click callback and a bar type, builds or reuses
 * the level bar and writes the owner's rating. Resource visibility requested before Start is held
 * and applied once the bars exist. A static helper opens a resource tooltip beside a resource
 * progress bar.
 */
using System;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens.BattleMap
{
	public class ScreenHUD : MonoBehaviour
	{
		[SerializeField] protected LevelBar _levelBarPrefab;
		[SerializeField] private RectTransform _levelBarContainer;
		[SerializeField] private Text _rating;
		[SerializeField] private GameObject _ratingButton;

		private FullScreenResources _resources;
		private LevelBar _levelBar;
		private Action _onLevelBarClicked;
		/// <summary>
		/// Holds a visibility request made before Start created the resource bars; Start applies it
		/// and then clears it.
		/// </summary>
		private IFullScreenResourcesVisibility _resourcesVisibilityToSetOnCreateResources;
			
		protected virtual void Start()
		{
			_resources = Main.Instance.AddResourceProgressBarsTo(transform, Game.Instance.Location.OurResources, true);
			_resources.SetGridAnchoredPositionX(-36);
			_resources.SetDiamondsButtonVisible(true);
			
			if (_resourcesVisibilityToSetOnCreateResources != null)
			{
				_resources.SetResourcesVisibility(_resourcesVisibilityToSetOnCreateResources);
				_resourcesVisibilityToSetOnCreateResources = null;
			}

			// The rating button is optional; with none assigned the A/B check is skipped.
			if (_ratingButton != null)
			{
				_ratingButton.SetActive(Main.Instance.Session.ABTesting.IsPvpButtonsEnabled());
			}
		}

		public void SetResourcesVisibility(IFullScreenResourcesVisibility value)
		{
			if (_resources != null)
			{
				_resources.SetResourcesVisibility(value);
			}
			else
			{
				_resourcesVisibilityToSetOnCreateResources = value;
			}
		}

		private void InitLevelBar(LevelBar.LevelBarType type)
		{
			// The level bar is created once and reused on later Init calls.
			if (_levelBar == null)
			{
				_levelBar = Instantiate(_levelBarPrefab);
				_levelBar.transform.SetParent(_levelBarContainer, false);
			}
			
			// With a null callback the bar is not initialised, only refreshed.
			if (_onLevelBarClicked != null)
				_levelBar.Init(_onLevelBarClicked, type);
			_levelBar.UpdateLevel();
		}

		public virtual void Init(Action onLevelBarClicked, LevelBar.LevelBarType type)
		{
			_onLevelBarClicked = onLevelBarClicked;
			InitLevelBar(type);
			InitCharacterInfo();
		}

		private void InitCharacterInfo()
		{
			BaseLocation location = Game.Instance.Location;
			_rating.text = StringUtils.FormatInt(location.Owner.Rating);
			_levelBar.UpdateLevel();
		}
		
		public static void ShowResourceHint(BaseProgressBar progressBar, GuiBase owner)
		{
			if (owner == null)
				throw new ArgumentNullException("owner");
			if (progressBar == null)
				throw new ArgumentNullException("progressBar");
			ResourceProgressBar resourceProgressBar = progressBar as ResourceProgressBar;
			if (resourceProgressBar == null)
				throw new Exception("Try to show resource hint for not resource progress bar");
				
			RectTransform targetRect = resourceProgressBar.GetResourcePoint();
			
			// Anchors the tooltip at the resource point, shifted right by half its width.
			Tooltips.ResourceTooltip tooltip = Main.Instance.GuiManager.ShowTooltip<Tooltips.ResourceTooltip>(owner, targetRect.position + new Vector3(targetRect.sizeDelta.x/2,0));
			tooltip.SetAlignment(BaseTooltip.TooltipAlignment.Vertical);
			tooltip.Init(resourceProgressBar.ResourceType);
		}
		
		public void SetResourcesVisible(bool visible)
		{
			// Unlike SetResourcesVisibility, a call made before Start is not stored and has no
			// effect.
			if (_resources != null)
			{
				_resources.SetVisible(visible);
			}
		}
	}
}
