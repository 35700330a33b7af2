/*
 * Fills a resource tooltip with the localized name, description and icon, or closes it when the
 * resource has no usable description.
 */
using System.Collections;
using Sh.Settings;

namespace Sh.UnityUI.Tooltips
{
	using UnityEngine;
	using UnityEngine.UI;

	public class ResourceTooltip : BaseTooltip
	{
		// Serialized parameters
		[SerializeField]
		private Text _caption;

		[SerializeField]
		private Text _description;

		[SerializeField]
		private Image _icon;

		public void Init(ResourceType resource)
		{
			var r = DataHelper.GetResourceDescription(resource);
			if (r == null)
			{
				Utils.Log.Logger.Error("ResourceTooltip.Init no description for " + resource);
				// Missing and empty descriptions both close the tooltip through AutoHide instead
				// of showing blank text.
				StartCoroutine(AutoHide());
				return;
			}

			if (string.IsNullOrEmpty(r.Description))
			{
				Utils.Log.Logger.Warning("ResourceTooltip.Init empty description for " + resource);
				StartCoroutine(AutoHide());
				return;
			}

			_caption.text = Localization.Get(r.Name);
			_description.text = Localization.Get(r.Description);
			var icon = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(resource);
			// Resources without a sprite show no icon element at all.
			if (icon != null)
			{
				_icon.sprite = icon;
				_icon.gameObject.SetActive(true);
			}
			else
			{
				_icon.gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Yielding null resumes on the next frame, so Hide runs one frame after Init rather than
		/// during it.
		/// </summary>
		private IEnumerator AutoHide()
		{
			yield return null;
			Hide();
		}
	} // class ResourceTooltip
} // namespace Sh.UnityUI.Tooltips
