/*
 * Logs the type of a received response and does nothing else.
 */
using System;
using UnityEngine;

namespace Sh.ServerInteraction
{
	public static class EmptyCommand
	{
		public static void Process(BaseResponse response)
		{
			Utils.Log.Logger.Log("Got: " + response.Type);
		}
	}
}
