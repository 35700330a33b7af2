/*
 * Receives display-cutout insets as a string from the Android side and caches them as pixel counts
 * for the horizontal, top and bottom edges. Init stores a change callback and asks a Java helper
 * class to send the insets. DisplayCutoutChanged then parses the "h;t;b" text, drops malformed or
 * unchanged values, and fires the callback only when a value differs. The getters return the last
 * accepted values, which stay zero until the first valid message arrives.
 */
using System;
using Sh.Utils.Log;
using UnityEngine;

namespace Sh.Platform
{
	public class SafeAreaFieldsDelegate : MonoBehaviour
	{
		public void DisplayCutoutChanged(string value)
		{
            var split = value.Split(';');
            if (split.Length != 3)
            {
                Logger.Error("SafeAreaFieldsDelegate.DisplayCutoutChanged split error: " + value);
                return;
            }
			Logger.LogFormat("SafeAreaFieldsDelegate.DisplayCutoutChanged: {0}", value);
            if (!int.TryParse(split[0], out int horizontal) || !int.TryParse(split[1], out int top) || !int.TryParse(split[2], out int bottom))
            {
                Logger.Error("SafeAreaFieldsDelegate.DisplayCutoutChanged cannot parse value: " + value);
                return;
            }
            // Example: "0;80;34" sets top to 80 and bottom to 34 and fires the callback; receiving
            // the same string again returns here without a callback.
            if (horizontal == _horizontalInsetsInPixels && top == _topInsetInPixels && bottom == _bottomInsetInPixels)
            {
                return;
            }
            _horizontalInsetsInPixels = horizontal;
            _topInsetInPixels = top;
            _bottomInsetInPixels = bottom;
            _onSafeInsetsChanged?.Invoke();
		}

        public void Init(Action onSafeInsetsChanged)
        {
            _onSafeInsetsChanged = onSafeInsetsChanged;
            var aClass = new AndroidJavaClass("com.my.hustlecastle.DisplayCutoutHelper");
            aClass.CallStatic("requestInsets");
        }

		public int GetHorizontal()
		{
            return _horizontalInsetsInPixels;
		}

		public int GetTop()
		{
            return _topInsetInPixels;
		}

		public int GetBottom()
		{
            return _bottomInsetInPixels;
		}

        private Action _onSafeInsetsChanged;
        private int _horizontalInsetsInPixels;
        private int _topInsetInPixels;
        private int _bottomInsetInPixels;
	}
}
