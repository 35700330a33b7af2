/*
 * Component that identifies an obstacle in the location by its settings article and id, both given
 * once through Init. Its geometry treats the obstacle as a rectangle from its transform position,
 * CellSize × 2 units wide and 4 units tall.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;

namespace Sh
{
    public class ObstacleBase : MonoBehaviour, global::Location.Obstacles.IObstacleStateHolder
    {
        public Obstacle Obstacle { get; private set; }

        public int Id { get; private set; }

        public void Init(Obstacle obstacleArticle, int obstacleId)
        {
            Obstacle = obstacleArticle;
            Id = obstacleId;
        }

        /// <summary>
        /// Every edge is inclusive. Example: CellSize 3 at (10, 0) contains points with x from 10
        /// to 16 and y from 0 to 4.
        /// </summary>
        public bool ContainsPoint(Vector3 position)
        {
            if (transform.position.y > position.y ||
                transform.position.y + 4 < position.y ||
                transform.position.x > position.x ||
                transform.position.x + GetWidthInMeters() < position.x)
            {
                return false;
            }

            return true;
        }

        public float GetWidthInMeters()
        {
            return Obstacle.CellSize * 2f;
        }

        /// <summary>
        /// The obstacle's id and settings come with Init; the entry's other state is loaded by
        /// the obstacle's state holders.
        /// </summary>
        public void Load(ObstacleEntry entry)
        {
        }

        /// <summary>
        /// The middle of that rectangle, with z always 0.
        /// </summary>
        public Vector3 GetCenter()
        {
            return new Vector3(transform.position.x + GetWidthInMeters() / 2, transform.position.y + 2, 0);
        }
    }
}
