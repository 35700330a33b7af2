/*
 * Holds one ObjectTurn, fixed at construction in the readonly _data field.
 */
using Sh.ServerInteraction;

namespace Sh.Battle
{
    public class BattleTurn
    {
        public readonly ObjectTurn _data;

        public BattleTurn(ObjectTurn data)
        {
            _data = data;
        }
    }
}
