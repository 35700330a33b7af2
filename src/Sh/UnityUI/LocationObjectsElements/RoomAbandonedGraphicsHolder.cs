/*
 * Declares a MonoBehaviour that adds no fields or logic of its own.
 */
namespace Sh.UnityUI.LocationObjectsElements
{
	public class RoomAbandonedGraphicsHolder : UnityEngine.MonoBehaviour
	{
	}
}
