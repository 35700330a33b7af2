/*
 * Declares the coop resources view model: torch and ether counts, a change event, conversion to a
 * resource collection and a torch purchase action.
 */
using System;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs;

namespace Sh.Assets.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog.ModelViews
{
    public interface ICoopResourcesViewModel
    {
        event LocationResourcesCollection.ResourceChangedDelegate OnResourcesChanged;
        LocationResourcesCollection ToLocationResources();
        int GetTorch();
        bool IsShowBuyTorchNeeded();
        void PerformByTorch(Func<CustomButton> factoryMethod);
        int GetEther();
        /// <summary>
        /// This is a plain method, not IDisposable, so a using block cannot call it and the owner
        /// calls it directly.
        /// </summary>
        void Dispose();
    }
}
