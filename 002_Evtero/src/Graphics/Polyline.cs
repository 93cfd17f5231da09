/*
 * Plain data types for drawing polylines: a point with a color, a polyline as an array of such
 * points, and a sheet as an array of polylines. The point type also measures the distance and
 * direction to another point.
 */
using System;

namespace Evtero.Graphics
{
    public struct PolylineDataItem
    {
        public Vector2D Point;
        public Color Color;

        public PolylineDataItem(Vector2D point) : this(point, Color.White)
        {
        }

        public PolylineDataItem(Vector2D point, Color color)
        {
            Point = point;
            Color = color;
        }

        public float DestinationTo(Vector2D other)
        {
            return Vector2D.Distance(Point, other);
        }

        public float DestinationTo(PolylineDataItem other)
        {
            return DestinationTo(other.Point);
        }

        /// <summary>
        /// Returns the direction to other in radians from Atan2; for example, going from (0,0) to
        /// (1,1) gives π/4. Equal X coordinates are handled first: the result is -π/2 when other
        /// has the smaller Y and π/2 otherwise, which also covers identical points.
        /// </summary>
        public float AngleTo(Vector2D other)
        {
            if (other.X == Point.X)
            {
                if (Point.Y > other.Y) return -(float)(Math.PI / 2);
                return (float)(Math.PI / 2);
            }
            return (float)Math.Atan2(other.Y - Point.Y, other.X - Point.X);
        }

        public float AngleTo(PolylineDataItem other)
        {
            return AngleTo(other.Point);
        }
    }

    public struct PolylineData
    {
        public readonly PolylineDataItem[] Points;

        /// <summary>
        /// Keeps the array it is given, not a copy, so later edits to that array change the
        /// polyline.
        /// </summary>
        public PolylineData(params PolylineDataItem[] args)
        {
            Points = args;
        }
    }

    public class PolylineSheet
    {
        public readonly PolylineData[] Lines;

        public PolylineSheet(params PolylineData[] args)
        {
            Lines = args;
        }
    }
}
