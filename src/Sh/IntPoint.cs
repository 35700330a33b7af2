/*
 * Integer 2D point with componentwise addition, plus a rectangle made of a position point and a
 * size point.
 */
namespace Sh
{
	public struct IntPoint
	{
		public int x;
		public int y;

		public IntPoint(int x, int y)
		{
			this.x = x;
			this.y = y;
		}

		public static IntPoint operator +(IntPoint a, IntPoint b)
		{
			return new IntPoint(a.x + b.x, a.y + b.y);
		}
	}

	/// <summary>
	/// A class, so copies share the same rectangle, unlike the point structs it holds.
	/// </summary>
	public class IntQuad
	{
		public IntPoint position;
		public IntPoint size;

		public IntQuad(int x, int y, int width, int height)
		{
			position.x = x;
			position.y = y;
			size.x = width;
			size.y = height;
		}

		public IntQuad(IntPoint position, IntPoint size)
		{
			this.position = position;
			this.size = size;
		}
	}
}
