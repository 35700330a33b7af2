/*
 * Spawns a smoke effect at a world position by instantiating one of three Resources prefabs,
 * chosen by a size clamped to 1..3, then resetting the clone's rotation.
 */
using UnityEngine;

namespace Sh
{
    public static class SFXUtils
    {
        #region public
        public static void AddSmoke(Vector3 position, int size)
        {
            size = size < 1 ? 1 : size;
            size = size > 3 ? 3 : size;
            // Size is clamped to 1..3 before building the prefab path, so size 5 loads
            // RoomCompleteStack3.
            GameObject fx_clone = Object.Instantiate (Resources.Load<GameObject> ("Prefabs/Effects/RoomCompleteStack" + size.ToString()));
            // The clone is created without a parent, so this sets its world position.
            fx_clone.transform.position = position;
            fx_clone.transform.rotation = Quaternion.identity;
            fx_clone.transform.localRotation = Quaternion.identity;
        }
        #endregion
    }
}
