/*
 * Shows the outcome of a gemstone modification. Init stores the two original gemstones and a
 * result callback, and shows a throbber with the title, gradient and close button hidden.
 * SetModificationResult then fills in the success or failure view from the response and hands the
 * result to the callback. The title, gradient and close button appear only when ShowButtons runs.
 * ShowButtons is passed as the callback of one icon view per outcome, so they appear together with
 * that view's stats. Closing raises OnClose and then hides the dialog.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Storage;
using Sh.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Gemstones.ModificationGemstone
{
    public class ModificationGemstoneResultDialog : BaseDialog
    {
        [SerializeField] private GameObject _throbber;
        [SerializeField] private Text _title;
        [SerializeField] private Image _gradient;
        [SerializeField] private GameObject _closeButton;

        [SerializeField] private SuccessGemstonesModificationView _successView;
        [SerializeField] private FailedGemstonesModificationView _failedView;

        [SerializeField] private Color _successTextColor;
        [SerializeField] private Color _failTextColor;
        [SerializeField] private Color _successGradientColor;
        [SerializeField] private Color _failGradientColor;

        /// <summary>
        /// This is set in SetModificationResult and read by ShowButtons, so the result must come
        /// first.
        /// </summary>
        private bool _isSuccess;

        public event Action OnClose;

        private GemstoneData _originFirstGemstone;
        private GemstoneData _originSecondGemstone;
        private Action<GemstoneData, GemstoneData, IList<GemstoneEntry>> _resultCallback;

        internal void Init(GemstoneData originFirstGemstone, GemstoneData originSecondGemstone,
            Action<GemstoneData, GemstoneData, IList<GemstoneEntry>> resultCallback)
        {
            _originFirstGemstone = originFirstGemstone;
            _originSecondGemstone = originSecondGemstone;
            _resultCallback = resultCallback;
            _throbber.SetActive(true);
            _closeButton.SetActive(false);
            _title.gameObject.SetActive(false);
            _gradient.gameObject.SetActive(false);
        }

        /// <summary>
        /// On success, the two originals are shown unchanged, because old and new are the same
        /// object, and the result from gemstonesList[0] is compared with the original first
        /// gemstone. On failure the list is indexed up to 1, and each entry is compared with its
        /// own original.
        /// </summary>
        public void SetModificationResult(GemstoneModificationResultResponse response)
        {
            var gemstonesList = response.GemstonesList;
            _isSuccess = response.IsSuccess;

            Main.Instance.Audio.PlaySound(_isSuccess ? "UI_Gemstone_Process_Success" : "UI_Gemstone_Process_Fail", 1f);

            _throbber.SetActive(false);

            if (_isSuccess)
            {
                _successView.Body.SetActive(true);
                _successView.FirstGemstone.InitGemstoneIconView(_originFirstGemstone, _originFirstGemstone);
                _successView.SecondGemstone.InitGemstoneIconView(_originSecondGemstone, _originSecondGemstone);
                var req = StoredItemFactory.CreateGemstoneCandidate(gemstonesList[0], 1);
                _successView.ResultGemstone.InitGemstoneIconView(_originFirstGemstone, new GemstoneData(req), ShowButtons);
            }
            else
            {
                _failedView.Body.SetActive(true);
                var firstCandidate = StoredItemFactory.CreateGemstoneCandidate(gemstonesList[0], 1);
                _failedView.FirstGemstone.InitGemstoneIconView(_originFirstGemstone, new GemstoneData(firstCandidate));
                var secondCandidate = StoredItemFactory.CreateGemstoneCandidate(gemstonesList[1], 1);
                _failedView.SecondGemstone.InitGemstoneIconView(_originSecondGemstone, new GemstoneData(secondCandidate), ShowButtons);
            }

            // The storage callback runs as soon as the views are set, without waiting for
            // ShowButtons.
            if (_resultCallback != null)
            {
                _resultCallback(_originFirstGemstone, _originSecondGemstone, gemstonesList);
            }
        }

        private void ShowButtons()
        {
            _closeButton.SetActive(true);
            _title.gameObject.SetActive(true);
            _title.text = Localization.Get(_isSuccess ? "LID.CraftPieceProcessing.Success" : "LID.CraftPieceProcessing.Fail");
            _title.color = _isSuccess ? _successTextColor : _failTextColor;
            _gradient.gameObject.SetActive(true);
            _gradient.color = _isSuccess ? _successGradientColor : _failGradientColor;
        }

        public void OnCloseButtonClick()
        {
            if (OnClose != null) OnClose();
            Hide(false);
        }

        /// <summary>
        /// Left empty so the back action cannot close the dialog. Only the close button does.
        /// </summary>
        public override void HandleBack()
        {
        }

        public override bool ShouldBeClosedByClickOutside()
        {
            return false;
        }

        [Serializable]
        public class SuccessGemstonesModificationView
        {
            public GameObject Body;
            public GemstoneIconView FirstGemstone;
            public GemstoneIconView SecondGemstone;
            public GemstoneIconView ResultGemstone;
        }

        [Serializable]
        public class FailedGemstonesModificationView
        {
            public GameObject Body;
            public GemstoneIconView FirstGemstone;
            public GemstoneIconView SecondGemstone;
        }
    }
}
