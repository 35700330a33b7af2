/*
 * Loading task that, depending on its two flags, first unloads unused engine assets and then
 * forces a garbage collection before finishing. With both flags off it simply finishes.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Sh
{
    /// <summary>
    /// Frees memory between scenes: optionally the engine's unused assets, optionally a full
    /// garbage collection.
    /// </summary>
    public class RemoveUnusedAssetsTask : LoadingBaseTask
    {
        private readonly bool _unloadUnusedAssets;
        private readonly bool _collectGarbage;

        public RemoveUnusedAssetsTask(bool unloadUnusedAssets, bool collectGarbage)
        {
            _unloadUnusedAssets = unloadUnusedAssets;
            _collectGarbage = collectGarbage;
        }

        protected override void Perform()
        {
            StartCoroutine(Remove());
        }

        private IEnumerator Remove()
        {
            if (_unloadUnusedAssets)
            {
                // Yielding the unload operation waits for it to complete before the collection
                // runs, so the collection can reclaim memory the unload released.
                yield return Resources.UnloadUnusedAssets();
            }
            if (_collectGarbage)
            {
                GC.Collect();
            }
            Finished();
        }
    }
}
