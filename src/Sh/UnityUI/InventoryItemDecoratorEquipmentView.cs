/*
 * Equipment overlay with no behavior beyond the base parenting and hiding.
 */
namespace Sh.UnityUI
{
    public class InventoryItemDecoratorEquipmentView : BaseInventoryItemDecorator
    {
        
    }
}
