/*
 * Holds one global ICustomizeViewController: Set replaces it, and Instance stays null until Set is
 * called.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;

namespace Sh.Location
{
	public static class CustomizeViewController
	{
		private static ICustomizeViewController _instance;

		public static ICustomizeViewController Instance
		{
		    get
		    {
		        return _instance;
		    }
		}

		public static void Set(ICustomizeViewController instance)
		{
			_instance = instance;
		}
	}
}
