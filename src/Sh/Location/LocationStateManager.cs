using System;
using Sh.UnityUI.GuiSystem;

namespace Sh.Location
{
    /// <summary>
    /// Holds the location's current state (default, selected room, drag, editor, battle map...):
    /// the state leaving is told first, then the new one is initialised and entered, and the
    /// change is announced.
    /// </summary>
    public class LocationStateManager
    {
        private IMutableScreenManager _screenManager;
        private ILocationState _state;

        public event Action<ILocationState> OnStateChanged;

        public void Init(ILocationState initialState, IMutableScreenManager screenManager)
        {
            _screenManager = screenManager;
            SetState(initialState);
        }

        public ILocationState GetState()
        {
            return _state;
        }

        public void SetState(ILocationState state)
        {
            if (state == null)
            {
                return;
            }

            // The new state is current while the old one leaves, so what its OnExit closes
            // (a dialog that goes through the current state) finds the new one.
            ILocationState previous = _state;
            _state = state;
            if (previous != null)
            {
                previous.OnExit();
            }

            _state.Init(_screenManager);
            _state.OnEnter();

            if (OnStateChanged != null)
            {
                OnStateChanged(_state);
            }
        }

        public void Update()
        {
            if (_state != null)
            {
                _state.Update();
            }
        }

        public void Destroy()
        {
            if (_state != null)
            {
                _state.OnLocationDestroy();
                _state = null;
            }

            OnStateChanged = null;
        }
    }
}
