/*
 * Tracks frames per second as a smoothed average of unscaled frame time. Display adds an on-screen
 * overlay to the same GameObject, and the overlay reads the meter's value.
 */
using System;
using UnityEngine;

namespace Sh
{
	public class FpsMeter : MonoBehaviour
	{
		private float _deltaTime;

		private float _fps;

		public void Display()
		{
			gameObject.AddComponent<FpsMeterDisplay>();
		}

		private void Update()
		{
			// Moves the average 10% toward each new frame time. Example: at 0.016 with a 0.026
			// frame it becomes 0.017, which is about 58.8 fps. The average starts at 0, so the
			// first readings come out high.
			_deltaTime += (Time.unscaledDeltaTime - _deltaTime) * 0.1f;
			_fps = 1f / _deltaTime;
		}

		public float GetFps()
		{
			return _fps;
		}

		private class FpsMeterDisplay : MonoBehaviour
		{

			private Rect _rect;

			private GUIStyle _style;

			private Texture2D _backgroundTexture;

			private string _text;

			/// <summary>
			/// Starting at MinValue makes the first OnGUI call fill in the text.
			/// </summary>
			private float _lastUpdateTime = float.MinValue;

			private FpsMeter _meter;

			private void Awake()
			{
				_meter = GetComponent<FpsMeter>();
				if (_meter == null)
				{
					Debug.LogError("FpsMeterDisplay.Awale no _meter");
				}
			}

			private void Start()
			{
				float lineHeight = Screen.height * 0.025f;
				// Two lines in release builds; three or four in debug builds, depending on
				// AutoProfileUnityObjects.
				int lineCount = Debug.isDebugBuild ? ((!GameSettings.AutoProfileUnityObjects) ? 3 : 4) : 2;
				// Example: a 1080-pixel-high screen gives 27-pixel lines and a box 270 pixels
				// wide.
				_rect = new Rect(10f, 10f, lineHeight * 10f, lineHeight * (lineCount + 0.5f));
				_style = new GUIStyle();
				_style.alignment = TextAnchor.UpperLeft;
				_style.fontSize = (int)lineHeight;
				_backgroundTexture = new Texture2D(1, 1);
				_backgroundTexture.SetPixel(0, 0, new Color(0f, 0f, 0f, 0.65f));
				_backgroundTexture.Apply();
				_style.normal.background = _backgroundTexture;
				_style.normal.textColor = Color.white;
			}

			private void OnGUI()
			{
				// The text refreshes at most every 0.25 seconds, while the label is drawn on every
				// OnGUI call.
				if (Time.time - _lastUpdateTime >= 0.25f)
				{
					_lastUpdateTime = Time.time;
					_text = "FPS: " + _meter._fps.ToString("#") + "\n" + Profiler.GetMemoryDescription();
				}
				GUI.Label(_rect, _text, _style);
			}

			private void OnDestroy()
			{
				if (_backgroundTexture != null)
				{
					// A texture created in code is not freed along with the component, so it is
					// destroyed here.
					UnityEngine.Object.Destroy(_backgroundTexture);
					_backgroundTexture = null;
				}
			}
		}
	}
}
