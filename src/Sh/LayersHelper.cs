/*
 * Sets a layer on a GameObject and on its whole hierarchy, and holds layer and sorting-layer names
 * as string constants.
 */
using UnityEngine;

namespace Sh
{
    public static class LayersHelper
    {
        public static void SetLayerRecursively(int layer, GameObject target)
        {
            // The target is assigned before recursing into each child, so descendants at every
            // depth get the same layer; a null target throws.
            target.layer = layer;
            for (int i = 0; i < target.transform.childCount; i++)
            {
                SetLayerRecursively(layer, target.transform.GetChild(i).gameObject);
            }
        }

        public static readonly string LayerCharacters = "Characters";
        public static readonly string LayerPortraits = "Portraits";
        public static readonly string LayerLocationUi = "LocationUI";
        public static readonly string LayerRenderToUI = "RenderToUI";
        public static readonly string Nothing = "Nothing";
        public static readonly string Everything = "Everything";
        public static readonly string Map3d = "3DMap";

        /// <summary>
        /// Sorting-layer names, kept apart from the layer names above.
        /// </summary>
        public static class SortLayers
        {
            public static readonly string BattleBackground = "BattleBackground";
            public static readonly string BattleHero = "BattleHero";
        }
    }
}
