using JetBrains.Annotations;
using Sh.Location;

namespace Sh.Heroes
{
    /// <summary>
    /// Gives access to the hero placed on the current location and to the hero storage.
    /// </summary>
    public interface ILocationHeroManager
    {
        LockableVoidEvent OnHeroChanged { get; }
        /// <summary>
        /// Null when no hero is assigned; check HasHero first or test the result.
        /// </summary>
        [CanBeNull]
        IHeroData GetHero();
        IHeroesStorage GetStorage();
        void OpenHeroDialog();
        bool HasHero();

        /// <summary>
        ///     Включает режим редактирования героя, в котором можно менять героя на любой без ограничений по синхронизации
        ///     и менять комплект лучников и воинов
        /// </summary>
        void SetEditorState(bool editorEnabled);
    }
}
