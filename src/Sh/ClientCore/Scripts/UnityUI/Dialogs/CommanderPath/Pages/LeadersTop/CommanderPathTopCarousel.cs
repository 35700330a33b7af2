using Sh.UnityUI;

namespace Sh.ClientCore.Scripts.UnityUI.Dialogs.CommanderPath.Pages.LeadersTop
{
    /// <summary>
    /// The commander path's leaders with the reward tiers between them.
    /// </summary>
    public class CommanderPathTopCarousel : BaseCarousel<CommanderPathTopItemData, CommanderPathTopCarouselItem>
    {
    }
}
