using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Craft
{
    /// <summary>
    /// How long the chosen craft takes.
    /// </summary>
    public class CraftCreateTimeFrame : MonoBehaviour
    {
        [SerializeField]
        private Text _time;

        public void SetTime(int seconds)
        {
            _time.text = DateUtils.FormatSeconds(seconds);
        }
    }
}
