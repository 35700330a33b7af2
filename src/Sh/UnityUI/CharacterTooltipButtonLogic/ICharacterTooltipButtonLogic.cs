/*
 * Defines three character tooltip button states and the logic contract that reports a state,
 * handles clicks and says whether to hide on click.
 */
namespace Sh.UnityUI.CharacterTooltipButtonLogic
{
    public enum CharacterTooltipButtonState
    {
        Enabled = 0,
        GrayedOut = 1,
        Hidden = 2,
    }

    public interface ICharacterTooltipButtonLogic
    {
        CharacterTooltipButtonState GetState();
        void PerformClick();
        bool AfterDelimiter();
        void Dispose();
        bool ShouldHideOnClick();
    }
}
