/*
 * Pairs a sprite with a scale factor. Empty and ForDefaultScale use a scale of 1, but
 * default(SpriteWithScale) has Scale 0.
 */
namespace Sh.UI.Helpers
{
    using UnityEngine;

    public struct SpriteWithScale
	{
		public Sprite Sprite;
		public float Scale;

		public static SpriteWithScale Empty()
		{
			return new SpriteWithScale()
			{
				Sprite = null,
				Scale = 1f
			};
		}

		public static SpriteWithScale ForDefaultScale(Sprite sprite)
		{
            return new SpriteWithScale()
            {
                Sprite = sprite,
                Scale = 1f
            };
		}

		public static SpriteWithScale ForCustomScale(Sprite sprite, float scale)
		{
			return new SpriteWithScale()
			{
				Sprite = sprite,
				Scale = scale
			};
		}
	}
}
