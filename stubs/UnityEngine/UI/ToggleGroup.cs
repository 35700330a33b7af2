// The engine's stand-in: ToggleGroup, which keeps at most one of its toggles on.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class ToggleGroup : UIBehaviour
	{
		private readonly List<Toggle> m_Toggles = new List<Toggle>();

		public void NotifyToggleOn(Toggle toggle)
		{
			foreach (Toggle other in m_Toggles.ToArray())
				if (other != toggle) other.isOn = false;
		}

		public void UnregisterToggle(Toggle toggle) { m_Toggles.Remove(toggle); }

		public void RegisterToggle(Toggle toggle)
		{
			if (!m_Toggles.Contains(toggle)) m_Toggles.Add(toggle);
		}

		public bool AnyTogglesOn() { return m_Toggles.Any(t => t.isOn); }
	}
}
