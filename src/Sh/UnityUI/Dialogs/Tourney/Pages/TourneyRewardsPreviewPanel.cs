/*
 * Displays one reward tier: a place badge, a place text and its rewards list. The public Init
 * turns a place range into an image index and text: a single place gives that place and the
 * single-place string, while a range gives -1, which hides the badge, and the range string with
 * both bounds.
 */
using System.Collections.Generic;
using Sh.Settings;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Tourney.Pages
{
    public class TourneyRewardsPreviewPanel : MonoBehaviour
    {
        [SerializeField]
        private Place _place;
        [SerializeField]
        private Text _placeText;
        [SerializeField]
        private TourneyPageNoTourneyRewardsBlock _rewards;

        public void Init(IntRange places, IList<Reward> rewards, int maxCount)
        {
            Init(places.Min == places.Max ? places.Min : -1, places.Min == places.Max ? Localization.Get("LID.TourneyDialog.NoTourneyPage.Place$1", places.Min) : Localization.Get("LID.TourneyDialog.NoTourneyPage.PlacesRange$1$2", places.Min, places.Max), rewards, maxCount);
        }

        private void Init(int placeForImage, string placesText, IList<Reward> rewards, int maxCount)
        {
            _place.Show(placeForImage);
            _placeText.text = placesText;
            _rewards.Init(rewards, maxCount);
        }

        [System.Serializable]
        private class Place
        {
            [SerializeField]
            private GameObject _gameObject;
            [SerializeField]
            private Image _placeImage;
            [SerializeField]
            private Sprite[] _placeSprites;

            /// <summary>
            /// Converts a one-based place to a sprite index, so place 1 uses sprite 0. Values of 0
            /// or less, including -1 for ranges, or places past the sprite array hide the badge.
            /// </summary>
            public void Show(int place)
            {
                place--;
                if (place < 0 || place >= _placeSprites.Length)
                {
                    _gameObject.SetActive(false);
                    return;
                }

                _placeImage.sprite = _placeSprites[place];
                _gameObject.SetActive(true);
            }
        }
    }
}
