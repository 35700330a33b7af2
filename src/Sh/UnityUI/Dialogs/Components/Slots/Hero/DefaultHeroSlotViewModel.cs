/*
 * Describes a slot showing a known hero, configured through chained setters that each store one
 * option and return the same instance. The slot view reads those options through the getters; the
 * frame is fixed to DefaultGolden and the icon is always present. Clicking is optional: one of the
 * click setters installs a delegate, IsClickable reports whether one exists, and HandleClick runs
 * it or logs an error.
 */
using Sh.Heroes;
using Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;
using System;

namespace Sh.UnityUI.Dialogs.Components.Slots.Hero
{
    public class DefaultHeroSlotViewModel : IHeroSlotViewModel
    {
        private readonly IHeroData _data;
        private readonly HeroSlotGeometryType _geometryType;
        private bool _desaturated = false;
        private bool _nameVisible = true;
        private bool _hasWhiteNameColor = false;
        /// <summary>
        /// Left unset, the font size and the background type below hold their enums' zero value.
        /// </summary>
        private HeroSlotFontSize _fontSize;
        /// <summary>
        /// Null until a click setter runs; each click setter replaces any earlier handler, so the
        /// last one called wins.
        /// </summary>
        private Action _onClick = null;
        private HeroSlotIconBackgroundType _backgroundType;
        private bool _trasparent = false;

        public DefaultHeroSlotViewModel(IHeroData data, HeroSlotGeometryType geometryType)
        {
            _data = data;
            _geometryType = geometryType;
        }

        public DefaultHeroSlotViewModel SetBackgroundType(HeroSlotIconBackgroundType value)
        {
            _backgroundType = value;
            return this;
        }

        public DefaultHeroSlotViewModel SetDesaturated(bool value)
        {
            _desaturated = value;
            return this;
        }

        public DefaultHeroSlotViewModel SetHasWhiteNameColor(bool value)
        {
            _hasWhiteNameColor = value;
            return this;
        }

        public DefaultHeroSlotViewModel SetFontSize(HeroSlotFontSize value)
        {
            _fontSize = value;
            return this;
        }

        /// <summary>
        /// Friendly dialogs get EmptyHeroDialogOwnerViewModel.Instance as owner, while enemy
        /// dialogs need the caller's owner.
        /// </summary>
        public DefaultHeroSlotViewModel SetOpenFriendlyImmutableDialogOnClickHandler()
        {
            return SetOpenImmutableDialogOnClickHandler(true, EmptyHeroDialogOwnerViewModel.Instance);
        }

        public DefaultHeroSlotViewModel SetOpenEnemyImmutableDialogOnClickHandler(IHeroDialogOwnerViewModel owner)
        {
            return SetOpenImmutableDialogOnClickHandler(false, owner);
        }

        private DefaultHeroSlotViewModel SetOpenImmutableDialogOnClickHandler(bool isFriendly, IHeroDialogOwnerViewModel owner)
        {
            // The lambda captures the hero data, the flag and the owner, and builds a new
            // ImmutableHeroDialogController on every click before showing HeroDialog with it.
            _onClick = () =>
            {
                ImmutableHeroDialogController controller = new ImmutableHeroDialogController(_data, isFriendly, owner);
                Main.Instance.GuiManager.ShowDialog<HeroDialog>().Init(controller);
            };
            return this;
        }

        public DefaultHeroSlotViewModel SetOpenMutableDialogOnClickHandler(ILocationHeroManager manager)
        {
            // The method group binds to this manager instance now, so later clicks call
            // OpenHeroDialog on it with no arguments.
            _onClick = manager.OpenHeroDialog;
            return this;
        }

        public DefaultHeroSlotViewModel SetNameVisible(bool value)
        {
            _nameVisible = value;
            return this;
        }

        public DefaultHeroSlotViewModel SetTransparent(bool value)
        {
            _trasparent = value;
            return this;
        }

        /// <summary>
        /// Holds no resources, so nothing is released.
        /// </summary>
        public void Dispose()
        {
        }

        public bool HasHeroIcon()
        {
            return true;
        }

        public string GetName()
        {
            return _data.GetName();
        }

        public bool IsNameVisible()
        {
            return _nameVisible;
        }

        public HeroSlotFrameType GetFrameType()
        {
            return HeroSlotFrameType.DefaultGolden;
        }

        public bool IsIconDesaturated()
        {
            return _desaturated;
        }

        public HeroSlotIconBackgroundType GetIconBackgroundType()
        {
            return _backgroundType;
        }

        public bool IsTransparent()
        {
            return _trasparent;
        }

        /// <summary>
        /// True once any click setter has run; HandleClick relies on the same null check.
        /// </summary>
        public bool IsClickable()
        {
            return _onClick != null;
        }

        public void HandleClick()
        {
            if (_onClick != null)
            {
                _onClick();
            }
            else
            {
                Logger.Error("DefaultHeroSlotViewModel.HandleClick no handler");
            }
        }

        public HeroSlotGeometryType GetGeometryType()
        {
            return _geometryType;
        }

        public bool HasWhiteNameColor()
        {
            return _hasWhiteNameColor;
        }

        public HeroSlotFontSize GetFontSize()
        {
            return _fontSize;
        }
    }
}
