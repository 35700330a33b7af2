/*
 * Base for the pages of the rating-and-friends dialog: each page carries its inspector-set page
 * type and is shown or hidden by toggling its own GameObject.
 */
using UnityEngine;

namespace Sh.UnityUI{
    public abstract class AbstractRatingPage : MonoBehaviour {
        [SerializeField] private RatingAndFriendsDialog.PageType _pageType;

        public RatingAndFriendsDialog.PageType PageType => _pageType;

        public void Hide() {
            gameObject.SetActive(false);
        }

        public void Show() {
            gameObject.SetActive(true);
        }

        public bool IsVisible() {
            return gameObject.activeSelf;
        }
    }
}
