/*
 * Single entry point to the game's UI: it combines dialog, screen message and tooltip management,
 * and gives access to the dialog queue, tutorial, blur, disconnect, style and chat subsystems.
 */
using Sh.UnityUI.GuiSystem;

namespace Sh.UnityUI
{
    public interface IGuiManager : IDialogsManager, IScreenMessagesManager, ITooltipsManager
    {
        IDialogsQueue DialogsQueue { get; }
        ITutorialGuiManager TutorialGui { get; }
        IBlurredBackgroundDisplay BlurredBackground { get; }
        IDisconnectDisplay DisconnectDisplay { get; }
        IStyleController Styles { get; }
        IChatManager Chat { get; }

        void CloseAndUnloadAll();
        /// <summary>
        /// The type parameter is constrained to BaseDialog, so only dialog types can be checked.
        /// </summary>
        bool HasDialog<T>() where T : BaseDialog;
        Screens.LoadingScreen ShowLoadingScreen();
    }
}
