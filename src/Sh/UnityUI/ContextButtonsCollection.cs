using System.Collections.Generic;
using UnityEngine;

namespace Sh.UnityUI
{
	/// <summary>
	/// The prefabs of the context buttons that the main screen shows for a selected room.
	/// </summary>
	public class ContextButtonsCollection : MonoBehaviour
	{
		[SerializeField]
		private List<MonoBehaviour> _buttons = new List<MonoBehaviour>();

		/// <summary>
		/// The prefab of that button type, or null.
		/// </summary>
		public T GetButton<T>() where T : MonoBehaviour
		{
			foreach (var button in _buttons)
			{
				var typed = button as T;
				if (typed != null)
					return typed;
			}
			return null;
		}
	}
}
