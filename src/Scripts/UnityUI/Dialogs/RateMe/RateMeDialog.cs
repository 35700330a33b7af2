/*
 * A rating prompt dialog: Awake loads its image through the icon loader, shows it once loading
 * calls back, and hooks each star to OnRateStarClicked. Init supplies the delay and rate
 * callbacks. A star click stores the rating, fills stars and swaps the description for the rate
 * button. Rate or delay runs its callback, then hides.
 */
using System;
using System.Collections.Generic;
using Sh.ResourceLoading.Icons;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.UnityUI.Dialogs.RateMe
{
    public class RateMeDialog : BaseDialog
    {
        [SerializeField]
        private Image _frogusImage;
        [SerializeField]
        private List<RateMeStar> _stars;
        [SerializeField]
        private RectTransform _rateButton;
        [SerializeField]
        private Text _description;
        [SerializeField]
        private RawIconLoader _iconLoader;

        /// <summary>
        /// Both stay null until Init runs; the ?.Invoke calls then skip them silently.
        /// </summary>
        private Action _delayClickedAction;
        private Action<int> _rateClickedAction;
        private int _selectedRating;

        protected void Awake()
        {
            _iconLoader.Load(_frogusImage, () =>
            {
                _frogusImage.gameObject.SetActive(true);
            }, "FrogusRateMe");

            foreach (var star in _stars)
            {
                star.Init(OnRateStarClicked);
            }
        }

        public void Init(Action onDelayClicked, Action<int> onRateClicked)
        {
            _delayClickedAction = onDelayClicked;
            _rateClickedAction = onRateClicked;
        }

        public void OnDelayClicked()
        {
            _delayClickedAction?.Invoke();
            
            Hide(false);
        }

        public void OnRateButtonClicked()
        {
            StatisticsCommands.SendCommonStatistics(ClientStatisticsType.RATE_GAME_CLICKED);
            // _selectedRating is 0 unless a star has been clicked.
            _rateClickedAction?.Invoke(_selectedRating);
            
            Hide(false);
        }

        public void OnRateStarClicked(int id)
        {
            _selectedRating = id;
            
            foreach (var star in _stars)
            {
                // Stars whose id is at or below the clicked id are selected, e.g. clicking id 3
                // selects ids up to 3 and deselects higher ones.
                star.Select(star.GetId() <= id);
            }
            
            _description.gameObject.SetActive(false);
            _rateButton.gameObject.SetActive(true);
        }
        
        public override void HandleBack()
        {
            // Back acts like delay, so the delay callback still runs.
            OnDelayClicked();
        }

        public override bool ShouldBeClosedByClickOutside()
        {
            return false;
        }
    }
}
