namespace Sh.UnityUI.Screens
{
    /// <summary>
    /// Тип кнопки действия над постройкой.
    /// </summary>
    public enum LocationEditorButtonType
    {
        /// <summary>
        /// Убрать комнату
        /// </summary>
        RemoveRoom,
        /// <summary>
        /// Отменить размещение комнаты
        /// </summary>
        UnstackRoom,
        /// <summary>
        /// Отменить размещение
        /// </summary>
        CancelPlaceRoom
    }
}
