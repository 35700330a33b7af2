/*
 * Opens the shop dialog, on a given category when one is passed. It remembers the state that was
 * active when it was constructed, so Exit returns to that state if it was a visit state and to the
 * default state otherwise.
 */
using System;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using UnityEngine;

namespace Sh.LocationState
{
    public class MainStateShop : MainStateBase
    {
        private ShopDialog _dialog;

        private CategoryType? _category;

        /// <summary>
        /// Captured in the constructor, before this state is set, so it holds the state being
        /// replaced.
        /// </summary>
        private readonly ILocationState _previousLocationState;

        public MainStateShop(CategoryType? category)
            : this()
        {
            _category = category;
        }

        public MainStateShop()
        {
            _previousLocationState = Game.Instance.Location.GetState();
        }

        protected override bool HasMainButtons()
        {
            return false;
        }

        public override void OnEnter()
        {
            // The main screen is shown only when coming from a main state.
            if (_previousLocationState is MainStateBase)
            {
                ShowMainScreenOnly();
            }

            _dialog = Main.Instance.GuiManager.ShowDialog<ShopDialog>();

            if (_category != null)
            {
                _dialog.OpenCategory(_category.Value);
            }
        }

        public override void OnExit()
        {
            if (_dialog != null)
            {
                _dialog.Hide(false);
                _dialog = null;
            }
        }

        public bool HasCurrentCategory()
        {
            return _category != null;
        }

        public CategoryType GetCurrentCategory()
        {
            // Throws when no category was given; call HasCurrentCategory first.
            return _category.Value;
        }

        protected override bool SwitchToEditorAllowed()
        {
            return false;
        }

        public void Exit()
        {
            // Close callbacks are moved out before the state switch and run after it, once the
            // next state is in place.
            Action callbacks = _dialog != null ? _dialog.MoveCloseCallbacks() : null;

            if (_previousLocationState is VisitStateBase)
            {
                Game.Instance.Location.SetState(_previousLocationState);
            }
            else
            {
                Game.Instance.Location.SetState(MainStateDefault.Instance);
            }

            callbacks?.Invoke();
        }

        public override bool TryForceExitOnShowWindow()
        {
            Game.Instance.Location.SetState(MainStateDefault.Instance);
            return true;
        }

    }
}
