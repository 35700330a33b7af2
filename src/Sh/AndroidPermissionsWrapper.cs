/*
 * Checks and requests Android runtime permissions by calling static methods on a Java Permissions
 * class through Unity's JNI bridge. The permission is passed as its integer enum value.
 */
using UnityEngine;

namespace Sh
{
	public static class AndroidPermissionsWrapper
	{
		public static bool HasPermission(Permission permission)
		{
			AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.my.hustlecastle.Permissions");
			return androidJavaClass.CallStatic<bool>("hasPermission", new object[]
			{
				(int)permission
			});
		}

		public static void RequestPermission(Permission permission)
		{
			AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.my.hustlecastle.Permissions");
			string title = "Request permissions";
			// All dialog texts are fixed English strings sent to Java in this order: title,
			// explanation, accept label, declined text, refused text, open label, declined-again
			// text. The Java side depends on that argument order.
			string explanation = "We need to request permission for retrieving account list on your device to make it possible to bind account to your game.";
			string acceptLabel = "Accept";
			string declinedText = "You have declined permission to read accounts info, you will not able to link and save your game";
			string refusedText = "You completely refuse to give the permissions to read account list. You can reenable this possibility via the settings.";
			string openLabel = "Open";
			string declinedAgainText = "You have declined permission to read accounts info, you will not able to link and save your game";
			androidJavaClass.CallStatic("requestPermission", new object[]
			{
				(int)permission,
				title,
				explanation,
				acceptLabel,
				declinedText,
				refusedText,
				openLabel,
				declinedAgainText
			});
		}
	}
}
