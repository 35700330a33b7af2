/*
 * Enemies panel for a battle point with several waves. It adds wave navigation to the shared enemy
 * list and power label. Every method forwards straight to the wave widget, which owns the
 * previous/next buttons, the wave description and the selectable wave list.
 */
using System;
using System.Collections.Generic;

using Sh.Coop.BattleMap.Enemies;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
    public class CoopBattlePointEnemiesManyWavesView : CoopBattlePointEnemiesView
    {
        [SerializeField]
        private CoopBattlePointWaveView _wavesView;

        public void SetPreviousClickhandler(Action clickHandler)
        {
            _wavesView.SetPreviousButtonHandler(clickHandler);
        }

        public void SetNextClickHandler(Action clickHandler)
        {
            _wavesView.SetNextButtonHandler(clickHandler);
        }

        public void SetCurrentWaveDescription(string text)
        {
            _wavesView.SetWaveDescription(text);
        }

        /// <summary>
        /// The select handler receives the wave the user picks, and currentWave marks the one shown
        /// as chosen.
        /// </summary>
        public void SetWaves(IList<ICoopWave> waves,
                             ICoopWave currentWave,
                             Action<ICoopWave> selectHandler)
        {
            _wavesView.SetWaves(waves, currentWave, selectHandler);
        }
    }
}
