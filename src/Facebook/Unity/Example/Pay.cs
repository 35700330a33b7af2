/*
 * Example menu that takes a product string from a text field and, when the button is pressed,
 * starts a Facebook canvas payment for one unit of it, passing HandleResult as the callback for
 * the response.
 */
using Facebook.Unity;
using UnityEngine;

namespace Facebook.Unity.Example
{
    internal class Pay : MenuBase
    {
        private string payProduct = string.Empty;

        protected override void GetGui()
        {
            this.LabelAndTextField("Product: ", ref this.payProduct);

            if (Button("Call Pay"))
            {
                this.CallFBPay();
            }

            GUILayout.Space(10);
        }

        private void CallFBPay()
        {
            FB.Canvas.Pay(
              this.payProduct,
              "purchaseitem",
              1,
              null,
              null,
              null,
              null,
              null,
              this.HandleResult);
        }
    }
}
