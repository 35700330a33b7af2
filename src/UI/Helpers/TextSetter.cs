/*
 * Forwards text and colour to the Text assigned in the inspector; both setters need _label to be
 * assigned.
 */
namespace UI.Helpers
{
    using UnityEngine;
    using UnityEngine.UI;

    public class TextSetter : MonoBehaviour
	{
		[SerializeField]
		private Text _label;

		public void SetText(string text)
		{
			this._label.text = text;
		}

		public void SetColor(Color color)
		{
			this._label.color = color;
		}
	}
}
