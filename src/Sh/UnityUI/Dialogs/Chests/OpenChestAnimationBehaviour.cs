/*
 * Shared setup for chest animations. It instantiates the root UI object and registers its
 * raycaster with the input module so the UI gets input. It places the chest prefab under the root
 * and restarts its animation, and it routes the root's speed-up action to the virtual ForceShow.
 * Destroy reverses the raycaster registration and removes the root.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Chests
{
    public abstract class OpenChestAnimationBehaviour
    {
        /// <summary>
        /// Normalized animator time that speed-up jumps the chest animation to.
        /// </summary>
        protected const float SkipNormalizedTime = 0.72f;

        private readonly GraphicRaycaster _chestRaycaster;

        protected OpenChestRootObject Root;
        protected readonly GameObject ChestObject;

        protected OpenChestAnimationBehaviour(GameObject chestPrefab)
        {
            Root = Object.Instantiate(Main.Instance.ChestResourcesManager.GetRootObjectPrefab());
            _chestRaycaster = Root.GetComponentInChildren<GraphicRaycaster>();
            Main.Instance.InputModuleImpl.AddGuiRaycaster(_chestRaycaster);

            if (chestPrefab != null)
            {
                ChestObject = Object.Instantiate(chestPrefab, Root.ChestParentTransform);
                Animator animator = ChestObject.GetComponent<Animator>();
                // Restarts state 0 on layer 0 from the beginning.
                animator.Play(0, 0, 0f);
            }
            else
            {
                // ChestObject stays null, which the subclasses' ForceShow checks before touching
                // the animator.
                Debug.LogWarning("Wrong chestPrefab");
            }

            // The virtual call dispatches to the subclass override whenever the root raises its
            // speed-up.
            Root.OnSpeedUpAction += ForceShow;
        }

        public OpenChestRootObject OpenChestRoot
        {
            get { return Root; }
        }

        public Camera Camera
        {
            get { return Root.Camera; }
        }

        /// <summary>
        /// Nulling Root makes repeated calls no-ops, and it lets subclasses detect teardown.
        /// </summary>
        public virtual void Destroy()
        {
            if (Root != null)
            {
                Main.Instance.InputModuleImpl.RemoveGuiRaycaster(_chestRaycaster);
                Object.Destroy(Root.gameObject);
                Root = null;
            }
        }

        public virtual void ForceShow()
        {
        }
    }
}
