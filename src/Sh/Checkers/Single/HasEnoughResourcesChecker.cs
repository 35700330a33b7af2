/*
 * Passes when the resources context reports enough resources for the price. On failure, its dialog
 * is a buy-resources dialog limited to the shortfall. That dialog receives the stored success
 * callback and the optional restore callback, which may be null.
 */
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using System;

namespace Sh.Checkers.Single
{
    public class HasEnoughResourcesChecker : SimpleSingleChecker
    {
        private readonly ILocationResourcesContext _context;
        private readonly ResourcesCollection _price;
        private readonly Action _restoreDialogCallback;
        private Action _successCallback;

        public HasEnoughResourcesChecker(ILocationResourcesContext context, ResourcesCollection price, Action restoreDialogCallback = null)
        {
            _context = context;
            _price = price;
            _restoreDialogCallback = restoreDialogCallback;
        }


        protected override bool InternalCheck()
        {
            bool enough = _context.HasEnoughResources(_price);
            return enough;
        }

        public override string GetNotificationMessage()
        {
            return Localization.Get ("LID.Rooms.Purchase.Failed.Resources");
        }

        public override void ShowDialog(Action successCallback)
        {
	        // Kept in a field so TryShowDialog can pass it on; each ShowDialog call overwrites the
	        // previous callback.
	        _successCallback = successCallback;
	        TryShowDialog();
        }

        private void TryShowDialog()
        {
	        // The shortfall is recomputed when the dialog opens, so it reflects resources at that
	        // moment rather than at construction.
	        ResourcesCollection insufficientResources = _context.GetInsufficientResources(_price);
	        BuyForResourceDialog dialog = Main.Instance.GuiManager.ShowDialog<BuyForResourceDialog>();
	        dialog.InitBuyResources(_context, insufficientResources, _successCallback, _restoreDialogCallback);
        }

	    public override bool HasDialog()
	    {
		    return true;
	    }
    }
}
