/*
 * Shows one clan-war squad slot by switching between content views chosen by item type, with one
 * cached instance per type under the content holder. Init subscribes to the info's replace event,
 * activates and refreshes the matching content, names the object, and applies the replace overlay.
 * Clear unsubscribes and must pair with each Init. The replace overlay is parented to the current
 * content, so it is destroyed whenever the type changes.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using Sh.UnityUI.Dialogs.Heroes;
using Sh.Utils.Log;
using UnityEngine;
using Sh.UnityUI.Dialogs.Components.Scrolls;

namespace Sh.UnityUI.Dialogs.ClanWars.Squads
{
    public class ClanWarSquadCarouselItem : CarouselItem<IClanWarSquadCarouselItemInfo>, ScrollHelper.IItem<IClanWarSquadCarouselItemInfo>
    {
        [SerializeField] private RectTransform _contentHolder;
        [SerializeField] private List<ClanWarSquadCarouselItemContent> _contentPrefabs;
        [SerializeField] private Components.ClanWarSquadReplaceContent _replaceContentPrafab;
        

        private ClanWarSquadCarouselItemContent _currentContent;
        private Components.ClanWarSquadReplaceContent _replaceContent;
        
        /// <summary>
        /// Each item type gets one content instance, created on first need. Switching type only
        /// toggles which instance is active.
        /// </summary>
        private readonly Dictionary<ClanWarSquadsCarousel.ClanWarSquadCarouselItemType, ClanWarSquadCarouselItemContent> _contentCache = new Dictionary<ClanWarSquadsCarousel.ClanWarSquadCarouselItemType, ClanWarSquadCarouselItemContent>();

        
        public override IClanWarSquadCarouselItemInfo Data { get; protected set; }

        public float GetSize(IClanWarSquadCarouselItemInfo data)
        {
            // Empty slots take 220 and every other type takes 356.
            return data.GetItemType() == ClanWarSquadsCarousel.ClanWarSquadCarouselItemType.Empty ? 
                220f : 
                356f;
        }

        private ClanWarSquadCarouselItemContent GetOrCreateContent(ClanWarSquadsCarousel.ClanWarSquadCarouselItemType type)
        {
            if (_contentCache.ContainsKey(type))
            {
                return _contentCache[type];
            }
            
            // First throws InvalidOperationException when no prefab in the list reports the
            // requested type.
            ClanWarSquadCarouselItemContent content = Instantiate(_contentPrefabs.First(element => element.GetItemType() == type), _contentHolder, false);
            _contentCache.Add(type, content);

            return content;
        }

        public override void Init(IClanWarSquadCarouselItemInfo data)
        {
            Data = data;

            // Each Init adds a handler, so Clear must run before the item is reused with other
            // info. Otherwise the old info keeps driving this view.
            Data.OnShowReplaceContent += ShowReplaceContent;
            

            if(_currentContent == null)
            {
                _currentContent = GetOrCreateContent(Data.GetItemType());
                _currentContent.gameObject.SetActive(true);
            }
           
            // On a type change the old content is hidden and the cached one is shown. The overlay
            // belonged to the old content, so it is discarded.
            if (_currentContent.GetItemType() != data.GetItemType())
            {
                _currentContent.gameObject.SetActive(false);
                _currentContent = GetOrCreateContent(Data.GetItemType());
                _currentContent.gameObject.SetActive(true);

                if (_replaceContent != null)
                {
                    // Destroy is deferred until the end of the frame, so the overlay is detached
                    // first to drop it from the hierarchy immediately.
                    _replaceContent.transform.SetParent(null);
                    Destroy(_replaceContent.gameObject);
                    _replaceContent = null;
                }
            }

            _currentContent.Refresh(Data);
            gameObject.name = Data.GetGameObjectName();

            // The overlay state is applied now because the event fires only on later changes to
            // ShowReplaceContent.
            ShowReplaceContent();
        }

         public override void Clear()
         {
             Data.OnShowReplaceContent -= ShowReplaceContent; 
         }

         public void ShowReplaceContent()
         {
             if (Data.ShowReplaceContent)
             {
                 // Before Init has picked a content there is nothing to attach the overlay to.
                 if (_currentContent == null)
                 {
                     return;
                 }
                 
                 if (_replaceContent == null)
                 {
                     _replaceContent = Instantiate(_replaceContentPrafab);
                     _replaceContent.transform.SetParent(_currentContent.transform, false);
                 }

                 _replaceContent.Init(Data);
                 _replaceContent.gameObject.SetActive(true);
                 // The content is told each time, as Refresh and hiding the panel revert this.
                 _currentContent.SetReplaceContentVisible(true);
             }
             else
             {
                 HideReplaceContent();                 
             }
         }
         
         /// <summary>
         /// HideReplaceContent only deactivates the overlay, keeping it for reuse. It does nothing
         /// if the overlay was never created.
         /// </summary>
         public void HideReplaceContent()
         {
             if (_replaceContent != null)
             {
                 _replaceContent.gameObject.SetActive(false);
                 _currentContent.SetReplaceContentVisible(false);
             }
         }
    }

    /// <summary>
    /// Each subclass reports the single type it renders, which is how GetOrCreateContent picks its
    /// prefab. Refresh fills the view from the info, and SetReplaceContentVisible adjusts the view
    /// while the overlay is shown.
    /// </summary>
    public abstract class ClanWarSquadCarouselItemContent : MonoBehaviour
    {
        public abstract ClanWarSquadsCarousel.ClanWarSquadCarouselItemType GetItemType();
        public abstract void Refresh(IClanWarSquadCarouselItemInfo info);
        public abstract void SetReplaceContentVisible(bool replaceContentVisible);
    }
}
