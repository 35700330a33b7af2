/*
 * Sets the text of a single UI Text component assigned in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI
{
    public class OneTextHolderComponent : MonoBehaviour
    {
        [SerializeField]
        Text _text;

        public void SetText(string text)
        {
            _text.text = text;
        }
    }
}
