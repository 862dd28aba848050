using System;
using System.Linq;

namespace ZenraBex
{
    /// <summary>
    /// A point in the polar plane.
    /// WARNING: Value type
    /// </summary>
    public struct Polar2DPoint
    {
        /// <summary>
        /// The angle is in radians, because Math.Cos and Math.Sin take radians.
        /// </summary>
        private double _r;
        private double _θ;

        /// <summary>
        /// The length of the point from vector representation.
        /// </summary>
        public double r
        {
            get
            {
                return _r;
            }
        }

        /// <summary>
        /// The angle from the horizontal axis of cartesian plane.
        /// </summary>
        public double θ
        {
            get
            {
                return _θ;
            }
        }

        /// <summary>
        /// Initializes a new polar 2d point.
        /// </summary>
        /// <param name="r">The length of the point.</param>
        /// <param name="θ">The angle.</param>
        public Polar2DPoint(double r, double θ)
        {
            _r = r;
            _θ = θ;
        }

        /// <summary>
        /// Converts the specified polar 2d point to a cartesian 2d point.
        /// </summary>
        /// <param name="p">The specified point.</param>
        /// <returns>The cartesian representation.</returns>
        public static Cartesian2DPoint ToCartesian(Polar2DPoint p)
        {
            // Example: r = 2, θ = π/2 gives approximately (0, 2). The x value is a tiny nonzero
            // number from floating-point rounding, not exactly 0.
            return new Cartesian2DPoint(p._r * Math.Cos(p._θ), p._r * Math.Sin(p._θ));
        }

        /// <summary>
        /// Converts to cartesian representation.
        /// </summary>
        /// <returns>The cartesian representation of this polar 2d point.</returns>
        public Cartesian2DPoint ToCartesian()
        {
            return ToCartesian(this);
        }
    }

    /// <summary>
    /// A point in the cartesian plane.
    /// WARNING: Value type
    /// </summary>
    public struct Cartesian2DPoint
    {
        /// <summary>
        /// This is an immutable value type, so a copy made by assignment cannot be changed through
        /// the original.
        /// </summary>
        private double _x;
        private double _y;

        /// <summary>
        /// The horizontal component of the point.
        /// </summary>
        public double x
        {
            get
            {
                return _x;
            }
        }

        /// <summary>
        /// The vertical component of the point.
        /// </summary>
        public double y
        {
            get
            {
                return _y;
            }
        }

        /// <summary>
        /// Initializes a new point with specified x and y-component values.
        /// </summary>
        /// <param name="x">The horizontal component.</param>
        /// <param name="y">The vertical component.</param>
        public Cartesian2DPoint(double x, double y)
        {
            _x = x;
            _y = y;
        }

        /// <summary>
        /// Initializes a new polar 2d point from the specified cartesian components.
        /// </summary>
        /// <param name="x">The horizontal component.</param>
        /// <param name="y">The vertical component.</param>
        /// <returns>The polar representation.</returns>
        public static Polar2DPoint ToPolar(double x, double y)
        {
            // Very large components can overflow x*x + y*y to infinity, which makes r infinite.
            // Atan2 returns θ in (−π, π], and the origin (0, 0) gives r = 0 and θ = 0.
            double r = Math.Sqrt(x * x + y * y);
            double θ = Math.Atan2(y, x);

            // Example: (3, 4) gives r = 5 and θ ≈ 0.927. A polar point with negative r or θ
            // outside (−π, π] comes back from a round trip with different r and θ.
            return new Polar2DPoint(r, θ);
        }

        /// <summary>
        /// Initializes a new polar 2d point from the specified cartesian 2d point.
        /// </summary>
        /// <param name="p">The specified point.</param>
        /// <returns>The polar representation.</returns>
        public static Polar2DPoint ToPolar(Cartesian2DPoint p)
        {
            return ToPolar(p._x, p._y);
        }

        /// <summary>
        /// Converts to polar representation.
        /// </summary>
        /// <returns>The polar representation of this cartesian 2d point.</returns>
        public Polar2DPoint ToPolar()
        {
            return ToPolar(this);
        }
    }
}
