/*
 * Shows one unit in an attack-log row: its photo via UnitPhotoComponent and its name. The row
 * background color is set separately through InitColor.
 */
using Sh.ServerInteraction;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class AttackLogSlot : MonoBehaviour
    {
        [SerializeField] private Text _nameLabel;
        [SerializeField] private RawImage _unitPhoto;
        [SerializeField] private Image _backLayer;

        /// <summary>
        /// AttackLogPanel calls this once per slot when it builds the slots, with the side's color.
        /// </summary>
        public void InitColor(Color backgroundColor)
        {
            _backLayer.color = backgroundColor;
        }

        public void Init(UnitEntry unit)
        {
            UnitPhotoComponent.Apply(_unitPhoto, unit);
            _nameLabel.text = unit.Name;
        }

        public void Init(UnitViewEntry unit)
        {
            UnitPhotoComponent.Apply(_unitPhoto, unit);
            _nameLabel.text = unit.Name;
        }
    }
}
