/*
 * Looks up attacker changes in a battle result by OpponentId in AttackersChangesList, then falls
 * back to the single AttackerChangesDEPRECATED field.
 */
using System.Linq;
using Sh.ServerInteraction;

public static class BattleResultExtensions
{
    public static OpponentChanges GetAttackerChangesForId(this BattleResult battleResult, int gameId)
    {
        var foundInList = battleResult.AttackersChangesList.FirstOrDefault(c => c.OpponentId == gameId);
        if (foundInList != null)
        {
            return foundInList;
        }

        if (battleResult.AttackerChangesDEPRECATED != null)
        {
            return battleResult.AttackerChangesDEPRECATED;
        }

        // This is reached only with no list match and a null deprecated field, so it yields null
        // when the list is empty.
        return battleResult.AttackersChangesList.FirstOrDefault();
    }

    public static OpponentChanges GetFirstAttackerChanges(this BattleResult battleResult)
    {
        var attacker = battleResult.AttackersChangesList.FirstOrDefault();
        return attacker != null ? attacker : battleResult.AttackerChangesDEPRECATED;
    }
}
