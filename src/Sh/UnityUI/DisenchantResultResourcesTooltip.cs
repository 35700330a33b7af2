using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    /// <summary>
    /// Names and describes one thing a disenchant (or a reward) gives.
    /// </summary>
    public class DisenchantResultResourcesTooltip : BaseTooltip
    {
        [SerializeField]
        private Text _title;

        [SerializeField]
        private Text _description;

        public void Init(string title, string description)
        {
            _title.text = title;
            _description.text = description;
        }
    }
}
