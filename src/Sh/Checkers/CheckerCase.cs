/*
 * Holds an ordered list of checkers, gives each one a back-reference to this case on construction,
 * and keeps a set of checkers that callers have marked as checked.
 */
using System.Collections.Generic;
using System.Linq;

namespace Sh.Checkers {
    public class CheckerCase {
        private readonly HashSet<BaseSingleChecker> _alreadyChecked = new HashSet<BaseSingleChecker>();


        public CheckerCase(IList<BaseSingleChecker> checkers) {
            Checkers = checkers;
            foreach (var checker in checkers) {
                checker.SetOwnerCheckerCase(this);
            }
        }


        public IList<BaseSingleChecker> Checkers { get; private set; }

        /// <summary>
        /// Marking the same checker twice has no further effect.
        /// </summary>
        public void SetChecked(BaseSingleChecker checker) {
            _alreadyChecked.Add(checker);
        }

        public bool IsChecked(BaseSingleChecker checker) {
            return _alreadyChecked.Contains(checker);
        }
    }
}
