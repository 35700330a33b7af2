/*
 * Supplies the sprite for a resource in each of four display contexts: game, storage, quantity and
 * production. Each getter first asks the global resources manager, but only when the resource type
 * is flagged as having its icon there. Otherwise it looks up the serialized entry whose Name
 * equals the Icon string from the resource's description. The component also instantiates the
 * serialized generic resource view prefab under a given parent.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.UnityUI;
using UnityEngine;

namespace Sh.UI
{
	public class ResourceIcons : MonoBehaviour
	{
		[System.Serializable]
		public struct ResourceIconInfo
		{
			public string Name;

			public Sprite GameResource;

			public Sprite StorageResource;

			public Sprite QuantityResource;

			public Sprite ProductionResource;
		}

		[SerializeField]
		private List<ResourceIconInfo> _resources;

		[SerializeField]
		private ResourceGenericView _resourceGenericView;

		private ResourceIconInfo GetAllResourceSprites(ResourceType resourceType)
		{
			return GetAllResourceSprites(DataHelper.GetResourceDescription(resourceType).Icon);
		}

		private ResourceIconInfo GetAllResourceSprites(string resourceIcon)
		{
			// Entries are structs, so when no Name matches, FirstOrDefault returns a default entry
			// with every sprite null, and the getters return null instead of throwing.
			return _resources.FirstOrDefault((ResourceIconInfo element) => element.Name == resourceIcon);
		}

		public Sprite GetGameResourceSprite(ResourceType resourceType)
		{
			return TryGetIconFromResourceManager(resourceType) ?? GetAllResourceSprites(resourceType).GameResource;
		}

		public Sprite GetStorageResourceSprite(ResourceType resourceType)
		{
			return TryGetIconFromResourceManager(resourceType) ?? GetAllResourceSprites(resourceType).StorageResource;
		}

		public Sprite GetQuantityResourceSprite(ResourceType resourceType)
		{
			// Quantity icons check a second flag before the shared one, so a resource can take
			// only its quantity sprite from the resources manager.
			if (resourceType.IsResourceQuantityIconInResourceManager())
			{
				return Main.Instance.ResourcesManager.Icons.Get(DataHelper.GetResourceDescription(resourceType).Icon);
			}
			return TryGetIconFromResourceManager(resourceType) ?? GetAllResourceSprites(resourceType).QuantityResource;
		}

		public Sprite GetProductionResourceSprite(ResourceType resourceType)
		{
			return TryGetIconFromResourceManager(resourceType) ?? GetAllResourceSprites(resourceType).ProductionResource;
		}

		public Sprite GetHappinessIcon()
		{
			// Happiness has no ResourceType here, so it is looked up directly by the entry name.
			return GetAllResourceSprites("happiness").GameResource;
		}

		private static Sprite TryGetIconFromResourceManager(ResourceType resourceType)
		{
			if (!resourceType.IsResourceIconInResourceManager())
			{
				return null;
			}
			return Main.Instance.ResourcesManager.Icons.Get(DataHelper.GetResourceDescription(resourceType).Icon);
		}

		public ResourceGenericView InsttantiateResourceGenericView(RectTransform parent)
		{
			// Passing false for worldPositionStays keeps the prefab's local layout values relative
			// to the new parent.
			return Object.Instantiate(_resourceGenericView, parent, false);
		}
	}
}
