/*
 * Template for purchase actions. Perform runs send-to-server, apply-changes and notify in that
 * order. Subclasses must supply the first two; notification is optional.
 */
namespace Sh
{
    public abstract class PurchaseAction : IPurchaseAction
    {
        public abstract void SendPurchaseToServer();

        public abstract void ApplyChangesAfterPurchase();

        public virtual void NotifyAboutPurchase()
        {
        }

        /// <summary>
        /// Virtual, so a subclass may change this sequence.
        /// </summary>
        public virtual void Perform()
        {
            SendPurchaseToServer();
            ApplyChangesAfterPurchase();
            NotifyAboutPurchase();
        }
    }
}
