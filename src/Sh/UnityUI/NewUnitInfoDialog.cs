/*
 * Fills a unit info dialog from a UnitEntry: the photo, an optional potential label and the base
 * fighter stat. The fighter stat is taken from stats built using the stat and gemstone data.
 */
namespace Sh.UnityUI
{
    using ServerInteraction;
    using UnityEngine;
    using UnityEngine.UI;
    using Units.Stats;
    using Units;

    public class NewUnitInfoDialog : BaseDialog
    {
        [SerializeField] private RawImage _photo;
        [SerializeField] private Text _potential;
        [SerializeField] private GameObject _potentialGameObject;

        [SerializeField] private Text _unitFighterStatValue;

        public void Init(UnitEntry unit)
        {
            UnitPhotoComponent.Apply(_photo, unit);
            var potentialSettings = DataHelper.GetPotential(unit.PotentialId);
            // The potential row is hidden when no settings are found for the unit's potential id.
            if (potentialSettings != null)
            {
                // The potential id is wrapped in a rich-text colour tag, so it shows tinted in the
                // Text component.
                _potential.text = string.Format("<color=#FFFB33FF>{0}</color>", Mathf.RoundToInt(potentialSettings.Id));
                _potentialGameObject.SetActive(true);
            }
            else
            {
                _potentialGameObject.SetActive(false);
            }

            var stats = UnitStats.CreateFromEntry(unit, DataHelper.StatData, DataHelper.Gemstones);

            // Only the base fighter value is shown, read through ExactInt.
            int unitFigtherStat = stats.GetBase(Settings.UnitStat.FIGHTER).ExactInt();
            _unitFighterStatValue.text = unitFigtherStat.ToString();
        }
    }
}
