/*
 * A tutorial step that spawns the attacker units of a configured tutorial battle, walks them to
 * the head of the location queue, shows an NPC explanation, and on the player's next input plays a
 * burn effect that removes them. OnStart moves the camera and loads the units. Each unit's
 * go-to-point AI calls back on arrival, which sets the unit to idle and brings up the NPC once.
 * OnInput then starts the burn effect, whose callbacks destroy the units and set the flag that
 * IsComplete reports. OnStop destroys any units still alive.
 */
using System;
using System.Collections.Generic;
using Sh.Location.QueuedObjectsManagement;
using Sh.ServerInteraction;
using Sh.ServerInteraction.OfflineMode.Generators;
using Sh.Settings;
using UnityEngine;
using Sh.Units;
using Sh.Units.Stats;
using UnitStatValue = Sh.Settings.UnitStatValue;

namespace Sh.Tutorial
{
    public class TutorialActionStartMainTutorialLocation : BaseTutorialAction
    {
        private readonly TutorialStartMainTutorialLocation _command;
        /// <summary>
        /// These flags advance in order (NPC shown, effect started, effect finished), and each one
        /// keeps its step from running twice.
        /// </summary>
        private bool _npcInLocationShown;
        private bool _effectOnLocationShown;
        private bool _effectOnLocationComplete;
        /// <summary>
        /// Holds the units this action created. They are cleared either by the burn callback or by
        /// OnStop.
        /// </summary>
        private readonly List<Unit> _generatedUnits;

        public TutorialActionStartMainTutorialLocation(TutorialAction action)
        {
            _command = action.GetExtension(TutorialStartMainTutorialLocation.Ext);
            _generatedUnits = new List<Unit>();
        }

        protected override void OnStart()
        {
            DisableInput();

            // The camera is sent to the same head position that the units walk toward.
            Game.Instance.CameraNavigator.TweenTo(
                LocationObjectsQueue.HeadPosition,
                10f);
            LoadUnits();
        }

        protected override void OnStop()
        {
            // The unit list may already be empty if the burn effect has run. Clearing it there
            // makes this call do nothing.
            OnDestroyUnits();
            DisableInput();
        }

        public override void OnInput(GameObject ui)
        {
            // Input counts only between the NPC appearing and the burn starting. Input before or
            // after that window is ignored.
            if (_npcInLocationShown && !_effectOnLocationShown)
            {
                _tutorialView.HideNpc();
                ShowEffectInLocation();
            }
        }

        private void ShowNpcInLocation()
        {
            // Every arriving unit calls this method, so without this guard the NPC would be shown
            // once per unit.
            if (_npcInLocationShown)
            {
                return;
            }

            _tutorialView.ShowNpc("EvilKnightAngry",
                "LID.Tutorial.Location.Descr",
                TutorialShowNPC.Types.Anchor.RIGHT,
                true);
            _npcInLocationShown = true;
        }

        private void OnUnitMovementComplete(Unit unit)
        {
            unit.SkeletonAnimation.SetAnimation(Animations.AnimationData.IDLE);
            ShowNpcInLocation();
        }

        private void OnDestroyUnits()
        {
            foreach (var unit in _generatedUnits)
            {
                // A Unity object that has already been destroyed compares equal to null, so such
                // units are skipped.
                if (unit == null)
                {
                    continue;
                }

                var ai = unit.gameObject.GetComponent<UnitGoToPointAi>();
                if (ai != null)
                {
                    UnityEngine.Object.Destroy(ai);
                }

                UnityEngine.Object.Destroy(unit.gameObject);
            }

            // Clearing the list means a later call, such as OnStop after the burn, finds nothing
            // to destroy.
            _generatedUnits.Clear();
        }

        private void OnBurnComplete()
        {
            _effectOnLocationComplete = true;
        }

        private void ShowEffectInLocation()
        {
            // Units are removed through the first callback, and completion is set only through the
            // second. IsComplete therefore stays false until the effect reports that it has
            // finished.
            TutorialScenarioManager.PlayBurnEffect(OnDestroyUnits, OnBurnComplete);
            _effectOnLocationShown = true;
        }

        private void LoadUnits()
        {
            var data = DataHelper.Tutorials.GetTutorialBattle(_command.CustomBattleId);
            foreach (var unit in data.Attacker.UnitsList)
            {
                AddUnitFromData(unit);
            }
        }

        private void AddUnitFromData(TutorialBattleOpponent.Types.TutorialUnit data)
        {
            // The current list count is used as the id, so units get 0, 1, 2… in the order they
            // are loaded.
            var entry = GenerateUnitEntry(
                _generatedUnits.Count,
                data.Name,
                data.Sex,
                data.StatsList,
                data.DefaultEquipmentIdsList,
                data.EquipmentIdsList);
            var unit = UnitsManager.CreateUnitFromEntry(entry, new UnmodifiedUnitStatsContainer(), true);
            // Units appear 10 units to the right of the spawn point and then walk to their target.
            unit.transform.position = SpawnSystem.GetSpawnPoint() + Vector3.right * 10;
            var ai = unit.gameObject.AddComponent<UnitGoToPointAi>();
            // Each unit's target is offset left of the head by twice its Id. For example, Id 2
            // stops at HeadPosition.x − 4, so the units line up without overlapping.
            ai.Init(
                unit,
                LocationObjectsQueue.HeadPosition - Vector3.right * unit.Id * 2,
                OnUnitMovementComplete,
                Animations.AnimationDirection.RIGHT,
                4);
            _generatedUnits.Add(unit);
        }

        private static UnitEntry GenerateUnitEntry(int unitId,
            string name,
            Settings.Sex sex,
            IList<UnitStatValue> stats,
            IList<int> defaultEquipment,
            IList<int> equipment)
        {
            var defaultEquipmentEntries = new List<EquipmentEntry>();
            foreach (var id in defaultEquipment)
            {
                var entry = OfflineDataGenerator.CreateDefaultEquipmentEntry(id);
                defaultEquipmentEntries.Add(entry);
            }

            var equipmentEntries = new List<UnitEquipmentSlot>();
            foreach (var id in equipment)
            {
                var entry = OfflineDataGenerator.CreateEquipmentEntry(id);
                var slot = new UnitEquipmentSlot(entry, 0, 1);
                equipmentEntries.Add(slot);
            }

            return new UnitEntry(
                unitId,
                sex,
                true,
                name,
                1,
                stats,
                null,
                null,
                null,
                stats,
                equipmentEntries,
                defaultEquipmentEntries,
                null,
                null,
                null,
                null);
        }

        public override bool IsComplete()
        {
            // Returns true only after the burn effect has invoked OnBurnComplete.
            return _effectOnLocationComplete;
        }
    }
}
