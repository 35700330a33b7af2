/*
 * Battle event for a unit starting an attack, carrying the attacker id, the target id and the
 * attacker's position; it is built empty and filled through Init, which passes type and time to
 * the base event.
 */
using UnityEngine;

namespace BattleEmulation
{
    public class BattleEventAttackBegin : BattleEvent
    {
        public BattleEventAttackBegin()
        {
        }

        public int UnitId { get; protected set; }

        public int TargetId { get; protected set; }

        public Vector2 CurPos { get; protected set; }

        public void Init(BattleEventType type, float time, int unitId, Vector2 curPos, int targetId)
        {
            UnitId = unitId;
            TargetId = targetId;
            CurPos = curPos;
            
            base.Init(type, time);
        }
    }
}
