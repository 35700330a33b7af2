/*
 * Publishes load events for the castle bridge, background and walls, each carrying an item id and
 * paired with a Dispatch method. It also gives the current background and bridge ids and the walls
 * texture.
 */
using System;
using UnityEngine;
using Sh.ResourceLoading.Requests;

namespace Sh.Location
{
    public interface ICustomizeViewController
    {
        event Action<int> BridgeLoaded;
        event Action<int> BackgroundLoaded;
        event Action<int> WallsLoaded;

        void DispatchBridgeLoaded(int itemId);
        void DispatchBackgroundLoaded(int itemId);
        void DispatchWallsLoaded(int itemId);

        int GetBackgroundId();

        int GetBridgeId();

        /// <summary>
        /// Получить РТ стен текущего окружения
        /// </summary>
        Texture GetWallsTexture();
    }
}
