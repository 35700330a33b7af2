namespace BattleEmulation
{
    /// <summary>
    /// Axis-aligned rectangle in doubles, stored as minimum corner plus size, so min and max edges
    /// are derived and setting one edge changes the size rather than moving the rectangle.
    /// </summary>
    public struct Rectd
    {

        private double m_XMin;
        private double m_YMin;
        private double m_Width;
        private double m_Height;

        public Rectd(double x, double y, double width, double height)
        {
            this.m_XMin = x;
            this.m_YMin = y;
            this.m_Width = width;
            this.m_Height = height;
        }

        // The X coordinate of the rectangle.
        public double x
        {
            get { return this.m_XMin; }
            set { this.m_XMin = value; }
        }

        // The Y coordinate of the rectangle.
        public double y
        {
            get { return this.m_YMin; }
            set { this.m_YMin = value; }
        }

        // The position of the center of the rectangle.
        public Vector2d center
        {
            get
            {
                // Center is min plus half the size, e.g. x=2, width=6 gives center x 5.
                return new Vector2d(this.x + this.m_Width / 2d, this.y + this.m_Height / 2d);
            }
            set
            {
                // Moving the center keeps width and height and shifts the minimum corner instead.
                this.m_XMin = value.x - this.m_Width / 2d;
                this.m_YMin = value.y - this.m_Height / 2d;
            }
        }

        // The position of the minimum corner of the rectangle.
        public Vector2d min
        {
            get { return new Vector2d(this.xMin, this.yMin); }
            set
            {
                this.xMin = value.x;
                this.yMin = value.y;
            }
        }

        // The position of the maximum corner of the rectangle.
        public Vector2d max
        {
            get { return new Vector2d(this.xMax, this.yMax); }
            set
            {
                this.xMax = value.x;
                this.yMax = value.y;
            }
        }

        // The width of the rectangle.
        public double width
        {
            get { return this.m_Width; }
            set { this.m_Width = value; }
        }

        // The height of the rectangle.
        public double height
        {
            get { return this.m_Height; }
            set { this.m_Height = value; }
        }

        // The width and height of the rectangle.
        public Vector2d size
        {
            get { return new Vector2d(this.m_Width, this.m_Height); }
            set
            {
                this.m_Width = value.x;
                this.m_Height = value.y;
            }
        }

        // The minimum X coordinate of the rectangle.
        public double xMin
        {
            get { return this.m_XMin; }
            set
            {
                // The old xMax is read before m_XMin changes so the right edge stays fixed, e.g.
                // x=2, width=6, xMin set to 4 gives width 4. A value past xMax leaves a negative
                // width.
                double oldXMax = this.xMax;
                this.m_XMin = value;
                this.m_Width = oldXMax - this.m_XMin;
            }
        }

        // The minimum Y coordinate of the rectangle.
        public double yMin
        {
            get { return this.m_YMin; }
            set
            {
                // Same as xMin: the top edge stays fixed and the height absorbs the change.
                double oldYMax = this.yMax;
                this.m_YMin = value;
                this.m_Height = oldYMax - this.m_YMin;
            }
        }

        // The maximum X coordinate of the rectangle.
        public double xMax
        {
            get { return this.m_Width + this.m_XMin; }
            // Only the width changes; the minimum corner stays where it is.
            set { this.m_Width = value - this.m_XMin; }
        }

        // The maximum Y coordinate of the rectangle.
        public double yMax
        {
            get { return this.m_Height + this.m_YMin; }
            set { this.m_Height = value - this.m_YMin; }
        }

        /// <summary>
        ///   <para>Checks if a point is inside the rectangle</para>
        /// </summary>
        public bool Contains(Vector2d point)
        {
            // Half-open test: points on xMin or yMin are inside, points on xMax or yMax are not,
            // so touching rectangles never both contain a shared edge point.
            return point.x >= this.xMin && point.x < this.xMax && point.y >= this.yMin && point.y < this.yMax;
        }

        public override int GetHashCode()
        {
            return this.x.GetHashCode() ^ this.width.GetHashCode() << 2 ^ this.y.GetHashCode() >> 2 ^ this.height.GetHashCode() >> 1;
        }

        public override bool Equals(object other)
        {
            if (!(other is Rectd)) return false;
            Rectd rect = (Rectd)other;
            // Exact double comparison with no tolerance, so rectangles that differ only by
            // rounding are not equal.
            return this.x.Equals(rect.x) && this.y.Equals(rect.y) && this.width.Equals(rect.width) && this.height.Equals(rect.height);
        }
    }
}
