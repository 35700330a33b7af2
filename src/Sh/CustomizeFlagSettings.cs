/*
 * Prefab-held flag configuration: one flag material, two back textures, and named pairs of static
 * and waving meshes. Load fetches it from a fixed Resources path.
 */
using System;
using UnityEngine;

namespace Sh
{
    public class CustomizeFlagSettings : MonoBehaviour
    {
        public Material flagMaterial;
        public Texture flagBackWhite;
        public Texture flagBackFramed;
        public FlagMeshes[] flagMeshes;

        /// <summary>
        /// Returns null when no object with this component exists at that Resources path.
        /// </summary>
        public static CustomizeFlagSettings Load()
        {
            return Resources.Load<CustomizeFlagSettings>("Prefabs/Customize/FlagSettings");
        }

        [Serializable]
        public struct FlagMeshes
        {
            public string name;
            public Mesh meshStatic;
            public Mesh meshWaving;
        }
    }
}
