/*
 * Shows a shop category header by putting the localized text for the given id into its title
 * label.
 */
namespace Sh.UnityUI
{
    using Sh.Utils.Log;
    using UnityEngine;
    using UnityEngine.UI;

    public class CrusadeShopCategoryItem : MonoBehaviour
    {
        [SerializeField]
        private Text _title;

        public void Init(string titleLid)
        {
            _title.text = Localization.Get(titleLid);

        }
    }
}
