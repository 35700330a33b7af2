/*
 * Keeps an ordered list of parameterless check callbacks and defines the results they return. Add
 * returns the same collection so checks can be chained, and GetList hands back the live list,
 * which callers walk in insertion order. Each ActionResult lets the next check run, stops the
 * current pass, or ends the battle with a win, defeat or all-defeat outcome.
 */
using System.Collections.Generic;
using Sh.Settings;

namespace BattleEmulation
{
    internal class ActionCollection
    {
        /// <summary>
        /// A check takes no arguments and reports through its ActionResult whether later checks
        /// should still run.
        /// </summary>
        public delegate ActionResult Action();

        private readonly IList<Action> _actions = new List<Action>();

        public ActionCollection Add(Action action)
        {
            _actions.Add(action);

            return this;
        }

        public IList<Action> GetList()
        {
            return _actions;
        }
    }

    internal struct ActionResult
    {
        public static readonly ActionResult BattleWin = new ActionResult
        {
            Result = Type.BattleFinished,
            BattleResult = BattleResultType.WIN,
        };

        public static readonly ActionResult BattleDefeat = new ActionResult
        {
            Result = Type.BattleFinished,
            BattleResult = BattleResultType.DEFEAT
        };

        public static readonly ActionResult BattleAllDefeat = new ActionResult
        {
            Result = Type.BattleFinished,
            BattleResult = BattleResultType.ALL_DEFEAT,
        };

        /// <summary>
        /// BattleResult is left at its default value here and in AbortChecks, because callers read
        /// it only when Result is BattleFinished.
        /// </summary>
        public static readonly ActionResult ContinueChecks = new ActionResult
        {
            Result = Type.ContinueChecks
        };

        public static readonly ActionResult AbortChecks = new ActionResult
        {
            Result = Type.AbortChecks
        };

        public enum Type
        {
            ContinueChecks,
            AbortChecks,
            BattleFinished,
        }

        public Type Result;
        public BattleResultType BattleResult;

        /// <summary>
        /// Two results are equal only when both Result and BattleResult match, so a BattleFinished
        /// win and a BattleFinished defeat differ.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ActionResult))
                return false;

            var other = (ActionResult) obj;
            
            return (Result == other.Result && BattleResult == other.BattleResult);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
