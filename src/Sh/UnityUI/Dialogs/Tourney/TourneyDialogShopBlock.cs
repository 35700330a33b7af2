/*
 * Shows the player's tourney badge count and an NPC image inside the tourney dialog. The count is
 * kept current by listening to resource changes on the game location, and the image stays hidden
 * until its icon finishes loading. Its buttons call back into the owning dialog through delegates
 * passed to Init.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

using Sh.ResourceLoading.Icons;
using static Sh.Session;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Tooltips;
using Sh.Utils.Log;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Tourney
{
	public class TourneyDialogShopBlock : MonoBehaviour
	{
		[SerializeField]
		private Image _npcImage;

		[SerializeField]
		private GameObject _openShopButton;

		[SerializeField]
		private GameObject _closeShopButton;

		[SerializeField]
		private Text _tourneyCurrencyText;

		[SerializeField]
		private RectTransform _badgesIcon;

		private Action _openShopCallback;
		private Action _closeShopCallback;
		private Action _onNpcIconLoadedCallback;

		protected void Awake()
		{
			_npcImage.gameObject.SetActive(false);
			RefreshCurrency();
			RawIconLoader.Load(_npcImage, "DonaldSmall", OnNpcIconLoaded);
			// Any resource change triggers a refresh, not only a change to badges.
			Game.Instance.Location.OurResources.OnResourceChanged += OnResourcesChanged;

		}

		public void Init(Action openShopCallback, Action closeShopCallback, Action onNpcIconLoadedCallback)
		{
			_openShopCallback = openShopCallback;
			_closeShopCallback = closeShopCallback;
			_onNpcIconLoadedCallback = onNpcIconLoadedCallback;
		}

		protected void OnDestroy()
		{
			// The unsubscribe is skipped when no location exists any more.
			if (Game.LocationExists())
			{
				Game.Instance.Location.OurResources.OnResourceChanged -= OnResourcesChanged;
			}
		}

		private void OnResourcesChanged(ResourceType resourceType)
		{
			RefreshCurrency();
		}

		private void RefreshCurrency()
		{
			if (!Game.LocationExists())
			{
				Logger.Error("TourneyDialogShopBlock.RefreshCurrency no location");
				// Without a location the count reads "?" and an error is logged.
				_tourneyCurrencyText.text = "?";
			}
			else
			{
				_tourneyCurrencyText.text = StringUtils.FormatInt(Game.Instance.Location.OurResources.Current[ResourceType.TOURNEY_BADGE]);
			}
		}

		private void OnNpcIconLoaded()
		{
			_npcImage.preserveAspect = true;
			_npcImage.gameObject.SetActive(true);
			// The loaded callback is optional and checked for null. The open and close callbacks
			// are not checked, so Init must set them before the buttons are used.
			if (_onNpcIconLoadedCallback != null)
			{
				_onNpcIconLoadedCallback();
			}
		}

		public void SetShopOpened(bool value)
		{
			_openShopButton.SetActive(!value);
			_closeShopButton.SetActive(value);
		}

		public void OnOpenShopClick()
		{
			_openShopCallback();
		}

		public void OnCloseShopClick()
		{
			_closeShopCallback();
		}


		public void OnTourneyBadgesClick()
		{
			ITooltip tooltip = Main.Instance.GuiManager.ShowTooltip<ResourceTooltip>(GetComponentInParent<GuiBase>(), _badgesIcon.position);
			(tooltip as ResourceTooltip).Init(ResourceType.TOURNEY_BADGE);
		}
	}
}
