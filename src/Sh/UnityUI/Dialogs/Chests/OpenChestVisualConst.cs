using UnityEngine;

namespace Sh.UnityUI.Dialogs.Chests
{
    /// <summary>
    /// Содержит константы, связанные со всяким мультимедийным контентом, 
    /// который связан с открытием сундуков
    /// </summary>
    public static class OpenChestVisualConst
    {
        /// <summary>
        /// Relative to a Resources folder; every path below is built from it.
        /// </summary>
        private const string _pathToChestsPrefabsRelativeToResources = "Prefabs/Chests";
        
        /// <summary>
        /// Название префаба с общим внешним видом окна открытия сундука
        /// </summary>
        public static string GetOpenChestRootPrefabName()
        {
            return _pathToChestsPrefabsRelativeToResources + "/ChestRootObject";
        }

        /// <summary>
        /// Возвращает имя префаба сундука по его идентификатору
        /// </summary>
        public static string GetChestPrefabName(string prefabId)
        {
            // A null or empty id picks a random prefab from Chest_01 to Chest_09, since the
            // integer Random.Range excludes its upper bound of 10.
            if (!string.IsNullOrEmpty(prefabId))
            {
                return _pathToChestsPrefabsRelativeToResources + "/" + prefabId;
            }
            return _pathToChestsPrefabsRelativeToResources + "/Chest_0" + Random.Range(1, 10);
        }
        
        /// <summary>
        /// Имя префаба одного слота в окне показа наград
        /// </summary>
        public static string GetRewardSlotPrefabName()
        {
            return _pathToChestsPrefabsRelativeToResources + "/SingleCard";
        }
    }
}
