/*
 * Puts one paragraph of a news message's text into a UI Text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.UnityUI.Dialogs.AdminMessages
{
    /// <summary>
    /// One paragraph of a news message's text.
    /// </summary>
    public class NewsParagraphView : MonoBehaviour
    {
        [SerializeField]
        private Text _text;

        public void SetText(string text)
        {
            // Without an assigned Text, the first one on this object or its children is found and
            // kept for later calls.
            if (_text == null)
                _text = GetComponentInChildren<Text>();
            if (_text != null)
                _text.text = text;
        }
    }
}
