using Google.ProtocolBuffers;

namespace Sh.ServerInteraction
{
    /// <summary>
    ///     Do not remove. These requests are used when player is in teaching state to complete tutorial step
    /// </summary>
    public class TutorialDependedGameRequest<ExtensionType> : ExtendedGameRequest<ExtensionType>
        where ExtensionType : IMessageLite
    {
        public TutorialDependedGameRequest(
            BaseRequest.Types.Type type, GeneratedExtensionLite<BaseRequest, ExtensionType> extension, ExtensionType data)
            : base(type, extension, data)
        {
            // Runs after the base constructor has built the request, so the tutorial can act on
            // the finished request object.
            Prepare();
        }

        public TutorialDependedGameRequest(
            BaseRequest.Types.Type type, int operationTime, GeneratedExtensionLite<BaseRequest, ExtensionType> extension, ExtensionType data)
            : base(type, operationTime, extension, data)
        {
            Prepare();
        }

        private void Prepare()
        {
            Main.Instance.Session.Tutorial.OnPrepareTutorialDependedGameRequest(this);
        }
    }
}
