namespace Sh
{
    public interface IPurchaseAction
    {
        /// <summary>
        /// Sends the purchase to the server.
        /// </summary>
        void SendPurchaseToServer();

        /// <summary>
        /// Applies changes after the purchase.
        /// </summary>
        void ApplyChangesAfterPurchase();

        /// <summary>
        /// Show purchase notification.
        /// </summary>
        void NotifyAboutPurchase();

        /// <summary>
        /// Runs the whole purchase; the three steps above can also be called one by one.
        /// </summary>
        void Perform();
    }
}
