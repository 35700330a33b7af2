/*
 * Shows a social character's photo, name and availability, and forwards clicks. The photo is
 * hidden until the icon loader calls back. Unavailable characters are drawn with the disable
 * material and tint, and clicking them shows a notice instead of invoking the action.
 */
using System;
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class FakeSocialCharacterPhoto : MonoBehaviour
    {
        [SerializeField]
        private Image _photo;
        [SerializeField]
        private GameObject _throbber;
        [SerializeField]
        private Text _nick;
        [SerializeField]
        private Material _disableMaterial;
        [SerializeField]
        private Material _defaultMaterial;
        [SerializeField]
        private Color32 _disableColor;
        
        private SocialCharacter _character;
        private Action<SocialCharacter> _clickAction;

        public void Init(SocialCharacter character, Action<SocialCharacter> clickAction)
        {
            _character = character;
            _clickAction = clickAction;

            // Reuses a loader on this object or adds one, so repeated Init calls don't stack
            // loaders.
            RawIconLoader _loader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();

            _photo.gameObject.SetActive(false);

            // The callback reveals the photo, hides the throbber and applies native size and
            // styling. Availability is read when the load finishes, not when Init runs.
            _loader.Load(_photo, () =>
            {
                _photo.gameObject.SetActive(true);
                _throbber.SetActive(false);
                _photo.SetNativeSize();
                if (_character.Available)
                {
                    _photo.material = _defaultMaterial;
                    _photo.color = Color.white;
                }
                else
                {
                    _photo.material = _disableMaterial;
                    _photo.color = _disableColor;
                }
            }, character.CurrentPhoto);

            _nick.text = Localization.Get(_character.Name);
        }

        public void OnClick()
        {
            if (_character.Available)
            {
                if (_clickAction != null)
                {
                    // The click action is optional and is skipped when it is null.
                    _clickAction(_character);
                }
            }
            else
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.FakeSocialNetwork.NotAvailableNow"));
            }
        }
    }
}
