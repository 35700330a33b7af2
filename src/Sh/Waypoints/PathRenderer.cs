/*
 * Builds a new debug GameObject whose LineRenderer draws the path in world space through every
 * point in order. The line fades from white at width 0.1 at the start to red at width 0.3 at the
 * end, and the caller owns the returned object.
 */
using UnityEngine;

namespace Sh.Waypoints
{
    /// <summary>
    /// отрисовывает маршрут, для дебага
    /// </summary>
    public static class PathRenderer
    {
        public static GameObject Render(Path path)
        {
            var go = new GameObject("Path");       
                             
            var line = go.AddComponent<LineRenderer>();
            line.useWorldSpace = true;
            line.startColor = Color.white;
            line.endColor = Color.red;
            line.startWidth = 0.1f;
            line.endWidth = 0.3f;
            line.positionCount = path.points.Length;
            for (int j = 0; j < path.points.Length; ++j)
            {                
                line.SetPosition(j, path.points[j].position);
            }

            return go;           
        }
    }
}
