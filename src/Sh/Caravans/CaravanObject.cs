/*
 * Places a caravan prefab at a fixed world position, tests whether a screen point lands on it, and
 * attaches or removes a timed progress display during an upgrade. AddView must run before
 * StartUpgrade, because StartUpgrade adds its component to the view that AddView creates.
 */
using Sh.UnityUI.LocationObjectsElements;
using UnityEngine;

namespace Sh.Caravans
{
    public class CaravanObject
    {
        private static readonly Vector3 CaravanObjectPosition = new Vector3(-100000, 2.4f, 5f);
        private static readonly Vector2 CaravanObjectSize = new Vector2(5, 3);

        /// <summary>
        /// The rect is centred on the caravan position, so x runs from -100002.5 to -99997.5 and y
        /// from 0.9 to 3.9.
        /// </summary>
        private static readonly Rect CaravanObjectRect = new Rect(
            CaravanObjectPosition.x-CaravanObjectSize.x/2, CaravanObjectPosition.y-CaravanObjectSize.y/2,
            CaravanObjectSize.x, CaravanObjectSize.y);
        
        private GameObject _caravanView;
        private ObjectTimeProgress _progress;

        public void AddView()
        {
            _caravanView = Object.Instantiate(Resources.Load<GameObject>("Prefabs/Location/Caravan"));
            _caravanView.transform.position = CaravanObjectPosition;
        }

        public bool IsScreenPointInCaravanObject(Vector2 screenPosition)
        {
            Vector3 coord = Game.Instance.ScreenToRoomCoordinate(screenPosition);
            // Rect.Contains with a Vector3 checks only x and y, so the room coordinate's z is
            // ignored.
            return CaravanObjectRect.Contains(coord);
        }

        public void StartUpgrade(int time, int maxTime)
        {
            _progress = _caravanView.AddComponent<ObjectTimeProgress>();
            _progress.Init(time, maxTime, CaravanObjectRect.width);
        }

        public void StopUpgrade()
        {
            Object.Destroy(_progress);
        }
    }
}
