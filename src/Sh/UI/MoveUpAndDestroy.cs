/*
 * Destroys its GameObject once animator layer 0 completes its first full cycle, or at once when no
 * animator is set.
 */
using UnityEngine;

namespace Sh.UI
{
    public class MoveUpAndDestroy : MonoBehaviour
    {
        [SerializeField] private Animator _animator;

        public void Update()
        {
            if (_animator == null ||
                _animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
            {
                Destroy(gameObject);
            }
        }
    }
}
