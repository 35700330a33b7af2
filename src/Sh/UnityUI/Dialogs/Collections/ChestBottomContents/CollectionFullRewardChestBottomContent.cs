/*
 * Bottom panel for a fully rewarded collection: Init keeps the dialog to hide and the set's
 * collector pass manager and loads the small pass icon.
 */
using Sh.Collections;
using Sh.UI.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Collections.ChestBottomContents
{
    public class CollectionFullRewardChestBottomContent : MonoBehaviour
    {
        [SerializeField]
        private Image _smallIcon;
        
        private BaseDialog _dialogToHide;
        private ICollectorsPassManager _manager;

        public void OnCollectorsPassClick()
        {
            if (_dialogToHide != null)
            {
                _dialogToHide.Hide(true);
            }
            // _manager is set only in Init, so the click needs Init to have run.
            _manager.OpenCollectorPassDialog();
        }

        public void Init(BaseDialog dialogToHide, ICollectionSetManager manager)
        {
            _dialogToHide = dialogToHide;
            _manager = manager.GetCollectorsPass();
            new DynamicIconApplier(manager.Data.GetCollectorPassSmallIconName()).Apply(_smallIcon, IconApplierOptions.Default.UseAutoThrobber());
        }
    }
}
