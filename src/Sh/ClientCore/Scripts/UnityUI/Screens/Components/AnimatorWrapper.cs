/*
 * Holds one callback. OnEventCallback invokes it only if one is set, and a later SetEndCallback
 * replaces the earlier one.
 */
using System;
using UnityEngine;

namespace Sh.ClientCore.Scripts.UnityUI.Screens.Components
{
    public class AnimatorWrapper : MonoBehaviour
    {
        private Action _onEventCallback;
        
        public void SetEndCallback(System.Action onEventCallback)
        {
            _onEventCallback = onEventCallback;
        }
        
        public void OnEventCallback()
        {
            if (_onEventCallback != null)
            {
                _onEventCallback();
            }
        }
    }
}
