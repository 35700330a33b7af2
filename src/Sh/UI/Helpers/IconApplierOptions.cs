/*
 * An immutable set of icon options. Each Set or Use method returns a copy with one field changed,
 * so calls chain from Default. SetCustomThrobber clears AutoThrobber and UseAutoThrobber clears
 * CustomThrobber, so the call made last wins: Default.UseAutoThrobber().SetCustomThrobber(go) ends
 * with AutoThrobber false and CustomThrobber go. Because this is a struct,
 * default(IconApplierOptions) has PreserveAspect false, unlike Default.
 */
namespace Sh.UI.Helpers
{
    using System;

    using UnityEngine;

    public struct IconApplierOptions
	{
		public readonly bool NativeSize;
		/// <summary>
		/// Shown while a dynamic load is pending and hidden once the icon is applied; null means no
		/// custom throbber.
		/// </summary>
		public readonly GameObject CustomThrobber;
		public readonly bool PreserveAspect;
		public readonly bool AutoThrobber;
		public readonly bool ImmediatelyLoadFromBytes;
		/// <summary>
		/// Null leaves the image's localScale unchanged.
		/// </summary>
		public readonly float? Scale;
		public readonly System.Action Callback;

		private IconApplierOptions(bool useNativeSize, GameObject customThrobber, bool preserveAspect, bool autoThrobber, bool immediatelyLoadFromBytes, float? scale, System.Action callback)
		{
			this.NativeSize = useNativeSize;
			this.CustomThrobber = customThrobber;
			this.PreserveAspect = preserveAspect;
			this.AutoThrobber = autoThrobber;
			this.ImmediatelyLoadFromBytes = immediatelyLoadFromBytes;
			this.Scale = scale;
			this.Callback = callback;
		}

		/// <summary>
		/// Preserve aspect on; native size, throbbers and immediate byte loading off; no scale or
		/// callback.
		/// </summary>
		public static IconApplierOptions Default
		{
			get
			{
				return new IconApplierOptions(false, null, true, false, false, null, null);
			}
		}

		public IconApplierOptions SetNativeSize()
		{
			return new IconApplierOptions(true, this.CustomThrobber, this.PreserveAspect, this.AutoThrobber, this.ImmediatelyLoadFromBytes, this.Scale, this.Callback);
		}

		public IconApplierOptions SetCustomThrobber(GameObject value)
		{
			return new IconApplierOptions(this.NativeSize, value, this.PreserveAspect, false, this.ImmediatelyLoadFromBytes, this.Scale, this.Callback);
		}

		public IconApplierOptions DisablePreserveAspect()
		{
			return new IconApplierOptions(this.NativeSize, this.CustomThrobber, false, this.AutoThrobber, this.ImmediatelyLoadFromBytes, this.Scale, this.Callback);
		}

		public IconApplierOptions UseAutoThrobber()
		{
			return new IconApplierOptions(this.NativeSize, null, this.PreserveAspect, true, this.ImmediatelyLoadFromBytes, this.Scale, this.Callback);
		}

		public IconApplierOptions SetImmediatelyLoadFromBytes()
		{
			return new IconApplierOptions(this.NativeSize, this.CustomThrobber, this.PreserveAspect, this.AutoThrobber, true, this.Scale, this.Callback);
		}

		public IconApplierOptions SetFinalScale(float value)
		{
			return new IconApplierOptions(this.NativeSize, this.CustomThrobber, this.PreserveAspect, this.AutoThrobber, this.ImmediatelyLoadFromBytes, value, this.Callback);
		}

		public IconApplierOptions SetCallback(System.Action value)
		{
			return new IconApplierOptions(this.NativeSize, this.CustomThrobber, this.PreserveAspect, this.AutoThrobber, this.ImmediatelyLoadFromBytes, this.Scale, value);
		}
	}
}
