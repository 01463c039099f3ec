// Plain stand-in for the MiviTro CAD library (MiviTro.Geometry): object-snap points and their bounded list.
using System.Collections.Generic;

namespace MiviTro.Geometry
{
    /// <summary>A point a drawing action can snap to. Two snap points are equal when their coordinates are.</summary>
    public partial class OsnapPoint : gPoint
    {
        public OsnapPoint() { }
        public OsnapPoint(double x, double y, double z) : base(x, y, z) { }

        public override bool Equals(object obj)
        {
            OsnapPoint xOther = obj as OsnapPoint;
            return xOther != null && xOther.x == x && xOther.y == y && xOther.z == z;
        }

        public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() * 31) ^ (z.GetHashCode() * 17); }
    }

    /// <summary>
    /// The snap points found around a reference point, at most maxitems of them; the two further
    /// numbers are the pixel position the search was made from.
    /// </summary>
    public partial class OsnapPoints : List<OsnapPoint>
    {
        public OsnapPoints(gPoint reference, int maxitems, int pixelX, int pixelY)
        {
            Reference = reference;
            MaxItems = maxitems;
            PixelX = pixelX;
            PixelY = pixelY;
        }

        public gPoint Reference { get; private set; }
        public int MaxItems { get; private set; }
        public int PixelX { get; private set; }
        public int PixelY { get; private set; }

        /// <summary>Adds the point while there is room (MaxItems of 0 or less means no limit).</summary>
        public virtual bool AddItem(OsnapPoint value)
        {
            if (value == null) return false;
            if (MaxItems > 0 && Count >= MaxItems) return false;
            Add(value);
            return true;
        }
    }
}
