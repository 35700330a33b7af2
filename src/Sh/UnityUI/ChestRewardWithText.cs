using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    /// <summary>
    /// Chest content view that shows one text.
    /// </summary>
    public class ChestRewardWithText : MonoBehaviour
    {
        [SerializeField] private Text _text;

        public void Init(string text)
        {
            _text.text = text;
        }
    }
}
