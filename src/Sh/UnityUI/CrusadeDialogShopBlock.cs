/*
 * Shows the crusade coin balance, the shop open/close buttons and an NPC icon loaded at runtime.
 * Awake shows the panel, writes the balance, starts the icon load and subscribes to resource
 * changes; OnDestroy unsubscribes while a location still exists. Init stores the owning dialog's
 * callbacks, which the buttons and the icon load call later.
 */
using System;
using Sh.UI.Helpers;
using Sh.UnityUI.Tooltips;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class CrusadeDialogShopBlock : MonoBehaviour
	{
		[SerializeField] private CrusadeDialogShopPanel _shopEnabledPanel;
		[SerializeField] private GameObject _openShopButton;
		[SerializeField] private GameObject _closeShopButton;
		[SerializeField] private Text _currencyText;
		[SerializeField] private RectTransform _resourceIcon;
		private Action _openShopCallback;
		private Action _closeShopCallback;
		private Action _onNpcIconLoadedCallback;

		[Serializable]
		public struct CrusadeDialogShopPanel
		{
			[SerializeField] public GameObject container;
			[SerializeField] public GameObject throbber;
			[SerializeField] public Image icon;
		}

		/*
		 * lifecycle
		 */

		protected void Awake()
		{
			_shopEnabledPanel.container.SetActive(true);

			RefreshCurrency();

			_shopEnabledPanel.icon.gameObject.SetActive(true);
			// The icon shows the custom throbber while loading and is set to native size; the
			// completion callback reads the field when it fires, so it does nothing if Init set no
			// callback.
			new DynamicIconApplier("pirats")
				.Apply(
					_shopEnabledPanel.icon,
					IconApplierOptions.Default
										.SetCustomThrobber(_shopEnabledPanel.throbber)
										.SetNativeSize()
										.SetCallback(() =>
										{
											if (_onNpcIconLoadedCallback != null)
											{
												_onNpcIconLoadedCallback();
											}
										})
				);

			// Matched by the unsubscribe in OnDestroy.
			Game.Instance.Location.OurResources.OnResourceChanged += OnResourcesChanged;
		}

		protected void OnDestroy()
		{
			// Without a location there is no resource container to unsubscribe from, so the step
			// is skipped.
			if (Game.LocationExists())
			{
				Game.Instance.Location.OurResources.OnResourceChanged -= OnResourcesChanged;
			}
		}

		public void Init(Action openShopCallback, Action closeShopCallback, Action onNpcIconLoadedCallback)
		{
			_openShopCallback = openShopCallback;
			_closeShopCallback = closeShopCallback;
			_onNpcIconLoadedCallback = onNpcIconLoadedCallback;
		}

		/*
		 * callbacks
		 */

		private void OnResourcesChanged(Settings.ResourceType resourceType)
		{
			// Every resource type triggers a refresh, not only crusade coins.
			RefreshCurrency();
		}

		private void RefreshCurrency()
		{
			// With no location the label shows "?" and an error is logged instead of reading
			// resources.
			if (!Game.LocationExists())
			{
				Sh.Utils.Log.Logger.Error("CrusadeDialogShopBlock.RefreshCurrency no location");
				_currencyText.text = "?";
				return;
			}

			_currencyText.text = StringUtils.FormatInt(
				Game.Instance.Location.OurResources.Current[Settings.ResourceType.CRUSADE_COIN]
			);
		}

		/*
		 * setters
		 */

		public void SetShopOpened(bool value)
		{
			// Exactly one of the two buttons is visible at a time.
			_openShopButton.SetActive(!value);
			_closeShopButton.SetActive(value);
		}

		/*
		 * actions
		 */

		public void OnOpenShopClick()
		{
			// Init must have run first; a null callback would throw here.
			_openShopCallback();
		}

		public void OnCloseShopClick()
		{
			_closeShopCallback();
		}

		public void OnCrusadeCoinClick()
		{
			// The tooltip is placed at the coin icon's world position under the nearest GuiBase
			// above this block.
			Main.Instance.GuiManager
				.ShowTooltip<ResourceTooltip>(GetComponentInParent<GuiBase>(), _resourceIcon.position)
				.Init(Settings.ResourceType.CRUSADE_COIN);
		}
	}
}
