/*
 * Lets a room's random event be picked on screen. Init stores the room id. ContainsPoint accepts a
 * screen point only if it lies near a spot above the object and a physics raycast through it hits
 * this object or a child. Select then resolves that room's event.
 */
using Sh;
using Sh.Settings;
using UnityEngine;

namespace Sh
{
  public class EventSelectable : MonoBehaviour, ISelectable
  {
    GameObject ISelectable.gameObject { get { return gameObject; } }

    const float UnitsHalfLogicSize = 0.9f;
    private int _roomId;

    public void Init(int roomId) { _roomId = roomId; }

    public void Select()
    {
      Game.Instance.Location.RandomEventsManager.ResolveRoomEvent(_roomId, true);
    }

    public bool ContainsPoint(Vector2 screenPosition)
    {
      var logicCenter = Game.Instance.MainCamera.WorldToScreenPoint(new Vector3(transform.position.x, transform.position.y + UnitsHalfLogicSize, transform.position.z));
      
      var normalSize = 0.5f;
      // The click radius is 0.5 times ScreenUtils.DPI; with DPI 320 a tap must land within 160
      // pixels of the center.
      var SizeClick = normalSize * ScreenUtils.DPI;
      if ((screenPosition - new Vector2(logicCenter.x, logicCenter.y)).magnitude > SizeClick)
        return false;

      var ray = Game.Instance.MainCamera.ScreenPointToRay(screenPosition);
      RaycastHit hit;
      var isCollide = Physics.Raycast(ray, out hit);
      return isCollide && hit.transform.IsChildOf(transform);
    }

    public bool ShouldBeSelectedInVisit()
    {
      return false;
    }
  }
}
