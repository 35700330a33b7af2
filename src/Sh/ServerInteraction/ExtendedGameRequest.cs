/*
 * Wraps a protobuf extension payload into a BaseRequest, attaching it through the given extension
 * for both the full wire message and the bare request data. For COMMANDS_PACK requests, the
 * authorization and disconnect-icon checks walk the pack's nested commands, descending into nested
 * packs, instead of judging the pack type itself.
 */
using System;
using Google.ProtocolBuffers;

namespace Sh.ServerInteraction
{
	public class ExtendedGameRequest<TExtensionType> : GameRequest where TExtensionType : IMessageLite
	{
		private readonly TExtensionType _data;
		private readonly GeneratedExtensionLite<BaseRequest, TExtensionType> _extension;

		public ExtendedGameRequest(BaseRequest.Types.Type type, GeneratedExtensionLite<BaseRequest, TExtensionType> extension,
			TExtensionType data) :
			base(type)
		{
			_data = data;
			_extension = extension;
		}

		public ExtendedGameRequest(BaseRequest.Types.Type type, int operationTime, GeneratedExtensionLite<BaseRequest, TExtensionType> extension,
			TExtensionType data) :
			base(type, operationTime)
		{
			_data = data;
			_extension = extension;
		}
		
		public override BaseRequest CreateFullMessage(string sessionId, int resendCount)
		{
			// A resend count of zero is passed as null, so a first send carries no resend value;
			// any other count, such as 2, is passed through as is.
			var result = new BaseRequest(GetRequestType(), GetOperationTime(), GetCommandNumber(), sessionId,
				resendCount != 0 ? resendCount : (int?) null);
			result.SetExtension(_extension, _data);
			return result;
		}

		public override BaseRequest GetRequestData()
		{
			var result = new BaseRequest(GetRequestType(), GetOperationTime(), GetCommandNumber());
			result.SetExtension(_extension, _data);
			return result;
		}

		public override bool ShouldBeAuthorized()
		{
			// The payload is cast with as, so a COMMANDS_PACK whose data is not a
			// CommandsPackRequest reaches the walker as null and yields false.
			if (GetRequestType() == BaseRequest.Types.Type.COMMANDS_PACK)
			{
				return RecursivelyParseCommandsPackWithCheckFunction(_data as CommandsPackRequest, IsAuthorizedRequestType);
			}
			return IsAuthorizedRequestType(GetRequestType());
		}

		public override bool ShouldDisplayDisconnectIcon()
		{
			if (GetRequestType() == BaseRequest.Types.Type.COMMANDS_PACK)
			{
				return RecursivelyParseCommandsPackWithCheckFunction(_data as CommandsPackRequest, ShouldDisplayDisconnectIconOnType);
			}
			return ShouldDisplayDisconnectIconOnType(GetRequestType());
		}
		
		/// <summary>
		/// Returns true as soon as any leaf command type in the pack, at any depth, passes
		/// checkFunction; an empty pack gives false. For a pack [A, pack[B]] where only B passes,
		/// the walker checks A, descends into the inner pack, finds B and stops.
		/// </summary>
		private bool RecursivelyParseCommandsPackWithCheckFunction(CommandsPackRequest request, Func<BaseRequest.Types.Type, bool> checkFunction)
		{
			if (request == null)
			{
				Utils.Log.Logger.Error("RecursivelyParseCommandsPackWithCheckFunction no request");
				return false;
			}

			var result = false;
			foreach (var baseRequest in request.CommandsList)
			{
				if (baseRequest.Type == BaseRequest.Types.Type.COMMANDS_PACK)
				{
					result |= RecursivelyParseCommandsPackWithCheckFunction(baseRequest.GetExtension(CommandsPackRequest.Cmd), checkFunction);
				}
				else
				{
					result |= checkFunction(baseRequest.Type);
				}
				if (result)
				{
					break;
				}
			}
			return result;
		}
	}
}
