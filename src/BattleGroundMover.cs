/*
 * Holds the slot number and parallax factor that BattleGroundController reads to position a
 * background strip.
 */
using UnityEngine;

public class BattleGroundMover : MonoBehaviour
{
    public BattleGroundMover()
    {
    }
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
