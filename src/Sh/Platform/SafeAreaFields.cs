/*
 * Supplies safe-area insets (bottom, horizontal, top) in canvas reference units, computed once and
 * cached until reset. Each getter runs LazyRecalculate, which uses fixed values for device models
 * listed in GameSettings and otherwise converts pixel insets from SafeAreaFieldsDelegate. Call
 * InitDelegate first, or those insets stay zero; its change callback clears the cache and raises
 * SafeAreaFieldsReseted so listeners re-query.
 */
using System;
using System.Linq;
using Sh.UI;
using Sh.Utils.Log;
using UnityEngine;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.Platform
{
	public class SafeAreaFields
	{
		private bool _calculated;
		private int _bottom;
		private int _horizontal;
		private int _top;

		public event Action SafeAreaFieldsReseted;

		/// <summary>
		/// Null until InitDelegate runs; LazyRecalculate then uses zero for every inset.
		/// </summary>
		private SafeAreaFieldsDelegate _delegateComponent;
		
		public int GetHorizontalScreenSafeField()
		{
			LazyRecalculate();
			return _horizontal;
		}
	
		public int GetBottomScreenSafeField()
		{
			LazyRecalculate();
			return _bottom;
		}

		public int GetTopScreenSafeField()
		{
			LazyRecalculate();
			return _top;
		}
	
		public bool HasHorizontalFields()
		{
			return GetHorizontalScreenSafeField() >= 1;
		}
	
		private void LazyRecalculate()
		{
			if (_calculated)
				return;
		
			_bottom = 0;
			_horizontal = 0;
			_top = 0;
		
			string deviceModelToLower = SystemInfo.deviceModel.ToLower();
			// Matching lowercases both sides; IPadXDeviceModels is checked first, so a model in
			// both lists gets horizontal 0.
			if (GameSettings.IPadXDeviceModels.Any(iPhoneXModelName => iPhoneXModelName.ToLower() == deviceModelToLower ))
			{
				_bottom = 50;
				_horizontal = 0;
				_top = 0;
			}
			else if (GameSettings.IPhoneXDeviceModels.Any(iPhoneXModelName => iPhoneXModelName.ToLower() == deviceModelToLower ))
			{
				_bottom = 50;
				_horizontal = 90;
				_top = 0;
			}
			else
			{
				_bottom = PixelsToCanvasPoints(_delegateComponent != null ? _delegateComponent.GetBottom() : 0);
				_horizontal = PixelsToCanvasPoints(_delegateComponent != null ? _delegateComponent.GetHorizontal() : 0);
				_top = PixelsToCanvasPoints(_delegateComponent != null ? _delegateComponent.GetTop() : 0);
			}

			_calculated = true;
			Logger.LogFormat("SafeAreaFields.LazyRecalculate horizontal = {0} bottom = {1}", _horizontal, _bottom);
		}
	
		public void ResetCalculated()
		{
			_calculated = false;
			// The flag is cleared before notifying, so a getter called from a handler recomputes.
			SafeAreaFieldsReseted?.Invoke();
		}
	
		public void InitDelegate(GameObject targetObject)
		{
			_delegateComponent = targetObject.AddComponent<SafeAreaFieldsDelegate>();
			_delegateComponent.Init(OnSafeInsetsChanged);
		}
		
		private void OnSafeInsetsChanged()
		{
			ResetCalculated();
		}

		private static int PixelsToCanvasPoints(int pixels)
		{
			// Zero returns early, skipping the canvas lookup.
			if (pixels == 0)
			{
				return 0;
			}
			Vector2 origSize = UIUtils.MainCanvas.GetComponent<UnityUI.ScreenSafeFields.CorrectCanvasBySafeFields>()
				.OriginReferenceResolution;
			float screenAspect = (float)Screen.width / Screen.height;
			float origAspect = origSize.x / origSize.y;
			float multiplier;
			// The height ratio is used when the screen is wider than the reference, otherwise the
			// width ratio. Example: reference 1080x1920 and screen 1125x2436 give multiplier
			// 1080/1125 = 0.96, so 100 px becomes 96.
			if (screenAspect > origAspect)
			{
				multiplier = origSize.y / Screen.height;
			}
			else
			{
				multiplier = origSize.x / Screen.width;
			}
			return (int)(pixels * multiplier);
		}
	}
}
