/*
 * Shows a commander path's reward rows in a carousel, alongside a resources panel and a countdown
 * timer. Init must run first: it creates the slot pool once, subscribes to the controller's
 * UpdateStateRequested and CurrencyDropSwitchedOff events, and then draws the timers and the
 * content. OnDestroy removes both handlers. While the controller reports IsUpdating, the content
 * shows a throbber, and a coroutine polls each frame until the update ends and then rebuilds. On
 * the first view per account and path, the carousel scrolls to the last row after a delay; later
 * views open on the first row that holds a purchasable node.
 */
using System;
using System.Collections;
using System.Linq;
using Sh.CommanderPath;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Tourney;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {
	public class CommanderPathPageDefault : SlidingDialogPage {

		#region SerializeFields

		[SerializeField] private CommanderPathResourcesPanel _resourcesPanel;
		[SerializeField] private CommanderPathRewardsCarousel _carousel;
		[SerializeField] private GameObject _throbber;
		[SerializeField] private CommanderPathDialogConnectionsPool _connectionsPool;
		[SerializeField] private AnimationCurve _scrollSpeedCurve;
		[SerializeField] private GameObject _timerSwitchOffContainer;
		[SerializeField] private Timer _timerSwitchOff;
		[SerializeField] private GameObject _timerFinishedContainer;
		[SerializeField] private Text _timerFinishedLabel;
		[SerializeField] private Timer _timerFinished;

		#endregion
		#region PrivateFields

		private CommanderPathController _commanderPath;
		private CommanderPathSlotsPool _slotsPool;

		#endregion
		#region Methods
		
		public void Init(CommanderPathController commanderPath) {
			// The slot pool is created only on the first call and is reused by later calls.
			if (_slotsPool == null)
				_slotsPool = new CommanderPathSlotsPool();

			_commanderPath = commanderPath;
			_commanderPath.UpdateStateRequested += UpdateContent;
			_commanderPath.CurrencyDropSwitchedOff += UpdateTimers;

			_resourcesPanel.Init(commanderPath);

			UpdateTimers();
			UpdateContent();
		}

		/// <summary>
		/// Only one of the two timer containers is visible at a time, chosen by IsSwitchedOff. Both
		/// timers count down to the same EndTime, measured from the current server time. Only the
		/// finished timer gets a localized label.
		/// </summary>
		private void UpdateTimers() {
			_timerSwitchOffContainer.gameObject.SetActive(!_commanderPath.IsSwitchedOff);
			_timerFinishedContainer.gameObject.SetActive(_commanderPath.IsSwitchedOff);
			Timer timer = _commanderPath.IsSwitchedOff ? _timerFinished : _timerSwitchOff;
			if (_commanderPath.IsSwitchedOff) {
				_timerFinishedLabel.text = Localization.Get(_commanderPath.GetFinishTimerLabelLid());
			}
			timer.Init(_commanderPath.EndTime - GameTime.ServerTime, FormatTimerString);
		}

		private static string FormatTimerString(int leftTime) {
			// Zero or negative time left shows the localized finished text instead of a formatted
			// duration.
			if (leftTime <= 0) {
				return Localization.Get("LID.CommanderPath.Timer.Finished");
			}
			return DateUtils.FormatSeconds(leftTime);
		}

		private void OnDestroy() {
			// The null check covers a page that is destroyed before Init ever ran.
			if (_commanderPath != null) {
				_commanderPath.UpdateStateRequested -= UpdateContent;
				_commanderPath.CurrencyDropSwitchedOff -= UpdateTimers;
			}
		}

		/// <summary>
		/// Each call made while not updating builds fresh row data for every level, sharing the
		/// page's slot and connection pools, and re-initializes the carousel.
		/// </summary>
		private void UpdateContent() {
			if (_commanderPath.IsUpdating) {
				_throbber.gameObject.SetActive(true);
				StartCoroutine(WaitForUpdateComplete());
			} else {
				_throbber.gameObject.SetActive(false);

				var list = _commanderPath
						.Levels
						.Select((level, index) => new CommanderPathRewardRowCarouselItemData(level, _slotsPool, _connectionsPool))
						.ToList();
				string prefsKey = CommanderPathsManager.GetCommanderPathRewardsShownKey(_commanderPath.CommanderPathId);
				// On the first view per account and path, the carousel opens at the first row and
				// then scrolls to the last. A path with no levels is treated as a later view.
				if (list.Count > 0 && !SharedData.AccountDependent.Contains(prefsKey)) {
					// The flag is saved before the carousel is set up, so the scroll to the last
					// row happens only once per account and path.
					SharedData.AccountDependent.SaveBool(prefsKey, true);
					_carousel.Init(list, list.First());
					StartCoroutine(ScrollRoutined(list.Last()));
				}
				else {
					CommanderPathRewardRowCarouselItemData showItem = null;
					if (list.Count > 0) {
						showItem = list[0];
						CommanderPathRewardRowCarouselItemData itemWithAvailablePack = list
								.FirstOrDefault(l => l.Data.Nodes.Any(n => n.Id > 0 && n.IsAvailableForPurchase));
						if (itemWithAvailablePack != null) {
							showItem = itemWithAvailablePack;
						}
					}
					
					_carousel.Init(list, showItem);
				}
			}
		}

		private IEnumerator ScrollRoutined(CommanderPathRewardRowCarouselItemData last) {
			// The 0.7 second wait lets the carousel show the first row before the smooth scroll,
			// which follows _scrollSpeedCurve.
			yield return new WaitForSeconds(0.7f);
			_carousel.SmoothScrollTo(last, _scrollSpeedCurve);
		}

		private IEnumerator WaitForUpdateComplete() {
			// The loop yields one frame per check until the controller stops updating, then
			// redraws through the normal path.
			while (_commanderPath.IsUpdating)
				yield return null;
			UpdateContent();
		}

		#endregion
		#region IDialogPage methods
		
		public override string GetCaption() {
			// Returns null rather than a localized string when the title lid is null or empty.
			string lid = _commanderPath.GetEventTitleLid();
			if (string.IsNullOrEmpty(lid)) {
				return null;
			}
			return Localization.Get(lid);
		}

		public override bool HasInfoButton() {
			// The info button appears only when the controller supplies a non-empty tooltip lid.
			return !string.IsNullOrEmpty(_commanderPath.GetInfoTooltipLid());
		}

		public override void HandleInfoButton(GameObject buttonObject) {
			// The tooltip is anchored at the button's RectTransform position, under the GuiBase
			// that contains this page.
			SimpleTooltipWithHeaderLeftAligned tooltip = Main.Instance.GuiManager
					.ShowTooltip<SimpleTooltipWithHeaderLeftAligned>(gameObject.GetComponentInParent<GuiBase>(), buttonObject.GetComponent<RectTransform>().position);
			tooltip.Init(
				Localization.Get(_commanderPath.GetEventTitleLid()),
				Localization.Get(_commanderPath.GetInfoTooltipLid())
			);
		}

		#endregion
		#region ISlidingDialogPage methods
		
		/// <summary>
		/// This page offers no back button, so HandleBackButton does nothing.
		/// </summary>
		public override bool HasBackButton() {
			return false;
		}

		public override void HandleBackButton() {
		}

		#endregion
		#region BindingCallbacks
		
		/// <summary>
		/// A binding callback that shows the finish-timer hint with a left-pointing arrow at the
		/// anchor's position.
		/// </summary>
		public void ShowTimerHint(GameObject anchor) {
			SimpleTooltip tooltip = Main.Instance.GuiManager
					.ShowTooltip<SimpleTooltip>(gameObject.GetComponentInParent<GuiBase>(), anchor.GetComponent<RectTransform>().position);
			tooltip.Init(Localization.Get(_commanderPath.GetFinishTimerHintLid()), SimpleTooltip.ArrowPointing.Left, SimpleTooltip.Background.Gray);
		}
		
		#endregion
	}
}
