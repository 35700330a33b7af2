/*
 * Looks up per-skeleton view adjustments in a repeated settings message read through the data
 * reader. Matching is by exact skeleton name, and the first entry wins. Each getter falls back to
 * a neutral value, zero offsets or a scale of 1, when the entry or its field is absent.
 */
using System.Linq;
using Sh.Settings;
using UnityEngine;

namespace Sh
{
    /// <summary>
    /// Per skeleton adjustments of its views: the point above the head, and its photo's offset
    /// and scale. A skeleton without an entry gets no adjustment.
    /// </summary>
    public class DataHelperSkeletonViewAdjustments : IDataHelperElement
    {
        private readonly IMessagesCollection<SkeletonViewAdjustment> _data;

        public DataHelperSkeletonViewAdjustments()
        {
            _data = MessagesReaderFactory.CreateForRepeated(SkeletonViewAdjustment.DefaultInstance, SettingsTags.SkeletonViewAdjustments);
        }

        public void SetDataReader(LazyCodedInputStreamReader reader)
        {
            _data.SetDataReader(reader);
        }

        public void Clear()
        {
            _data.Clear();
        }

        public Vector3 GetAboveHeadAdjust(string skeleton)
        {
            SkeletonViewAdjustment adjustment = Find(skeleton);
            if (adjustment == null || adjustment.AboveHeadAdjust == null)
            {
                return Vector3.zero;
            }
            return new Vector3(adjustment.AboveHeadAdjust.X, adjustment.AboveHeadAdjust.Y, adjustment.AboveHeadAdjust.Z);
        }

        public Vector3 GetPhotoPosition(string skeleton)
        {
            SkeletonViewAdjustment adjustment = Find(skeleton);
            if (adjustment == null || adjustment.PhotoOffset == null)
            {
                return Vector3.zero;
            }
            // The photo offset is planar, so Z is always 0.
            return new Vector3(adjustment.PhotoOffset.X, adjustment.PhotoOffset.Y, 0);
        }

        public bool TryGetPhotoScale(string skeleton, out float scale)
        {
            SkeletonViewAdjustment adjustment = Find(skeleton);
            // HasPhotoScale tells an unset scale apart from a stored 0, so only a set field counts
            // as found.
            bool found = adjustment != null && adjustment.HasPhotoScale;
            scale = found ? adjustment.PhotoScale : 1f;
            return found;
        }

        private SkeletonViewAdjustment Find(string skeleton)
        {
            // A linear scan on every call, comparing names with ordinal string equality.
            return _data.GetCollection().FirstOrDefault(adjustment => adjustment.Skeleton == skeleton);
        }
    }
}
