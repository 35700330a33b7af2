/*
 * Enemies panel for a single-wave point, adding only a power description label.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
    public class CoopBattlePointEnemiesOneWaveView : CoopBattlePointEnemiesView
    {
        [SerializeField]
        private Text _mobsPowerDescriptionLabel;

        public void SetPowerDescription(string description)
        {
            _mobsPowerDescriptionLabel.text = description;
        }
    }
}
