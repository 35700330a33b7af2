using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	/// <summary>
	/// The GUI's input module: besides the canvases' own raycasters it keeps those that views
	/// drawn over the GUI (chest animations) add while they are shown.
	/// </summary>
	public class InputModuleImpl : MonoBehaviour
	{
		private readonly List<GraphicRaycaster> _guiRaycasters = new List<GraphicRaycaster>();

		public IList<GraphicRaycaster> GuiRaycasters
		{
			get { return _guiRaycasters; }
		}

		public void AddGuiRaycaster(GraphicRaycaster raycaster)
		{
			if (raycaster != null && !_guiRaycasters.Contains(raycaster))
				_guiRaycasters.Add(raycaster);
		}

		public void RemoveGuiRaycaster(GraphicRaycaster raycaster)
		{
			_guiRaycasters.Remove(raycaster);
		}
	}
}
