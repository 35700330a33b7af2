/*
 * Windows customization on top of the base texture loader. The item's texture name picks the
 * bundle. Once the texture loads, each window renderer the location view reports gets the narrow
 * or wide mesh from the item's mesh set. All of them are then statically batched under this
 * object, and the combined mesh from the previous rebuild is destroyed.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Location;
using UnityEngine;

namespace Sh.Location
{
    public class CustomizeWindowsLoader : BaseCustomizeMaterialTextureLoader
    {
        private Mesh _combinedMesh;
        private LocationView _locationView;

        /// <summary>
        /// Stores the view before the base Init, because rebuilding reads windows and settings from
        /// it.
        /// </summary>
        public void Init(LocationView locationView, Material material)
        {
            _locationView = locationView;
            Init(material);
        }

        protected override string GetBundleName()
        {
            var itemInfo = DataHelper.CastleCustomize.GetCategoryItem(CustomizeCastleType.CUSTOMIZE_WINDOWS, _itemId);
            return GetFullBundleName(itemInfo.TextureName);
        }

        protected override void OnTextureLoaded()
        {
            RebuildMesh();
        }

        private void RebuildMesh()
        {
            // Kept so the previous combined mesh is destroyed only after the new batch is built.
            var oldMesh = _combinedMesh;
            IList<CustomizableWindowContainer.CustomizableWindowRenderer> defendWindows = _locationView.GetWindows();
            if (defendWindows.Count > 0)
            {
                var itemInfo = DataHelper.CastleCustomize.GetCategoryItem(CustomizeCastleType.CUSTOMIZE_WINDOWS, _itemId);
                var meshName = itemInfo.MeshName;
                var windowMeshes =
                    _locationView.GetSettings()._windowMeshes.First(m => m.name == meshName);
                foreach (var window in defendWindows)
                    window.meshFilter.mesh = window.isNarrow ? windowMeshes.meshNarrow : windowMeshes.meshWide;
                StaticBatchingUtility.Combine(defendWindows.Select(w => w.renderer.gameObject).ToArray(), gameObject);
                // After combining, the first window's shared mesh is kept as the combined mesh to
                // destroy on the next rebuild.
                _combinedMesh = defendWindows[0].meshFilter.sharedMesh;
            }

            if (oldMesh != null)
                Destroy(oldMesh);
        }

        public void TryRebuild()
        {
            // Ignores calls until the base loader reports the texture as loaded.
            if (!Loaded) return;
            RebuildMesh();
        }
    }
}
