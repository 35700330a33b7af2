/*
 * Alternates between walking within the room and standing, with each finished behaviour starting
 * the other. The first behaviour is chosen with equal chance.
 */
using UnityEngine;

namespace Sh.Heroes
{
    public class HeroAiWandering : HeroAiComplex
    {
        protected override void Init()
        {
            // Random.value lies in [0,1], so about half of the starts begin by walking.
            if (Random.value < 0.5f)
            {
                StartWalking();
            }
            else
            {
                StartStanding();
            }
        }

        private void StartWalking()
        {
            SetCurrentAi(new HeroAiWalkInRoom(StartStanding));
        }

        private void StartStanding()
        {
            SetCurrentAi(new HeroAiStanding(StartWalking));
        }
    }
}
