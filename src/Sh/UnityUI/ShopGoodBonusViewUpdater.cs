/*
 * Cycles a shop good's bonus view through a list of states, showing each for the time its
 * GetTimeToPlay returns. On each switch it invokes the request-update callback. RefreshView draws
 * the current state on the given controller, or hides the view when there are no states. The
 * pending switch is kept as an enumerator so it can be stopped on a new Init and started when the
 * object is enabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
    public class ShopGoodBonusViewUpdater : MonoBehaviour
    {
        private List<IShopGoodBonusViewState> _states;

        private int _currentStateIndex;

        private IEnumerator _goToNextStateCoroutine;

        private Action _requestUpdateAction;

        public void Init(IEnumerable<IShopGoodBonusViewState> states, Action requestUpdateAction)
        {
            _requestUpdateAction = requestUpdateAction;
            // ToList copies the states, so later changes to the source do not affect the cycle. A
            // null source stays null and counts as having no states.
            _states = states == null ? null : states.ToList();
            StopGoToNextStateCoroutine();

            if (!HasStates())
            {
                return;
            }

            // Starting at -1 makes the first NextState call show state 0.
            _currentStateIndex = -1;
            NextState();
        }

        private void StopGoToNextStateCoroutine()
        {
            if (_goToNextStateCoroutine != null)
            {
                StopCoroutine(_goToNextStateCoroutine);
                _goToNextStateCoroutine = null;
            }
        }

        private void NextState()
        {
            if (!HasStates())
            {
                Logger.Warning("ShopGoodBonusViewUpdater.NextState no states");
                return;
            }

            ++_currentStateIndex;

            // Wraps around. For example, with states of 2 s and 5 s, the first shows for 2 s, the
            // second for 5 s, then the first again.
            if (_currentStateIndex >= _states.Count)
            {
                _currentStateIndex = 0;
            }

            StopGoToNextStateCoroutine();
            CallUpdate();
            // The wait uses real time, so it is not affected by Time.timeScale.
            _goToNextStateCoroutine = SwitchToNextState(CurrentState.GetTimeToPlay());

            // While the object is inactive the coroutine is only stored; OnEnable starts it.
            if (isActiveAndEnabled)
            {
                StartCoroutine(_goToNextStateCoroutine);
            }
        }

        private void OnEnable()
        {
            if (_goToNextStateCoroutine != null)
            {
                StartCoroutine(_goToNextStateCoroutine);
            }
        }

        private IEnumerator SwitchToNextState(float timeToPlay)
        {
            yield return new WaitForSecondsRealtime(timeToPlay);
            NextState();
        }

        private IShopGoodBonusViewState CurrentState
        {
            get { return _states[_currentStateIndex]; }
        }

        public void RefreshView(ShopGoodBonusViewController bonusViewController)
        {
            if (!HasStates())
            {
                bonusViewController.Hide();
                return;
            }

            CurrentState.Refresh(bonusViewController);
        }

        private bool HasStates()
        {
            return _states != null && _states.Count > 0;
        }

        private void CallUpdate()
        {
            if (_requestUpdateAction != null)
            {
                _requestUpdateAction();
            }
        }
    }
}
