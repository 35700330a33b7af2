/*
 * Base class for a server request: it holds the request type, an operation time, a command number
 * and a flushing flag, and routes the server's reply to a single completion handler. A caller
 * installs the handler with SetCustomCompleteDelegate or SetAnyResponseCompleteDelegate before
 * Complete runs. Complete sends a non-null error string to the handler's Error and otherwise
 * passes the response to its Complete. Subclasses build the outgoing message and decide whether
 * the request needs authorization and whether it shows the disconnect icon.
 */
using System.Collections.Generic;
using Google.ProtocolBuffers;
using Sh.Utils.Log;

namespace Sh.ServerInteraction
{
public abstract class GameRequest : IGameRequest
{
	private interface ICompleteDelegate
	{
		void Complete(BaseResponse response);

		void Error(string error);
	}

	/// <summary>
	/// Handler that expects one protobuf extension on the response. If the extension is present it
	/// goes to the success callback. If it is missing, a response type listed in
	/// AllowedReplacingResponses is logged as a warning and dropped with no callback at all. Any
	/// other type is logged as an error and passed to onAnotherResponse.
	/// </summary>
	private class ConcreteCompleteDelegate<TExtensionType> : ICompleteDelegate where TExtensionType : IMessageLite
	{
		private readonly GeneratedExtensionLite<BaseResponse, TExtensionType> _extensionType;

		private readonly global::System.Action<TExtensionType> _onSuccess;

		private readonly global::System.Action<string> _onHttpError;

		private readonly global::System.Action<BaseResponse> _onAnotherResponse;

		private readonly BaseRequest.Types.Type _requestType;

		public ConcreteCompleteDelegate(GeneratedExtensionLite<BaseResponse, TExtensionType> extensionType, global::System.Action<TExtensionType> onSuccess, global::System.Action<string> onHttpError, global::System.Action<BaseResponse> onAnotherResponse, BaseRequest.Types.Type requestType)
		{
			_extensionType = extensionType;
			_onSuccess = onSuccess;
			_onHttpError = onHttpError;
			_onAnotherResponse = onAnotherResponse;
			_requestType = requestType;
		}

		public void Complete(BaseResponse response)
		{
			// A null result means the response lacks the requested extension, and the branch below
			// decides what happens to it.
			TExtensionType extension = response.GetExtension(_extensionType);
			if (extension == null)
			{
				if (AllowedReplacingResponses.Contains(response.Type))
				{
					Logger.WarningFormat("ConcreteCompleteDelegate.Complete response {0} for request {1}", response.Type, _requestType);
					return;
				}
				Logger.Error("ConcreteCompleteDelegate.Complete no requested extension. Request: " + _requestType + " Response: " + response.Type);
				// This callback is invoked without a null check, unlike the error callback in
				// Error below.
				_onAnotherResponse(response);
			}
			else
			{
				_onSuccess(extension);
			}
		}

		public void Error(string error)
		{
			// With no error callback, the error is dropped and the caller is not notified.
			if (_onHttpError != null)
			{
				_onHttpError(error);
			}
		}
	}

	/// <summary>
	/// Handler that delivers whatever response arrives, except the allowed replacing types, which
	/// are only logged. A null success callback silently discards the response.
	/// </summary>
	private class AnyResponseCompleteDelegate : ICompleteDelegate
	{
		private readonly global::System.Action<BaseResponse> _onSuccess;

		private readonly global::System.Action<string> _onError;

		private readonly BaseRequest.Types.Type _requestType;

		public AnyResponseCompleteDelegate(global::System.Action<BaseResponse> onSuccess, global::System.Action<string> onError, BaseRequest.Types.Type requestType)
		{
			_requestType = requestType;
			_onSuccess = onSuccess;
			_onError = onError;
		}

		public void Complete(BaseResponse response)
		{
			if (AllowedReplacingResponses.Contains(response.Type))
			{
				Logger.WarningFormat("AnyResponseCompleteDelegate.Complete response {0} for request {1}", response.Type, _requestType);
			}
			else if (_onSuccess != null)
			{
				_onSuccess(response);
			}
		}

		public void Error(string error)
		{
			if (_onError != null)
			{
				_onError(error);
			}
		}
	}

	/// <summary>
	/// Response types that may arrive in place of the expected reply. Both handlers log these and
	/// invoke no callback, so the request neither succeeds nor fails.
	/// </summary>
	private static readonly HashSet<BaseResponse.Types.Type> AllowedReplacingResponses = new HashSet<BaseResponse.Types.Type>
	{
		BaseResponse.Types.Type.PLAYER_WAS_ATTACKED
	};

	/// <summary>
	/// Holds one handler per request. Setting it a second time logs an error but still replaces the
	/// earlier handler. While it is null, Complete does nothing.
	/// </summary>
	private ICompleteDelegate _completeDelegate;

	private int _commandNumber;

	private readonly int _operationTime;

	private readonly BaseRequest.Types.Type _type;

	private bool _flushing = true;

	public bool IsLogDisabled { get; private set; }

	protected GameRequest(BaseRequest.Types.Type type)
	{
		_type = type;
		// Defaults to the server time at construction, so it records when the request was built
		// rather than when it was sent.
		_operationTime = GameTime.ServerTime;
	}

	protected GameRequest(BaseRequest.Types.Type type, int operationTime)
	{
		_type = type;
		_operationTime = operationTime;
	}

	public void SetCommandNumber(int value)
	{
		_commandNumber = value;
	}

	public void SetCustomCompleteDelegate<TExtensionType>(GeneratedExtensionLite<BaseResponse, TExtensionType> extensionType, global::System.Action<TExtensionType> onSuccess, global::System.Action<string> onHttpError, global::System.Action<BaseResponse> onAnotherResponse) where TExtensionType : IMessageLite
	{
		if (_completeDelegate != null)
		{
			Logger.Error("GameRequest.SetCustomCompleteDelegate _completeDelegate already exists");
		}
		_completeDelegate = new ConcreteCompleteDelegate<TExtensionType>(extensionType, onSuccess, onHttpError, onAnotherResponse, _type);
	}

	public void SetAnyResponseCompleteDelegate(global::System.Action<BaseResponse> onSuccess, global::System.Action<string> onError)
	{
		if (_completeDelegate != null)
		{
			Logger.Error("GameRequest.SetCustomCompleteDelegate _customCompleteDelegate already exists");
		}
		_completeDelegate = new AnyResponseCompleteDelegate(onSuccess, onError, _type);
	}

	public void SetReleaseLogDisabled()
	{
		IsLogDisabled = true;
	}

	public bool IsFlushing()
	{
		return _flushing;
	}

	public void SetFlushing(bool value)
	{
		_flushing = value;
	}

	public int GetCommandNumber()
	{
		return _commandNumber;
	}

	/// <summary>
	/// A non-null error takes precedence, so any response passed alongside it is ignored.
	/// </summary>
	public void Complete(BaseResponse response, string error)
	{
		if (_completeDelegate != null)
		{
			if (error != null)
			{
				_completeDelegate.Error(error);
			}
			else
			{
				_completeDelegate.Complete(response);
			}
		}
	}

	public BaseRequest.Types.Type GetRequestType()
	{
		return _type;
	}

	protected int GetOperationTime()
	{
		return _operationTime;
	}

	/// <summary>
	/// Returns false only for AUTHORIZE, GET_PLAYERS_TOP and GET_CLIENT_VERSION_INFO; every other
	/// type counts as one that needs authorization.
	/// </summary>
	protected bool IsAuthorizedRequestType(BaseRequest.Types.Type requestType)
	{
		if (requestType != BaseRequest.Types.Type.AUTHORIZE && requestType != BaseRequest.Types.Type.GET_PLAYERS_TOP)
		{
			return requestType != BaseRequest.Types.Type.GET_CLIENT_VERSION_INFO;
		}
		return false;
	}

	/// <summary>
	/// Returns false only for PING and COMMANDS_PACK; every other type shows the icon.
	/// </summary>
	protected bool ShouldDisplayDisconnectIconOnType(BaseRequest.Types.Type requestType)
	{
		if (requestType != BaseRequest.Types.Type.PING)
		{
			return requestType != BaseRequest.Types.Type.COMMANDS_PACK;
		}
		return false;
	}

	/// <summary>
	/// Builds the message to send, given the session id and how many times the request has already
	/// been resent.
	/// </summary>
	public abstract BaseRequest CreateFullMessage(string sessionId, int resendCount);

	public abstract BaseRequest GetRequestData();

	public abstract bool ShouldBeAuthorized();

	public abstract bool ShouldDisplayDisconnectIcon();
}
}
