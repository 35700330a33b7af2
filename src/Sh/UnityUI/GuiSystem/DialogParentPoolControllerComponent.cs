/*
 * Gives each dialog its own full-screen holder taken from a shared pool and insets that holder by
 * the safe-area margins the dialog asks for. The holder goes back to the pool when the dialog
 * object is destroyed. Init must run once, right after the component is added. It subscribes to
 * safe-area resets so the margins follow later screen changes, and OnDestroy removes that
 * subscription.
 */
using static Sh.DeviceUtils;
using Sh.UI;
using UnityEngine;

namespace Sh.UnityUI.GuiSystem {
    public class DialogParentPoolControllerComponent : MonoBehaviour {
        private GuiHoldersPool _pool;
        private RectTransform _parent;
        private bool _shouldHaveVerticalFields;
        private bool _shouldHaveHorizontalFields;

        public void Init(GuiHoldersPool pool, Transform target, bool shouldHaveHorizontalFields, bool shouldHaveVerticalFields) {
            _shouldHaveHorizontalFields = shouldHaveHorizontalFields;
            _shouldHaveVerticalFields = shouldHaveVerticalFields;
            _pool = pool;
            _parent = _pool.Get();
            _parent.SetParent(UIUtils.GuiHolder, false);
            _parent.localScale = Vector3.one;
            _parent.name = target.gameObject.name + "_holder";
            SafeArea.SafeAreaFieldsReseted += RefreshSize;
            RefreshSize();
            // The target is reparented last, after the holder has its final offsets. Passing false
            // keeps the target's local layout values.
            target.SetParent(_parent, false);
        }

        private void RefreshSize() {
            _parent.SetAnchorsToFullRect();
            Vector2 min = Vector2.zero;
            Vector2 max = Vector2.zero;
            
            if (_shouldHaveHorizontalFields) {
                min.x = SafeArea.GetHorizontalScreenSafeField() ;
                max.x = -SafeArea.GetHorizontalScreenSafeField();    
            }

            if (_shouldHaveVerticalFields) {
                min.y =  SafeArea.GetBottomScreenSafeField();
                max.y = -SafeArea.GetTopScreenSafeField();
            }
            // With the anchors at the full rect, a positive min and a negative max shrink the
            // holder inward; an axis left at zero stretches to the whole parent.
            _parent.offsetMin = min;
            _parent.offsetMax = max;
        }

        protected void OnDestroy() {
            SafeArea.SafeAreaFieldsReseted -= RefreshSize;
            // The guard and the nulling stop the holder from being released twice or released
            // without a pool.
            if (_pool != null && _parent != null) {
                _pool.Release(_parent);
                _pool = null;
                _parent = null;
            }
        }
    }
}
