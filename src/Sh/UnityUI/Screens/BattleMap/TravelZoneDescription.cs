/*
 * Fills one zone description row with an icon chosen by the type's name and a text line.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens.BattleMap
{
    /// <summary>
    /// Обертка для описания зон на карте подвигов
    /// </summary>
    public class TravelZoneDescription : MonoBehaviour
	{
        /// <summary>
        /// Member names double as sprite keys, because Init looks up type.ToString(); for example,
        /// CRUSADE looks up "CRUSADE".
        /// </summary>
        public enum ZoneDescriptionType {
            LOCKED,
            PVE_POINTS,
            PVP_POINTS,
            INVASIONS,
            NOTHING,
            CRUSADE
        };

		[SerializeField] private Image _icon;
		[SerializeField] private Text _text;
		[SerializeField] private SpriteStorage _icons;

        public void Init(ZoneDescriptionType type, string descriptions)
		{
            // NOTHING hides the icon. Other types never set it active again, so a reused row whose
            // icon was hidden stays hidden.
            if (type == ZoneDescriptionType.NOTHING) {
                 _icon.gameObject.SetActive(false);
            } else {
                _icon.sprite = _icons.GetSprite(type.ToString());
                _icon.SetNativeSize();
            }
            
			_text.text = descriptions;
		}
	}
}
