/*
 * Fills the units section of a profile from IProfileUnitsData: a row of potential bars, up to two
 * lines of maximum stats, and one view per equipment rarity. Init runs the three parts in turn,
 * and each part creates its items under serialized transforms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.ProgressBars;
using UnityEngine;
using UnityEngine.UI;
using Sh.Units.Stats;
using Sh.Utils;
using UnitStatValue = Sh.Units.Stats.UnitStatValue;

namespace Sh.UnityUI {
    public class ProfileUnitsView : ProfileView<IProfileUnitsData> {
        [Header("Potential")] [SerializeField] private List<BaseProgressBar> _potentials;
        [SerializeField] private List<Image> _potentialGlows;

        [Header("Stats")] [SerializeField] private RectTransform _firstStatsLineTransform;
        [SerializeField] private RectTransform _secondStatsLineTransform;
        [SerializeField] private UnitStatLine _statPrefab;

        [Header("Equipments")] [SerializeField] private GameObject _equipmentsPanel;
        [SerializeField] private RectTransform _equipmentsTransform;
        [SerializeField] private RarityEquipmentView _equipmentPrefab;

        protected override IProfileUnitsData GetData(ProfileData data) {
            return data.Units;
        }

        protected override void Init() {
            InitPotential();
            InitStats();
            InitEquipments();
        }

        /// <summary>
        /// The whole part of the average fills that many bars, and the fraction fills the next bar
        /// as a percentage. Example: 2.5 fills bars 0 and 1, sets bar 2 to 50, and leaves the rest
        /// empty with their glow off. When the whole part reaches the bar count, the last bar is
        /// shown full instead.
        /// </summary>
        private void InitPotential() {
            float averagePotential = Data.AveragePotential;

            int potentialInt = (int) averagePotential;
            float potentialFloat = averagePotential - potentialInt;
            int count = potentialInt;
            if (count >= _potentials.Count) {
                count = _potentials.Count - 1;
                potentialFloat = 100;
            } else {
                potentialFloat *= 100;
            }

            for (var i = 0; i < _potentials.Count; i++) {
                if (i == count) {
                    _potentials[i].SetProgress(100, (int)potentialFloat);
                    // The partly filled bar glows only when its fraction is above zero.
                    _potentialGlows[i].enabled = potentialFloat > 0;
                } else if (i < count) {
                    _potentials[i].SetProgress(100, 100);
                    _potentialGlows[i].enabled = true;
                } else {
                    _potentials[i].SetProgress(100, 0);
                    _potentialGlows[i].enabled = false;
                }
            }
        }

        /// <summary>
        /// The first four stats go on the first line and the rest on the second, which is shown
        /// only when there are more than four stats.
        /// </summary>
        private void InitStats() {
            List<UnitStatValue> maxStats = Data.MaxStats;
            _secondStatsLineTransform.gameObject.SetActive(maxStats.Count > 4);
            for (var i = 0; i < maxStats.Count; i++) {
                UnitStatValue maxStat = maxStats[i];
                bool isFirst = i < 4;
                UnitStatLine line = Instantiate(_statPrefab, isFirst ? _firstStatsLineTransform : _secondStatsLineTransform, false);
                line.Init(maxStat.GetStat(), StringUtils.FormatInt(maxStat.GetValue()));
                line.gameObject.SetActive(true);
            }
        }

        private void InitEquipments() {
            List<RarityToCount> equipments = Data.Equipments;
            // With no equipment entries, the whole panel is hidden rather than showing an empty
            // list.
            if (equipments.Count == 0) {
                _equipmentsPanel.SetActive(false);
            } else {
                foreach (var equipment in equipments) {
                    RarityEquipmentView view = Instantiate(_equipmentPrefab, _equipmentsTransform, false);
                    view.Init(equipment.Rarity, equipment.Count);
                    view.gameObject.SetActive(true);
                }
            }
        }
    }
}
