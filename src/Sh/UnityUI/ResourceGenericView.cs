using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// A resource's icon and name, for any resource type.
	/// </summary>
	public class ResourceGenericView : MonoBehaviour
	{
		[SerializeField] private Image _icon;
		[SerializeField] private Text _name;

		public void Init(ResourceType resourceType)
		{
			if (_icon != null)
				_icon.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(resourceType);
			if (_name != null)
				_name.text = Localization.Get(DataHelper.GetResourceDescription(resourceType).Name);
		}
	}
}
