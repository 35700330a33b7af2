/*
 * Builds the social network screen from FakeSocialNetworkState: a grid of character photos and a
 * carousel of visible wallposts whose owners are available. Clicking a photo replaces the grid
 * with that character's page. That page is a carousel headed by a CharacterForCarousel info item
 * and followed by the character's posts. Refresh must run RefreshCharacters before InitWallposts,
 * because wallpost owners are looked up in the character cache that RefreshCharacters fills.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using Sh.Settings;
using Sh.UI;

namespace Sh.UnityUI
{
    public class FakeSocialNetworkView : MonoBehaviour
    {
        [SerializeField] private RectTransform _charactersListContainer;
        [SerializeField] private RectTransform _charactersGrid;        
        [SerializeField] private FakeSocialCharacterPhoto _photoPrefab;
        [SerializeField] private ScrollRect _charactersScroll;
        [SerializeField] private RectTransform _scrollArrow;
        [SerializeField] private FakeSocialCarousel _wallposts;
        [SerializeField] private FakeSocialCarousel _characterPage;
        [SerializeField] private RectTransform _backToCharactersButton;
        /// <summary>
        /// Maps id to character. It is filled on grid rebuilds and never cleared, and it holds the
        /// shared state instances, so later state refreshes show through.
        /// </summary>
        private Dictionary<int, SocialCharacter> _cachedCharacters = new Dictionary<int, SocialCharacter>();
     
        public void Refresh()
        {
            RefreshCharacters();
            InitWallposts();
        }

        private void RefreshCharacters()
        {
            ClearCharacters();
            _characterPage.gameObject.SetActive(false);
            _backToCharactersButton.gameObject.SetActive(false);
            _charactersGrid.gameObject.SetActive(true);
            _charactersListContainer.gameObject.SetActive(true);
            List<SocialCharacter> characters = FakeSocialNetworkState.GetCharacterInfos();
            foreach (SocialCharacter character in characters)
            {
                if (!_cachedCharacters.ContainsKey(character.Id))
                {
                    _cachedCharacters.Add(character.Id, character);
                }
                FakeSocialCharacterPhoto photo = Instantiate(_photoPrefab);
                photo.Init(character, OnCharacterClicked);
                photo.transform.SetParent(_charactersGrid, false);
            }

            RefreshScrollArrowVisibility();
        }

        private void ClearCharacters()
        {
            // Each child is detached before Destroy because Destroy only takes effect at the end
            // of the frame; without SetParent(null), childCount would not fall and the loop would
            // not end.
            while (_charactersGrid.childCount > 0)
            {
                Transform oldChild = _charactersGrid.GetChild(0);
                oldChild.SetParent(null);
                Destroy(oldChild.gameObject);
            }
        }

        private void InitWallposts()
        {
            List<IFakeSocialCarouselItem> wallposts = new List<IFakeSocialCarouselItem>();
            foreach (Wallpost wallpost in FakeSocialNetworkState.GetWallposts())
            {
                // Indexing throws if an owner was never cached, so this step needs
                // RefreshCharacters to have run first.
                SocialCharacter owner = _cachedCharacters[wallpost._wallpostDescription.OwnerId];
                if (owner.Available)
                {
                    wallposts.Add(wallpost);
                }
            }
            _wallposts.Init(wallposts);
        }

        private void OnCharacterClicked(SocialCharacter character)
        {
            _charactersGrid.gameObject.SetActive(false);
            _characterPage.gameObject.SetActive(true);
            List<IFakeSocialCarouselItem> characterWallposts = character.Wallposts.Select(item=>(IFakeSocialCarouselItem)item).ToList();
            characterWallposts.Insert(0, new CharacterForCarousel(character));//hack to show character info above wallposts
            _characterPage.Init(characterWallposts);
            _backToCharactersButton.gameObject.SetActive(true);
        }

        public void OnCharactersScrolled(Vector2 position)
        {
            // The scroll position argument is unused; visibility is read from the scroll rect.
            RefreshScrollArrowVisibility();
        }

        private void RefreshScrollArrowVisibility()
        {
            // The arrow shows only with more than four photos and while the grid is not scrolled
            // to the bottom. verticalNormalizedPosition is 0 at the bottom, and 0.01 allows for
            // rounding.
            _scrollArrow.gameObject.SetActive(_charactersGrid.childCount > 4 && _charactersScroll.verticalNormalizedPosition > 0.01f);
        }

        public void BackToCharacters()
        {
            // Rebuilds the grid from the current state, which also hides the character page and
            // the back button.
            RefreshCharacters();
        }
    }
}
