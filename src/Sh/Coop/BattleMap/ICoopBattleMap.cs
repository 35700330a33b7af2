using JetBrains.Annotations;
using Sh.Assets.ClientCore.Scripts.UnityUI.Dialogs.Coop.CoopDialog;
using Sh.Coop.BattleMap.Enemies;
using Sh.Coop.BattleMap.History;
using Sh.Coop.BattleMap.Points;
using Sh.ServerInteraction;
using System;
using System.Collections.Generic;

namespace Sh.Coop.BattleMap
{
    /// <summary>
    /// Client model of the shared coop map; every point command goes to the server and reports back
    /// through onResult.
    /// </summary>
    public interface ICoopBattleMap
    {
        /// <summary>
        /// Когда состояние было изменено: сформирована или пуста очередь обновлений, прошло обновление. 
        /// Используется в различных сценариях, для того чтобы синхронизировать интерфейсы.
        /// </summary>
        event Action OnStateChanged;

        /// <summary>
        /// Когда персонаж находит и начинает бой 
        /// </summary>
        event Action<ICoopBattlePoint> OnStartBattle;

        /// <summary>
        /// Когда персонаж заканчивает бой (неважно проигрышем или выигрышем) 
        /// </summary>
        event Action<ICoopBattlePoint> OnFinishBattle;

        /// <summary>
        /// Когда персонаж находит и заканчивает этап получение модификатора
        /// </summary>
        event Action<ICoopChooseModifierPoint> OnChooseModifiersComplete;

        /// <summary>
        /// Когда завершается воскрешение юнита
        /// </summary>
        event Action<ICoopUnit> OnResurrectionComplete;

        /// <summary>
        /// Active and finishing are separate states: after Finish the map may still be finishing
        /// before it closes.
        /// </summary>
        bool IsActive();

        bool IsFinishing();

        int GetFinishTime();

        void Finish();

        /// <summary>
        /// Coop time can end while the map is still active, for example during a battle in
        /// progress.
        /// </summary>
        bool IsCoopTimeEnded();

        #region History

        /// <summary>
        /// Return history which currently visible for user
        /// </summary>
        ICoopHistory GetHistory();

        #endregion

        #region Ping

        /// <summary>
        /// Ping levels: medium polls the whole map, fast polls one point while a player waits on
        /// it.
        /// </summary>
        void EnableMediumPing();

        void DisableMediumPing();

        /// <summary>
        /// Pair each enable with its disable, or polling keeps going after the view closes.
        /// </summary>
        void EnableFastPing([PublicAPI] int pointId);

        void DisableFastPing();

        /// <summary>
        /// Asks for state at once instead of waiting for the next ping period.
        /// </summary>
        void TryForcePing();

        #endregion

        #region Participants

        ICoopParticipantsHolder GetParticipants();

        #endregion

        #region Points

        ICoopPointsHolder GetPoints();

        #endregion

        #region Modifiers

        ICoopBattleModifiersHolder GetActiveModifiers();

        #endregion

        #region Point Commands

        /// <summary>
        /// Asks the server for the state of a single battle point.
        /// </summary>
        void Ping([NotNull] ICoopBattlePoint point);

        /// <summary>
        /// While true, commands should be held back, since the local state is about to be replaced.
        /// </summary>
        bool IsWaitingForServerState();

        /// <summary>
        /// The onResult callbacks run when the server answers, so the UI can unlock after the
        /// request.
        /// </summary>
        void SelectPoint([NotNull] ICoopPoint point, [NotNull] Action onResult);

        void TogglePointReadyState([NotNull] ICoopPoint point, [NotNull] Action onResult);

        void CompletePoint([NotNull] ICoopPoint point, [NotNull] Action onResult);

        /// <summary>
        /// Battle state is read from the visible history, so it can lag the server.
        /// </summary>
        bool IsUnderBattleNow();

        bool IsPointUnderBattleNow(ICoopBattlePoint point);

        /// <summary>
        /// The units list replaces the earlier selection for this point.
        /// </summary>
        void SetBattlePointUnits([NotNull] ICoopBattlePoint point, [NotNull] IEnumerable<int> units, [NotNull] Action onResult);

        /// <summary>
        /// The modifier may be null; the point's own rules decide what a null choice means.
        /// </summary>
        void ChooseModifier([NotNull] ICoopChooseModifierPoint point, ICoopBattleModifier modifier, [NotNull] Action onResult);

        #endregion
    }
}
