/*
 * A basic waypoint with a position, a scale that defaults to 0.6 and an optional animation name,
 * read from binary data whose flag bits say which optional fields follow. EndPoint extends it with
 * more fields.
 */
using Sh.Utils;
using System.IO;
using System.Text;
using UnityEngine;

namespace Sh.Waypoints
{
    /// <summary>
    /// обычная сохраненная точка маршрута
    /// </summary>
    public class Point
    {
        /// <summary>
        /// Bit flags tested with &amp; in Deserialize and in Path.Deserialize; the values 1, 2 and
        /// 4 can be combined.
        /// </summary>
        public static byte HAS_ANIMATION = 1;
        public static byte HAS_SCALE = 2;
        public static byte IS_ENDPOINT = 4;
        public Vector3 position;
        public float scale = 0.6f;
        protected string animation;

        public Point()
        {
        }

        public Point(Vector3 position)
        {
            this.position = position;
        }

        /// <summary>
        /// MemberwiseClone keeps the runtime type, so an EndPoint clones as an EndPoint, and
        /// reference fields such as its animation array are shared with the copy.
        /// </summary>
        public virtual Point Clone()
        {
            return MemberwiseClone() as Point;
        }

        /// <summary>
        /// Reads three floats as x, y, z, then a length byte and an ASCII animation name if
        /// HAS_ANIMATION is set, then a scale float if HAS_SCALE is set; without that flag the 0.6
        /// default stays.
        /// </summary>
        public virtual void Deserialize(BinaryReader sw, byte flags)
        {
            position = new Vector3(sw.ReadSingle(), sw.ReadSingle(), sw.ReadSingle());
            if ((flags & HAS_ANIMATION) != 0)
            {
                byte animLength = sw.ReadByte();
                animation = Encoding.ASCII.GetString(sw.ReadBytes(animLength));
            }

            if ((flags & HAS_SCALE) != 0)
                scale = sw.ReadSingle();
        }

        public virtual string GetAnimation()
        {
            return animation;
        }

        public void SetAnimation(string animation)
        {
            this.animation = animation;
        }
    }
}
