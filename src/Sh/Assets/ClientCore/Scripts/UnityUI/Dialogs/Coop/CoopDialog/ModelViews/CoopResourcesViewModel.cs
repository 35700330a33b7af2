/*
 * Wraps the location's resource collection for the coop screens: it reports the torch and ether
 * counts, forwards the collection's change event to its own listeners, and drives the
 * buy-one-torch flow. The constructor subscribes to the collection and Dispose removes that
 * subscription, so each instance should be disposed when its screen goes away. PerformByTorch
 * opens the info dialog and adds a buy button only while the torch count is under the configured
 * threshold; clicking it closes the dialog and runs DoBuyTorch, which spends diamonds through the
 * collection.
 */
using System;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using UnityEngine;

namespace Sh.Assets.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews
{
	public class CoopResourcesViewModel : ICoopResourcesViewModel
	{
		private readonly LocationResourcesCollection _resources;

		public CoopResourcesViewModel(LocationResourcesCollection resources)
		{
			_resources = resources;
			_resources.OnResourceChanged += CallResourcesChanged;
		}

		public event LocationResourcesCollection.ResourceChangedDelegate OnResourcesChanged;

		/// <summary>
		/// Raises OnResourcesChanged with the same resource type; nothing is raised when no
		/// listener is attached.
		/// </summary>
		private void CallResourcesChanged(ResourceType resource)
		{
			if (OnResourcesChanged != null)
			{
				OnResourcesChanged(resource);
			}
		}

		public int GetTorch()
		{
			return _resources.Current.Opt(ResourceType.TORCH, 0);
		}

		public bool IsShowBuyTorchNeeded()
		{
			// Compares the current count with the configured threshold and treats a missing torch
			// entry as 0; for example, with a threshold of 1 and no torches, the result is true.
			bool result = _resources.Current.Opt(ResourceType.TORCH, 0) < DataHelper.Coop.GetTorchesCountThreshold();

			return result;
		}
		
		private int GetPriceInDiamonds(ResourceType type)
		{
			const int DEFAULT_VALUE = 1;

			// Price of exactly one unit of the resource at the owner's current throne room grade.
			int price = MoneyUtils.GetDiamondsToBuyResources(type, DEFAULT_VALUE, Main.Instance.Session.Owner.ThroneRoomGrade);
			return price;
		}
		
		public void PerformByTorch(Func<CustomButton> factoryMethod)
		{
			RandomResourcesInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<RandomResourcesInfoDialog>();

			// The price is read before the threshold check, but it is used only when the button is
			// added.
			int price = GetPriceInDiamonds(ResourceType.TORCH);
			
			// The info dialog for one torch is shown either way; the buy button is added only
			// below the threshold.
			dialog.Init(new ResourceRewardInfoProvider(ResourceType.TORCH, 1, false, 1.2f, Sh.UnityUI.Dialogs.Components.SlotBackResource.Convex));
			
			if (!IsShowBuyTorchNeeded())
			{
				return;
			}

			CustomButton button = factoryMethod();
			button.SetOnClickAction(() =>
			{
				// Hides the dialog before buying, so the purchase runs after the dialog has
				// closed.
				dialog.Hide(true);
				DoBuyTorch();
			});

			string tooltip = StringUtils.FormatInt(price);
			button.SetLabel(tooltip);
			
			dialog.SetCustomButton(button.transform, true);
		}

		private void DoBuyTorch()
		{
			// Checks the threshold again, because the torch count can change between showing the
			// button and the click.
			if (!IsShowBuyTorchNeeded())
			{
				return;
			}

			int diamonds = GetPriceInDiamonds(ResourceType.TORCH);
			// The callback that adds one torch is passed to TryDoActionForDiamonds along with the
			// diamond price; whether it runs is decided by that call.
			_resources.TryDoActionForDiamonds(diamonds, () =>
			{
				ResourcesCollection resourceCollection = new ResourcesCollection(ResourceType.TORCH, 1);
				_resources.BuyResources(resourceCollection);
			});
		}

		public int GetEther()
		{
			return _resources.Current.Opt(ResourceType.ETHER, 0);
		}

		public LocationResourcesCollection ToLocationResources()
		{
			return _resources;
		}

		public void Dispose()
		{
			_resources.OnResourceChanged -= CallResourcesChanged;
		}
	}
}
