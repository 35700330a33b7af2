/*
 * Extension helpers that find attacker info in a battle's initial state. They check AttackersList
 * by id first, then fall back to the single AttackerDEPRECATED field, so callers work whether the
 * list or only that field is filled.
 */
using System.Linq;
using Sh.ServerInteraction;

public static class BattleInitialStateExtensions
{
    public static bool HasAttackerInfoForId(this BattleInitialState state, int gameId)
    {
        if (state.AttackersList.Any(a => a.Id == gameId))
        {
            return true;
        }

        if (state.AttackerDEPRECATED == null)
        {
            return false;
        }

        return state.AttackerDEPRECATED.Id == gameId;
    }

    public static OpponentInfo GetAttackerInfoForId(this BattleInitialState state, int gameId)
    {
        var foundInList = state.AttackersList.FirstOrDefault(a => a.Id == gameId);
        if (foundInList != null)
            return foundInList;

        // This is reached only when no list entry matches, and it returns the deprecated attacker
        // without comparing its Id to gameId.
        if (state.AttackerDEPRECATED != null)
        {
            return state.AttackerDEPRECATED;
        }

        return state.AttackersList.FirstOrDefault();
    }

    public static OpponentInfo GetFirstAttackerInfo(this BattleInitialState state)
    {
        var attacker = state.AttackersList.FirstOrDefault();
        if (attacker != null)
            return attacker;
        return state.AttackerDEPRECATED;
    }
}
