/*
 * Only holds an item id field and an item type dropdown; it has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI.DebugPanels
{
    public class GiveoutItemPanel : MonoBehaviour
    {
        [SerializeField]
        InputField _itemId;

        [SerializeField]
        Dropdown _itemTypeDropdown;
    }
}
