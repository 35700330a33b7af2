/*
 * Declares battleground loading that reports progress and the loaded GameObject through callbacks,
 * and can be aborted.
 */
using System;
using UnityEngine;
namespace Sh.Battle.LoadingTasks
{
    public interface IBattlegroundLoaderImpl
    {
        void StartLoading(Action<GameObject> onLoaded, Action<float> onProgress);
        void Abort();
    }
}
