/*
 * Shows one collection card with its image, owned count and new marker, in one of two modes.
 * InitWithManager binds the slot to a set manager and subscribes to its card count and new-card
 * events, so the slot updates itself and opens the card info dialog when clicked. InitWithCard
 * shows fixed values with the button disabled and adds no subscriptions. Clear drops the
 * subscriptions; it runs when the manager changes and on destroy.
 */
using Sh.Collections;
using Sh.Collections.Data;
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Collections
{
    public class CollectionCardSlot : MonoBehaviour
    {
        [SerializeField]
        private Image _cardImage;

        [SerializeField]
        private Image _frameImage;
        
        [SerializeField]
        private GameObject _throbber;
        
        [SerializeField]
        private GameObject _counter;
        
        [SerializeField]
        private Text _counterText;
        
        [SerializeField]
        private Button _button;

        [SerializeField]
        private Animator _animator;

        [SerializeField]
        private GameObject _newIcon;

        private CollectionCard _card;
        private ICollectionSetManager _manager;

        /// <summary>
        /// Anchored position of the new marker before its first move, kept so repeated moves don't
        /// keep shifting it.
        /// </summary>
        private Vector2? _originalNewIconPosition;
        
        public void InitWithManager(ICollectionSetManager manager, CollectionCard card)
        {
            // Subscribes only when the manager changes, so a second call with the same manager
            // just swaps the card without adding handlers twice; Clear detaches the old manager
            // first.
            if (_manager != manager)
            {
                Clear();
                _manager = manager;
                _manager.GetCards().CardCountChanged += OnCardCountChanged;
                _manager.GetCounters().NewCardsChanged += OnNewCardsChanged;
            }
            // The card is set after Clear, which nulls it.
            _card = card;
            RefreshCardImage(card);
            RefreshCount(manager.GetCards().GetCollectedCardCount(card.Id));
            EnableOpenInfoDialog();
            RefreshNewIcon();
        }

        public void InitWithCard(CollectionCard card, int count, bool markAsNew)
        {
            RefreshCardImage(card);
            RefreshCount(count);
            _newIcon.SetActive(markAsNew);
            _button.enabled = false;
        }

        public void MoveNewMarkUp()
        {
            var rectTransform = _newIcon.GetComponent<RectTransform>();
            if (_originalNewIconPosition == null)
            {
                _originalNewIconPosition = rectTransform.anchoredPosition;
            }
            // Always 20 units above the original position; for example an original y of 10 gives
            // 30 however many times this runs.
            rectTransform.anchoredPosition = new Vector2(_originalNewIconPosition.Value.x, _originalNewIconPosition.Value.y + 20f);
        }

        public void Show(string animationName)
        {
            _animator.enabled = true;
            // Plays from the start of the clip (normalized time 0) on layer 0.
            _animator.Play(animationName, 0, 0);
        }

        public void ShowImmediate(string animationName)
        {
            _animator.enabled = true;
            // Jumps to the end of the clip (normalized time 1), showing the final state at once.
            _animator.Play(animationName, 0, 1);
        }

        private void EnableOpenInfoDialog()
        {
            SetClickHandler(OpenInfo);
        }

        private void OpenInfo()
        {
            // Slots set up through InitWithCard have no manager, so a click does nothing.
            if (_manager == null)
            {
                return;
            }

            _manager.GetCounters().CollectionCardWatched(_card);
            var dialog = Main.Instance.GuiManager.ShowDialog<CollectionCardInfoDialog>();
            // The dialog gets the current collected count and the id of the bound manager's set.
            dialog.Init(new CollectionCardWithCount(_card, _manager.GetCards().GetCollectedCardCount(_card.Id),false), _manager.Data.Id);
        }

        private void SetClickHandler(UnityEngine.Events.UnityAction callback)
        {
            _button.enabled = true;
            // Old listeners are removed so repeated calls leave exactly one click handler.
            _button.onClick.RemoveAllListeners();
            _button.onClick.AddListener(callback);
        }

        private void RefreshCardImage(CollectionCard card)
        {
            // The image stays hidden behind the throbber until the asynchronous load finishes.
            _cardImage.enabled = false;
            _throbber.SetActive(true);

            RawIconLoader.Load(_cardImage, card.GetIconName(), () =>
            {
                _cardImage.preserveAspect = true;
                _cardImage.enabled = true;
                _throbber.SetActive(false);
            });
        }
        
        private void RefreshCount(int count)
        {
            // A count of zero or less greys the card and frame; the counter shows only from 2
            // upward, so 3 shows the formatted number followed by x while 1 shows nothing.
            var cardIsEmpty = count <= 0;
            Desaturation.SetEnabled(_cardImage.gameObject, cardIsEmpty);
            Desaturation.SetEnabled(_frameImage.gameObject, cardIsEmpty);
            
            if (count > 1)
            {
                _counterText.text = count.FormatInt() + "x";
                _counter.SetActive(true);
            }
            else
            {
                _counter.SetActive(false);
            }
        }

        protected void OnDestroy()
        {
            Clear();
        }

        /// <summary>
        /// Unsubscribes from the bound manager and forgets both manager and card, leaving the slot
        /// unbound.
        /// </summary>
        private void Clear()
        {
            if (_manager != null)
            {
                _manager.GetCards().CardCountChanged -= OnCardCountChanged;
                _manager.GetCounters().NewCardsChanged -= OnNewCardsChanged;
                _manager = null;
            }
            _card = null;
        }

        private void RefreshNewIcon()
        {
            // The marker is hidden whenever the slot is unbound.
            _newIcon.SetActive(_manager != null && _card != null && _manager.GetCounters().IsNewCard(_card));
        }

        private void OnNewCardsChanged()
        {
            RefreshNewIcon();
        }

        private void OnCardCountChanged(CollectionCard card)
        {
            // The event fires for any card in the set, so only a matching id updates this slot.
            if (_manager != null && _card != null && card.Id == _card.Id)
            {
                RefreshCount(_manager.GetCards().GetCollectedCardCount(card.Id));
            }
        }
    }
}
