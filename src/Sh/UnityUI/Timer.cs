using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// Counts the given seconds down to zero on its label, once a second; the format, when given,
	/// makes the text of each remaining count (and is called at zero too).
	/// </summary>
	public class Timer : MonoBehaviour
	{
		[SerializeField]
		private Text _label;

		private Func<int, string> _format;
		private float _endTime;
		private int _shownSeconds = -1;
		private bool _running;

		public void Init(int seconds, Func<int, string> format = null)
		{
			_format = format;
			_endTime = Time.realtimeSinceStartup + Mathf.Max(0, seconds);
			_shownSeconds = -1;
			_running = true;
			Refresh();
		}

		protected void Update()
		{
			if (_running)
				Refresh();
		}

		private void Refresh()
		{
			int left = Mathf.Max(0, Mathf.CeilToInt(_endTime - Time.realtimeSinceStartup));
			if (left == _shownSeconds)
				return;
			_shownSeconds = left;
			_running = left > 0;
			string text = _format != null ? _format(left) : DateUtils.FormatSeconds(left, 2);
			if (_label != null)
				_label.text = text;
		}
	}
}
