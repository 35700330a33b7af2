/*
 * Prefabs for building travel info slots (enemy mob, unit warrior and hero), passed by value to
 * ITravelInfoController.GenerateEnemiesSlots.
 */
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Components.Slots.Enemy;
using Sh.UnityUI.Dialogs.Components.Slots.Hero;
using EnemySlot = Sh.UnityUI.Dialogs.Components.Slots.Enemy.EnemySlot;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.TravelInfo
{
    public struct GenerateSlotSettings
    {
        public EnemySlot MobPrefab;
        public UnitWarriorSlot UnitWarriorSlotPrefab;
        public HeroSlotView HeroSlotPrefab;
    }
}
