/*
 * Triggers device vibration through an Android Java class, gated by a user setting and a device
 * capability check. Both values are cached in nullable statics. Support is queried from Java once;
 * the setting is loaded on first read, with true as the default, and saved only when it changes.
 */
using System.Runtime.CompilerServices;
using Sh.Settings;
using UnityEngine;

namespace Sh
{
	public static class VibroHelper
	{
		public static void Vibrate(VibroPattern pattern)
		{
            if (!VibroEnabled || !SupportsVibro)
			{
				return;
			}
			var aClass = new AndroidJavaClass("com.my.hustlecastle.Device");
			// The Java side receives the pattern's integer enum value.
			aClass.CallStatic("vibrate", (int)pattern);
		}

		public static bool SupportsVibro
		{
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
			get
			{
				if (_vibroSupported.HasValue)
				{
					return _vibroSupported.Value;
				}
				var aClass = new AndroidJavaClass("com.my.hustlecastle.Device");
                _vibroSupported = aClass.CallStatic<bool>("supportsVibro");
				return _vibroSupported.Value;
			}
		}

		public static bool VibroEnabled
		{
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
			get
			{
				if (!_vibroEnabled.HasValue)
				{
                    _vibroEnabled = SharedData.Common.LoadBool("vibro", true);
				}
				return _vibroEnabled.Value;
			}
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			set
			{
				// Reading VibroEnabled first loads the stored value, so assigning the same value
				// skips the save.
				if (VibroEnabled == value)
				{
					return;
				}
				_vibroEnabled = value;
				SharedData.Common.SaveBool("vibro", _vibroEnabled.Value);
			}
		}

		private static bool? _vibroSupported;
		private static bool? _vibroEnabled;
	}
}
