/*
 * Builds payload-free game requests: the constructors store only a type and optional operation
 * time, and every BaseRequest is assembled from the base class's type, time and command number.
 */
namespace Sh.ServerInteraction
{
	// Request for requests without messages.
	public class EmptyGameRequest : GameRequest
	{
		public EmptyGameRequest ( BaseRequest.Types.Type type )
			: base ( type )
		{
		}


        public EmptyGameRequest ( BaseRequest.Types.Type type, int operationTime )
            : base ( type, operationTime )
        {
        }


        public override BaseRequest CreateFullMessage ( string sessionId, int resendCount )
		{
			// A resend count of zero is passed as null, so a first send carries no resend value,
			// while a count of 2 is passed as 2.
			return new BaseRequest( GetRequestType(), GetOperationTime(), GetCommandNumber(), sessionId, resendCount == 0 ? ( int? ) null : resendCount );
		}


		public override BaseRequest GetRequestData ()
		{
			return new BaseRequest( GetRequestType(), GetOperationTime(), GetCommandNumber() );
		}


		public override bool ShouldBeAuthorized ()
		{
			return IsAuthorizedRequestType( GetRequestType() );
		}


		public override bool ShouldDisplayDisconnectIcon ()
		{
			return ShouldDisplayDisconnectIconOnType( GetRequestType() );
		}
	}
}
