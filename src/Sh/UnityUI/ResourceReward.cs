/*
 * Shows one resource's icon, looked up by type from the shared sprite storage, and its amount
 * written after a leading space.
 */
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ResourceReward : MonoBehaviour
    {
        [SerializeField]
        private Image _icon;
        [SerializeField]
        private Text _countText;

        public void Init(ResourceType type, int count)
        {
            _icon.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(type);
            _countText.text = " " + count;
        }
    }
}
