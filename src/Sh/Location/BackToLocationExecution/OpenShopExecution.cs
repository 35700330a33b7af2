/*
 * On return to the location, closes open dialogs and switches the location to the shop state,
 * opened on the category given at construction.
 */
using Sh.LocationState;
using Sh.Settings;

namespace Sh.Location.BackToLocationExecution
{
    public class OpenShopExecution : IBackToLocationExecution
    {
        private readonly CategoryType _shopCategory;

        public OpenShopExecution(CategoryType shopCategory)
        {
            _shopCategory = shopCategory;
        }

        public void Execute()
        {
            Main.Instance.GuiManager.CloseActiveDialogs();
            Game.Instance.Location.SetState(new MainStateShop(_shopCategory));
        }

        public int GetPriority()
        {
            return 1;
        }
    }
}
