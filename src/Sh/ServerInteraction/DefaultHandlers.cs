/*
 * Maps each response type to exactly one IServerCommandHandler. Plain delegates are wrapped in
 * ImmediateCommandHandler, which runs them at once and always reports handling as complete.
 * Registering the same type twice logs an error and throws. Looking up an unregistered type logs
 * an error and returns the shared EmptyCommandHandler instead of null.
 */
using System;
using System.Collections.Generic;
using Sh.Utils.Log;

namespace Sh.ServerInteraction {
	public class DefaultHandlers {
		private readonly Dictionary<BaseResponse.Types.Type, IServerCommandHandler> _handlers =
			new Dictionary<BaseResponse.Types.Type, IServerCommandHandler>();

		public IServerCommandHandler GetHandler(BaseResponse.Types.Type responseType) {
			if (!_handlers.ContainsKey(responseType)) {
				Logger.Error("no handlers for type " + responseType);
				return EmptyCommandHandler.Instance;
			}

			return _handlers[responseType];
		}

		public void AddHandler(BaseResponse.Types.Type type, ProcessDelegate handler) {
			if (_handlers.ContainsKey(type)) {
				Logger.Error("Already contains this handler");
				throw new Exception("Already contains this handler");
			}

			_handlers[type] = new ImmediateCommandHandler(handler);
		}

		public void AddHandler(BaseResponse.Types.Type type, IServerCommandHandler handler) {
			if (_handlers.ContainsKey(type)) {
				Logger.Error("Already contains this handler");
				throw new Exception("Already contains this handler");
			}

			_handlers[type] = handler;
		}

		/// <summary>
		/// Adapter for plain delegates: all work finishes inside Handle, so IsHandlingComplete is
		/// always true and Abort has nothing to stop.
		/// </summary>
		class ImmediateCommandHandler : IServerCommandHandler {
			readonly ProcessDelegate _delegate;

			public ImmediateCommandHandler(ProcessDelegate processDelegate) {
				this._delegate = processDelegate;
			}

			public void Handle(BaseResponse response) {
				_delegate.Invoke(response);
			}

			public bool IsHandlingComplete() {
				return true;
			}

			public void Abort() {
			}
		}

		public delegate void ProcessDelegate(BaseResponse data);
	}
}
