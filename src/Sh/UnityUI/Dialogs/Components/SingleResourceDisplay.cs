/*
 * Shows the current amount of one resource type, taken from the current location's own resources,
 * in a UI text. It re-reads the amount whenever that collection raises its change event. The
 * subscription is made in OnEnable and removed in OnDisable, so a hidden display does not update.
 * Clicking a diamond display closes open dialogs and switches the location to the shop state.
 */
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs.Components
{
	public class SingleResourceDisplay : MonoBehaviour
	{
		[SerializeField]
// ReSharper disable once InconsistentNaming
		private Text _text;

		[SerializeField]
// ReSharper disable once InconsistentNaming
		private ResourceType _resourceType;

		protected void OnEnable()
		{
			if (GetResources() != null)
			{
				GetResources().OnResourceChanged += OnChanged;
			}

			// Runs even when there is no resource collection, so Refresh clears the text and logs
			// an error instead of leaving a stale value.
			Refresh();
		}

		protected void OnDisable()
		{
			if (GetResources() != null)
			{
				GetResources().OnResourceChanged -= OnChanged;
			}
		}

		/// <summary>
		/// The changed type is ignored: a change to any resource re-reads this display's own type.
		/// </summary>
		private void OnChanged(ResourceType resource)
		{
			Refresh();
		}

		private void Refresh()
		{
			if (GetResources() == null)
			{
				Logger.Error("SingleResourceDislay.Refresh no resources");
				_text.text = string.Empty;
				return;
			}

			_text.text = StringUtils.FormatInt(GetResources().Current[_resourceType]);
		}

		private static LocationResourcesCollection GetResources()
		{
			return Game.LocationExists() ? Game.Instance.Location.OurResources : null;
		}

		public void OnClick()
		{
			if (_resourceType == ResourceType.DIAMOND)
			{
				Main.Instance.GuiManager.CloseActiveDialogs();
				Game.Instance.Location.SetState(new Sh.LocationState.MainStateShop(CategoryType.DIAMOND_CATEGORY));
			}
		}
	}
}
