/*
 * Switches a Toggle's visuals with its state. On each value change it activates the on object and
 * deactivates the off object, or the reverse, and points the toggle's targetGraphic at the
 * matching graphic. Awake registers the handler and applies the current state once.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI
{
    [RequireComponent(typeof(Toggle))]
    class ToggleGraphicSwitcher : MonoBehaviour
    {
        [SerializeField]
        GameObject _onGraphic;
        [SerializeField]
        GameObject _offGraphic;
        [SerializeField]
        Graphic _onTargetGraphic;
        [SerializeField]
        Graphic _offTargetGraphic;
        Toggle _toggle;

        void Awake()
        {
            _toggle = GetComponent<Toggle>();

            _toggle.onValueChanged.AddListener(OnValueChanged);

            // These fallbacks are taken before any switch happens. An unassigned field therefore
            // holds the toggle's original targetGraphic, and if both are unassigned, switching
            // keeps that same graphic.
            if (_onTargetGraphic == null)
            {
                _onTargetGraphic = _toggle.targetGraphic;
            }
            if (_offTargetGraphic == null)
            {
                _offTargetGraphic = _toggle.targetGraphic;
            }

            //update graphic
            OnValueChanged(_toggle.isOn);
        }

        /// <summary>
        /// Runs the Awake setup when the component is reset in the editor, so fallbacks and visuals
        /// are filled in there too.
        /// </summary>
        private void Reset()
        {
            Awake();
        }

        public void OnValueChanged(bool isOn)
        {
            // Either object may be left unassigned; it is then skipped.
            if (_onGraphic)
            {
                _onGraphic.SetActive(isOn);
            }
            if (_offGraphic)
            {
                _offGraphic.SetActive(!isOn);
            }

            _toggle.targetGraphic = isOn ? _onTargetGraphic : _offTargetGraphic;
        }
    }
}
