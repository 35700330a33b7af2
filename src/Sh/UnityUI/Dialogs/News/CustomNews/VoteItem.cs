/*
 * One selectable voting option: it shows a title, a small icon loaded behind a throbber, and a
 * check mark, and it reports its variant id through a callback when clicked.
 * VoteNewsMessageContent sets the data first, then the check state, then the callback.
 */
using System;
using Sh.ResourceLoading.Icons;
using Sh.Settings;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Sh.UnityUI.Dialogs.News.CustomNews {
    public class VoteItem : MonoBehaviour {
        [SerializeField]
        private Text _title;

        [SerializeField]
        private Image _image;

        [SerializeField]
        private GameObject _check;

        [SerializeField]
        private GameObject _throbber;

        private RawIconLoader _iconLoader;
        /// <summary>
        /// Null until SetVariantData; OnVoteClick reads its Id.
        /// </summary>
        private VoteVariant _variantData;

        private Action<int> _onVoteCallback;

        private void Refresh() {
            _title.text = Localization.Get(_variantData.Title);

            _throbber.SetActive(true);
            _image.gameObject.SetActive(false);

            GetIconLoader()
                .Load(_image, OnHeaderImageLoaded, _variantData.Icon);

            // Refresh always clears the check, so SetCheck must be called after SetVariantData to
            // show a vote.
            SetCheck(false);
        }

        private void OnHeaderImageLoaded() {
            _image.gameObject.SetActive(true);
            _throbber.SetActive(false);
        }

        private RawIconLoader GetIconLoader() {
            return _iconLoader ?? (_iconLoader = gameObject.AddComponent<RawIconLoader>());
        }

        public void SetVariantData(VoteVariant data) {
            _variantData = data;
            Refresh();
        }

        public void SetCheck(bool value) {
            _check.SetActive(value);
        }

        /// <summary>
        /// Replaces any earlier callback; only one listener is kept.
        /// </summary>
        public void SetClickCallback(Action<int> onVoteCallback) {
            _onVoteCallback = onVoteCallback;
        }

        public void OnVoteClick() {
            // Without a callback the click is ignored.
            _onVoteCallback?.Invoke(_variantData.Id);
        }
    }
}
