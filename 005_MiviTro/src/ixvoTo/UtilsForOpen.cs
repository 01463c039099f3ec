/*
 * Turns IFC geometry read by GeometryGym into MiviTro figures: polyfaces, swept and revolved
 * sections, curves and block inserts. createfigures walks a representation's items and hands each
 * one to createfiguresItem. That method picks a layer, builds the figure, applies the surface
 * style through fillstyle, transforms the figure by the caller's matrix and adds it to the target
 * entity list. Solid operands go through createPFACE, which recurses into boolean trees and merges
 * the operands in BooleanResult. Profiles become curves in GetProfilesCurves and fillcurvepoints,
 * and placements become matrices in PlaceMentMatrix. Mapped items are cached as named blocks by
 * createMap, and inputs with no handler are recorded in the static dictionary.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

using GeometryGym.Ifc;

using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdCollections;
using MiviTro.Generics;
using MiviTro.Geometry.Offset;
using MiviTro.SolidModel;
using Render = MiviTro.Render;

namespace ixvoTo
{
    /// <summary>
    /// Static helpers that turn parsed IFC geometry, placements and styles into MiviTro figures.
    /// The dictionary it fills is static, so every import in the process adds to the same
    /// collection.
    /// </summary>
    internal static class UtilsForOpen
    {
        /// <summary>
        /// Segment count for the cone and cylinder meshes, and both segment counts for the sphere
        /// mesh built in createPFACE.
        /// </summary>
        public const int ArcSolidSamples = 16;
        /// <summary>
        /// Coarse point and linear tolerance that ClearPathPoints swaps into the globals while it
        /// removes duplicate and collinear points.
        /// </summary>
        public const double compareEquality = 0.00005;
        /// <summary>
        /// Vector tolerance that ClearPathPoints swaps into Globals.DefaultVectorEquality during
        /// the same cleanup.
        /// </summary>
        public const double vectorEquality = 0.00001;
        public const int MaxFaceListClear = 0;

        /// <summary>
        /// Cuts pf in place with the plane through origin whose normal is direction, using the
        /// library's default tolerance and the document's progress meter. The method returns true
        /// on every path, so callers can't use the return value to tell whether anything was cut
        /// away.
        /// </summary>
        public static bool Slice(vdPolyface pf, gPoint origin, Vector direction, bool CreateCoverFaces, bool CreatedFacesEdgesVisibility, IfcProduct product, vdDocument doc)
        {
            ClippingOperations.Slice(pf, origin, direction, CreateCoverFaces, doc.MeterProgress, ClippingOperations.DefaultEquality, null, true);
            return true;
        }

        /// <summary>
        /// Writes the boolean of A and B into result. The input meshes are not replaced here.
        /// Callers check result.FaceList.Count afterwards to detect an empty combination.
        /// </summary>
        public static void CombinePolyfacesEx(vdPolyface result, vdPolyface A, vdPolyface B, BooleanOperation operation, IfcProduct product, vdDocument doc)
        {
            ClippingOperations.Combine(result, A, B, operation, doc.MeterProgress, ClippingOperations.DefaultEquality, false);
        }

        /// <summary>
        /// Fillets the corner at p2 between the segments p1-p2 and p2-p3. It returns the polyline
        /// bulge of the fillet arc and gives the two tangent points through p12 and p23. It returns
        /// 0.0 with null points when no fillet can be built. The profile builders test for a 0.0
        /// result to decide whether to keep the plain corner instead.
        /// </summary>
        public static double filletradius(double radius, gPoint p1, gPoint p2, gPoint p3, out gPoint p12, out gPoint p23)
        {
            gPoint p;
            double a1, a2, startAngle, endAngle;
            double bulge = 0.0;
            p12 = null; p23 = null;
            // The sign of this area gives the turning direction of the corner. A positive area
            // swaps the ends, so FilletLineLine always receives the corner with a non-positive
            // area.
            double area = Globals.GetAreaFrom3Pts(p1, p2, p3);
            if (area > 0.0)
            {
                p = p1;
                p1 = p3;
                p3 = p;
            }
            // Each segment is picked at its midpoint. p2 is passed twice, as the end of the first
            // line and the start of the second, so the two lines meet at the corner.
            if (Fillet.FilletLineLine(radius, ref p1, ref p2, ref p3, ref p2, gPoint.MidPoint(p1, p2), gPoint.MidPoint(p2, p3), out p, out a1, out a2, out startAngle, out endAngle))
            {
                // The tangent points lie one radius from the fillet centre, at the arc's start and
                // end angles.
                p12 = p.Polar(startAngle, radius);
                p23 = p.Polar(endAngle, radius);
                bulge = Globals.Arc2Bulge(new gPoint(), radius, startAngle, endAngle);
                // Undoes the earlier swap. The tangent points return in the caller's p1-to-p3
                // order, and the bulge is negated because the arc is now walked the other way.
                if (area > 0.0)
                {
                    p = p12;
                    p12 = p23;
                    p23 = p;
                    bulge *= -1.0;
                }
                return bulge;
            }
            return 0.0;
        }

        /// <summary>
        /// Sets the process-wide equality globals to this class's tolerances, removes repeated and
        /// collinear points from pts in place, and then puts the previous values back. Any code
        /// that reads those globals during the call sees the temporary values.
        /// </summary>
        public static void ClearPathPoints(gPoints pts)
        {
            double linearEq = Globals.DefaultLinearEquality;
            double pointEq = Globals.DefaultPointEquality;
            double vectorEq = Globals.DefaultVectorEquality;
            Globals.DefaultLinearEquality = UtilsForOpen.compareEquality;
            Globals.DefaultPointEquality = UtilsForOpen.compareEquality;
            Globals.DefaultVectorEquality = UtilsForOpen.vectorEquality;
            pts.RemoveEqualPoints();
            pts.RemoveInLinePoints();
            Globals.DefaultLinearEquality = linearEq;
            Globals.DefaultPointEquality = pointEq;
            Globals.DefaultVectorEquality = vectorEq;
        }

        /// <summary>
        /// Chains sampled curves into one point path. Each curve is sampled with arcsamples, moved
        /// to world space by its ECS matrix and joined at a shared end. Example: the path A→B
        /// followed by a curve C→B matches end to end, so the curve is reversed to B→C. The path
        /// becomes A,B,B,C, and ClearPathPoints then drops the repeated B.
        /// </summary>
        public static gPoints getCurvesPathPoints(IEnumerable curves, int arcsamples, double compareEquality)
        {
            gPoints pts = new gPoints();
            foreach (vdCurve tmp in curves)
            {
                // The sample list is cloned, so the transform and any reversal below change only
                // this copy.
                gPoints curvepts = tmp.GetSamplePoints(arcsamples).Clone() as gPoints;
                tmp.ECSMatrix.Transform(curvepts);
                // Curves that sample to fewer than two points can't add a segment and are ignored.
                if (curvepts.Count < 2) continue;
                if (pts.Count > 0)
                {
                    // After the first curve, a closed curve can't be joined end to end, so it is
                    // dropped. Only a first curve may be closed.
                    if (curvepts.IsClosed(compareEquality)) continue;
                    if (curvepts.Last().AreEqual(pts.Last(), compareEquality))
                        curvepts.Reverse();
                    else if (curvepts.Last().AreEqual(pts[0], compareEquality))
                    {
                        curvepts.Reverse();
                        pts.Reverse();
                    }
                    else if (curvepts[0].AreEqual(pts[0], compareEquality))
                        pts.Reverse();
                }
                foreach (gPoint pt in curvepts) pts.Add(pt);
            }
            UtilsForOpen.ClearPathPoints(pts);
            return pts;
        }
        /// <summary>
        /// Treats a point set with no usable normal as 2D: fewer than three points, or points that
        /// are all coincident or collinear. Otherwise it checks flatness against the first normal
        /// that GetPointsNormal finds.
        /// </summary>
        public static bool IsPoints2d(gPoints pts, double equality)
        {
            Vector n = GetPointsNormal(pts);
            if (n == (gPoint)null) return true;
            return pts.Is2D(equality, n);
        }
#region Utils
        /// <summary>
        /// Returns the normal of the first triple i&lt;j&lt;k for which Vector.NormalVector
        /// succeeds. Neighbouring repeats (j equal to i, k equal to j) are skipped. Example: for
        /// (0,0,0),(0,0,0),(1,0,0),(0,1,0), j=1 is skipped and the triple 0,2,3 gives the normal.
        /// It returns null for fewer than three points or when every triple fails, which on
        /// collinear input means trying all triples.
        /// </summary>
        public static Vector GetPointsNormal(gPoints pts)
        {
            if (pts.Count < 3) return null;
            // The same vector is refilled by every attempt, so only the value from the successful
            // call is returned.
            Vector n = new Vector();
            for (int i = 0; i < pts.Count - 2; i++)
            {
                for (int j = i + 1; j < pts.Count - 1; j++)
                {
                    if (pts[j].AreEqual(pts[i], Globals.DefaultVectorEquality)) continue;
                    for (int k = j + 1; k < pts.Count; k++)
                    {
                        if (pts[k].AreEqual(pts[j], Globals.DefaultVectorEquality)) continue;
                        if (Vector.NormalVector(pts[i], pts[j], pts[k], ref n)) return n;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Records an object that no branch could convert, under the key "context:TypeName", for
        /// example "createpface:" followed by the class name. Only the first object of each type in
        /// each context is kept, and null is ignored.
        /// </summary>
        public static void AddToDictionay(object obj, string ex)
        {
            if (obj == null) return;
            string at = String.Format("{0}:{1}", ex, obj.GetType().Name);
            if (!dictionary.ContainsKey(at)) dictionary.Add(at, obj);
        }

        public static void printDictionay(ixvoToDocument doc)
        {
        }
        /// <summary>
        /// Maps the item's first presentation layer assignment to a document layer named "IFC_"
        /// plus the assignment name. A name the layer table rejects gives null, and the caller then
        /// falls back to another layer. An existing layer is reused without changing its colour. A
        /// new layer takes the assignment colour, or the foreground colour when none is set.
        /// </summary>
        public static vdLayer getlayer(IfcLayeredItem item, ixvoToDocument doc)
        {
            vdLayer layer = null;
            if (item.LayerAssignments != null && item.LayerAssignments.Count > 0)
            {
                IfcPresentationLayerAssignment assignment = item.LayerAssignments[0];
                if (assignment != null)
                {
                    string name = "IFC_" + assignment.Name;
                    if (!MiviTro.Professional.Exceptions.InvalidTableNameException.IsTableNameValid(name))
                        return layer;
                    layer = doc.Document.Layers.FindName(name);
                    if (layer != null) return layer;
                    layer = doc.Document.Layers.Add(name);
                    if (assignment.LayerColour.IsEmpty)
                        layer.PenColor = new vdColor(vdColor.ColorType.Foreground);
                    else
                        layer.PenColor = new vdColor(assignment.LayerColour);
                }
            }
            return layer;
        }

        /// <summary>
        /// Shares a colour between a block and its figures through tmpStyled, whose pen starts as
        /// ByBlock in createMap. The first real colour is stored on tmpStyled, and fig is set to
        /// ByBlock so it takes that colour from the insert. A different later colour is set on fig
        /// directly. The same colour again leaves fig as ByBlock. A null or ByBlock colour changes
        /// nothing.
        /// </summary>
        private static void SetColor(vdColor color, vdFigure fig, vdFigure tmpStyled)
        {
            if (color != null && !color.ByBlock)
            {
                if (tmpStyled.PenColor.ByBlock)
                {
                    tmpStyled.PenColor = color;
                    if (fig != null) fig.PenColor.ByBlock = true;
                }
                else if (!tmpStyled.PenColor.Equals(color))
                {
                    if (fig != null) fig.PenColor = color;
                }
                else if (fig != null)
                    fig.PenColor.ByBlock = true;
            }
        }
        /// <summary>
        /// Builds a colour from a surface style and applies it through SetColor. Rendering entries
        /// set the colour and alpha, and a later entry overwrites an earlier one. Texture entries
        /// attach an image definition, and only the first texture of each entry is used. It returns
        /// whether any colour was produced. With no colour, fig is set to ByBlock.
        /// </summary>
        public static bool fillstyle(ixvoToDocument doc, IfcSurfaceStyle surfStyle, vdFigure fig, vdFigure tmpStyled)
        {
            vdColor clr = null;

            if (surfStyle != null && surfStyle.Styles != null && surfStyle.Styles.Count > 0)
            {
                for (int i = 0; i < surfStyle.Styles.Count; i++)
                {
                    if (surfStyle.Styles[i] is IfcSurfaceStyleRendering)
                    {
                        IfcSurfaceStyleRendering elem = surfStyle.Styles[i] as IfcSurfaceStyleRendering;
                        // Transparency is mapped to an opaque alpha that drops as transparency
                        // rises. Example: 0.25 gives (1 - 0.25) * 255 = 191.25, cast to 191. NaN
                        // or 0 keeps 255.
                        byte alpha = 255;
                        if (!double.IsNaN(elem.Transparency) && elem.Transparency > 0.0)
                            alpha = (byte)((1 - elem.Transparency) * 255);
                        if (elem.SurfaceColour != null)
                        {
                            if (clr != null)
                            {
                                clr.SystemColor = elem.SurfaceColour.Colour;
                                clr.AlphaBlending = alpha;
                            }
                            else
                                clr = new vdColor(elem.SurfaceColour.Colour, alpha);
                        }
                    }
                    else if (surfStyle.Styles[i] is IfcSurfaceStyleWithTextures)
                    {
                        IfcSurfaceStyleWithTextures elem = surfStyle.Styles[i] as IfcSurfaceStyleWithTextures;
                        if (elem.mTextures.Count > 0)
                        {
                            IfcSurfaceTexture texture = elem.Database[elem.mTextures[0]] as IfcSurfaceTexture;
                            if (texture != null)
                            {
                                // Image definitions are named by the texture's entity index, so
                                // each texture is decoded once per document and shared by every
                                // figure that uses it.
                                string idef = "IFC_" + texture.Index.ToString();
                                vdImageDef imagedef = doc.Document.Images.FindName(idef);
                                if (imagedef == null)
                                {
                                    imagedef = doc.Document.Images.Add(idef);
                                    if (texture is IfcImageTexture)
                                    {
                                        IfcImageTexture imagetexture = (IfcImageTexture)texture;
                                        imagedef.FileName = imagetexture.UrlReference;
                                    }
                                    else if (texture is IfcPixelTexture)
                                    {
                                        // The component count picks the pixel format: 1 gives
                                        // 8-bit indexed, 2 gives 16-bit 555, 3 gives 24-bit RGB
                                        // and 4 gives 32-bit premultiplied ARGB. Any other count
                                        // keeps the 24-bit default.
                                        PixelFormat format = PixelFormat.Format24bppRgb;
                                        IfcPixelTexture pix = (IfcPixelTexture)texture;
                                        byte[] byteArray = pix.mPixel;
                                        int ccmp = pix.ColourComponents;
                                        if (ccmp == 1)
                                            format = PixelFormat.Format8bppIndexed;
                                        else if (ccmp == 2)
                                            format = PixelFormat.Format16bppRgb555;
                                        else if (ccmp == 3)
                                            format = PixelFormat.Format24bppRgb;
                                        else if (ccmp == 4)
                                            format = PixelFormat.Format32bppPArgb;
                                        Bitmap image = new Bitmap(pix.Width, pix.Height, format);
                                        BitmapData bmapdata = image.LockBits(new System.Drawing.Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadWrite, format);
                                        // The locked buffer includes row padding (stride). The
                                        // pixel bytes are copied as one block, capped at the
                                        // smaller of the array and the buffer, so a short array
                                        // leaves the rest of the bitmap zeroed.
                                        int bufferLength = Math.Abs(bmapdata.Stride) * bmapdata.Height;
                                        Marshal.Copy(byteArray, 0, bmapdata.Scan0, Math.Min(byteArray.Length, bufferLength));
                                        image.UnlockBits(bmapdata);
                                        // The bitmap is flipped vertically before storage, so the
                                        // IFC pixel rows end up in the image's top-down row order.
                                        image.RotateFlip(RotateFlipType.RotateNoneFlipY);

                                        // The image is stored as encoded BMP bytes in the image
                                        // definition rather than as a file reference.
                                        MemoryStream ms = new MemoryStream();
                                        image.Save(ms, ImageFormat.Bmp);
                                        imagedef.InternalSetBytes(new ByteArray(ms.GetBuffer()));
                                        ms.Close(); image.Dispose();
                                    }
                                    else if (texture is IfcBlobTexture)
                                    {
                                        IfcBlobTexture blob = (IfcBlobTexture)texture;
                                        // Blob raster bytes are stored as they are, with no
                                        // decoding.
                                        imagedef.InternalSetBytes(new ByteArray(blob.mRasterCode));
                                    }
                                }
                                // A texture with no rendering colour starts from a copy of
                                // tmpStyled's pen colour, so the image has a colour to attach to.
                                if (clr == null)
                                    clr = tmpStyled.PenColor.Clone() as vdColor;
                                clr.MaterialImage = imagedef;
                                if (texture.TextureTransform != null)
                                {
                                    // The texture operator's matrix is inverted and multiplied
                                    // into the material matrix, so the texture transform affects
                                    // how the image is mapped onto the figure's surfaces.
                                    Matrix dirMat = GetMatrix(texture.TextureTransform);
                                    Matrix yUp = dirMat.GetInvertion();
                                    clr.MaterialMatrix *= yUp;
                                }
                            }
                        }
                    }
                }
            }
            SetColor(clr, fig, tmpStyled);
            if (clr == null && fig != null) fig.PenColor.ByBlock = true;
            return clr != null;
        }
        /// <summary>
        /// Applies the style linked to a representation item through StyledByItem. When the first
        /// style is a presentation style assignment, every surface style in it is applied in turn,
        /// so styleSet reflects the last one. Otherwise a surface style placed directly as the
        /// first entry is used. A figure that gets no style is set to ByBlock so it inherits the
        /// colour of its block or insert.
        /// </summary>
        public static void fillstyle(ixvoToDocument doc, IfcProduct product, IfcRepresentationItem item, vdFigure fig, vdFigure tmpStyled)
        {
            bool styleSet = false;
            if (item != null)
            {
                IfcStyledItem style = item.StyledByItem;
                if (style != null && style.Styles != null && style.Styles.Count > 0)
                {
                    IfcPresentationStyleAssignment style2 = style.Styles[0] as IfcPresentationStyleAssignment;
                    if (style2 != null && style2.Styles != null && style2.Styles.Count > 0)
                    {
                        for (int i = 0; i < style2.Styles.Count; i++)
                        {
                            if (style2.Styles[i] is IfcSurfaceStyle)
                            {
                                IfcSurfaceStyle surfStyle = (IfcSurfaceStyle)style2.Styles[i];
                                styleSet = fillstyle(doc, surfStyle, fig, tmpStyled);
                            }
                        }
                    }
                    else if (style.Styles[0] is IfcSurfaceStyle)
                        styleSet = fillstyle(doc, style.Styles[0] as IfcSurfaceStyle, fig, tmpStyled);
                }
            }
            if (!styleSet && fig != null) fig.PenColor.ByBlock = true;
        }
        /// <summary>
        /// Combines a chain of local placements into one matrix. It starts with the item's own
        /// relative placement and multiplies in each parent until PlacementRelTo is null or not a
        /// local placement. Example: a child offset (1,0,0) under a parent offset (10,0,0), with no
        /// rotation, gives (11,0,0).
        /// </summary>
        public static Matrix LocalPlaceMentMatrix(IfcLocalPlacement p)
        {
            Matrix mat = new Matrix();
            if (p != null)
            {
                do
                {
                    mat *= PlaceMentMatrix(p.RelativePlacement);
                    p = p.PlacementRelTo as IfcLocalPlacement;
                } while (p != null);
            }
            return mat;
        }

        /// <summary>
        /// Builds a matrix from a cartesian transformation operator. The defaults are origin 0,
        /// scale 1, X axis (1,0,0) and Y axis (0,1,0). The scale is applied to X and Y only, and Z
        /// stays at 1, which suits the 2D texture transforms that fillstyle passes in.
        /// </summary>
        public static Matrix GetMatrix(IfcCartesianTransformationOperator matoper)
        {
            gPoint o = new gPoint();
            double s = 1.0; Vector xdir = new Vector(1, 0, 0), ydir = new Vector(0, 1, 0);
            if (!double.IsNaN(matoper.Scale)) s = matoper.Scale;
            if (matoper.Axis1 != null) xdir = new Vector(matoper.Axis1.DirectionRatioX, matoper.Axis1.DirectionRatioY, matoper.Axis1.DirectionRatioZ);
            if (matoper.Axis2 != null) ydir = new Vector(matoper.Axis2.DirectionRatioX, matoper.Axis2.DirectionRatioY, matoper.Axis2.DirectionRatioZ);
            if (matoper.LocalOrigin != null)
            {
                o.x = matoper.LocalOrigin.Coordinates.Item1; o.y = matoper.LocalOrigin.Coordinates.Item2; o.z = matoper.LocalOrigin.Coordinates.Item3;
            }
            Matrix mat = new Matrix();
            mat.SetFrom(o, xdir, ydir);
            mat.ScaleMatrix(s, s, 1.0);
            return mat;
        }
        /// <summary>
        /// Turns an axis placement into a matrix. It orients by the Z axis and reference X
        /// direction, then translates to the location. A 3D placement supplies all three parts. A
        /// 2D placement supplies only location and reference direction, so Z stays (0,0,1). Any
        /// other input keeps the default axes at the origin.
        /// </summary>
        public static Matrix PlaceMentMatrix(IfcAxis2Placement placement)
        {
            gPoint o = new gPoint();
            Vector xdir = new Vector(1, 0, 0), zdir = new Vector(0, 0, 1);
            IfcAxis2Placement3D placement1 = placement as IfcAxis2Placement3D;
            IfcAxis2Placement2D placement2 = placement as IfcAxis2Placement2D;
            if (placement1 != null)
            {
                if (placement1.Location != null)
                {
                    o.x = placement1.Location.Coordinates.Item1; o.y = placement1.Location.Coordinates.Item2; o.z = placement1.Location.Coordinates.Item3;
                }
                if (placement1.RefDirection != null)
                    xdir = new Vector(placement1.RefDirection.DirectionRatioX, placement1.RefDirection.DirectionRatioY, placement1.RefDirection.DirectionRatioZ);
                if (placement1.Axis != null)
                    zdir = new Vector(placement1.Axis.DirectionRatioX, placement1.Axis.DirectionRatioY, placement1.Axis.DirectionRatioZ);
            }
            else if (placement2 != null)
            {
                if (placement2.Location != null)
                {
                    // o starts at zero, so adding the coordinates here is the same as assigning
                    // them.
                    o.x += placement2.Location.Coordinates.Item1; o.y += placement2.Location.Coordinates.Item2; o.z += placement2.Location.Coordinates.Item3;
                }
                if (placement2.RefDirection != null)
                    xdir = new Vector(placement2.RefDirection.DirectionRatioX, placement2.RefDirection.DirectionRatioY, placement2.RefDirection.DirectionRatioZ);
            }
            Matrix mat = new Matrix();
            mat.ApplyECS2WCS(zdir, xdir);
            mat.TranslateMatrix(o);
            return mat;
        }
        /// <summary>
        /// Appends the polyloop faces to vertexlist and facelist in 1-based polyface format. The
        /// first outer bound goes into innerctrlpts, and every other loop goes into outctrlpts.
        /// Non-polyloop bounds are recorded in the dictionary and skipped, and loops with two or
        /// fewer points are dropped. A face with an outer loop unions it and subtracts the rest as
        /// holes. Without one, all its loops are unioned.
        /// </summary>
        private static void fillFaces(IfcRepresentationItem ritem, System.Collections.ObjectModel.ReadOnlyCollection<IfcFace> ifsFaces,
            gPoints vertexlist, Int32Array facelist)
        {
            foreach (IfcFace ifcface in ifsFaces)
            {
                gPoints innerctrlpts = new gPoints();
                vdArray<gPoints> outctrlpts = new vdArray<gPoints>();
                for (int i = 0; i < ifcface.Bounds.Count; i++)
                {
                    IfcFaceBound fb = ifcface.Bounds[i];
                    if (!(fb.Bound is IfcPolyloop)) { AddToDictionay(ritem, "fillFaces"); continue; }
                    // A face may only fill innerctrlpts once. A second outer bound is treated as
                    // another loop.
                    bool outer = innerctrlpts.Count == 0 && fb is IfcFaceOuterBound;
                    System.Collections.ObjectModel.ReadOnlyCollection<IfcCartesianPoint> ptlist = ((IfcPolyloop)fb.Bound).Polygon;
                    if (ptlist.Count <= 2) continue;
                    gPoints points;
                    if (outer) points = innerctrlpts; else points = new gPoints();
                    for (int ip1 = 0; ip1 < ptlist.Count; ip1++)
                    {
                        gPoint p = new gPoint(ptlist[ip1].Coordinates.Item1, ptlist[ip1].Coordinates.Item2, ptlist[ip1].Coordinates.Item3);
                        points.Add(p);
                    }
                    if (!outer) outctrlpts.AddItem(points);
                }
                vdArray<GpcWrapper.ClippingOperation> ops = new vdArray<GpcWrapper.ClippingOperation>();
                vdArray<gPoints> ctrlpts = new vdArray<gPoints>();
                bool added = innerctrlpts.Count > 0;
                if (added)
                {
                    ctrlpts.AddItem(innerctrlpts);
                    ops.AddItem(GpcWrapper.ClippingOperation.Union);
                }
                for (int i1 = 0; i1 < outctrlpts.Count; i1++)
                {
                    ops.AddItem(added ? GpcWrapper.ClippingOperation.Difference : GpcWrapper.ClippingOperation.Union);
                    ctrlpts.AddItem(outctrlpts[i1]);
                }
                if (ctrlpts.Count > 0)
                {
                    Vector vdirection = UtilsForOpen.GetPointsNormal(ctrlpts[0]);
                    // A lone triangle or quad is written directly and skips polygon clipping.
                    if (ctrlpts.Count == 1 && (ctrlpts[0].Count == 3 || ctrlpts[0].Count == 4))
                    {
                        // The loop is reversed when its area against its own normal is positive,
                        // so every directly written face has the same winding.
                        if (vdirection != (gPoint)null && ctrlpts[0].Area3D(vdirection) > 0.0)
                            ctrlpts[0].Reverse();
                        int k;
                        for (k = 0; k < ctrlpts[0].Count; k++)
                        {
                            vertexlist.Add(ctrlpts[0][k]);
                            // The index is taken after the Add, so it is 1-based. Example: an
                            // empty list with a triangle gives 1,2,3.
                            facelist.AddItem(vertexlist.Count);
                        }
                        // A triangle gets a fourth entry, the third index negated (1,2,3 then -3),
                        // so every face keeps four entries before the -1 terminator.
                        if (k == 3) facelist.AddItem(facelist[facelist.Count - 1] * -1);
                        facelist.AddItem(-1);
                    }
                    else
                    {
                        // Other faces are rotated so their plane is horizontal, clipped in 2D, and
                        // moved back by the inverse matrix.
                        Matrix wcs2ecs = new Matrix();
                        if (vdirection != (gPoint)null)
                            wcs2ecs.ApplyWCS2ECS(vdirection);
                        for (int j = 0; j < ctrlpts.Count; j++)
                            wcs2ecs.Transform(ctrlpts[j]);
                        // The clipper works in 2D, so every output vertex is given the z of the
                        // first rotated point. The loops are assumed to share the first loop's
                        // plane.
                        double currz = ctrlpts[0][0].z;
                        Matrix ecs2wcs = wcs2ecs.GetInvertion();
                        GpcWrapper.ClippingPolyFace polyface = PolygonClipper.getCountoursPolyface(ctrlpts, ops);
                        if (polyface != null)
                        {
                            for (int i = 0; i < polyface.vertices.Count; i++) { polyface.vertices[i].z = currz; polyface.vertices[i] = ecs2wcs.Transform(polyface.vertices[i]); }
                            int voffset = vertexlist.Count;
                            for (int k = 0; k < polyface.vertices.Count; k++) vertexlist.Add(polyface.vertices[k].x, polyface.vertices[k].y, polyface.vertices[k].z);
                            // The clipper's face list comes in blocks of five: four indices and a
                            // terminator. The terminator is rewritten as -1.
                            for (int k = 0; k < polyface.facelist.Count; k += 5)
                            {
                                int val = polyface.facelist[k];
                                // The sign of each index is kept while the offset is added to its
                                // size. Example: -3 with voffset 10 gives -13, and 3 gives 13.
                                facelist.AddItem((Math.Abs(val) + voffset) * (val < 0 ? -1 : 1));
                                val = polyface.facelist[k + 1];
                                facelist.AddItem((Math.Abs(val) + voffset) * (val < 0 ? -1 : 1));
                                val = polyface.facelist[k + 2];
                                facelist.AddItem((Math.Abs(val) + voffset) * (val < 0 ? -1 : 1));
                                val = polyface.facelist[k + 3];
                                facelist.AddItem((Math.Abs(val) + voffset) * (val < 0 ? -1 : 1));
                                facelist.AddItem(-1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts a trim parameter into radians for circles and ellipses when the file's angles
        /// are in degrees, then normalises it. Example: 90 becomes π/2. NaN and the parameters of
        /// other curves pass through unchanged.
        /// </summary>
        private static double CurveParam(vdCurve curve, DatabaseIfc db, double param)
        {
            if (double.IsNaN(param)) return param;
            if (curve is vdCircle || curve is vdEllipse)
                if (!db.Factory.Options.AngleUnitsInRadians)
                    param = Globals.FixAngle(Globals.DegreesToRadians(param));
            return param;
        }
        /// <summary>
        /// Null stays null, so callers can pass an unresolved point.
        /// </summary>
        private static gPoint CartesianPoint(IfcCartesianPoint cp)
        {
            if (cp == null) return null;
            return new gPoint(cp.Coordinates.Item1, cp.Coordinates.Item2, cp.Coordinates.Item3);
        }
        /// <summary>
        /// Trims curve to the two trims of tc. A numeric parameter is used before a cartesian
        /// point. A point is moved into the curve's local frame by world2ecs and becomes an angle
        /// about the centre for circles and ellipses, or a fraction of the length for other curves.
        /// Circles become arcs, lines get new end points, ellipses get new angles, and a sweep of a
        /// full 2π is left untouched.
        /// </summary>
        private static void Break(ref vdCurve curve, IfcTrimmedCurve tc, Matrix world2ecs)
        {
            IfcTrimmingSelect trim1 = tc.Trim1;
            IfcTrimmingSelect trim2 = tc.Trim2;
            // When the sense disagrees the trims are swapped, so the trimmed piece still runs in
            // the basis curve's own direction.
            if (!tc.SenseAgreement) { IfcTrimmingSelect trimTmp = trim1; trim1 = trim2; trim2 = trimTmp; }

            double startParam = curve.getStartParam();
            double endParam = curve.getEndParam();
            gPoint startPoint = curve.getStartPoint();
            gPoint endPoint = curve.getEndPoint();
            gPoint circlecenter = null;
            if (curve is vdCircle) circlecenter = (curve as vdCircle).Center; else if (curve is vdEllipse) circlecenter = (curve as vdEllipse).Center;

            if (!double.IsNaN(trim1.IfcParameterValue)) startParam = CurveParam(curve, tc.Database, trim1.IfcParameterValue);
            else if (trim1.IfcCartesianPoint != 0 && tc.Database[trim1.IfcCartesianPoint] is IfcCartesianPoint)
            {
                gPoint pt1 = CartesianPoint(tc.Database[trim1.IfcCartesianPoint] as IfcCartesianPoint);
                pt1 = world2ecs.Transform(pt1);
                if (circlecenter != (gPoint)null)
                    startParam = circlecenter.GetAngle(pt1);
                else
                    startParam = startPoint.Distance3D(pt1) / curve.Length();
            }
            if (!double.IsNaN(trim2.IfcParameterValue)) endParam = CurveParam(curve, tc.Database, trim2.IfcParameterValue);
            else if (trim2.IfcCartesianPoint != 0 && tc.Database[trim2.IfcCartesianPoint] is IfcCartesianPoint)
            {
                gPoint pt2 = CartesianPoint(tc.Database[trim2.IfcCartesianPoint] as IfcCartesianPoint);
                pt2 = world2ecs.Transform(pt2);
                if (circlecenter != (gPoint)null)
                    endParam = circlecenter.GetAngle(pt2);
                else
                    endParam = startPoint.Distance3D(pt2) / curve.Length();
            }

            if (curve is vdCircle)
            {
                // A trim spanning exactly one turn, or one within tolerance, keeps the full
                // circle.
                if (Globals.AreEqual(endParam - startParam, 2 * Math.PI, Globals.DefaultAngularEquality) || Globals.AreEqual(endParam - startParam, 2 * Math.PI, 0.0)) return;
                vdArc arc = new vdArc() { Center = (curve as vdCircle).Center, Radius = (curve as vdCircle).Radius, StartAngle = startParam, EndAngle = endParam };
                curve = arc;
            }
            else if (curve is vdLine)
            {
                // The parameter is scaled by the whole line vector. Example: Pnt (0,0,0),
                // direction (1,0,0) and magnitude 2 give a line to (2,0,0). Trims 1 and 3 then
                // give (2,0,0) to (6,0,0).
                Vector v1 = new Vector((curve as vdLine).StartPoint, (curve as vdLine).EndPoint);
                startPoint = (curve as vdLine).StartPoint + (gPoint)(v1 * startParam);
                endPoint = (curve as vdLine).StartPoint + (gPoint)(v1 * endParam);
                (curve as vdLine).StartPoint = startPoint; (curve as vdLine).EndPoint = endPoint;
            }
            else if (curve is vdEllipse)
            {
                if (Globals.AreEqual(endParam - startParam, 2 * Math.PI, Globals.DefaultAngularEquality) || Globals.AreEqual(endParam - startParam, 2 * Math.PI, 0.0)) return;
                (curve as vdEllipse).StartAngle = startParam; (curve as vdEllipse).EndAngle = endParam;
            }
        }
        /// <summary>
        /// Converts one IFC curve into MiviTro curves appended to curves. Polylines, lines,
        /// circles, ellipses, B-splines, indexed polycurves and trimmed lines, circles and ellipses
        /// are handled. Composite curves recurse into their segments. Circles and ellipses are
        /// built at the origin and moved by their placement afterwards. Any other type is recorded
        /// in the dictionary and adds nothing.
        /// </summary>
        private static void fillcurvepoints(IfcCurve curve, vdArray<vdCurve> curves, int type)
        {
            if (curve is IfcPolyline)
            {
                IfcPolyline ifccurve = curve as IfcPolyline;
                Vertexes pts = new Vertexes();
                for (int i2 = 0; i2 < ifccurve.Points.Count; i2++)
                {
                    gPoint p = new gPoint(ifccurve.Points[i2].Coordinates.Item1, ifccurve.Points[i2].Coordinates.Item2, ifccurve.Points[i2].Coordinates.Item3);
                    pts.Add(p);
                }
                vdCurve c = new vdPolyline() { VertexList = pts };
                curves.AddItem(c);
            }
            else if (curve is IfcTrimmedCurve)
            {
                IfcTrimmedCurve ifccurve = curve as IfcTrimmedCurve;
                if (ifccurve.BasisCurve is IfcLine)
                {
                    IfcLine line = ifccurve.BasisCurve as IfcLine;
                    Vector dir = new Vector(line.Dir.Orientation.DirectionRatioX, line.Dir.Orientation.DirectionRatioY, line.Dir.Orientation.DirectionRatioZ);
                    // The direction is normalised and rescaled to the vector's magnitude, so the
                    // basis line's length equals that magnitude and trim parameters map as shown
                    // in Break.
                    dir.Normalize(); dir *= line.Dir.Magnitude;
                    gPoint startpoint, endpoint = startpoint = new gPoint(line.Pnt.Coordinates.Item1, line.Pnt.Coordinates.Item2, line.Pnt.Coordinates.Item3);
                    endpoint += (gPoint)dir;
                    vdCurve c = new vdLine() { StartPoint = startpoint, EndPoint = endpoint };
                    Break(ref c, ifccurve, Matrix.Identity);
                    curves.AddItem(c);
                }
                else if (ifccurve.BasisCurve is IfcCircle)
                {
                    // The circle is trimmed in its own frame, using the inverse placement to bring
                    // trim points there, and only then moved into place by the placement.
                    IfcCircle circle = ifccurve.BasisCurve as IfcCircle; Matrix axis = PlaceMentMatrix(circle.Position);
                    vdCurve c = new vdCircle() { Radius = circle.Radius }; Matrix axisinv = axis.GetInvertion();
                    Break(ref c, ifccurve, axisinv);
                    c.Transformby(axis);
                    curves.AddItem(c);
                }
                else if (ifccurve.BasisCurve is IfcEllipse)
                {
                    IfcEllipse elps = ifccurve.BasisCurve as IfcEllipse; Matrix axis = PlaceMentMatrix(elps.Position);
                    vdCurve c = new vdEllipse() { MajorLength = elps.SemiAxis1, MinorLength = elps.SemiAxis2, StartAngle = 0, EndAngle = Math.PI * 2.0 }; Matrix axisinv = axis.GetInvertion();
                    Break(ref c, ifccurve, axisinv);
                    c.Transformby(axis);
                    curves.AddItem(c);
                }
                else { AddToDictionay(ifccurve.BasisCurve, "fillcurvepoints:" + ifccurve.GetType().Name); }
            }
            else if (curve is IfcIndexedPolyCurve)
            {
                Vertexes pts = new Vertexes();
                IfcIndexedPolyCurve icurve = curve as IfcIndexedPolyCurve;
                if (icurve.Points != null)
                {
                    gPoints p1 = new gPoints();
                    if (icurve.Points is IfcCartesianPointList2D)
                    {
                        Tuple<double, double>[] pl = ((IfcCartesianPointList2D)icurve.Points).CoordList;
                        // 2D point lists get z = 0.
                        for (int i = 0; i < pl.Length; i++) p1.Add(pl[i].Item1, pl[i].Item2, 0);
                    }
                    else if (icurve.Points is IfcCartesianPointList3D)
                    {
                        Tuple<double, double, double>[] pl = ((IfcCartesianPointList3D)icurve.Points).CoordList;
                        for (int i = 0; i < pl.Length; i++) p1.Add(pl[i].Item1, pl[i].Item2, pl[i].Item3);
                    }
                    if (icurve.Segments != null)
                    {
                        for (int i = 0; i < icurve.Segments.Count; i++)
                        {
                            IfcLineIndex l = icurve.Segments[i] as IfcLineIndex;
                            IfcArcIndex a = icurve.Segments[i] as IfcArcIndex;
                            if (l != null)
                                curves.AddItem(new vdLine(p1[l.Start - 1], p1[l.End - 1]));
                            else if (a != null)
                            {
                                // The arc's three points are rotated into their own plane so the
                                // 2D three-point arc solver can be used, and the arc is rotated
                                // back afterwards.
                                Vector.CalculateNormal3P(p1[a.Start - 1], p1[a.End - 1], p1[a.Mid - 1], out Vector n);
                                Matrix w2ecs = new Matrix(); w2ecs.ApplyWCS2ECS(n);
                                gPoint sp = w2ecs.Transform(p1[a.Start - 1]), ep = w2ecs.Transform(p1[a.End - 1]), mp = w2ecs.Transform(p1[a.Mid - 1]);
                                gPoint c; double r, sangle, eangle;
                                if (Globals.ArcFrom3Points(sp, ep, mp, out c, out r, out sangle, out eangle))
                                {
                                    vdArc arc = new vdArc() { Center = c, Radius = r, StartAngle = sangle, EndAngle = eangle };
                                    arc.Transformby(w2ecs.GetInvertion());
                                    curves.AddItem(arc);
                                }
                                else
                                    curves.AddItem(new vdLine(p1[a.Start - 1], p1[a.End - 1]));
                            }
                        }
                    }
                    else
                        curves.AddItem(new vdPolyline() { VertexList = new Vertexes(p1) });
                }
            }
            else if (curve is IfcLine)
            {
                IfcLine line = curve as IfcLine;
                // Unlike the trimmed case, the direction ratios are used as they are, with no
                // magnitude scaling, so the line is one direction vector long.
                Vector dir = new Vector(line.Dir.Orientation.DirectionRatioX, line.Dir.Orientation.DirectionRatioY, line.Dir.Orientation.DirectionRatioZ);
                gPoint startpoint, endpoint = startpoint = new gPoint(line.Pnt.Coordinates.Item1, line.Pnt.Coordinates.Item2, line.Pnt.Coordinates.Item3);
                endpoint += (gPoint)(dir);
                vdCurve c = new vdLine() { StartPoint = startpoint, EndPoint = endpoint };
                curves.AddItem(c);
            }
            else if (curve is IfcCircle)
            {
                IfcCircle circle = curve as IfcCircle; Matrix axis = PlaceMentMatrix(circle.Position);
                vdCurve c = new vdCircle() { Radius = circle.Radius };
                c.Transformby(axis);
                curves.AddItem(c);
            }
            else if (curve is IfcEllipse)
            {
                IfcEllipse elps = curve as IfcEllipse; Matrix axis = PlaceMentMatrix(elps.Position);
                vdCurve c = new vdEllipse() { MajorLength = elps.SemiAxis1, MinorLength = elps.SemiAxis2, StartAngle = 0, EndAngle = Math.PI * 2.0 };
                c.Transformby(axis);
                curves.AddItem(c);
            }
            else if (curve is IfcCompositeCurve)
            {
                IfcCompositeCurve ccurve = curve as IfcCompositeCurve;
                // Segments are expanded in order into the same list, so a composite adds one curve
                // per converted segment and nested composites are flattened.
                for (int j = 0; j < ccurve.Segments.Count; j++) fillcurvepoints(ccurve.Segments[j].ParentCurve, curves, type);
            }
            else if (curve is IfcBSplineCurveWithKnots)
            {
                IfcBSplineCurveWithKnots splinecurve = curve as IfcBSplineCurveWithKnots;
                Vertexes pts = new Vertexes();
                for (int i1 = 0; i1 < splinecurve.ControlPointsList.Count; i1++)
                {
                    gPoint p = new gPoint(splinecurve.ControlPointsList[i1].Coordinates.Item1, splinecurve.ControlPointsList[i1].Coordinates.Item2, splinecurve.ControlPointsList[i1].Coordinates.Item3);
                    pts.Add(p);
                }
                DoubleArray knts = new DoubleArray();
                for (int i1 = 0; i1 < splinecurve.Knots.Count; i1++) knts.Add(splinecurve.Knots[i1]);
                // Degree 2 selects the quadratic spline flag. Every other degree uses the
                // control-point spline flag.
                vdCurve c = new vdPolyline() { VertexList = pts, Knots = knts, SPlineFlag = splinecurve.Degree == 2 ? VdConstSplineFlag.SFlagQUADRATIC : VdConstSplineFlag.SFlagCONTROLPOINTS };
                curves.AddItem(c);
            }
            else { AddToDictionay(curve, "fillcurvepoints:"); }
        }
        /// <summary>
        /// Entry point for bounded curves used by profiles, polygonal boundaries and swept-disk
        /// directrices. Composite curves are expanded segment by segment. The other listed kinds go
        /// straight to fillcurvepoints. Any other kind is recorded and gives an empty list.
        /// </summary>
        private static vdArray<vdCurve> CurvePoints(IfcBoundedCurve ifccurve, int type)
        {
            vdArray<vdCurve> curves = new vdArray<vdCurve>();

            if (ifccurve is IfcCompositeCurve)
            {
                IfcCompositeCurve ccurve = ifccurve as IfcCompositeCurve;
                for (int j = 0; j < ccurve.Segments.Count; j++) fillcurvepoints(ccurve.Segments[j].ParentCurve, curves, type);
            }
            else if (ifccurve is IfcPolyline)
                fillcurvepoints(ifccurve, curves, type);
            else if (ifccurve is IfcTrimmedCurve)
                fillcurvepoints(ifccurve, curves, type);
            else if (ifccurve is IfcIndexedPolyCurve)
                fillcurvepoints(ifccurve, curves, type);
            else if (ifccurve is IfcBSplineCurve)
                fillcurvepoints(ifccurve, curves, type);
            else if (ifccurve is IfcBSplineCurveWithKnots)
                fillcurvepoints(ifccurve, curves, type);
            else { AddToDictionay(ifccurve, "curvepoints:"); }
            return curves;
        }
        /// <summary>
        /// Combines two createPFACE results. Both operands are meshed and merged with the mapped
        /// operator. Unlisted operators fall back to union. Polygonal half-spaces (IFC_section) are
        /// first grown to the first operand's thickness and cut by their base plane. Unbounded
        /// half-spaces (IFC_section_slice) cut the first operand in place instead of being merged.
        /// It returns the merged mesh, or whichever operand exists, or null.
        /// </summary>
        public static vdFigure BooleanResult(vdFigure fig1, vdFigure fig2, IfcBooleanOperator bop, Matrix mm, vdEntities blockEntities, IfcProduct product, ixvoToDocument doc)
        {
            BooleanOperation oper = BooleanOperation.Union;
            switch (bop)
            {
                case IfcBooleanOperator.UNION:
                    oper = BooleanOperation.Union;
                    break;
                case IfcBooleanOperator.INTERSECTION:
                    oper = BooleanOperation.Intersection;
                    break;
                case IfcBooleanOperator.DIFFERENCE:
                    oper = BooleanOperation.Substraction;
                    break;
            }
            // The thickness is the first operand's extrusion length when it is still a sweep, or
            // the IFC_thick value carried from an earlier boolean. Example: an extrusion of depth
            // 3 gives thk = 3.
            double thk = 0.0;
            if (fig1 is vdSectionPath)
                thk = (fig1 as vdSectionPath).Path[0].Length();
            else if (fig1 != null && fig1.XProperties["IFC_thick"] != null) thk = (double)fig1.XProperties["IFC_thick"];
            if (fig2 != null && fig2.XProperties["IFC_section"] != null)
            {
                (((vdSectionPath)fig2).Path[0] as vdLine).EndPoint.z += thk;
                fig2.Update();
                vdPolyface pf = ((vdSectionPath)fig2).ToMesh(0);
                Matrix dirmat = fig2.XProperties["IFC_section"] as Matrix;
                // The prism mesh is cut by the base plane stored in IFC_section, using the plane's
                // origin and Z direction.
                Slice(pf, dirmat.Offset, dirmat.Zdir, true, false, product, doc.Document);
                fig2 = pf;
            }
            vdPolyface p1 = null; vdPolyface p2 = null;
            if (fig1 is vdPolyface)
                p1 = fig1 as vdPolyface;
            else if (fig1 is IToPolyface)
                p1 = ((IToPolyface)fig1).ToMesh(0);
            if (p1 != null)
                p1.XProperties["IFC_thick"] = thk;
            if (p1 != null && fig2 != null && fig2.XProperties["IFC_section_slice"] != null)
            {
                Object[] obj = fig2.XProperties["IFC_section_slice"] as Object[];
                // An unbounded half-space only cuts p1 along its plane. p2 stays null, so p1 is
                // the result.
                Slice(p1, obj[0] as gPoint, obj[1] as Vector, true, false, product, doc.Document);
            }
            else if (fig2 is vdPolyface)
                p2 = fig2 as vdPolyface;
            else if (fig2 is IToPolyface) p2 = ((IToPolyface)fig2).ToMesh(0);

            if (p1 != null && p2 != null)
            {
                vdPolyface result = new vdPolyface(doc.Document) { SelectingMode = Render.PolyFaceSelectingMode.SolidBase };
                CombinePolyfacesEx(result, p1, p2, oper, product, doc.Document);
                // An empty combination returns the first operand unchanged rather than an empty
                // mesh.
                if (result.FaceList.Count == 0) return p1;
                result.XProperties["IFC_thick"] = thk;
                return result;
            }
            else if (p1 != null)
                return p1;
            else if (p2 != null)
                return p2;
            return null;
        }
        /// <summary>
        /// Builds one figure for a solid operand in its local frame; callers apply mm afterwards.
        /// Boolean results recurse and are merged by BooleanResult. Sweeps become section-path or
        /// section-revolved figures, and face sets, B-reps and primitives become polyfaces.
        /// Half-spaces become marker section paths that only BooleanResult reads. Unsupported items
        /// are recorded, and null is returned for them and for failed branches.
        /// </summary>
        public static vdFigure createPFACE(IfcBooleanOperand ritem, Matrix mm, vdEntities blockEntities, ixvoToDocument doc, IfcProduct product, vdFigure tmpStyled)
        {
            if (ritem is IfcBooleanResult)
            {
                IfcBooleanResult bool1 = ritem as IfcBooleanResult;
                vdFigure f1 = createPFACE(bool1.FirstOperand, mm, blockEntities, doc, product, tmpStyled);
                // Each operand is styled with the boolean item's style as well as the style its
                // own branch applied.
                fillstyle(doc, product, bool1, f1, tmpStyled);
                vdFigure f2 = createPFACE(bool1.SecondOperand, mm, blockEntities, doc, product, tmpStyled);
                fillstyle(doc, product, bool1, f2, tmpStyled);
                return BooleanResult(f1, f2, bool1.Operator, mm, blockEntities, product, doc);
            }

            if (ritem is IfcPolygonalBoundedHalfSpace)
            {
                IfcPolygonalBoundedHalfSpace phs = ritem as IfcPolygonalBoundedHalfSpace;
                // mat2 places the boundary prism. The cutting plane defaults to a copy of it and
                // is replaced by the base plane when that is an IfcPlane.
                Matrix mat2 = PlaceMentMatrix(phs.Position);
                Matrix sec = new Matrix(mat2);
                if (phs.BaseSurface is IfcPlane)
                {
                    IfcPlane plane = (IfcPlane)phs.BaseSurface;
                    sec = PlaceMentMatrix(plane.Position);
                }
                // Z is flipped, and flipped back when AgreementFlag is true, so the stored plane
                // normal is reversed only when AgreementFlag is false.
                sec.Zdir *= -1.0;
                if (phs.AgreementFlag) sec.Zdir *= -1.0;
                // Only the first boundary curve is sampled. Its ECS matrix moves the points to the
                // boundary's coordinates.
                vdArray<vdCurve> vdCurves = CurvePoints(phs.PolygonalBoundary, 0);
                gPoints pts = new gPoints();
                if (vdCurves.Count > 0)
                {
                    pts = vdCurves[0].GetSamplePoints(0);
                    vdCurves[0].ECSMatrix.Transform(pts);
                }
                if (pts.Count > 0)
                {
                    vdSectionPath sp = new vdSectionPath(doc.Document, pts, 0, mat2);
                    sp.XProperties["IFC_section"] = sec;
                    return sp;
                }
            }
            else if (ritem is IfcExtrudedAreaSolid)
            {
                IfcExtrudedAreaSolid solid = ritem as IfcExtrudedAreaSolid;
                Vector v = new Vector(0, 0, 1);
                if (solid.ExtrudedDirection != null)
                {
                    v = new Vector(solid.ExtrudedDirection.DirectionRatioX, solid.ExtrudedDirection.DirectionRatioY, solid.ExtrudedDirection.DirectionRatioZ);
                }
                // The direction is normalised, so depth alone sets the length. Example: direction
                // (0,0,2) with depth 3 gives a path from (0,0,0) to (0,0,3).
                v.Normalize();
                double depth = solid.Depth;
                Matrix mat2 = PlaceMentMatrix(solid.Position);
                vdArray<vdArray<vdCurve>> innercurves;
                vdArray<vdCurve> curves = GetProfilesCurves(solid.SweptArea, doc, out innercurves);
                vdSectionPath sp = new vdSectionPath(doc.Document);
                sp.Path = new vdCurves(new vdCurve[] { new vdLine() { StartPoint = new gPoint(), EndPoint = new gPoint(0, 0, 0) + (gPoint)(v * depth) } });
                sp.GenSectionMatrix = false;
                // The outer curves share one XOr group, so nested loops inside it cancel into
                // holes. Each void list becomes its own Difference group.
                vdCurves cs = new vdCurves() { Operation = GpcWrapper.ClippingOperation.XOr };
                foreach (vdCurve cv in curves) cs.AddItem(cv);
                sp.Sections = new vdPolyCurves(new vdCurves[] { cs });
                for (int i = 0; i < innercurves.Count; i++)
                {
                    cs = new vdCurves();
                    cs.Operation = GpcWrapper.ClippingOperation.Difference;
                    for (int j = 0; j < innercurves[i].Count; j++) cs.AddItem(innercurves[i][j]);
                    sp.Sections.AddItem(cs);
                }
                sp.Placement = mat2;
                fillstyle(doc, product, solid, sp, tmpStyled);
                return sp;
            }
            else if (ritem is IfcSweptDiskSolid)
            {
                IfcSweptDiskSolid diskPath = ritem as IfcSweptDiskSolid;
                if (diskPath.Directrix is IfcBoundedCurve)
                {
                    vdPolyCurves pcs = new vdPolyCurves();
                    vdCurve pc = null;
                    pc = new vdCircle(doc.Document) { Radius = diskPath.Radius };
                    pcs.AddItem(new vdCurves(new vdCurve[] { pc }));
                    vdCurve ic = null;
                    // The inner circle is added only for a positive inner radius. NaN fails the
                    // test, so the disk stays solid.
                    if (diskPath.InnerRadius > 0.0)
                    {
                        ic = new vdCircle() { Radius = diskPath.InnerRadius };
                        pcs.AddItem(new vdCurves(new vdCurve[] { ic }));
                    }
                    vdArray<vdCurve> pss = CurvePoints((diskPath.Directrix as IfcBoundedCurve), 0);
                    vdSectionPath sp = new vdSectionPath(doc.Document);
                    sp.Sections = pcs;
                    // The directrix parameters are copied as they are onto the sweep's start and
                    // end parameters.
                    sp.StartParam = diskPath.StartParam; sp.EndParam = diskPath.EndParam;
                    foreach (vdCurve cv in pss) sp.Path.AddItem(cv);
                    fillstyle(doc, product, diskPath, sp, tmpStyled);
                    return sp;
                }
                // A directrix that isn't bounded is recorded, and the method then returns null.
                AddToDictionay(diskPath.Directrix, "createpface:" + ritem.GetType().Name);
            }
            else if (ritem is IfcFacetedBrep)
            {
                vdPolyface pf = new vdPolyface(doc.Document) { SelectingMode = Render.PolyFaceSelectingMode.SolidBase };
                IfcFacetedBrep fset = ritem as IfcFacetedBrep;
                fillFaces(ritem, fset.Outer.CfsFaces, pf.VertexList, pf.FaceList);
                if (pf.FaceList.Count < 0) pf.ClearVerticies();
                fillstyle(doc, product, fset, pf, tmpStyled);
                return pf;
            }
            else if (ritem is IfcHalfSpaceSolid)
            {
                IfcHalfSpaceSolid hSpace = ritem as IfcHalfSpaceSolid;
                Matrix planemat = new Matrix();
                if (hSpace.BaseSurface is IfcPlane)
                {
                    IfcPlane plane = (IfcPlane)hSpace.BaseSurface;
                    planemat = PlaceMentMatrix(plane.Position);
                }
                vdSectionPath sp = new vdSectionPath(doc.Document);
                // Only the plane point and normal are stored. The normal is negated when
                // AgreementFlag is true. The empty section path is a marker that BooleanResult
                // reads.
                sp.XProperties["IFC_section_slice"] = new Object[] { planemat.Offset, planemat.Zdir * (hSpace.AgreementFlag ? -1 : 1) };
                return sp;
            }
            else if (ritem is IfcRevolvedAreaSolid)
            {
                IfcRevolvedAreaSolid revolved = ritem as IfcRevolvedAreaSolid;
                Matrix mat2 = PlaceMentMatrix(revolved.Position);
                double angle = revolved.Angle;
                // The angle is converted to radians, normalised (a full turn is kept), and stored
                // as a fraction of a full turn. For example, 90 degrees gives EndParam 0.25.
                if (!revolved.Database.Factory.Options.AngleUnitsInRadians)
                    angle = Globals.DegreesToRadians(angle);
                if (!Globals.AreEqual(angle, 2.0 * Math.PI, Globals.DefaultAngularEquality))
                    angle = Globals.FixAngle(angle);
                vdArray<vdArray<vdCurve>> innercurves;
                vdArray<vdCurve> curves = GetProfilesCurves(revolved.SweptArea, doc, out innercurves);
                // The axis location and direction are read as they are and sit in the same frame
                // as the profile, since mat2 places the whole figure.
                gPoint center = new gPoint(revolved.Axis.Location.Coordinates.Item1, revolved.Axis.Location.Coordinates.Item2, revolved.Axis.Location.Coordinates.Item3);
                Vector axs = new Vector(revolved.Axis.Axis.DirectionRatioX, revolved.Axis.Axis.DirectionRatioY, revolved.Axis.Axis.DirectionRatioZ);
                vdSectionRevolved sp = new vdSectionRevolved(doc.Document);
                sp.Axis = axs; sp.AxisOrigin = center;
                sp.StartParam = 0.0; sp.EndParam = angle / (Math.PI * 2.0);
                vdCurves cs = new vdCurves() { Operation = GpcWrapper.ClippingOperation.XOr };
                foreach (vdCurve cv in curves) cs.AddItem(cv);
                sp.Sections = new vdPolyCurves(new vdCurves[] { cs });
                for (int i = 0; i < innercurves.Count; i++)
                {
                    cs = new vdCurves();
                    cs.Operation = GpcWrapper.ClippingOperation.Difference;
                    for (int j = 0; j < innercurves[i].Count; j++) cs.AddItem(innercurves[i][j]);
                    sp.Sections.AddItem(cs);
                }
                sp.Placement = mat2;
                fillstyle(doc, product, revolved, sp, tmpStyled);
                return sp;
            }
            else if (ritem is IfcTriangulatedFaceSet)
            {
                IfcTriangulatedFaceSet tset = ritem as IfcTriangulatedFaceSet;
                IfcCartesianPointList3D p3 = tset.Coordinates as IfcCartesianPointList3D;
                IfcCartesianPointList2D p2 = tset.Coordinates as IfcCartesianPointList2D;
                gPoints pts = new gPoints();
                if (p3 != null)
                {
                    for (int i = 0; i < p3.CoordList.Length; i++)
                    {
                        pts.Add(p3.CoordList[i].Item1, p3.CoordList[i].Item2, p3.CoordList[i].Item3);
                    }
                }
                else if (p2 != null)
                {
                    for (int i = 0; i < p2.CoordList.Length; i++)
                    {
                        pts.Add(p2.CoordList[i].Item1, p2.CoordList[i].Item2, 0.0);
                    }
                }
                Int32Array iarr = new Int32Array();
                for (int i = 0; i < tset.CoordIndex.Count; i++)
                {
                    // Each triangle is written as four indices with the third repeated, then -1.
                    // Example: (1,2,3) gives 1,2,3,3,-1. The IFC indices are already 1-based.
                    iarr.AddItem(tset.CoordIndex[i].Item1);
                    iarr.AddItem(tset.CoordIndex[i].Item2);
                    iarr.AddItem(tset.CoordIndex[i].Item3);
                    iarr.AddItem(tset.CoordIndex[i].Item3);
                    iarr.AddItem(-1);
                }
                DoubleArray tcs = new DoubleArray();
                if (tset.HasTextures.Count > 0)
                {
                    IfcIndexedTriangleTextureMap tex = (tset.HasTextures[0] as IfcIndexedTriangleTextureMap);
                    if (tex != null)
                    {
                        Tuple<int, int, int>[] tcl = tex.mTexCoordList;
                        // Texture coordinates are used only when the texture map has one index
                        // triple per triangle. Otherwise tcs stays empty.
                        if (tcl.Length == tset.CoordIndex.Count)
                        {
                            Tuple<double, double>[] tdl = tex.TexCoords.mTexCoordsList;
                            for (int i = 0; i < tcl.Length; ++i)
                            {
                                // Each triangle adds eight values, a u,v pair for each of its four
                                // face entries with the third corner repeated, so the coordinates
                                // line up with the four-index face layout.
                                tcs.Add(tdl[tcl[i].Item1 - 1].Item1); tcs.Add(tdl[tcl[i].Item1 - 1].Item2);
                                tcs.Add(tdl[tcl[i].Item2 - 1].Item1); tcs.Add(tdl[tcl[i].Item2 - 1].Item2);
                                tcs.Add(tdl[tcl[i].Item3 - 1].Item1); tcs.Add(tdl[tcl[i].Item3 - 1].Item2);
                                tcs.Add(tdl[tcl[i].Item3 - 1].Item1); tcs.Add(tdl[tcl[i].Item3 - 1].Item2);
                            }
                        }
                    }
                }
                if (pts.Count > 0 && iarr.Count > 0)
                {
                    vdPolyface pf = new vdPolyface(doc.Document, pts, iarr) { TexCoords = tcs, SelectingMode = Render.PolyFaceSelectingMode.SolidBase };
                    fillstyle(doc, product, tset, pf, tmpStyled);
                    return pf;
                }
            }
            else if (ritem is IfcPolygonalFaceSet)
            {
                IfcPolygonalFaceSet pset = ritem as IfcPolygonalFaceSet;
                IfcCartesianPointList3D p3 = pset.Coordinates as IfcCartesianPointList3D;
                IfcCartesianPointList2D p2 = pset.Coordinates as IfcCartesianPointList2D;
                gPoints pts = new gPoints();
                if (p3 != null)
                {
                    for (int i = 0; i < p3.CoordList.Length; i++)
                    {
                        pts.Add(p3.CoordList[i].Item1, p3.CoordList[i].Item2, p3.CoordList[i].Item3);
                    }
                }
                else if (p2 != null)
                {
                    for (int i = 0; i < p2.CoordList.Length; i++)
                    {
                        pts.Add(p2.CoordList[i].Item1, p2.CoordList[i].Item2, 0.0);
                    }
                }
                vdArray<GpcWrapper.ClippingPolyFace> polyfaces = new vdArray<GpcWrapper.ClippingPolyFace>();
                foreach (IfcIndexedPolygonalFace face in pset.Faces)
                {
                    vdArray<gPoints> outctrlpts = new vdArray<gPoints>();
                    vdArray<GpcWrapper.ClippingOperation> outctrlpts2 = new vdArray<GpcWrapper.ClippingOperation>();
                    gPoints ctrlpts = new gPoints();
                    foreach (int index in face.CoordIndex)
                        ctrlpts.Add(new gPoint(pts[index - 1]));
                    Vector vdirection = UtilsForOpen.GetPointsNormal(ctrlpts);
                    Matrix wcs2ecs = new Matrix();
                    if (vdirection != (gPoint)null)
                        wcs2ecs.ApplyWCS2ECS(vdirection);
                    // The face is rotated so its plane is horizontal. Voids are moved by the same
                    // matrix so they stay in that plane.
                    wcs2ecs.Transform(ctrlpts);
                    double currz = ctrlpts[0].z;
                    outctrlpts.AddItem(ctrlpts);
                    outctrlpts2.AddItem(GpcWrapper.ClippingOperation.Union);
                    if (face is IfcIndexedPolygonalFaceWithVoids)
                    {
                        foreach (System.Collections.ObjectModel.ReadOnlyCollection<int> innerctrl in ((IfcIndexedPolygonalFaceWithVoids)face).InnerCoordIndices)
                        {
                            gPoints ctrlpts2 = new gPoints();
                            foreach (int index in innerctrl)
                                ctrlpts2.Add(new gPoint(pts[index - 1]));
                            wcs2ecs.Transform(ctrlpts2);
                            outctrlpts.AddItem(ctrlpts2);
                            outctrlpts2.AddItem(GpcWrapper.ClippingOperation.Difference);
                        }
                    }
                    GpcWrapper.ClippingPolyFace polyface = null;
                    if (outctrlpts.Count > 0 && outctrlpts[0].Count > 2)
                    {
                        // A lone triangle or quad is written with indices 1..n. For a triangle the
                        // added 3 repeats its third index, giving 1,2,3,3,-1.
                        if (outctrlpts.Count == 1 && outctrlpts[0].Count < 5)
                        {
                            polyface = new GpcWrapper.ClippingPolyFace();
                            polyface.vertices = new Vertexes(outctrlpts[0]);
                            polyface.facelist = new Int32Array();
                            for (int i = 0; i < outctrlpts[0].Count; i++) polyface.facelist.Add(i + 1);
                            if (polyface.facelist.Count == 3) polyface.facelist.Add(3);
                            polyface.facelist.Add(-1);
                        }
                        else
                            polyface = PolygonClipper.getCountoursPolyface(outctrlpts, outctrlpts2);
                    }
                    if (polyface != null)
                    {
                        // The clipper output is flat, so every vertex takes the first outer
                        // point's z before being rotated back to world space.
                        for (int i = 0; i < polyface.vertices.Count; i++) polyface.vertices[i].z = currz;
                        Matrix ecs2wcs = wcs2ecs.GetInvertion();
                        ecs2wcs.Transform(polyface.vertices);
                        polyfaces.AddItem(polyface);
                    }
                }
                GpcWrapper.ClippingPolyFace poly = new GpcWrapper.ClippingPolyFace();
                // All face meshes are merged into one polyface. Faces whose outer loop has two or
                // fewer points add nothing, but a polyface is returned even when it is empty.
                foreach (var polyface in polyfaces) poly.Merge(polyface, true);
                {
                    vdPolyface pf = new vdPolyface(doc.Document) { SelectingMode = Render.PolyFaceSelectingMode.SolidBase };
                    {
                        gPoints vts = new gPoints();
                        foreach (Vertex v in poly.vertices) vts.Add(new gPoint(v.VertexPoint));
                        pf.FaceList = poly.facelist; pf.VertexList = vts;
                        fillstyle(doc, product, pset, pf, tmpStyled);
                        return pf;
                    }
                }
            }
            else if (ritem is IfcRectangularPyramid)
            {
                IfcRectangularPyramid block = ritem as IfcRectangularPyramid;
                Matrix mat2 = PlaceMentMatrix(block.Position);
                // The pyramid has four base corners at z = 0 and the apex above the base centre at
                // the given height.
                gPoints vertexlist = new gPoints(); vertexlist.Add(0.0, 0.0, 0.0); vertexlist.Add(block.XLength, 0.0, 0.0);
                vertexlist.Add(block.XLength, block.YLength, 0.0); vertexlist.Add(0.0, block.YLength, 0.0);
                vertexlist.Add(block.XLength * 0.5, block.YLength * 0.5, block.Height);
                // The base quad is 1,2,3,4. Each side triangle repeats the apex index 5, so every
                // face has four entries before -1.
                Int32Array facelist = new Int32Array(new int[] { 1, 2, 3, 4, -1, 1, 2, 5, 5, -1, 2, 3, 5, 5, -1, 3, 4, 5, 5, -1, 4, 1, 5, 5, -1 });
                vdPolyface pf = new vdPolyface(doc.Document, vertexlist, facelist) { SelectingMode = Render.PolyFaceSelectingMode.SolidBase };
                pf.Transformby(mat2);
                fillstyle(doc, product, block, pf, tmpStyled);
                return pf;
            }
            else if (ritem is IfcRightCircularCone)
            {
                IfcRightCircularCone cone = ritem as IfcRightCircularCone;
                Matrix mat2 = PlaceMentMatrix(cone.Position);
                vdPolyface pf = new vdPolyface(doc.Document) { SelectingMode = Render.PolyFaceSelectingMode.SolidBase };
                // A cone is a cylinder-style mesh with top radius 0, and a cylinder passes the
                // same radius for both ends.
                pf.CreateCone(new gPoint(), cone.mBottomRadius, 0.0, cone.mHeight, ArcSolidSamples);
                pf.Transformby(mat2);
                fillstyle(doc, product, cone, pf, tmpStyled);
                return pf;
            }
            else if (ritem is IfcRightCircularCylinder)
            {
                IfcRightCircularCylinder cone = ritem as IfcRightCircularCylinder;
                Matrix mat2 = PlaceMentMatrix(cone.Position);
                vdPolyface pf = new vdPolyface(doc.Document) { SelectingMode = Render.PolyFaceSelectingMode.SolidBase };
                pf.CreateCone(new gPoint(), cone.mRadius, cone.mRadius, cone.mHeight, ArcSolidSamples);
                pf.Transformby(mat2);
                fillstyle(doc, product, cone, pf, tmpStyled);
                return pf;
            }
            else if (ritem is IfcSphere)
            {
                IfcSphere cone = ritem as IfcSphere;
                Matrix mat2 = PlaceMentMatrix(cone.Position);
                vdPolyface pf = new vdPolyface(doc.Document) { SelectingMode = Render.PolyFaceSelectingMode.SolidBase };
                pf.CreateSphere(new gPoint(), cone.mRadius, ArcSolidSamples, ArcSolidSamples);
                pf.Transformby(mat2);
                fillstyle(doc, product, cone, pf, tmpStyled);
                return pf;
            }
            else if (ritem is IfcBlock)
            {
                IfcBlock cone = ritem as IfcBlock;
                Matrix mat2 = PlaceMentMatrix(cone.Position);
                vdPolyface pf = new vdPolyface(doc.Document) { SelectingMode = Render.PolyFaceSelectingMode.SolidBase };
                pf.CreateBox(new gPoint(), cone.XLength, cone.YLength, cone.ZLength, 0.0);
                pf.Transformby(mat2);
                fillstyle(doc, product, cone, pf, tmpStyled);
                return pf;
            }
            else if (ritem is IfcCsgSolid)
            {
                // A CSG solid is handled as its root expression.
                return createPFACE(((IfcCsgSolid)ritem).TreeRootExpression as IfcBooleanOperand, mm, blockEntities, doc, product, tmpStyled);
            }
            else if (ritem is IfcSurfaceCurveSweptAreaSolid)
            {
                IfcSurfaceCurveSweptAreaSolid surfaceCurvePath = ritem as IfcSurfaceCurveSweptAreaSolid;
                Matrix planemat = new Matrix();
                if (surfaceCurvePath.ReferenceSurface is IfcPlane)
                {
                    IfcPlane plane = (IfcPlane)surfaceCurvePath.ReferenceSurface;
                    planemat = PlaceMentMatrix(plane.Position);
                    // Only the reference plane's rotation is kept, with its offset cleared, so the
                    // profile curves are turned into the plane without being moved.
                    planemat.Offset = new gPoint();
                }
                vdArray<vdCurve> baseCurves = new vdArray<vdCurve>();
                fillcurvepoints(surfaceCurvePath.Directrix, baseCurves, 1);
                vdArray<vdArray<vdCurve>> innercurves;
                vdArray<vdCurve> curves = GetProfilesCurves(surfaceCurvePath.SweptArea, doc, out innercurves);
                vdSectionPath sp = new vdSectionPath(doc.Document);
                // Only the first directrix curve is used as the sweep path.
                sp.Path = new vdCurves(new vdCurve[] { baseCurves[0] });
                vdCurves cs = new vdCurves() { Operation = GpcWrapper.ClippingOperation.XOr };
                foreach (vdCurve cv in curves) cs.AddItem(cv);
                sp.Sections = new vdPolyCurves(new vdCurves[] { cs });
                for (int i = 0; i < innercurves.Count; i++)
                {
                    cs = new vdCurves();
                    cs.Operation = GpcWrapper.ClippingOperation.Difference;
                    for (int j = 0; j < innercurves[i].Count; j++) cs.AddItem(innercurves[i][j]);
                    sp.Sections.AddItem(cs);
                }
                foreach (vdCurves cvs in sp.Sections)
                    foreach (vdCurve curve in cvs)
                        curve.Transformby(planemat);
                sp.GenSectionMatrix = false;
                sp.Placement = PlaceMentMatrix(surfaceCurvePath.Position);
                fillstyle(doc, product, surfaceCurvePath, sp, tmpStyled);
                return sp;
            }
            else
            {
                AddToDictionay(ritem, "createpface:");
            }

            return null;
        }

        /// <summary>
        /// Returns a profile's outer curves and fills innercurves with one list per void. Callers
        /// put the outer list in one XOr group and each void list in its own Difference group.
        /// Every built-in shape is drawn centred at the origin and moved by its Position. Composite
        /// profiles concatenate their parts. Unsupported profiles are recorded and give empty
        /// lists.
        /// </summary>
        public static vdArray<vdCurve> GetProfilesCurves(IfcProfileDef profile, ixvoToDocument doc, out vdArray<vdArray<vdCurve>> innercurves)
        {
            vdArray<vdCurve> curves = new vdArray<vdCurve>();
            innercurves = new vdArray<vdArray<vdCurve>>();
            if (profile is IfcArbitraryClosedProfileDef)
            {
                foreach (vdCurve c in CurvePoints(((IfcArbitraryClosedProfileDef)profile).OuterCurve, 1)) curves.AddItem(c);
                if (profile is IfcArbitraryProfileDefWithVoids)
                {
                    for (int j = 0; j < ((IfcArbitraryProfileDefWithVoids)profile).InnerCurves.Count; j++)
                    {
                        vdArray<vdCurve> tcurves = new vdArray<vdCurve>();
                        fillcurvepoints(((IfcArbitraryProfileDefWithVoids)profile).InnerCurves[j], tcurves, 1);
                        innercurves.AddItem(tcurves);
                    }
                }
            }
            else if (profile is IfcIShapeProfileDef)
            {
                IfcIShapeProfileDef section = profile as IfcIShapeProfileDef;
                // Example: width 100, depth 200, web 10, flange 15 give aw = 45 and h = 170.
                Matrix axis = PlaceMentMatrix(section.Position);
                double wd = section.OverallWidth; double tf = section.FlangeThickness;
                double aw = (section.OverallWidth - section.WebThickness) * 0.5;
                double h = section.OverallDepth - section.FlangeThickness * 2.0;
                // The outline walks counter-clockwise from the bottom-left corner. With the
                // example it runs (-50,-100), (50,-100), (50,-85), (5,-85), (5,85), (50,85),
                // (50,100), (-50,100), (-50,85), (-5,85), (-5,-85), (-50,-85) and back to
                // (-50,-100).
                gPoint o1 = new gPoint(-section.OverallWidth * 0.5, -section.OverallDepth * 0.5);
                gPoints pts = new gPoints();
                int iC = -1;
                // iC holds the index of the last point added, so each Polar step starts from the
                // previous corner.
                pts.Add(o1); iC++;
                pts.Add(pts[iC].Polar(0.0, wd)); iC++;
                pts.Add(pts[iC].Polar(Math.PI * 0.5, tf));
                iC++; pts.Add(pts[iC].Polar(Math.PI, aw));
                iC++; pts.Add(pts[iC].Polar(Math.PI * 0.5, h));
                iC++; pts.Add(pts[iC].Polar(0.0, aw));
                iC++; pts.Add(pts[iC].Polar(Math.PI * 0.5, tf));
                iC++; pts.Add(pts[iC].Polar(Math.PI, wd));
                iC++; pts.Add(pts[iC].Polar(-Math.PI * 0.5, tf));
                iC++; pts.Add(pts[iC].Polar(0.0, aw));
                iC++; pts.Add(pts[iC].Polar(-Math.PI * 0.5, h));
                iC++; pts.Add(pts[iC].Polar(Math.PI, aw));
                iC++; pts.Add(pts[iC].Polar(-Math.PI * 0.5, tf));
                iC++;
                vdPolyline pline = new vdPolyline(doc.Document, pts);
                // The fillet radius is applied to the polyline as a whole rather than corner by
                // corner.
                if (section.FilletRadius > 0)
                    pline.FilletRadius(section.FilletRadius);
                pline.Transformby(axis);
                curves.AddItem(pline);
            }
            else if (profile is IfcRectangleHollowProfileDef)
            {
                IfcRectangleHollowProfileDef rect = profile as IfcRectangleHollowProfileDef;
                double w = rect.XDim; double d = rect.YDim;
                Matrix axis = PlaceMentMatrix(rect.Position);

                gPoints pts = new gPoints(new gPoint[]{new gPoint(-w * 0.5, -d * 0.5), new gPoint(w * 0.5, -d * 0.5),
                        new gPoint(w * 0.5, d * 0.5), new gPoint(-w * 0.5, d * 0.5), new gPoint(-w * 0.5, -d * 0.5)});
                vdPolyline pline = new vdPolyline(doc.Document, pts);
                if (rect.OuterFilletRadius > 0)
                    pline.FilletRadius(rect.OuterFilletRadius);

                // The inner rectangle shrinks by twice the wall on each axis. Example: XDim 100
                // with wall 5 gives 90.
                w = w - rect.WallThickness * 2.0; d = d - rect.WallThickness * 2.0;
                pts = new gPoints(new gPoint[]{new gPoint(-w * 0.5, -d * 0.5), new gPoint(w * 0.5, -d * 0.5),
                        new gPoint(w * 0.5, d * 0.5), new gPoint(-w * 0.5, d * 0.5), new gPoint(-w * 0.5, -d * 0.5)});
                vdPolyline pline1 = new vdPolyline(doc.Document, pts);
                if (rect.InnerFilletRadius > 0)
                    pline1.FilletRadius(rect.InnerFilletRadius);

                pline.Transformby(axis);
                pline1.Transformby(axis);
                // Both rectangles go in the outer list rather than innercurves, so the callers'
                // XOr group turns the nested rectangles into a ring.
                curves.AddItem(pline);
                curves.AddItem(pline1);
            }
            else if (profile is IfcRectangleProfileDef)
            {
                IfcRectangleProfileDef rect = profile as IfcRectangleProfileDef;
                double w = rect.XDim; double d = rect.YDim;
                Matrix axis = PlaceMentMatrix(rect.Position);
                gPoints pts = new gPoints(new gPoint[]{new gPoint(-w * 0.5, -d * 0.5), new gPoint(w * 0.5, -d * 0.5),
                        new gPoint(w * 0.5, d * 0.5), new gPoint(-w * 0.5, d * 0.5), new gPoint(-w * 0.5, -d * 0.5)});
                vdPolyline pline = new vdPolyline(doc.Document, pts);
                if (profile is IfcRoundedRectangleProfileDef)
                {
                    double filletradius = (profile as IfcRoundedRectangleProfileDef).RoundingRadius;
                    if (filletradius > 0)
                        pline.FilletRadius(filletradius);
                }
                pline.Transformby(axis);
                curves.AddItem(pline);
            }
            else if (profile is IfcCircleHollowProfileDef)
            {
                IfcCircleHollowProfileDef cir = profile as IfcCircleHollowProfileDef;
                Matrix axis = PlaceMentMatrix(cir.Position);

                vdCircle c = new vdCircle(doc.Document) { Center = new gPoint(), Radius = cir.Radius };
                c.Transformby(axis);
                curves.AddItem(c);

                // The inner circle, with radius minus wall, is returned as a void. This differs
                // from the hollow rectangle, which keeps its inner loop in the outer list.
                c = new vdCircle(doc.Document) { Center = new gPoint(), Radius = cir.Radius - cir.WallThickness };
                c.Transformby(axis);
                innercurves.AddItem(new vdArray<vdCurve>(new vdCurve[] { c }));
            }
            else if (profile is IfcCircleProfileDef)
            {
                IfcCircleProfileDef cir = profile as IfcCircleProfileDef;
                Matrix axis = PlaceMentMatrix(cir.Position);
                vdCircle c = new vdCircle(doc.Document) { Center = new gPoint(), Radius = cir.Radius };
                c.Transformby(axis);
                curves.AddItem(c);
            }
            else if (profile is IfcCompositeProfileDef)
            {
                IfcCompositeProfileDef cprofile = profile as IfcCompositeProfileDef;
                for (int i = 0; i < cprofile.Profiles.Count; i++)
                {
                    // Each part's voids are kept alongside its outer curves, so the callers
                    // subtract every part's holes.
                    curves.AddRange(GetProfilesCurves(cprofile.Profiles[i], doc, out vdArray<vdArray<vdCurve>> partinner));
                    foreach (vdArray<vdCurve> ic in partinner) innercurves.AddItem(ic);
                }
            }
            else if (profile is IfcCShapeProfileDef)
            {
                IfcCShapeProfileDef section = profile as IfcCShapeProfileDef;
                Matrix axis = PlaceMentMatrix(section.Position);
                Vertexes vertices = new Vertexes();
                // The outer edge is an open six-point outline starting at the upper lip. Example:
                // width 50, depth 100, girth 20 give (25,-30), (25,-50), (-25,-50), (-25,50),
                // (25,50), (25,30).
                gPoint pt = new gPoint(section.Width * 0.5, -section.Depth * 0.5 + section.Girth); vertices.Add(pt);
                gPoint pt1 = pt.Polar(1.5 * Math.PI, section.Girth); vertices.Add(pt1);
                gPoint pt2 = pt1.Polar(Math.PI, section.Width); vertices.Add(pt2);
                gPoint pt3 = pt2.Polar(Math.PI * 0.5, section.Depth); vertices.Add(pt3);
                gPoint pt4 = pt3.Polar(0.0, section.Width); vertices.Add(pt4);
                gPoint pt5 = pt4.Polar(1.5 * Math.PI, section.Girth); vertices.Add(pt5);
                // The outline is offset by the wall thickness towards the inside. The reversed
                // inner line is appended to close the band. If the offset does not give exactly
                // one result, nothing is added.
                vdArray<Vertexes> offsetted = OffsetStatic.Offset(vertices, section.WallThickness * (-1.0));
                if (offsetted != null && offsetted.Count == 1)
                {
                    offsetted[0].Reverse(); vertices.AddRange(offsetted[0]); vertices.makeClosed();
                    vdPolyline pline = new vdPolyline(doc.Document, vertices);
                    if (section.InternalFilletRadius > 0.0)
                        pline.FilletRadius(section.InternalFilletRadius);
                    pline.Transformby(axis);
                    curves.AddItem(pline);
                }
            }
            else if (profile is IfcEllipseProfileDef)
            {
                IfcEllipseProfileDef ellps = profile as IfcEllipseProfileDef;
                Matrix axis = PlaceMentMatrix(ellps.Position);
                vdEllipse c = new vdEllipse(doc.Document, new gPoint(), ellps.mSemiAxis2, ellps.mSemiAxis1, 0.0, 0.0, 2.0 * Math.PI);
                c.Transformby(axis);
                curves.AddItem(c);
            }
            else if (profile is IfcLShapeProfileDef)
            {
                IfcLShapeProfileDef section = profile as IfcLShapeProfileDef;
                // Missing values are written back into the IFC profile object, so the defaults
                // persist on the model after this call.
                if (double.IsNaN(section.Width)) section.Width = section.Depth;
                if (double.IsNaN(section.LegSlope)) section.LegSlope = 0.0;
                if (double.IsNaN(section.EdgeRadius)) section.EdgeRadius = 0.0;
                if (double.IsNaN(section.FilletRadius)) section.FilletRadius = 0.0;
                Matrix axis = PlaceMentMatrix(section.Position);
                double ls = section.LegSlope;
                if (profile.Database != null && !profile.Database.Factory.Options.AngleUnitsInRadians)
                    ls = Globals.DegreesToRadians(ls);
                Vertexes vertices = new Vertexes();
                // Corners: pt8 is the top-left, pt1 the bottom-left and pt2 the bottom-right, with
                // pt9 and pt3 one thickness in from the leg ends. pt4 and pt5 are unit steps along
                // the two inner leg edges, tilted by the slope. Example: width and depth 100,
                // thickness 10, slope 0 give pt9 (-40,50), pt3 (50,-40) and inner corner pt6
                // (-40,-40).
                gPoint pt8 = new gPoint(-section.Width * 0.5, section.Depth * 0.5);
                gPoint pt9 = pt8.Polar(0, section.Thickness);
                gPoint pt1 = pt8.Polar(Math.PI * 1.5, section.Depth);
                gPoint pt2 = pt1.Polar(0, section.Width);
                gPoint pt3 = pt2.Polar(Math.PI * 0.5, section.Thickness);
                gPoint pt4 = pt3.Polar(Math.PI - ls, 1.0);
                gPoint pt5 = pt9.Polar(Math.PI * 1.5 + ls, 1.0);
                gPoint pt6 = new gPoint();
                // The inner corner is where the two inner edges meet. If they don't intersect, no
                // outline is added.
                if (Globals.IntersectionLL2D(pt3, pt4, pt9, pt5, pt6) != 0)
                {
                    vertices.Add(pt8);
                    vertices.Add(pt1);
                    vertices.Add(pt2);
                    double rad = filletradius(section.EdgeRadius, pt2, pt3, pt6, out gPoint pt34, out gPoint pt35);
                    // The bulge is stored on the first tangent point and 0.0 on the second, so the
                    // arc spans only the filleted corner. Edge radii round the leg ends and
                    // FilletRadius rounds the inner corner.
                    if (rad != 0.0) { vertices.Add(pt34.x, pt34.y, pt34.z, rad); vertices.Add(pt35.x, pt35.y, pt35.z, 0.0); }
                    else vertices.Add(pt3);
                    rad = filletradius(section.FilletRadius, pt3, pt6, pt9, out gPoint pt36, out gPoint pt37);
                    if (rad != 0.0) { vertices.Add(pt36.x, pt36.y, pt36.z, rad); vertices.Add(pt37.x, pt37.y, pt37.z, 0.0); }
                    else vertices.Add(pt6);
                    rad = filletradius(section.EdgeRadius, pt6, pt9, pt8, out gPoint pt38, out gPoint pt39);
                    if (rad != 0.0) { vertices.Add(pt38.x, pt38.y, pt38.z, rad); vertices.Add(pt39.x, pt39.y, pt39.z, 0.0); }
                    else vertices.Add(pt9);
                    vertices.makeClosed();
                    vdPolyline pline = new vdPolyline(doc.Document, vertices);
                    pline.Transformby(axis);
                    curves.AddItem(pline);
                }
            }
            else if (profile is IfcTrapeziumProfileDef)
            {
                IfcTrapeziumProfileDef section = profile as IfcTrapeziumProfileDef;
                Matrix axis = PlaceMentMatrix(section.Position);

                // The bottom is centred and the top starts at the bottom-left x plus TopXOffset.
                // Example: bottom 100, top 60, offset 20, height 40 give (-50,-20), (-30,20),
                // (30,20), (50,-20).
                gPoint pt = new gPoint(-section.mBottomXDim * 0.5, -section.mYDim * 0.5);
                gPoint pt1 = pt.Polar(Math.PI * 0.5, section.mYDim);
                pt1 = pt1.Polar(0.0, section.mTopXOffset);
                gPoint pt2 = pt1.Polar(0.0, section.mTopXDim);
                gPoint pt3 = new gPoint(section.mBottomXDim * 0.5, -section.mYDim * 0.5);

                Vertexes vertices = new Vertexes();
                vertices.Add(pt);
                vertices.Add(pt1);
                vertices.Add(pt2);
                vertices.Add(pt3);
                vertices.makeClosed();
                vdPolyline pline = new vdPolyline(doc.Document, vertices);
                pline.Transformby(axis);
                curves.AddItem(pline);
            }
            else if (profile is IfcTShapeProfileDef)
            {
                IfcTShapeProfileDef section = profile as IfcTShapeProfileDef;
                Matrix axis = PlaceMentMatrix(section.Position);
                Vertexes vertices = new Vertexes();
                double rad = 0.0;
                if (double.IsNaN(section.WebSlope)) section.WebSlope = 0.0;
                if (double.IsNaN(section.FlangeEdgeRadius)) section.FlangeEdgeRadius = 0.0;
                if (double.IsNaN(section.FilletRadius)) section.FilletRadius = 0.0;
                if (double.IsNaN(section.WebEdgeRadius)) section.WebEdgeRadius = 0.0;
                double slope = section.WebSlope;
                if (profile.Database != null && !profile.Database.Factory.Options.AngleUnitsInRadians)
                    slope = Globals.DegreesToRadians(slope);
                // The sloped web edge is lengthened so it still spans the vertical distance below
                // the flange. Example: depth 200 and flange 20 at slope 0 give 180.
                double web_length = (section.Depth - section.FlangeThickness) / Math.Cos(slope);
                // The right side runs op1 to op5, from the top-left across and down the web's
                // right face. The left side of the web is mirrored through of, of1 and of2. Flange
                // edge radii go at op3 and of, root fillets at op4 and of1, and web edge radii at
                // op5 and of2.
                gPoint op1 = new gPoint(-section.FlangeWidth * 0.5, section.Depth * 0.5, 0.0);
                gPoint op2 = op1.Polar(0.0, section.FlangeWidth);
                gPoint op3 = op2.Polar(Math.PI * 1.5, section.FlangeThickness);
                gPoint op4 = op3.Polar(Math.PI, (section.FlangeWidth - section.WebThickness) * 0.5);
                gPoint op5 = op4.Polar(Math.PI * 1.5 - slope, web_length);
                gPoint of = op1.Polar(Math.PI * 1.5, section.FlangeThickness);
                gPoint of1 = of.Polar(0.0, (section.FlangeWidth - section.WebThickness) * 0.5);
                gPoint of2 = of1.Polar(Math.PI * 1.5 + slope, web_length);
                vertices.Add(op1);
                vertices.Add(op2);
                rad = filletradius(section.FlangeEdgeRadius, op2, op3, op4, out gPoint op12, out gPoint op23);
                if (rad != 0.0) { vertices.Add(op12.x, op12.y, op12.z, rad); vertices.Add(op23.x, op23.y, op23.z, 0.0); }
                else vertices.Add(op3);
                rad = filletradius(section.FilletRadius, op3, op4, op5, out op12, out op23);
                if (rad != 0.0) { vertices.Add(op12.x, op12.y, op12.z, rad); vertices.Add(op23.x, op23.y, op23.z, 0.0); }
                else vertices.Add(op4);
                rad = filletradius(section.WebEdgeRadius, op4, op5, of2, out op12, out op23);
                if (rad != 0.0) { vertices.Add(op12.x, op12.y, op12.z, rad); vertices.Add(op23.x, op23.y, op23.z, 0.0); }
                else vertices.Add(op5);
                rad = filletradius(section.WebEdgeRadius, op5, of2, of1, out op12, out op23);
                if (rad != 0.0) { vertices.Add(op12.x, op12.y, op12.z, rad); vertices.Add(op23.x, op23.y, op23.z, 0.0); }
                else vertices.Add(of2);
                rad = filletradius(section.FilletRadius, of2, of1, of, out op12, out op23);
                if (rad != 0.0) { vertices.Add(op12.x, op12.y, op12.z, rad); vertices.Add(op23.x, op23.y, op23.z, 0.0); }
                else vertices.Add(of1);
                rad = filletradius(section.FlangeEdgeRadius, of1, of, op1, out op12, out op23);
                if (rad != 0.0) { vertices.Add(op12.x, op12.y, op12.z, rad); vertices.Add(op23.x, op23.y, op23.z, 0.0); }
                else vertices.Add(of);
                vertices.makeClosed();
                vdPolyline pline = new vdPolyline(doc.Document, vertices);
                pline.Transformby(axis);
                curves.AddItem(pline);
            }
            else if (profile is IfcUShapeProfileDef)
            {
                IfcUShapeProfileDef section = profile as IfcUShapeProfileDef;
                Matrix axis = PlaceMentMatrix(section.Position);

                Vertexes vertices = new Vertexes();
                double rad = 0.0;
                if (double.IsNaN(section.FlangeSlope)) section.FlangeSlope = 0.0;
                if (double.IsNaN(section.FilletRadius)) section.FilletRadius = 0.0;
                if (double.IsNaN(section.EdgeRadius)) section.EdgeRadius = 0.0;
                double slope = section.FlangeSlope;
                if (profile.Database != null && !profile.Database.Factory.Options.AngleUnitsInRadians)
                    slope = Globals.DegreesToRadians(slope);
                // The flange slope shifts the inner flange tips p4 and p7 along y by this amount,
                // for example 0 at slope 0.
                double xOffset = (section.FlangeWidth - section.WebThickness) * Math.Tan(slope);
                gPoint p2s = new gPoint(-section.FlangeWidth * 0.5, -section.Depth * 0.5, 0.0);
                gPoint p3 = p2s.Polar(Math.PI * 0.5, section.Depth);
                gPoint p3_1 = p3.Polar(0.0, section.FlangeWidth);
                gPoint p4 = p3_1.Polar(Math.PI * 1.5, section.FlangeThickness);
                gPoint p5 = p4.Polar(Math.PI, section.FlangeWidth - section.WebThickness);
                gPoint p6 = p5.Polar(Math.PI * 1.5, section.Depth - section.FlangeThickness * 2.0);
                gPoint p7 = p6.Polar(0.0, section.FlangeWidth - section.WebThickness);
                gPoint p8 = p7.Polar(Math.PI * 1.5, section.FlangeThickness);
                p4 = p4.Polar(Math.PI * 0.5, xOffset);
                p7 = p7.Polar(Math.PI * 1.5, xOffset);
                // The outline runs from the bottom-right p8 clockwise round the back of the
                // channel, with edge radii at the flange tips p4 and p7 and root fillets at p5 and
                // p6.
                vertices.Add(p8);
                vertices.Add(p2s);
                vertices.Add(p3);
                vertices.Add(p3_1);
                rad = filletradius(section.EdgeRadius, p3_1, p4, p5, out gPoint pf, out gPoint pf1);
                if (rad != 0.0) { vertices.Add(pf.x, pf.y, pf.z, rad); vertices.Add(pf1.x, pf1.y, pf1.z, 0.0); }
                else vertices.Add(p4);
                rad = filletradius(section.FilletRadius, p4, p5, p6, out pf, out pf1);
                if (rad != 0.0) { vertices.Add(pf.x, pf.y, pf.z, rad); vertices.Add(pf1.x, pf1.y, pf1.z, 0.0); }
                else vertices.Add(p5);
                rad = filletradius(section.FilletRadius, p5, p6, p7, out pf, out pf1);
                if (rad != 0.0) { vertices.Add(pf.x, pf.y, pf.z, rad); vertices.Add(pf1.x, pf1.y, pf1.z, 0.0); }
                else vertices.Add(p6);
                rad = filletradius(section.EdgeRadius, p6, p7, p8, out pf, out pf1);
                if (rad != 0.0) { vertices.Add(pf.x, pf.y, pf.z, rad); vertices.Add(pf1.x, pf1.y, pf1.z, 0.0); }
                else vertices.Add(p7);
                vertices.makeClosed();
                vdPolyline pline = new vdPolyline(doc.Document, vertices);
                pline.Transformby(axis);
                curves.AddItem(pline);
            }
            else if (profile is IfcZShapeProfileDef)
            {
                IfcZShapeProfileDef section = profile as IfcZShapeProfileDef;
                Matrix axis = PlaceMentMatrix(section.Position);
                Vertexes vertices = new Vertexes();
                double rad = 0.0;
                if (double.IsNaN(section.mFilletRadius)) section.mFilletRadius = 0.0;
                if (double.IsNaN(section.mEdgeRadius)) section.mEdgeRadius = 0.0;
                // Example: flange 50, web 10, depth 100, flange thickness 10 give o1 (-45,50),
                // o1_1 (5,50), o2 (5,-40), o3 (45,-40), o4 (45,-50), o5 (-5,-50), o6 (-5,40), o7
                // (-45,40). Root fillets go at o2 and o6, edge radii at o3 and o7, and o4 and o5
                // stay sharp.
                gPoint o1 = new gPoint(-section.mFlangeWidth + section.mWebThickness * 0.5, section.mDepth * 0.5, 0.0);
                gPoint o1_1 = o1.Polar(0.0, section.mFlangeWidth);
                gPoint o2 = o1_1.Polar(3 * Math.PI * 0.5, section.mDepth - section.mFlangeThickness);
                gPoint o3 = o2.Polar(0.0, section.mFlangeWidth - section.mWebThickness);
                gPoint o4 = o3.Polar(Math.PI * 1.5, section.mFlangeThickness);
                gPoint o5 = o4.Polar(Math.PI, section.mFlangeWidth);
                gPoint o6 = o5.Polar(Math.PI * 0.5, section.mDepth - section.mFlangeThickness);
                gPoint o7 = o6.Polar(Math.PI, section.mFlangeWidth - section.mWebThickness);
                vertices.Add(o1);
                vertices.Add(o1_1);
                rad = filletradius(section.mFilletRadius, o1_1, o2, o3, out gPoint o, out gPoint o1f);
                if (rad != 0.0) { vertices.Add(o.x, o.y, o.z, rad); vertices.Add(o1f.x, o1f.y, o1f.z, 0.0); }
                else vertices.Add(o2);
                rad = filletradius(section.mEdgeRadius, o2, o3, o4, out o, out o1f);
                if (rad != 0.0) { vertices.Add(o.x, o.y, o.z, rad); vertices.Add(o1f.x, o1f.y, o1f.z, 0.0); }
                else vertices.Add(o3);
                vertices.Add(o4);
                vertices.Add(o5);
                rad = filletradius(section.mFilletRadius, o5, o6, o7, out o, out o1f);
                if (rad != 0.0) { vertices.Add(o.x, o.y, o.z, rad); vertices.Add(o1f.x, o1f.y, o1f.z, 0.0); }
                else vertices.Add(o6);
                rad = filletradius(section.mEdgeRadius, o6, o7, o1, out o, out o1f);
                if (rad != 0.0) { vertices.Add(o.x, o.y, o.z, rad); vertices.Add(o1f.x, o1f.y, o1f.z, 0.0); }
                else vertices.Add(o7);
                vertices.makeClosed();
                vdPolyline pline = new vdPolyline(doc.Document, vertices);
                pline.Transformby(axis);
                curves.AddItem(pline);
            }
            else
            {
                AddToDictionay(profile, "GetProfilesCurves:");
            }
            return curves;
        }

        /// <summary>
        /// Converts one representation item, adds the resulting figures to blockEntities and
        /// transforms them by mm. The layer is the item's own, else the one passed in, else the
        /// standard layer. Polyface-based models, booleans, operands, curves, surfaces, mapped
        /// items and bounding boxes each have a branch. Unsupported items are recorded in the
        /// dictionary.
        /// </summary>
        public static void createfiguresItem(IfcRepresentationItem ritem, Matrix mm, vdEntities blockEntities, ixvoToDocument doc, IfcProduct product, vdFigure tmpStyled, vdLayer layer)
        {
            vdLayer newLayer = getlayer(ritem, doc);
            if (newLayer != null) layer = newLayer;
            if (layer == null) layer = doc.Document.Layers.Standard;
            if (ritem is IfcShellBasedSurfaceModel)
            {
                vdPolyface polyface = new vdPolyface(doc.Document) { SelectingMode = Render.PolyFaceSelectingMode.SolidBase };
                // All shells of the model are filled into one polyface, which is added only when
                // some face was produced.
                foreach (IfcShell ifcface in (ritem as IfcShellBasedSurfaceModel).SbsmBoundary)
                {
                    fillFaces(ritem, ifcface.CfsFaces, polyface.VertexList, polyface.FaceList);
                }
                if (polyface.FaceList.Count > 0)
                {
                    if (polyface.FaceList.Count < 0) polyface.ClearVerticies();
                    polyface.Transformby(mm); polyface.Layer = layer;
                    fillstyle(doc, product, ritem, polyface, tmpStyled);
                    blockEntities.Add(polyface);
                }
            }
            else if (ritem is IfcFaceBasedSurfaceModel)
            {
                vdPolyface polyface = new vdPolyface(doc.Document) { SelectingMode = Render.PolyFaceSelectingMode.SolidBase };
                foreach (IfcConnectedFaceSet ifcface in (ritem as IfcFaceBasedSurfaceModel).FbsmFaces)
                {
                    fillFaces(ritem, ifcface.CfsFaces, polyface.VertexList, polyface.FaceList);
                }
                if (polyface.FaceList.Count > 0)
                {
                    if (polyface.FaceList.Count < 0) polyface.ClearVerticies();
                    polyface.Transformby(mm); polyface.Layer = layer;
                    fillstyle(doc, product, ritem, polyface, tmpStyled);
                    blockEntities.Add(polyface);
                }
            }
            else if (ritem is IfcFacetedBrep)
            {
                vdPolyface pf = new vdPolyface(doc.Document) { SelectingMode = Render.PolyFaceSelectingMode.SolidBase };
                IfcFacetedBrep fset = ritem as IfcFacetedBrep;
                fillFaces(ritem, fset.Outer.CfsFaces, pf.VertexList, pf.FaceList);
                if (pf.FaceList.Count > 0)
                {
                    if (pf.FaceList.Count < 0) pf.ClearVerticies();
                    pf.Transformby(mm); pf.Layer = layer;
                    fillstyle(doc, product, ritem, pf, tmpStyled);
                    blockEntities.Add(pf);
                }
            }
            else if (ritem is IfcBooleanResult)
            {
                IfcBooleanResult bool1 = ritem as IfcBooleanResult;
                vdFigure f1 = createPFACE(bool1.FirstOperand, mm, blockEntities, doc, product, tmpStyled);
                // The figure is styled before mm is applied, and the boolean item's style is
                // applied to each operand and again to the result.
                fillstyle(doc, product, bool1, f1, tmpStyled);
                vdFigure f2 = createPFACE(bool1.SecondOperand, mm, blockEntities, doc, product, tmpStyled);
                fillstyle(doc, product, bool1, f2, tmpStyled);
                vdFigure res = BooleanResult(f1, f2, bool1.Operator, mm, blockEntities, product, doc);
                if (res != null)
                {
                    res.Layer = layer; fillstyle(doc, product, ritem, res, tmpStyled);
                    res.Transformby(mm); blockEntities.Add(res);
                }
            }
            else if (ritem is IfcBooleanOperand)
            {
                vdFigure fig = createPFACE(ritem as IfcBooleanOperand, mm, blockEntities, doc, product, tmpStyled);
                if (fig != null)
                {
                    fig.Layer = layer; fillstyle(doc, product, ritem, fig, tmpStyled);
                    fig.Transformby(mm); blockEntities.Add(fig);
                }
            }
            else if (ritem is IfcPolyline)
            {
                IfcPolyline ifccurve = ritem as IfcPolyline;
                gPoints pts = new gPoints();
                for (int i2 = 0; i2 < ifccurve.Points.Count; i2++)
                {
                    gPoint p = new gPoint(ifccurve.Points[i2].Coordinates.Item1, ifccurve.Points[i2].Coordinates.Item2, ifccurve.Points[i2].Coordinates.Item3);
                    pts.Add(p);
                }
                vdPolyline c = new vdPolyline(doc.Document, pts);
                c.Layer = layer;
                fillstyle(doc, product, ritem, c, tmpStyled);
                c.Transformby(mm); blockEntities.Add(c);
            }
            else if (ritem is IfcBoundingBox)
            {
                IfcBoundingBox bound = ritem as IfcBoundingBox;
                double thk = 0.0;
                // The box spans XDim by YDim from the corner and is swept ZDim high under mm. thk
                // is 0, so the extents are the raw dimensions.
                vdSectionPath sp = new vdSectionPath(doc.Document, new vdRect()
                {
                    InsertionPoint = new gPoint(bound.Corner.Coordinates.Item1, bound.Corner.Coordinates.Item2, bound.Corner.Coordinates.Item3) - new gPoint(0, 0, 0),
                    Width = bound.XDim + thk * 2.0,
                    Height = bound.YDim + thk * 2.0
                }, bound.ZDim, mm);
                vdPolyface pf = sp.ToMesh(0);
                // The count is captured first, so clipped copies added during the loop are not
                // clipped again. Each earlier polyface-like figure is clipped by the box. A
                // non-empty result replaces it, and the original is marked deleted. The box itself
                // is never added, so it only affects items that come before it.
                for (int i = blockEntities.Count, j = 0; j < i; j++)
                {
                    vdFigure fig = blockEntities[j];
                    if (fig.Deleted) continue;
                    if (!(fig is vdPolyface || fig is IToPolyface)) continue;
                    vdPolyface fig1 = new vdPolyface(doc.Document) { SelectingMode = Render.PolyFaceSelectingMode.SolidBase };
                    fig1.MatchProperties(fig, doc.Document);
                    fig1.Layer = layer;
                    fillstyle(doc, product, ritem, fig1, tmpStyled);
                    CombinePolyfacesEx(fig1, fig is vdPolyface ? (vdPolyface)fig : (fig as IToPolyface).ToMesh(0), pf, BooleanOperation.Clip, product, doc.Document);
                    if (fig1.FaceList.Count > 0)
                    {
                        fig.Deleted = true;
                        blockEntities.AddItem(fig1);
                    }
                }
            }
            else if (ritem is IfcMappedItem)
            {
                IfcMappedItem mapped = ritem as IfcMappedItem;
                IfcCartesianTransformationOperator mat = mapped.MappingTarget;
                // A uniform scale sets all three factors. The non-uniform operator then overrides
                // the Y and Z factors below.
                double scaleX = 1.0, scaleY = 1.0, scaleZ = 1.0; if (!double.IsNaN(mat.Scale)) scaleX = scaleY = scaleZ = mat.Scale;
                Matrix mat1 = new Matrix(); if (mat.Axis1 != null) mat1.Xdir = new Vector(mat.Axis1.DirectionRatioX, mat.Axis1.DirectionRatioY, mat.Axis1.DirectionRatioZ);
                if (mat.Axis2 != null) mat1.Ydir = new Vector(mat.Axis2.DirectionRatioX, mat.Axis2.DirectionRatioY, mat.Axis2.DirectionRatioZ);
                mat1.Offset = new gPoint(mat.LocalOrigin.Coordinates.Item1, mat.LocalOrigin.Coordinates.Item2, mat.LocalOrigin.Coordinates.Item3);
                if (mat is IfcCartesianTransformationOperator3D)
                {
                    IfcCartesianTransformationOperator3D mat3d = mat as IfcCartesianTransformationOperator3D;
                    if (mat3d.Axis3 != null) mat1.Zdir = new Vector(mat3d.Axis3.DirectionRatioX, mat3d.Axis3.DirectionRatioY, mat3d.Axis3.DirectionRatioZ);
                }
                if (mat is IfcCartesianTransformationOperator3DnonUniform)
                {
                    IfcCartesianTransformationOperator3DnonUniform mat3d = mat as IfcCartesianTransformationOperator3DnonUniform;
                    if (!double.IsNaN(mat3d.Scale2)) scaleY = mat3d.Scale2;
                    if (!double.IsNaN(mat3d.Scale3)) scaleZ = mat3d.Scale3;
                }
                // The scale is built into the axis vectors, and the insert receives mm times this
                // mapping matrix.
                mat1.Xdir *= scaleX; mat1.Ydir *= scaleY; mat1.Zdir *= scaleZ;
                vdInsert insert = createMap(mapped.MappingSource, product, doc);
                vdBlock block = (vdBlock)insert.Block;
                insert.Transformby(mm * mat1);
                insert.Layer = layer; fillstyle(doc, product, ritem, insert, tmpStyled);
                if (block != null)
                    SetColor(block.XProperties["IFC_Color"] as vdColor, insert, tmpStyled);
                blockEntities.Add(insert);
            }
            else if (ritem is IfcGeometricCurveSet)
            {
                foreach (IfcGeometricSetSelect cs in (ritem as IfcGeometricCurveSet).Elements)
                {
                    vdArray<vdCurve> curves = new vdArray<vdCurve>();
                    fillcurvepoints(cs as IfcCurve, curves, 1);
                    for (int i1 = 0; i1 < curves.Count; i1++)
                    {
                        // The curves are created without a document, so they are attached to the
                        // document and given its defaults before the layer and style are set.
                        vdCurve curve = curves[i1]; curve.SetUnRegisterDocument(doc.Document); curve.setDocumentDefaults();
                        curve.Layer = layer; fillstyle(doc, product, ritem, curve, tmpStyled);
                        curve.Transformby(mm);
                        blockEntities.Add(curve);
                    }
                }
            }
            else if (ritem is IfcCurve)
            {
                vdArray<vdCurve> curves = new vdArray<vdCurve>();
                fillcurvepoints(ritem as IfcCurve, curves, 1);
                for (int i1 = 0; i1 < curves.Count; i1++)
                {
                    vdCurve curve = curves[i1]; curve.SetUnRegisterDocument(doc.Document); curve.setDocumentDefaults();
                    curve.Layer = layer; fillstyle(doc, product, ritem, curve, tmpStyled);
                    curve.Transformby(mm);
                    blockEntities.Add(curve);
                }
            }
            else if (ritem is IfcSurfaceOfLinearExtrusion)
            {
                IfcSurfaceOfLinearExtrusion solid = ritem as IfcSurfaceOfLinearExtrusion;
                Vector v = new Vector(0, 0, 1);
                if (solid.ExtrudedDirection != null)
                {
                    v = new Vector(solid.ExtrudedDirection.DirectionRatioX, solid.ExtrudedDirection.DirectionRatioY, solid.ExtrudedDirection.DirectionRatioZ);
                }
                v.Normalize();
                double depth = solid.mDepth;
                Matrix mat2 = PlaceMentMatrix(solid.Position);
                vdArray<vdArray<vdCurve>> innercurves;
                vdArray<vdCurve> curves = GetProfilesCurves(solid.SweptCurve, doc, out innercurves);
                vdSectionPath sp = new vdSectionPath(doc.Document);
                sp.Path = new vdCurves(new vdCurve[] { new vdLine() { StartPoint = new gPoint(), EndPoint = new gPoint(0, 0, 0) + (gPoint)(v * depth) } });
                // Unlike the extruded solid, top faces are not covered, so the result is an open
                // extruded surface.
                sp.GenSectionMatrix = false; sp.CoverTopFaces = false;
                vdCurves cs = new vdCurves() { Operation = GpcWrapper.ClippingOperation.XOr };
                foreach (vdCurve cv in curves) cs.AddItem(cv);
                sp.Sections = new vdPolyCurves(new vdCurves[] { cs });
                for (int i = 0; i < innercurves.Count; i++)
                {
                    cs = new vdCurves();
                    cs.Operation = GpcWrapper.ClippingOperation.Difference;
                    for (int j = 0; j < innercurves[i].Count; j++) cs.AddItem(innercurves[i][j]);
                    sp.Sections.AddItem(cs);
                }
                sp.Placement = mat2;
                sp.Layer = layer; fillstyle(doc, product, ritem, sp, tmpStyled);
                sp.Transformby(mm); blockEntities.Add(sp);
            }
            else if (ritem is IfcSurfaceOfRevolution)
            {
                IfcSurfaceOfRevolution revolved = ritem as IfcSurfaceOfRevolution;
                Matrix mat2 = PlaceMentMatrix(revolved.Position);
                vdArray<vdArray<vdCurve>> innercurves;
                vdArray<vdCurve> curves = GetProfilesCurves(revolved.SweptCurve, doc, out innercurves);
                gPoint center = new gPoint(revolved.AxisPosition.Location.Coordinates.Item1, revolved.AxisPosition.Location.Coordinates.Item2, revolved.AxisPosition.Location.Coordinates.Item3);
                Vector axs = new Vector(revolved.AxisPosition.Axis.DirectionRatioX, revolved.AxisPosition.Axis.DirectionRatioY, revolved.AxisPosition.Axis.DirectionRatioZ);
                vdSectionRevolved sp = new vdSectionRevolved(doc.Document);
                sp.Axis = axs; sp.AxisOrigin = center;
                // A surface of revolution is always a full turn, from parameter 0 to 1.
                sp.StartParam = 0.0; sp.EndParam = 1;
                vdCurves cs = new vdCurves() { Operation = GpcWrapper.ClippingOperation.XOr };
                foreach (vdCurve cv in curves) cs.AddItem(cv);
                sp.Sections = new vdPolyCurves(new vdCurves[] { cs });
                for (int i = 0; i < innercurves.Count; i++)
                {
                    cs = new vdCurves();
                    cs.Operation = GpcWrapper.ClippingOperation.Difference;
                    for (int j = 0; j < innercurves[i].Count; j++) cs.AddItem(innercurves[i][j]);
                    sp.Sections.AddItem(cs);
                }
                sp.Placement = mat2;
                sp.Layer = layer; fillstyle(doc, product, ritem, sp, tmpStyled);
                sp.Transformby(mm); blockEntities.Add(sp);
            }
            else
            {
                AddToDictionay(ritem, "createfigures:");
            }
        }

        /// <summary>
        /// Returns a new insert of the block cached under "IFC_" plus the map's entity index. The
        /// block is built on the first request only. Its figures are made with the mapping origin
        /// matrix into a temporary list, and a ByBlock line gathers the first colour through
        /// SetColor. Figures marked deleted, such as those replaced by a bounding-box clip, are
        /// left out. Later inserts reuse the block and its stored IFC_Color.
        /// </summary>
        public static vdInsert createMap(IfcRepresentationMap source, IfcProduct product, ixvoToDocument doc)
        {
            Matrix mat = PlaceMentMatrix(source.MappingOrigin);
            IfcRepresentation item = source.MappedRepresentation;
            string key = "IFC_"+source.Index.ToString();
            vdBlock insblock = doc.Document.Blocks.FindName(key);
            if (insblock == null)
            {
                insblock = doc.Document.Blocks.Add(key);
                vdEntities ents = new vdEntities();
                ents.SetUnRegisterDocument(doc.Document);
                vdFigure setColor = new vdLine() { PenColor = new vdColor() { ColorFlag = vdColor.ColorType.ByBlock } };
                createfigures(item, mat, ents, doc, product, setColor);
                foreach (vdFigure fig in ents)
                {
                    if (fig.Deleted) continue;
                    insblock.Entities.AddItem(fig);
                }
                // The temporary list is emptied once its figures have been copied into the block.
                ents.RemoveAll();
                insblock.XProperties["IFC_Color"] = setColor.PenColor.Clone();
            }
            return new vdInsert(doc.Document) { Block = insblock };
        }

        /// <summary>
        /// Converts every item of a representation. The representation's layer is passed on as the
        /// fallback for items without their own layer. A null item list adds nothing.
        /// </summary>
        public static void createfigures(IfcRepresentation r, Matrix mm, vdEntities blockEntities, ixvoToDocument doc, IfcProduct product, vdFigure tmpStyled)
        {
            if (r.Items == null) return;
            vdLayer layer = getlayer(r, doc);
            foreach (IfcRepresentationItem ifcface in r.Items)
            {
                createfiguresItem(ifcface, mm, blockEntities, doc, product, tmpStyled, layer);
            }
        }

        /// <summary>
        /// Fills a missing layer and line type from the figure's document. A figure with no
        /// document is left as it is.
        /// </summary>
        public static void EnsureFigureDocumentDefaults(vdFigure fig)
        {
            if (fig.Document == null) return;
            if (fig.Layer == null) fig.Layer = fig.Document.ActiveLayer;
            if (fig.LineType == null) fig.LineType = fig.Document.LineTypes.ByBlock;
        }
        /// <summary>
        /// Shared by every call in the process and filled by AddToDictionay. Nothing in this class
        /// clears it.
        /// </summary>
        public static Dictionary<string, object> dictionary = new Dictionary<string, object>();
#endregion
    }
}
