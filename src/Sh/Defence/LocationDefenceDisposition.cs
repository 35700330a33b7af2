/*
 * Maps defence type ids to the transforms where defence objects of that type are placed in a
 * location.
 */
using System;
using System.Linq;
using UnityEngine;

namespace Sh.Defence
{
    public class LocationDefenceDisposition : MonoBehaviour
    {
        [Serializable]
        public struct DefenceTypeIdToPosition
        {
            public int Id;
            public Transform Transform;
        }

        [SerializeField] private DefenceTypeIdToPosition[] _defenceTypePositions;

        public Transform GetDefenceTypePosition(int defenceTypeId)
        {
            // The first entry with the id wins; with no match, the default struct is returned, so
            // the result is a null Transform.
            return _defenceTypePositions.FirstOrDefault(position => position.Id == defenceTypeId).Transform;
        }
    }
}
