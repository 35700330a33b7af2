/*
 * Per-prefab settings for a defence object, read by LocationDefenceObject.Init. They list which
 * renderers take a Fire, Ice or Poison material, which object groups belong to each element, where
 * the unit and the upgrade sign sit, and how the object is moved, scaled or partly hidden to fit
 * the current background or bridge item.
 */
using System;
using UnityEngine;

namespace Sh.Defence
{
    public class DefenceObjectSettings : MonoBehaviour
    {
        [SerializeField] private RendererWithMaterials[] _colorRenderers;
        /// <summary>
        /// Parent for the spawned unit; if it is unset, the object's own transform is used and an
        /// error is logged.
        /// </summary>
        [SerializeField] public Transform UnitPosition;
        /// <summary>
        /// Without it, no upgrade indicator is ever added.
        /// </summary>
        [SerializeField] public Transform UnderUpgradeSignPosition;

        [Serializable]
        public struct RendererWithMaterials
        {
            public Renderer Renderer;
            public MaterialSettings Materials;

            [Serializable]
            public struct MaterialSettings
            {
                public Material Fire;
                public Material Ice;
                public Material Poison;
            }
        }

        public GameObject[] FireObjects;
        public GameObject[] IceObjects;
        public GameObject[] PoisonObjects;

        /// <summary>
        /// When set, every color renderer's shared material takes the current walls texture and
        /// follows later walls changes.
        /// </summary>
        public bool CustomizeWithWallsTexture;
        public CustomizeDependentTransform CustomizeTransform;

        [Serializable]
        public struct CustomizeDependentTransform
        {
            public CustomizeDependentType CustomizeType;
            public Transform MovedTransform;
            public Transform ScaledTransform;
            public GameObject[] DisabledObjects;
            /// <summary>
            /// Matched by ItemId against the current item id; the first match wins, and a missing
            /// id logs an error and leaves the transforms as they are.
            /// </summary>
            public CustomizeDependentPositionData[] Customizations;
        }

        [Serializable]
        public class CustomizeDependentPositionData
        {
            public int ItemId;
            public Vector3 LocalPosition;
            public Vector3 LocalRotation;
            /// <summary>
            /// Defaults to one, so an entry that only sets a position keeps the original scale.
            /// </summary>
            public Vector3 LocalScale = Vector3.one;
            /// <summary>
            /// True deactivates DisabledObjects; false reactivates them.
            /// </summary>
            public bool DisableObjects;
        }

        public enum CustomizeDependentType
        {
            /// <summary>
            /// No position hook is subscribed for this type.
            /// </summary>
            NONE,
            BACKGROUND,
            BRIDGE
        }

        public RendererWithMaterials[] GetAllRenderers()
        {
            return _colorRenderers;
        }
    }
}
