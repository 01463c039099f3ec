// Plain stand-in for the MiviTro CAD library (MiviTro.Professional.vdFigures): the figures a drawing is made of.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.vdFigures
{
    /// <summary>
    /// A figure of a drawing. It belongs to a document once SetUnRegisterDocument has been called
    /// and is shown once it is added to a layout's Entities.
    /// </summary>
    public abstract partial class vdFigure
    {
        vdXProperties mXProperties = new vdXProperties();

        public vdXProperties XProperties { get { return mXProperties; } }

        /// <summary>Drawn highlighted (dashed and thicker).</summary>
        public bool HighLight { get; set; }

        /// <summary>Erased: not drawn, and dropped from the list by vdDocument.ClearEraseItems.</summary>
        public bool Deleted { get; set; }

        public vdColor PenColor { get; set; } = new vdColor() { ColorIndex = 7 };
        public VdConstLineWeight LineWeight { get; set; } = VdConstLineWeight.LW_BYLAYER;
        public string ToolTip { get; set; } = "";

        internal vdDocument Document { get; private set; }
        internal vdLayer Layer { get; set; }

        /// <summary>Ties the figure to the document (its palette and defaults) without adding it to the drawing.</summary>
        public void SetUnRegisterDocument(vdDocument document) { Document = document; }

        /// <summary>Gives the figure the document's defaults: colour index 7 on its palette, the active layer.</summary>
        public virtual void setDocumentDefaults()
        {
            PenColor = new vdColor() { ColorIndex = 7 };
            LineWeight = VdConstLineWeight.LW_BYLAYER;
            if (Document != null) { PenColor.Palette = Document.Palette; Layer = Document.ActiveLayer; }
        }

        internal abstract void AddExtents(Extents ext);
        internal abstract void Draw(DrawContext dc);
        /// <summary>Distance in drawing units from the point to the figure.</summary>
        internal abstract double Distance(double x, double y);

        /// <summary>The pen colour as drawn on the given palette's background.</summary>
        internal Color DrawColor(vdPalette palette)
        {
            if (PenColor == null || PenColor.ColorIndex == 0 || PenColor.ColorIndex == 7) return palette.Contrast;
            Color xC = PenColor.SystemColor;
            if (xC.ToArgb() == palette.Background.ToArgb()) return palette.Contrast;
            return xC;
        }

        internal Pen MakePen(DrawContext dc)
        {
            // Hundredths of a millimetre to pixels at 96 dpi.
            float xW = LineWeight > 0 ? Math.Max(1f, (float)((int)LineWeight / 100.0 * 96 / 25.4)) : 1f;
            Pen xPen = new Pen(DrawColor(dc.Palette), HighLight ? xW + 2 : xW);
            if (HighLight) xPen.DashStyle = DashStyle.Dash;
            return xPen;
        }

        internal static double SegmentDistance(double px, double py, double ax, double ay, double bx, double by)
        {
            double dx = bx - ax, dy = by - ay, xLen = dx * dx + dy * dy;
            double t = xLen == 0 ? 0 : Math.Max(0, Math.Min(1, ((px - ax) * dx + (py - ay) * dy) / xLen));
            double ex = ax + t * dx - px, ey = ay + t * dy - py;
            return Math.Sqrt(ex * ex + ey * ey);
        }
    }

    public partial class vdLine : vdFigure
    {
        public gPoint StartPoint { get; set; } = new gPoint();
        public gPoint EndPoint { get; set; } = new gPoint();

        internal override void AddExtents(Extents ext) { ext.Add(StartPoint.x, StartPoint.y); ext.Add(EndPoint.x, EndPoint.y); }

        internal override void Draw(DrawContext dc)
        {
            using (Pen xPen = MakePen(dc)) dc.G.DrawLine(xPen, dc.Map(StartPoint.x, StartPoint.y), dc.Map(EndPoint.x, EndPoint.y));
        }

        internal override double Distance(double x, double y) { return SegmentDistance(x, y, StartPoint.x, StartPoint.y, EndPoint.x, EndPoint.y); }
    }

    public partial class vdCircle : vdFigure
    {
        public gPoint Center { get; set; } = new gPoint();
        public double Radius { get; set; }

        internal override void AddExtents(Extents ext) { ext.Add(Center.x - Radius, Center.y - Radius); ext.Add(Center.x + Radius, Center.y + Radius); }

        internal override void Draw(DrawContext dc)
        {
            PointF xC = dc.Map(Center.x, Center.y); float r = (float)Math.Max(0.5, Radius * dc.Scale);
            using (Pen xPen = MakePen(dc)) dc.G.DrawEllipse(xPen, xC.X - r, xC.Y - r, 2 * r, 2 * r);
        }

        internal override double Distance(double x, double y)
        {
            double d = Math.Sqrt((x - Center.x) * (x - Center.x) + (y - Center.y) * (y - Center.y));
            return Math.Max(0, d - Radius);
        }
    }

    public partial class vdText : vdFigure
    {
        public string TextString { get; set; } = "";
        public gPoint InsertionPoint { get; set; } = new gPoint();
        /// <summary>Height of the capitals, in drawing units.</summary>
        public double Height { get; set; } = 1;
        /// <summary>Rotation in radians, counter-clockwise.</summary>
        public double Rotation { get; set; }
        public VdConstHorJust HorJustify { get; set; } = VdConstHorJust.vdTextHorAlignLeft;
        public VdConstVerJust VerJustify { get; set; } = VdConstVerJust.vdTextVerAlignBaseLine;

        // Width of a character as a share of the height, for the extents.
        const double CharWidth = 0.8;

        /// <summary>The corners of the text's box (before rotation: left, bottom, right, top relative to the insertion point).</summary>
        List<gPoint> Corners()
        {
            double w = (TextString ?? "").Length * Height * CharWidth, h = Height;
            double x0 = HorJustify == VdConstHorJust.vdTextHorAlignCenter ? -w / 2 : HorJustify == VdConstHorJust.vdTextHorAlignRight ? -w : 0;
            double y0 = VerJustify == VdConstVerJust.vdTextVerAlignTop ? -h : VerJustify == VdConstVerJust.vdTextVerAlignMid ? -h / 2 : 0;
            double c = Math.Cos(Rotation), s = Math.Sin(Rotation);
            List<gPoint> xL = new List<gPoint>();
            foreach (double[] p in new[] { new[] { x0, y0 }, new[] { x0 + w, y0 }, new[] { x0 + w, y0 + h }, new[] { x0, y0 + h } })
                xL.Add(new gPoint(InsertionPoint.x + p[0] * c - p[1] * s, InsertionPoint.y + p[0] * s + p[1] * c));
            return xL;
        }

        internal override void AddExtents(Extents ext) { foreach (gPoint p in Corners()) ext.Add(p.x, p.y); }

        internal override void Draw(DrawContext dc)
        {
            if (string.IsNullOrEmpty(TextString)) return;
            float xCap = (float)(Height * dc.Scale);
            if (xCap < 1) return;
            // Capitals are about 0.7 of the em size.
            using (Font xFont = new Font(FontFamily.GenericSansSerif, xCap / 0.7f, FontStyle.Regular, GraphicsUnit.Pixel))
            using (SolidBrush xBrush = new SolidBrush(DrawColor(dc.Palette)))
            {
                float xAscent = xFont.Size * xFont.FontFamily.GetCellAscent(FontStyle.Regular) / xFont.FontFamily.GetEmHeight(FontStyle.Regular);
                SizeF xSize = dc.G.MeasureString(TextString, xFont, PointF.Empty, StringFormat.GenericTypographic);
                float xOffX = HorJustify == VdConstHorJust.vdTextHorAlignCenter ? -xSize.Width / 2 : HorJustify == VdConstHorJust.vdTextHorAlignRight ? -xSize.Width : 0;
                // Screen y grows downwards: the baseline sits this far below the insertion point.
                float xBase = VerJustify == VdConstVerJust.vdTextVerAlignTop ? xCap : VerJustify == VdConstVerJust.vdTextVerAlignMid ? xCap / 2 : 0;
                PointF xP = dc.Map(InsertionPoint.x, InsertionPoint.y);
                GraphicsState xState = dc.G.Save();
                dc.G.TranslateTransform(xP.X, xP.Y);
                dc.G.RotateTransform((float)(-Rotation * 180 / Math.PI));
                dc.G.DrawString(TextString, xFont, xBrush, xOffX, xBase - xAscent, StringFormat.GenericTypographic);
                if (HighLight)
                    using (Pen xPen = MakePen(dc)) dc.G.DrawRectangle(xPen, xOffX, xBase - xCap, xSize.Width, xCap);
                dc.G.Restore(xState);
            }
        }

        internal override double Distance(double x, double y)
        {
            List<gPoint> c = Corners(); double d = double.MaxValue;
            for (int i = 0; i < 4; i++) d = Math.Min(d, SegmentDistance(x, y, c[i].x, c[i].y, c[(i + 1) % 4].x, c[(i + 1) % 4].y));
            return d;
        }
    }

    /// <summary>A polyline through its vertices; one whose last vertex repeats the first is drawn closed.</summary>
    public partial class vdPolyline : vdFigure
    {
        public Vertexes VertexList { get; set; } = new Vertexes();

        /// <summary>The points along the polyline, with arc segments (non-zero bulge) broken into short lines.</summary>
        List<gPoint> Path()
        {
            List<gPoint> xL = new List<gPoint>();
            for (int i = 0; i < VertexList.Count; i++)
            {
                Vertex a = VertexList[i];
                xL.Add(a);
                if (a.Bulge == 0 || i == VertexList.Count - 1) continue;
                Vertex b = VertexList[i + 1];
                // The bulge is the tangent of a quarter of the arc's angle.
                double xAng = 4 * Math.Atan(a.Bulge), dx = b.x - a.x, dy = b.y - a.y, xChord = Math.Sqrt(dx * dx + dy * dy);
                if (xChord == 0) continue;
                double xR = xChord / (2 * Math.Sin(xAng / 2)), xH = xR * Math.Cos(xAng / 2);
                double cx = (a.x + b.x) / 2 - dy / xChord * xH, cy = (a.y + b.y) / 2 + dx / xChord * xH;
                double xStart = Math.Atan2(a.y - cy, a.x - cx), r = Math.Abs(xR);
                int n = 16;
                for (int k = 1; k < n; k++) { double t = xStart + xAng * k / n; xL.Add(new gPoint(cx + r * Math.Cos(t), cy + r * Math.Sin(t))); }
            }
            return xL;
        }

        internal override void AddExtents(Extents ext) { foreach (gPoint p in Path()) ext.Add(p.x, p.y); }

        internal override void Draw(DrawContext dc)
        {
            List<gPoint> xPath = Path();
            if (xPath.Count < 2) return;
            PointF[] xPts = xPath.ConvertAll(p => dc.Map(p.x, p.y)).ToArray();
            using (Pen xPen = MakePen(dc))
            {
                gPoint f = xPath[0], l = xPath[xPath.Count - 1];
                if (xPts.Length > 2 && f.x == l.x && f.y == l.y) dc.G.DrawPolygon(xPen, xPts);
                else dc.G.DrawLines(xPen, xPts);
            }
        }

        internal override double Distance(double x, double y)
        {
            List<gPoint> p = Path(); double d = double.MaxValue;
            for (int i = 1; i < p.Count; i++) d = Math.Min(d, SegmentDistance(x, y, p[i - 1].x, p[i - 1].y, p[i].x, p[i].y));
            return p.Count == 1 ? SegmentDistance(x, y, p[0].x, p[0].y, p[0].x, p[0].y) : d;
        }
    }

    /// <summary>The box around figures, in drawing units.</summary>
    internal class Extents
    {
        public double MinX = double.MaxValue, MinY = double.MaxValue, MaxX = double.MinValue, MaxY = double.MinValue;
        public bool IsEmpty { get { return MinX > MaxX; } }

        public void Add(double x, double y)
        {
            if (double.IsNaN(x) || double.IsNaN(y) || double.IsInfinity(x) || double.IsInfinity(y)) return;
            MinX = Math.Min(MinX, x); MinY = Math.Min(MinY, y); MaxX = Math.Max(MaxX, x); MaxY = Math.Max(MaxY, y);
        }
    }

    /// <summary>What a figure needs to draw itself: the graphics, the palette and the drawing-to-screen mapping.</summary>
    internal class DrawContext
    {
        public Graphics G;
        public vdPalette Palette;
        public double Scale, CenterX, CenterY;
        public float Width, Height;

        public PointF Map(double x, double y)
        {
            return new PointF((float)(Width / 2 + (x - CenterX) * Scale), (float)(Height / 2 - (y - CenterY) * Scale));
        }

        public void Unmap(PointF p, out double x, out double y)
        {
            x = CenterX + (p.X - Width / 2) / Scale; y = CenterY - (p.Y - Height / 2) / Scale;
        }
    }
}
