using System;
using System.Collections.Generic;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// The captcha that guards battles: asking for one, sending the chosen answer, closing it;
    /// the debuff state goes to the session's captcha controller.
    /// </summary>
    public static class CaptchaCommands
    {
        public static void GetCaptcha(Action<BaseResponse> onResponse)
        {
            var request = new EmptyGameRequest(BaseRequest.Types.Type.GET_CAPTCHA_DEBUFF_STATE);
            request.SetAnyResponseCompleteDelegate(onResponse, null);
            ServerConnector.Instance.Send(request);
        }

        public static void CheckCaptcha(List<int> selectedIds, Action<BaseResponse> onResponse)
        {
            var request = new ExtendedGameRequest<ValidateCaptchaRequest>(BaseRequest.Types.Type.VALIDATE_CAPTCHA,
                ValidateCaptchaRequest.Cmd, new ValidateCaptchaRequest(selectedIds));
            request.SetAnyResponseCompleteDelegate(onResponse, null);
            ServerConnector.Instance.Send(request);
        }

        public static void SkipCaptcha()
        {
            ServerConnector.Instance.Send(new EmptyGameRequest(BaseRequest.Types.Type.CLOSE_CAPTCHA_WINDOW));
        }

        public static void ProcessReceivingDebuffState(BaseResponse response)
        {
            CaptchaDebuffStateResponse state = response.GetExtension(CaptchaDebuffStateResponse.Cmd);
            if (Main.Instance.Session != null)
            {
                Main.Instance.Session.Captcha.Init(state);
            }
        }

        /// <summary>
        /// The answer is read by the request's own callback.
        /// </summary>
        public static void ProcessValidationCaptcha(BaseResponse response)
        {
        }
    }
}
