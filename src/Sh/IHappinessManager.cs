/*
 * Tracks a current happiness value and exposes its minimum, maximum and decrease time. The value
 * is first set through Init, then changed by increase events or raw deltas, and is mapped to a
 * color, an icon, bonus coefficients by effect type and a list of default equipments.
 */
using System.Collections.Generic;
using Sh.Settings;
using UnityEngine;

namespace Sh
{
    public interface IHappinessManager
    {
        int GetCurrent();

        int GetDecreaseTime();

        int GetMax();

        int GetMin();

        void Increase(IncreaseEventType eventType);

        /// <summary>
        /// Takes the starting happiness together with the time of its last decrease.
        /// </summary>
        void Init(int happiness, int lastDecreaseTime);

        void DeltaCurrent(int value);

        Color GetCurrentColor();

        string GetCurrentIcon();

        float GetBonusCoefficient(BonusEffectType type);

        IList<HappinessScaleGrade.Types.EquipmentInfo> GetCurrentDefaultEquipments();

    }
}
