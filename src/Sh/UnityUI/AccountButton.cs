/*
 * Switches an account button between on and off visuals and can gray it out. SetTurned shows one
 * graphic object, hides the other, and points the Button's target graphic at the matching graphic,
 * so press transitions follow the visible state. SetGrayscaled swaps the material of both target
 * graphics at once, using the shared materials on Main.
 */
using Sh.ServerInteraction;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI {

    [RequireComponent(typeof(Button))]
    public class AccountButton : MonoBehaviour {
        
        [SerializeField]
        private GameObject onGraphic;

        [SerializeField]
        private GameObject offGraphic;

        [SerializeField]
        private Graphic onTargetGraphic;

        [SerializeField]
        private Graphic offTargetGraphic;

        [SerializeField]
        private Button button;

        public void SetTurned(bool value) {
            onGraphic.SetActive(value);
            offGraphic.SetActive(!value);

            // The two graphic objects are toggled before this check, so a missing Button still
            // changes what is shown and then throws.
            if (button == null) {
                throw new  UnityException("Button is null");
            }                                                                             
            button.targetGraphic = value ? onTargetGraphic : offTargetGraphic;
        }

        public void SetGrayscaled(bool value) {
            SetGrayscaledToGraphics(onTargetGraphic, value);
            SetGrayscaledToGraphics(offTargetGraphic, value);
        }

        /// <summary>
        /// A null graphic, or one without an Image component, is skipped without error.
        /// </summary>
        private void SetGrayscaledToGraphics(Graphic target, bool grayscale) {
            if (target != null && target.GetComponent<Image>() != null ) {
                target.GetComponent<Image>().material =
                    grayscale
                        ? Main.Instance.MaterialsCollection.DesaturateMaterial
                        : Main.Instance.MaterialsCollection.DefaultUIMaterial;                                              
                                                                   
            }
        }
    }
}
