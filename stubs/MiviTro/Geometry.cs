// Plain stand-in for the MiviTro CAD library (MiviTro.Geometry): a point and the vertex list of a polyline.
using System.Collections.Generic;

namespace MiviTro.Geometry
{
    /// <summary>
    /// A point in drawing units. A class, so that a figure's point can be changed in place
    /// (xLine.StartPoint.x = 5).
    /// </summary>
    public partial class gPoint
    {
        public double x;
        public double y;
        public double z;

        public gPoint() { }
        public gPoint(double x, double y) { this.x = x; this.y = y; }
        public gPoint(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }

        public override string ToString() { return x + "," + y + "," + z; }
    }

    /// <summary>One vertex of a polyline; a non-zero bulge makes the segment that starts here an arc.</summary>
    public partial class Vertex : gPoint
    {
        public double Bulge;

        public Vertex() { }
        public Vertex(double x, double y, double z, double bulge) : base(x, y, z) { Bulge = bulge; }
    }

    /// <summary>The vertices of a polyline, in order.</summary>
    public partial class Vertexes : List<Vertex>
    {
        public void Add(double x, double y, double z, double bulge) { Add(new Vertex(x, y, z, bulge)); }
    }
}
