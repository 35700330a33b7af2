/*
 * Reuses RewardsNewsMessageContent unchanged, bound to ClanWarPersonalRewardNewsMessage.
 */
namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public class ClanWarPersonalRewardNewsMessageContent : RewardsNewsMessageContent<ClanWarPersonalRewardNewsMessage>
    {
    }
}
