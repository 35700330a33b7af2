/*
 * Shows a drop of collection cards as a panel. Cards are laid out five per row and each fades in
 * after a staggered delay; the panel then waits, fades out and destroys itself. Init is called
 * with the drop and a completion callback, and the layout depends on whether the drop came from
 * the shop. SpeedUp lets the user skip ahead, first revealing every card and on the next call
 * destroying the panel. However the panel is destroyed, the completion callback is invoked once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Sh.Collections;
using Sh.Utils.Log;
using Sh.Settings;
using Sh.Tutorial;
using Sh.UI;
using Sh.Utils;
namespace Sh.UnityUI.Dialogs.Collections.NewCardsNotification
{
    public class NewCardsNotificationPanel : MonoBehaviour
    {
        [SerializeField] private CollectionCardSlot _cardPrefab;
        [SerializeField] private RectTransform _cardsRowPrefab;
        [SerializeField] private RectTransform _rowsParent;
        [SerializeField] private RectTransform _textParent;
        [SerializeField] private CanvasGroup _canvasGroup;
        [SerializeField] private Text _reasonText;

        /// <summary>
        /// Seconds between successive cards appearing; it also sets how long the panel waits before
        /// fading.
        /// </summary>
        private const float ShowCardDelay = 0.1f;
        private Action _onDisplayComplete;
        private IEnumerator _coroutine;
        private List<CollectionCardSlot> _cards;
        /// <summary>
        /// Set once the cards are fully shown, either after the timed wait or by ShowImmediate.
        /// SpeedUp uses it to choose between revealing the cards and closing the panel.
        /// </summary>
        private bool _showed;
        private NewCardsDrop _drop;

        public void Init(NewCardsDrop drop, Action onDisplayComplete)
        {
            _drop = drop;
            _onDisplayComplete = onDisplayComplete;
            
            RectTransform currentRow = null;

            int activeRowsCount = 0;
            _cards = new List<CollectionCardSlot>();
            for (int i = 0; i < drop.GetCardsCount(); i++)
            {
                // A new row starts every fifth card, so 12 cards open rows at indexes 0, 5 and 10,
                // three rows in all.
                if (i % 5 == 0)
                {
                    currentRow = Instantiate(_cardsRowPrefab, _rowsParent);
                    currentRow.gameObject.SetActive(true);
                    activeRowsCount++;
                }

                CollectionCardSlot card = Instantiate(_cardPrefab, currentRow);
                CollectionCardWithCount cardData = drop.GetCards()[i];
                card.InitWithCard(cardData.Card, cardData.Count, cardData.IsNew);
                card.MoveNewMarkUp();
                // The reveal coroutine runs on the card rather than the panel, so stopping the
                // panel's coroutine does not stop it.
                card.StartCoroutine(ShowCard(card, drop.GetSettings().GetSlotAnimation(), i));
                _cards.Add(card);
            }

            bool haveReason = drop.GetSettings().HasLocalizedReason();
            if (haveReason)
            {
                _reasonText.text = drop.GetSettings().GetLocalizedReason();
            }
            _reasonText.gameObject.SetActive(haveReason);
            
            // Total height of the rows, with 20 units of spacing per row: 2 rows of 100-unit cards
            // give 240.
            float rowHeightWithOffset = activeRowsCount * (20 + (_cardPrefab.transform as RectTransform).rect.height);
            if (drop.GetSettings().IsFromShop())
            {
                _rowsParent.anchorMin = new Vector2(0.5f, 0.5f);
                _rowsParent.anchorMax = new Vector2(0.5f, 0.5f);
                // Shop drops are centred. The rows shift up by half their height minus 90, and the
                // text sits 160 above the rows when there is a reason, or 90 above without one.
                _rowsParent.anchoredPosition = new Vector2(0, _rowsParent.anchoredPosition.y + rowHeightWithOffset/2f - 90);
                
                _textParent.anchorMin = new Vector2(0.5f, 0.5f);
                _textParent.anchorMax = new Vector2(0.5f, 0.5f);
                _textParent.anchoredPosition = new Vector2(0, _rowsParent.anchoredPosition.y + (haveReason ? 160 : 90));
            }
            else
            {
                _rowsParent.anchorMin = new Vector2(0.5f, 1f);
                _rowsParent.anchorMax = new Vector2(0.5f, 1f);
                // Other drops hang from the top. The rows start at -20 and the text sits directly
                // below them, which is -260 in the 240 example.
                _rowsParent.anchoredPosition = new Vector2(0, -20);
                
                _textParent.anchorMin = new Vector2(0.5f, 1f);
                _textParent.anchorMax = new Vector2(0.5f, 1f);
                _textParent.anchoredPosition = new Vector2(0, _rowsParent.anchoredPosition.y - rowHeightWithOffset);
            }

            
            // Any running timer is stopped first, so a repeated Init does not leave two destroy
            // timers running.
            StopCurrentCoroutine();
            _coroutine = DestroyByTime(drop.GetCardsCount());
            StartCoroutine(_coroutine);

            Main.Instance.Audio.PlaySound("UI_CollectionCards_Drop", 1f);
        }
        
        

        public void SpeedUp()
        {
            if (!_showed)
            {
                ShowImmediate();
            }
            else
            {
                Destroy(gameObject);
            }
        }

        /// <summary>
        /// This also stops the destroy timer. After this the panel stays until SpeedUp is called
        /// again or the panel is destroyed from outside.
        /// </summary>
        private void ShowImmediate()
        {
            StopCurrentCoroutine();
            foreach (var card in _cards)
            {
                var canvasGroup = card.GetComponent<CanvasGroup>();
                canvasGroup.alpha = 1;
                card.StopAllCoroutines();
                card.ShowImmediate(_drop.GetSettings().GetSlotAnimation());
                
            }

            _showed = true;
        }

        private static IEnumerator ShowCard(CollectionCardSlot card, string slotAnimationName, int cardIndex)
        {
            var canvasGroup = card.GetComponent<CanvasGroup>();
            canvasGroup.alpha = 0;
            // Card i waits i times 0.1 seconds, so the card at index 7 appears after 0.7 seconds.
            yield return new WaitForSeconds(cardIndex * ShowCardDelay);
            canvasGroup.alpha = 1;
            card.Show(slotAnimationName);
        }

        private IEnumerator DestroyByTime(int cardsCount)
        {
            // The time for all cards to appear, plus half a second: 12 cards give 1.7 seconds.
            float showTime = cardsCount * ShowCardDelay + 0.5f;
            float startAlpha = _canvasGroup.alpha;
            // The reveal wait is skipped when the panel starts below full opacity.
            if (startAlpha >= 1)
            {
                yield return new WaitForSeconds(showTime);
            }

            _showed = true;
            yield return new WaitForSeconds(2f);

            // The fade is timed with real time since startup, so time scale does not affect it. It
            // lasts half a second from full starting alpha.
            float startDissappearTime = Time.realtimeSinceStartup;
            float timeToDisappear = startAlpha * 0.5f;

            while (Time.realtimeSinceStartup - startDissappearTime < timeToDisappear)
            {
                _canvasGroup.alpha = startAlpha - (Time.realtimeSinceStartup - startDissappearTime) / timeToDisappear;
                yield return null;
            }

            Destroy(gameObject);
        }

        protected void OnDestroy()
        {
            CallOnCompleteAction();
        }

        private void CallOnCompleteAction()
        {
            // The callback is skipped while the application is quitting, and it is cleared after
            // use so it runs at most once.
            if (_onDisplayComplete == null || Main.Instance.IsApplicationQuiting)
            {
                return;
            }
            
            _onDisplayComplete();
            _onDisplayComplete = null;
        }

        private void StopCurrentCoroutine()
        {
            if (_coroutine == null)
            {
                return;
            }
            
            StopCoroutine(_coroutine);
            _coroutine = null;
        }
    }
}
