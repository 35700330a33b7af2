/*
 * A tooltip whose button click opens the captcha dialog through the GUI manager.
 */
namespace Sh.UnityUI
{
    public class CaptchaTooltip : BaseTooltip
    {
        public CaptchaTooltip()
        {
        }

        public void OnButtonClick()
        {
            Main.Instance.GuiManager.ShowDialog<CaptchaDialog>( );
        }
    }
}
