namespace BattleEmulation
{
    /// <summary>
    /// Тип события в бою. Для того, чтобы последовательность событий правильно отыгралась локально, нужно четко соблюдать правило:
    /// 
    /// после события должно быть попробелено, чтобы с именем следующегь не совпали первые буквы
    /// </summary>
    public enum BattleEventType
    {
        /// <summary>
        /// Сняли с помощью навыка
        /// </summary>
        UnitCreate,

        /// <summary>
        /// Начать анимацию перемещения объектов для события в BattlePanel
        /// </summary>
        UnitMoveBegin,

        /// <summary>
        /// Конец анимации перемещения объектов для события в BattlePanel
        /// </summary>
        UnitMoveDone,

        /// <summary>
        /// Юнит использует навык, двигаемся на его позицию
        /// </summary>
        AbilityUse,

        /// <summary>
        /// Навык применился, нужно обновить информацию в компонентах установленных навыков юнита
        /// </summary>
        AbilityResult,

        /// <summary>
        /// Начать последовательность анимаций внутри AbilityResult, если у юнита их несколько
        /// </summary>
        AbilityResultBegin,

        /// <summary>
        /// Накинули бафф от слота брони, нужно обновить информацию в компонентах установленных навыков
        /// </summary>
        AbilityBuff,

        /// <summary>
        /// Юнит умер, анимация смерти, обновление визуального состояния и т.д.
        /// </summary>
        UnitDeath,

        /// <summary>
        /// Бой закончен, отправляем на сервер для актуализации и подсчета наград, показываем соответствующий интерфейс
        /// </summary>
        BattleDone,

        /// <summary>
        /// Ожидание действия юнита
        /// </summary>
        WaitAction,

        /// <summary>
        /// Смена этапа боя
        /// </summary>
        ChangeZone,

        /// <summary>
        /// Скидывание навыка для слота - перед передвижением
        /// </summary>
        DropAbility,

        /// <summary>
        /// Конец последовательности анимаций внутри AbilityResult, если у юнита их несколько, запускает AbilityResult
        /// </summary>
        AbilityResultEnd,

        /// <summary>
        /// Юнит фактически умер, вызывается после смерти юнита, когда перемещение будет готово и его можно будет чистить из BattlePanel
        /// </summary>
        UnitDestroy,

        /// <summary>
        /// Обновлена информация о глобальных дебафах с номером этапа
        /// </summary>
        SetGlobalDebuff,

        /// <summary>
        /// Изменено значение максимального здоровья юнита
        /// </summary>
        UnitMaxHealthChanged
    }
}
