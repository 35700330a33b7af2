/*
 * Three policies decide which resource types a full-screen resource bar shows. Each is stateless
 * and reached through a static Instance property, and the private constructors keep callers from
 * making their own.
 */
using Sh.Settings;

namespace Sh.UnityUI.Dialogs.Components
{
	public class AllResourcesVisibility : IFullScreenResourcesVisibility
	{
		private static IFullScreenResourcesVisibility _instance;

		private AllResourcesVisibility() {}

		/// <summary>
		/// The instance is created on the first read of Instance and reused after that.
		/// </summary>
		public static IFullScreenResourcesVisibility Instance => _instance ?? (_instance = new AllResourcesVisibility());

		public bool ShouldBeVisibile(ResourceType resourceType)
		{
			// Every type except ETHER is shown.
			return resourceType != ResourceType.ETHER;
		}
	}
	
	public class FoodAndDiamondsResourcesVisibility : IFullScreenResourcesVisibility
	{
		private static IFullScreenResourcesVisibility _instance;

		private FoodAndDiamondsResourcesVisibility() {}

		public static IFullScreenResourcesVisibility Instance => _instance ?? (_instance = new FoodAndDiamondsResourcesVisibility());

		public bool ShouldBeVisibile(ResourceType resourceType)
		{
			return resourceType == ResourceType.DIAMOND || resourceType == ResourceType.FOOD;
		}
	}

	public class EtherAndDiamondsResourcesVisibility : IFullScreenResourcesVisibility
	{
		private static IFullScreenResourcesVisibility _instance;
		
		private EtherAndDiamondsResourcesVisibility() {}

		public static IFullScreenResourcesVisibility Instance => _instance ?? (_instance = new EtherAndDiamondsResourcesVisibility());
		
		public bool ShouldBeVisibile(ResourceType resourceType)
		{
			return resourceType == ResourceType.ETHER || resourceType == ResourceType.DIAMOND;
		}
	}
}
