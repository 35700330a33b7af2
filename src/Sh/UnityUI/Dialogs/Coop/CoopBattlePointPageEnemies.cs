/*
 * Enemies page of a battle point. It chooses between the single-wave and multi-wave panels by the
 * wave count, feeds mobs and power to both panels, and shows the point description and rewards.
 * Only the panel chosen by SetWaves is active, yet mob lists and power go to both, so switching
 * panels later needs no resend. Rewards are built once per page instance.
 */
using System.Collections.Generic;
using Sh.Coop.BattleMap.Enemies;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.Dialogs.Coop.BattleMap;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop
{
    public class CoopBattlePointPageEnemies : MonoBehaviour, ICoopBattlePointPageEnemies
    {
        [SerializeField]
        private CoopBattlePointEnemiesOneWaveView _oneWaveView;
        [SerializeField]
        private CoopBattlePointEnemiesManyWavesView _manyWavesView;
        [SerializeField]
        private Text _pointDescriptionLabel;
        [SerializeField]
        private Text _rewardsDescriptionLabel;
        [SerializeField]
        private RectTransform _rewardsHolder;
        [SerializeField]
        private CoopPreparePointView _prepareTravelView;

        private bool _hasRewards;

        ICoopPreparePointView ICoopBattlePointPageEnemies.PrepareView => _prepareTravelView;

        void ICoopBattlePointPageEnemies.SetContentVisible(bool visible)
        {
            gameObject.SetActive(visible);
        }

        void ICoopBattlePointPageEnemies.SetWaves(IList<ICoopWave> waves, ICoopWave currentWave, System.Action<ICoopWave> selectHandler)
        {
            // Two or more waves use the navigable panel. Zero or one wave uses the single-wave
            // panel, which receives no wave list.
            if (waves.Count > 1)
            {
                _oneWaveView.gameObject.SetActive(false);
                _manyWavesView.gameObject.SetActive(true);

                _manyWavesView.SetWaves(waves, currentWave, selectHandler);
            }
            else
            {
                _oneWaveView.gameObject.SetActive(true);
                _manyWavesView.gameObject.SetActive(false);

            }
        }

        void ICoopBattlePointPageEnemies.SetWavesNavigation(System.Action previousWaveHandler, System.Action nextWaveHandler)
        {
            _manyWavesView.SetPreviousClickhandler(previousWaveHandler);
            _manyWavesView.SetNextClickHandler(nextWaveHandler);
        }

        void ICoopBattlePointPageEnemies.SetCurrentWaveMobs(IList<ICoopMobEnemy> mobs, System.Action<ICoopMobEnemy, ICoopBattlePointEnemyView> prepareMobView)
        {
            // Both panels are filled even though only one is visible, so either one is current
            // when SetWaves switches them.
            _oneWaveView.SetEnemies(mobs, prepareMobView);
            _manyWavesView.SetEnemies(mobs, prepareMobView);
        }

        void ICoopBattlePointPageEnemies.SetCurrentWaveDescription(string description)
        {
            _manyWavesView.SetCurrentWaveDescription(description);
        }

        void ICoopBattlePointPageEnemies.SetMobsPower(string description, int power)
        {
            // The power description exists only on the single-wave panel; the multi-wave panel
            // gets just the number.
            _oneWaveView.SetPowerDescription(description);
            _oneWaveView.SetPower(power);

            _manyWavesView.SetPower(power);
        }

        void ICoopBattlePointPageEnemies.SetPointDescription(string text)
        {
            _pointDescriptionLabel.text = text;
        }

        void ICoopBattlePointPageEnemies.SetRewards(string description, IList<Reward> rewards)
        {
            // After the first call, later calls are ignored even if the rewards or description
            // differ.
            if (_hasRewards)
            {
                return;
            }
            // With an empty list the description is hidden but its text is still assigned.
            _rewardsDescriptionLabel.gameObject.SetActive(rewards.Count > 0);
            _rewardsDescriptionLabel.text = description;
            UIUtils.DestroyChildren(_rewardsHolder);
            // Reward slots are generated unparented and then attached to the holder, keeping their
            // local layout.
            foreach (var reward in RewardSlotGenerator.CreateRewards(rewards, false))
            {
                reward.transform.SetParent(_rewardsHolder, false);
            }
            _hasRewards = true;
        }
    }
}
