/*
 * Drives the loss-recovery panel shown at the end of a battle. The panel has a restore button
 * whose handler is injected, a toggle between a spells picture and a resources picture, and an
 * info button that opens a tooltip. An injected callback fills that tooltip's content. Both
 * handlers are passed in through code rather than assigned in the inspector.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens
{
	public class BattleEndLossRecoveryContent : MonoBehaviour
	{
		[SerializeField]
		private Button _infoButton;

		[SerializeField]
		private RectTransform _tooltipHolder;

		[SerializeField]
		private Button _performRestoreButton;

		[SerializeField]
		private Image _resourcesImage;

		[SerializeField]
		private Image _spellsImage;

		[SerializeField]
		private BattleEndLossRecoveryTooltipContent _tooltipContentPrefab;

		private Action<IBattleEndLossRecoveryTooltipContent> _prepareTooltip;

		/// <summary> Must be set programmatically to prevent layout rebuild before all elements are ready. </summary>
		public void SetPerformRestoreHandler(UnityAction performRestoreHandler)
		{
			// Clearing the listeners first means repeated calls replace the handler instead of
			// stacking it.
			_performRestoreButton.onClick.RemoveAllListeners();
			_performRestoreButton.onClick.AddListener(performRestoreHandler);
		}

		protected void Awake()
		{
			// The spells picture is the default, and callers switch pictures with
			// SetSpellsVisible.
			SetSpellsVisible(true);
		}

		protected void Start()
		{
			_infoButton.onClick.AddListener(OnInfoClicked);
		}

		/// <summary> Must be set programmatically to prevent layout rebuild before all elements are ready. </summary>
		public void SetPrepareTooltipHandler(Action<IBattleEndLossRecoveryTooltipContent> prepareHandler)
		{
			_prepareTooltip = prepareHandler;
		}

		public void SetSpellsVisible(bool visible)
		{
			// The two pictures are mutually exclusive, so exactly one of them is active after each
			// call.
			_resourcesImage.gameObject.SetActive(!visible);
			_spellsImage.gameObject.SetActive(visible);
		}

		private void OnInfoClicked()
		{
			// Without a prepare handler, the info button does nothing.
			if (_prepareTooltip != null)
			{
				var tooltip = Main.Instance.GuiManager.ShowTooltip<SimpleTooltip>(GetComponentInParent<GuiBase>(), _tooltipHolder.position);
				tooltip.SetContentMagnitude(350);
				// The tooltip points up from the holder, uses a transparent background and
				// instantiates the content prefab. The resulting content object is then handed to
				// the callback to fill in.
				BattleEndLossRecoveryTooltipContent contentDriver = tooltip.Init(SimpleTooltip.ArrowPointing.Up, SimpleTooltip.Background.Transparent)
				                                                           .SetCustomContent<BattleEndLossRecoveryTooltipContent>(_tooltipContentPrefab, false);
				_prepareTooltip(contentDriver);
			}
		}

		public void SetEnabledShowAdButton(bool enable)
		{
			// Only the desaturated look is toggled here; the click listener stays attached.
			Desaturation.SetDesaturated(_performRestoreButton.gameObject, !enable);
		}
	}
}
