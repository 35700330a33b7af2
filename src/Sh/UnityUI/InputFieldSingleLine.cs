/*
 * Keeps an InputField to one line by cutting its text at the first tab, carriage return or newline
 * whenever the value changes.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	[RequireComponent(typeof(InputField))]
	public sealed class InputFieldSingleLine : MonoBehaviour
	{
		private static readonly char[] Separators = {'\t', '\r', '\n'};

		private InputField _inputField;

		private void Awake()
		{
			_inputField = GetComponent<InputField>();
			if (_inputField != null)
			{
				_inputField.onValueChanged.AddListener(OnTextChanged);
			}
		}

		private void OnDestroy()
		{
			if (_inputField != null)
			{
				_inputField.onValueChanged.RemoveListener(OnTextChanged);
			}
		}

		private void OnTextChanged(string text)
		{
			if (_inputField == null)
			{
				return;
			}

			var removed = false;
			for (var i = 0; i < Separators.Length; i++)
			{
				var index = text.IndexOf(Separators[i]);
				while (index != -1)
				{
					// Remove(index) drops everything from the separator onward, so pasting
					// "ab\ncd" leaves "ab", not "abcd".
					text = text.Remove(index);
					removed = true;
					index = text.IndexOf(Separators[i]);
				}
			}

			if (removed)
			{
				// Writing the text back raises onValueChanged again. That pass finds no
				// separators, so it stops.
				_inputField.text = text;
			}
		}
	}
}
