/*
 * Holds a background piece's slot number and its share of camera movement, both read by
 * BattleGroundController when it positions pieces.
 */
using UnityEngine;

namespace Sh.Battle.View
{
    public class BattleGroundMover : MonoBehaviour
    {
        public int PartNum { get; private set; }
        public float MoveFactor { get; private set; }

        public void SetMoveFactor(float moveFactor)
        {
            MoveFactor = moveFactor;
        }

        public void SetPartNum(int partNum)
        {
            PartNum = partNum;
        }
    }
}
