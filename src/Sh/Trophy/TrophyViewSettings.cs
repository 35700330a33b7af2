/*
 * Holds references and display offsets for a trophy model. On Awake it fills the trophy and quad
 * references from the child objects named "Trophy" and "Quad" when they were left unset in the
 * inspector.
 */
#region

using UnityEngine;

#endregion

namespace Sh.Trophy
{
    public class TrophyViewSettings : MonoBehaviour
    {
        [SerializeField]
        public GameObject trophy;
        [SerializeField]
        public GameObject quad;
        [SerializeField]
        public Vector3 uiOffset = Vector3.zero;
        [SerializeField]
        public float uiScale = 1.0f;
        [SerializeField]
        public Vector3 shieldOffset = Vector3.zero;
        [SerializeField]
        public Vector3 shieldUiOffset = Vector3.zero;
        
        /// <summary>
        /// Transform.Find returns null when no such child exists, and reading .gameObject from null
        /// then throws, so the prefab needs these children or preset references.
        /// </summary>
        private void ResetSettings()
        {
            if (trophy == null)
            {
                trophy = transform.Find("Trophy").gameObject;
            }
            if (quad == null)
            {
                quad = transform.Find("Quad").gameObject;
            }
        }

        private void Awake()
        {
            ResetSettings();
        }
    }
}
