/*
 * Declares one co-op participant, refreshed from non-null server participant data through
 * UpdateState. Units are looked up in two states, as their own comments note, and both lookups may
 * return null, as may the clan. It also exposes: name, level, hero, power, throne room grade at
 * coop start, online and leaving flags, participation type and whether it is the local player.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Clans;
using Sh.Heroes;
using Sh.ServerInteraction;
using static Sh.ServerInteraction.CoopEntry.Types;

namespace Sh.Coop.BattleMap
{
    public interface ICoopParticipant
    {
        void UpdateState([NotNull] CoopParticipant data);

        int GetId();

        int GetThroneRoomGradeAtStartCoop();

        string GetName();

        IList<ICoopUnit> GetUnits();

        /// <summary>
        /// Returns unit with actual (current) state
        /// </summary>
        [CanBeNull]
        ICoopUnit GetUnit(int id);

        /// <summary>
        /// Returns unit with atart coop state
        /// </summary>
        [CanBeNull]
        ICoopUnit GetOriginalUnit(int id);

        int GetLevel();

        [CanBeNull]
        IClanData GetClan();

        int Power { get; }

        bool IsOnline();

        bool IsLeaving();

        CoopParticipationType GetParticipationType();

        void Dispose();

        IHeroData GetHero();

        bool IsPlayer();
    }
}
