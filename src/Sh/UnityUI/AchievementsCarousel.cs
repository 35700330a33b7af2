/*
 * Builds the achievement list on a generic carousel whose factory instantiates AchievementPanel
 * copies and whose callback parents each panel into the vertical layout. Init loads sorted data
 * the first time and afterwards only re-initialises the panels already shown. The other public
 * methods find a shown panel to animate, or scroll to the first achievement whose reward can be
 * claimed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Sh.Settings;
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class AchievementCarousel : MonoBehaviour
	{
	    [NonSerialized] private Carousel_DEPRECATED<Achievement> _carousel;
        [SerializeField] private CarouselScroller_DEPRECATED _scrollDeprecated;
		[SerializeField] private VerticalLayoutGroup _layout;

	    [SerializeField] private AchievementPanel _itemPrefab;
        
		protected void Awake()
		{
            _carousel = new Carousel_DEPRECATED<Achievement>(_scrollDeprecated,
                new AchievementCarouselFactory(_itemPrefab), AddItemToLayout);
		}

        /// <summary>
        /// Orders by PlaceInOrder and breaks ties by Id, so equal places still sort in a fixed
        /// order; e.g. two entries at place 2 with ids 5 and 3 put id 3 first.
        /// </summary>
        private static int AchievementComparator(Achievement lhs, Achievement rhs)
        {
            if (lhs.PlaceInOrder < rhs.PlaceInOrder)
                return -1;

            if (lhs.PlaceInOrder > rhs.PlaceInOrder)
                return 1;

            // at least id comporator must be here
            if (lhs.Id < rhs.Id)
                return -1;

            if (lhs.Id > rhs.Id)
                return 1;

            return 0;
        }

        public void Init(IList<Achievement> data)
		{
            // With no panels shown yet the data is copied, sorted and loaded; sorting the copy
            // leaves the caller's list order unchanged.
            if (_carousel.GetVisibleCarouselItems().Count == 0)
            {
                var achievements = new List<Achievement>();
			    achievements.AddRange(data);
			
			    // Sort achievements manually
			    achievements.Sort(AchievementComparator);
			
			    // Setup carousel
			    _carousel.Init(achievements);
			    return;
            }

		    // Once panels exist the passed list is ignored and each shown panel is re-initialised
		    // with its own data.
		    foreach (var item in _carousel.GetVisibleCarouselItems())
		        item.Init(item.Data);
		}


        public void AnimateSuitableItem(Achievement achievement)
        {
            // Only panels currently shown are searched; if none has the id, nothing is animated.
            var panel = (AchievementPanel)_carousel.GetVisibleCarouselItems()
                .FirstOrDefault(element => element.Data.Id == achievement.Id);
            if (panel != null)
                panel.AnimateLastCrown();
        }

        public void TryScrollToFirstAvailableAchievement()
        {
            var achievementsManager = Main.Instance.Session.Achievements;
            int idx = 0;
            // idx follows the carousel's data order; if no achievement can claim a reward, the
            // carousel does not scroll.
            foreach (var achievement in _carousel.GetDataList())
            {
                var tmpAchievement = achievement;
                var entry = achievementsManager.GetSuitableAchievementEntry(tmpAchievement);
                if (achievementsManager.CanClaimReward(tmpAchievement, entry))
                {
                    _carousel.SetFirstItemIndex(idx, true);
                    break;
                }
                idx++;
            }
        }
        #region PRIVATE METHODS

        private void AddItemToLayout(ICarouselItem<Achievement> itemAchievement)
        {
	        var panel = (AchievementPanel)itemAchievement;
            // worldPositionStays false makes the panel take its position from the layout instead
            // of keeping its world placement.
            panel.transform.SetParent(_layout.transform, false);
        }

		protected virtual void OnDestroy()
		{
            _carousel.Clear(true);
        }

        #endregion
    }

    public class AchievementCarouselFactory : ICarouselFactory<Achievement>
    {
        #region PRIVATE FIELDS

        private readonly AchievementPanel _prefab;

        #endregion

        #region CONSTRUCTOR

        public AchievementCarouselFactory(AchievementPanel prefab)
        {
            _prefab = prefab;
        }

        #endregion

        #region PUBLIC METHODS

        public virtual ICarouselItem<Achievement> Create()
        {
            // Each call returns a new copy of the prefab.
            return UnityEngine.Object.Instantiate(_prefab);
        }

        #endregion
    }
}
