/*
 * Spawns a construction smoke prefab, chosen by the room's stack size, as a child of the room on
 * Awake, and destroys it along with the component.
 */
using UnityEngine;
using Sh.Rooms;

namespace Sh
{
	/// <summary>
	/// Добавляет дым от строительства комнаты
	/// </summary>
	public class LocationEditorBuildAnimation : MonoBehaviour
	{
		private GameObject _smoke;

		private void Awake()
		{
			var room = GetComponent<RoomBase>().Room;

			var smoke = Instantiate(Resources.Load<GameObject>("Prefabs/Effects/Construction/construction" + room.StackSize));
			smoke.transform.SetParent(gameObject.transform, false);
			_smoke = smoke;

			// The 2f/2f cancels out, so x is StackSize times CellSize; for example, 3 × 1.5 gives
			// 4.5.
			smoke.transform.localPosition = new Vector3(room.StackSize * room.CellSize * 2f/2f, 0.2f, 0.5f);
		}

		private void OnDestroy()
		{
			if (_smoke != null)
			{
				Destroy(_smoke);
			}
		}
	}
}
