/*
 * Describes a slot with no hero: no icon, an empty name that is never shown, and no click. Frame
 * and geometry are fixed by the constructor, while the icon background starts as PlayerTransparent
 * and can be changed through a chained setter that returns the same instance.
 */
using Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.Components.Slots.Hero
{
    public class EmptyHeroSlotViewModel : IHeroSlotViewModel
    {
        private HeroSlotIconBackgroundType _iconBackgroundType = HeroSlotIconBackgroundType.PlayerTransparent;

        private readonly HeroSlotFrameType _frameType;
        private readonly HeroSlotGeometryType _geometryType;

        public EmptyHeroSlotViewModel(HeroSlotFrameType frameType, HeroSlotGeometryType geometryType)
        {
            _frameType = frameType;
            _geometryType = geometryType;
        }

        /// <summary>
        /// Returns this so it can be chained right after construction.
        /// </summary>
        public EmptyHeroSlotViewModel SetIconBackgroundType(HeroSlotIconBackgroundType value)
        {
            _iconBackgroundType = value;
            return this;
        }

        public void Dispose()
        {
        }

        public bool HasHeroIcon()
        {
            return false;
        }

        public string GetName()
        {
            return string.Empty;
        }

        public bool IsNameVisible()
        {
            return false;
        }

        public HeroSlotFrameType GetFrameType()
        {
            return _frameType;
        }

        public bool IsIconDesaturated()
        {
            return false;
        }

        public HeroSlotIconBackgroundType GetIconBackgroundType()
        {
            return _iconBackgroundType;
        }

        public bool IsTransparent()
        {
            return false;
        }

        public bool IsClickable()
        {
            return false;
        }

        /// <summary>
        /// Since IsClickable returns false, callers are not expected to get here; a call only logs
        /// an error and does nothing else.
        /// </summary>
        public void HandleClick()
        {
            Logger.Error("EmptyHeroSlotViewModel.HandleClick should not be called");
        }

        public HeroSlotGeometryType GetGeometryType()
        {
            return _geometryType;
        }

        public bool HasWhiteNameColor()
        {
            return false;
        }

        public HeroSlotFontSize GetFontSize()
        {
            // Always Default, as the name is never shown.
            return HeroSlotFontSize.Default;
        }
    }
}
