using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Craft
{
    /// <summary>
    /// The head of the craft dialog: the group's name and the range of the stat that the crafted
    /// item asks of its wearer.
    /// </summary>
    public class CraftTitleFrame : MonoBehaviour
    {
        [SerializeField]
        private Text _title;

        [SerializeField]
        private Image _statIcon;

        [SerializeField]
        private Text _statRange;

        public void SetTitle(string title, UnitStat stat, int min, int max)
        {
            _title.text = title;
            _statIcon.sprite = Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat(stat);
            _statRange.text = string.Format("{0}-{1}", StringUtils.FormatInt(min), StringUtils.FormatInt(max));
        }
    }
}
