/*
 * A waypoint that, besides the base point data, carries a list of animation names and a facing
 * direction read from binary path data. Generic callers get a random name from the list, or the
 * base point's single animation when the list is empty. Living-room code reads three fixed slots
 * for waiting, flirting and kissing, and IsCorrectLivingRoomAnimation checks that exactly three
 * entries exist.
 */
using Sh.Animations;
using Sh.Utils;
using System;
using System.IO;
using System.Text;
using UnityEngine;
using Log = Sh.Utils.Log;

namespace Sh.Waypoints
{
    /// <summary>
    /// сохраненная точка в которой(или в которую идя) юнит проиграет определенную анимацию
    /// </summary>
    public class EndPoint : Point
    {
        private string[] animations;
        private AnimationDirection direction = AnimationDirection.RIGHT;

        /// <summary>
        /// After the base fields, the stream holds a count byte, then that many ASCII names, each
        /// preceded by a length byte, then a direction byte where 0 means LEFT and any other value
        /// means RIGHT. A count of 0 allocates no array.
        /// </summary>
        public override void Deserialize(BinaryReader sw, byte flags)
        {
            base.Deserialize(sw, flags);
            var animationCount = sw.ReadByte();
            if (animationCount != 0)
            {
                animations = new string[animationCount];
            }

            for (int i = 0; i < animationCount; i++)
            {
                byte anim_length = sw.ReadByte();
                animations[i] = Encoding.ASCII.GetString(sw.ReadBytes(anim_length));
            }

            direction = sw.ReadByte() == 0 ? AnimationDirection.LEFT : AnimationDirection.RIGHT;
        }

        public override string GetAnimation()
        {
            if (animations == null || animations.Length == 0)
            {
                return animation;
            }

            // The int overload of Random.Range excludes its upper bound, so passing the length
            // lets every animation be picked.
            var index = UnityEngine.Random.Range(0, animations.Length);
            return animations[index];
        }

        public bool IsCorrectLivingRoomAnimation()
        {
            return animations != null && animations.Length == 3;
        }

        public string GetLivingRoomWaitAnimation()
        {
            return GetAnimation(0);
        }

        public string GetLivingRoomFlirtAnimation()
        {
            return GetAnimation(1);
        }

        public string GetLivingRoomKissAnimation()
        {
            return GetAnimation(2);
        }
        
        /// <summary>
        /// A missing list or an out-of-range slot falls back to "idle" with a warning instead of
        /// throwing.
        /// </summary>
        private string GetAnimation(int index)
        {
            if (animations != null && index >= 0 && index < animations.Length)
                return animations[index];
            Log.Logger.WarningFormat("endPoint animation index {0} not exists", index);
            return "idle";
        }

        public AnimationDirection GetDirection()
        {
            return direction;
        }
    }
}
