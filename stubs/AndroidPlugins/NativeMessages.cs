// Part of the stand-ins for the device's Java plugins (stubs/AndroidPlugins): their messages to the game, which the engine
// hands to the game on the main thread at a later frame, as it does a plugin's UnitySendMessage.
using System;
using System.Collections;

namespace AndroidPlugins
{
	internal static class NativeMessages
	{
		public static void Deliver(Action message)
		{
			Sh.Main.Instance.StartCoroutine(NextFrame(message));
		}

		private static IEnumerator NextFrame(Action message)
		{
			yield return null;
			message();
		}
	}
}
