/*
 * Shows the line piece behind a queue slot, enabling one end graphic per side from the CornerType
 * chosen in SpellFactoryUIQueueBlock.Refresh.
 */
using UnityEngine;

namespace Sh.UnityUI.Dialogs.SpellFactories
{
    public class SpellFactoryUIQueueLine : MonoBehaviour
    {
        [SerializeField]
        GameObject _arrow;

        [SerializeField]
        GameObject _leftEnd;

        [SerializeField]
        GameObject _leftCorner;

        [SerializeField]
        GameObject _rightEnd;

        [SerializeField]
        GameObject _rightCorner;

        public enum CornerType
        {
            Arrow,
            End,
            Corner,
            Nothing
        }

        /// <summary>
        /// Each end object is active only for its own type. The right side has no arrow object, so
        /// Arrow or Nothing on the right hides both right ends.
        /// </summary>
        public void Init(CornerType left, CornerType right)
        {
            _arrow.SetActive(left == CornerType.Arrow);
            _leftEnd.SetActive(left == CornerType.End);
            _leftCorner.SetActive(left == CornerType.Corner);

            _rightEnd.SetActive(right == CornerType.End);
            _rightCorner.SetActive(right == CornerType.Corner);
        }
    }
}
