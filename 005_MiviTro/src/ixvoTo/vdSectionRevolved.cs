/*
 * Models a solid made by turning closed planar sections around an axis, and turns it into drawn
 * faces, a polyface mesh, snap points and a bounding box. The section curves are sampled into
 * closed point loops, and a series of rotation matrices is built between StartParam and EndParam;
 * both are cached together in mSectionPoints and mMatrixes by CalculateDrawProperties. Draw,
 * getOsnapPoints, ToMesh and the bounding box all read that cache, and Update clears it so the
 * next use samples again. Placement is applied by Draw through the render matrix stack, while
 * ToMesh applies it to each vertex itself. When CoverTopFaces is set, the first and last rotated
 * copies of the sections are filled as end caps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using MiviTro.Geometry;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdObjects;
using MiviTro.Render;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdPrimaries;
using MiviTro.DrawElements;
using MiviTro.Generics;
using MiviTro.Professional.vdFigures;
using System.ComponentModel;
using MiviTro.Geometry.GpcWrapper;
using MiviTro.Professional.m3D.VdPrimariesWrapper;

namespace ixvoTo
{
    [Guid("3DAE6CF7-8EF1-4BA0-81B2-111DE505463E")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IvdSectionRevolved))]
    public class vdSectionRevolved : vdFigure, IvdSectionRevolved
    {
        #region Serialization
        /// <summary>
        /// Call this method to serialize the current vdSectionRevolved object
        /// </summary>
        /// <param name="serializer">Parameter defines the Serializer object</param>
        public override void Serialize(MiviTro.Serialize.Serializer serializer)
        {
            // Each field is written under a fixed name; DeSerialize must accept the same names for
            // a round trip to restore the object.
            base.Serialize(serializer);
            serializer.Serialize(msections, "Sections");
            serializer.Serialize(Axis, "Axis");
            serializer.Serialize(AxisOrigin, "AxisOrigin");

            serializer.Serialize(Placement, "Placement");
            serializer.Serialize(StartParam, "StartParam");
            serializer.Serialize(EndParam, "EndParam");

            serializer.Serialize(CoverTopFaces, "CoverTopFaces");
        }
        /// <summary>
        /// Call this method to de-serialize the current vdSectionRevolved object
        /// </summary>
        /// <param name="deserializer">Parameter defines the DeSerializer object</param>
        /// <param name="fieldname">Parameter defines the fieldname</param>
        /// <param name="value">Parameter defines the value of the field</param>
        public override bool DeSerialize(MiviTro.Serialize.DeSerializer deserializer, string fieldname, object value)
        {
            if (base.DeSerialize(deserializer, fieldname, value))
                return true;
            if (fieldname == "Sections")
            {
                // Sections is restored straight into the field, so unlike the other fields it
                // records no history entry.
                msections = (MiviTro.Professional.vdCollections.vdPolyCurves)value;
            }
            else if (fieldname == "Axis")
                Axis = (MiviTro.Geometry.Vector)value;
            else if (fieldname == "AxisOrigin")
                AxisOrigin = (MiviTro.Geometry.gPoint)value;
            else if (fieldname == "Placement")
                Placement = (MiviTro.Geometry.Matrix)value;
            else if (fieldname == "StartParam")
                StartParam = (double)value;
            else if (fieldname == "EndParam")
                EndParam = (double)value;
            else if (fieldname == "CoverTopFaces")
                CoverTopFaces = (bool)value;
            else
                return false;
            return true;
        }
        #endregion Serialization
        #region ObjectMembers

        protected override void OnOwnerChanged()
        {
            base.OnOwnerChanged();
        }

        public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
        {
            // Matching an object to itself returns at once.
            if (this == _from)
                return;
            base.MatchProperties(_from, thisdocument);

            vdSectionRevolved a = _from as vdSectionRevolved;
            if (a == null)
                return;
            // The sections are cloned so the two figures do not share one curve collection; Axis,
            // AxisOrigin and Placement are cloned by their own setters.
            Sections = a.Sections.Clone();
            Axis = a.Axis;
            AxisOrigin = a.AxisOrigin;
            Placement = a.Placement;
            StartParam = a.StartParam;
            EndParam = a.EndParam;
            CoverTopFaces = a.CoverTopFaces;
        }
        #endregion
        /// <summary>
        /// Each item is one closed profile; its Operation later decides how the profiles combine
        /// into the cap faces.
        /// </summary>
        private vdPolyCurves msections = new vdPolyCurves();
        /// <summary>
        /// The default axis is +Z through the origin, and with StartParam 0 and EndParam 1 the
        /// default sweep is one full turn.
        /// </summary>
        private Vector mAxis = new Vector(0,0,1);
        private gPoint mAxisOrigin = new gPoint();
        /// <summary>
        /// The start and end parameters are fractions of a full turn: the angle is the parameter
        /// times 2π, so 0.25 means 90 degrees.
        /// </summary>
        private double mstartparam;
        private double mendparam = 1;
        private bool mcovertopfaces = true;
        /// <summary>
        /// Backs Placement, the local-to-world matrix of the figure.
        /// </summary>
        private Matrix mworldmatrix = new Matrix();
        
        public vdSectionRevolved()
        {
        }

        public vdSectionRevolved(vdDocument doc)
            : this()
        {
            // With a null document the object stays as the default constructor leaves it, with no
            // document defaults applied.
            if (doc != null)
            {
                SetUnRegisterDocument(doc);
                setDocumentDefaults();
            }
        }

        protected override void OnDocumentSelected(vdDocument document)
        {
            base.OnDocumentSelected(document);
            // The section curves get the same document as the figure.
            Sections.SetUnRegisterDocument(document);
        }

        public bool CoverTopFaces
        {
            get { return mcovertopfaces; }
            set
            {
                AddHistory("CoverTopFaces", value);
                mcovertopfaces = value;
            }
        }
        public double StartParam
        {
            get { return mstartparam; }
            set
            {
                AddHistory("StartParam", value);
                mstartparam = value;
            }
        }
        public double EndParam
        {
            get { return mendparam; }
            set
            {
                AddHistory("EndParam", value);
                mendparam = value;
            }
        }


        public override Matrix ECSMatrix
        {
            get
            {
                // A new matrix built from Placement is returned, so changing the result leaves
                // Placement as it is.
                return new Matrix(Placement);
            }
        }

        [Browsable(false)]
        public Matrix Placement
        {
            get
            {
                // The matrix is created again when the field is null, so readers always get a
                // matrix.
                if (mworldmatrix == null)
                {
                    mworldmatrix = new Matrix();
                }
                return mworldmatrix;
            }
            set
            {
                AddHistory("Placement", value);
                // A null value resets Placement to a new default matrix; any other value is
                // cloned, so the caller's matrix stays separate from this object.
                if (value == null)
                {
                    mworldmatrix = new Matrix();
                    return;
                }
                mworldmatrix = value.Clone() as Matrix;
            }
        }

    
        public vdPolyCurves Sections
        {
            get { return msections; }
            set
            {
                AddHistory("Sections", value);
                msections = value;
            }
        }

        public Vector Axis
        {
            get { return mAxis; }
            set
            {
                AddHistory("Axis", value);
                // Null gives a default-constructed Vector, not the (0,0,1) used by the field
                // initializer.
                if (value == null)
                {
                    mAxis = new Vector();
                    return;
                }
                mAxis = value.Clone() as Vector;
            }
        }

        public gPoint AxisOrigin
        {
            get { return mAxisOrigin; }
            set
            {
                AddHistory("AxisOrigin", value);
                if (value == null)
                {
                    mAxisOrigin = new gPoint();
                    return;
                }
                mAxisOrigin = value.Clone() as gPoint;
            }
        }
        /// <summary>
        /// Each section is sampled at the given arc sample count with a tolerance of 0.00005 and
        /// then closed, so its first and last points match and every edge, the closing one
        /// included, is the pair of points i and i+1.
        /// </summary>
        private vdArray<gPoints> getSectionPoints(int arcsamples)
        {
            vdArray<gPoints> res = new vdArray<gPoints>();
            foreach (vdCurves curves in msections)
            {
                gPoints cpath = UtilsForOpen.getCurvesPathPoints(
                    curves, arcsamples, 0.00005);
                cpath.makeClosed();
                res.AddItem(cpath);
            }
            return res;
        }

        private vdArray<Matrix> Generate3dPathMatrixes(int arcsamples)
        {
            vdArray<Matrix> res = new vdArray<Matrix>();
            // Builds arcsamples+1 matrices, so both sweep ends are included. Example: StartParam
            // 0, EndParam 0.5, arcsamples 4 gives dt 0.125 and angles 0, π/4, π/2, 3π/4 and π.
            double dt = (EndParam - StartParam) / arcsamples;
            for (int i = 0; i <= arcsamples; i++)
            {
                double angle = (StartParam + i * dt) * 2 * Math.PI;

                Matrix m = new Matrix();
                // The order of steps matters: move AxisOrigin to zero, align the axis with Z,
                // rotate about Z, then undo the alignment and the move, so the turn goes about the
                // real axis line.
                m.TranslateMatrix(mAxisOrigin * -1);
                m.ApplyWCS2ECS(Axis);

                m.RotateZMatrix(angle);

                m.ApplyECS2WCS(Axis);
                m.TranslateMatrix(mAxisOrigin);
                res.AddItem(m);
            }
            return res;

        }

        private vdArray<gPoints> mSectionPoints = null;
        private vdArray<Matrix> mMatrixes = null;

        private void CalculateDrawProperties(int arcsamples)
        {
            // The cache is kept while both arrays exist, so a later call with a different sample
            // count reuses the earlier sampling until Update clears it.
            if ((mSectionPoints != null) && (mMatrixes != null))
            {

                return;
            }
            mSectionPoints = getSectionPoints(arcsamples);
            mMatrixes = Generate3dPathMatrixes(arcsamples);
        }


        public vdPolyface ToMesh(int arcsamples)
        {
            // Zero or negative asks for the default sample count. The count is then clamped to at
            // most ixvoToRenderProperties.mArcSamples and at least 4. Example: with a default of
            // 36, a request of 100 gives 36 and a request of 2 gives 4; with a default below 4,
            // the result is 4.
            if (arcsamples <= 0)
            {
                arcsamples = ixvoToRenderProperties.mArcSamples;
            }
            arcsamples = (int)Math.Min(ixvoToRenderProperties.mArcSamples, arcsamples);
            arcsamples = (int)Math.Max(4, arcsamples);

            CalculateDrawProperties(arcsamples);

            vdPolyface polyface = new vdPolyface();
            polyface.SelectingMode = MiviTro.Render.PolyFaceSelectingMode.SolidBase;
            polyface.MatchProperties(this,Document);
            // Each section edge i to i+1 and each sweep step u to u+1 gives one quad of four
            // vertices of its own, already moved by Placement, so nearby quads don't share vertex
            // entries.
            foreach (gPoints spoints in mSectionPoints)
            {
                for (int i = 0; i < spoints.Count - 1; i++)
                {
                    for (int u = 0; u < mMatrixes.Count - 1; u++)
                    {
                        polyface.VertexList.Add(Placement.Transform(mMatrixes[u].Transform(spoints[i])));
                        polyface.VertexList.Add(Placement.Transform(mMatrixes[u].Transform(spoints[i + 1])));
                        polyface.VertexList.Add(Placement.Transform(mMatrixes[u + 1].Transform(spoints[i + 1])));
                        polyface.VertexList.Add(Placement.Transform(mMatrixes[u + 1].Transform(spoints[i])));
                    }
                }
            }

            // Every four vertices form one face. The indices are 1-based, because i is raised
            // before it is stored: the first face is 1,2,3,4 and the second 5,6,7,8, each ended by
            // -1.
            for (int i = 0; i < polyface.VertexList.Count; )
            {
                polyface.FaceList.Add(++i);
                polyface.FaceList.Add(++i);
                polyface.FaceList.Add(++i);
                polyface.FaceList.Add(++i);
                polyface.FaceList.Add(-1);
            }
            if (!CoverTopFaces)
                return polyface;

            // The caps combine all section loops in the 2D section plane, using each section's
            // Operation as the clipping operation.
            vdArray<ClippingOperation> ops = new vdArray<ClippingOperation>();
            vdArray<gPoints> points = new vdArray<gPoints>();
            for (int i = 0; i < mSectionPoints.Count; i++)
            {
                ops.AddItem(msections[i].Operation);
                // The second Clone argument is whether the loop's signed area is positive, so the
                // loops passed to the clipper depend on their winding.
                gPoints pPath2 = mSectionPoints[i].Clone(false, mSectionPoints[i].Area() > 0);
                points.AddItem(pPath2);
            }

            ClippingPolyFace polyface3d = PolygonClipper.getCountoursPolyface(points, ops);
            if (polyface3d != null)
            {

                // All cap vertices get the z of the first sampled point, which keeps the cap in
                // the section plane; with no points z stays 0.
                double zv = 0;
                if (points.Count > 0 && points[0].Count > 0)
                    zv = points[0][0].z;
                for (int i = 0; i < polyface3d.vertices.Count; i++)
                    polyface3d.vertices[i].z = zv;

                // The cap indices from the clipper are shifted by the vertex count from before the
                // cap, so they point at the cap vertices just added. They are stored negated, in
                // groups of four plus the -1 end marker, matching the five-entry stride of
                // polyface3d.facelist.
                int vtxCount = polyface.VertexList.Count;
                for (int i = 0; i < polyface3d.vertices.Count; i++)
                {
                    polyface.VertexList.Add((gPoint)Placement.Transform(mMatrixes[0].Transform(polyface3d.vertices[i])));
                }
                for (int i = 0; i < polyface3d.facelist.Count; i += 5)
                {
                    polyface.FaceList.AddItem(-(Math.Abs(polyface3d.facelist[i])  + vtxCount));
                    polyface.FaceList.AddItem(-(Math.Abs(polyface3d.facelist[i + 1])  + vtxCount));
                    polyface.FaceList.AddItem(-(Math.Abs(polyface3d.facelist[i + 2])  + vtxCount));
                    polyface.FaceList.AddItem(-(Math.Abs(polyface3d.facelist[i + 3])  + vtxCount));
                    polyface.FaceList.AddItem(-1);
                }

                // The second cap uses the same outline moved by the last sweep matrix, which
                // closes the far end.
                vtxCount = polyface.VertexList.Count;
                for (int i = 0; i < polyface3d.vertices.Count; i++)
                {
                    polyface.VertexList.Add((gPoint)Placement.Transform(mMatrixes.last().Transform(polyface3d.vertices[i])));
                }
                for (int i = 0; i < polyface3d.facelist.Count; i += 5)
                {
                    polyface.FaceList.AddItem(-(Math.Abs(polyface3d.facelist[i]) + vtxCount));
                    polyface.FaceList.AddItem(-(Math.Abs(polyface3d.facelist[i + 1]) + vtxCount));
                    polyface.FaceList.AddItem(-(Math.Abs(polyface3d.facelist[i + 2]) + vtxCount));
                    polyface.FaceList.AddItem(-(Math.Abs(polyface3d.facelist[i + 3]) + vtxCount));
                    polyface.FaceList.AddItem(-1);
                }
            }
            return polyface;
        }

        public override bool getOsnapPoints(Matrix object2viewcs, OsnapMode mode, gPoint pickPoi, gPoint LastPoi, int SegCount, OsnapPoints osnaps)
        {
            if (mode == OsnapMode.None)
                return false;
            int curcount = osnaps.Count;

            // SegCount is the id of the picked element. DrawFaces sets it to (i+1)*(j+1)*(u+1) for
            // each quad, and dividing by four gives that id back, so only quads whose product
            // equals it are tested.
            if (SegCount <= 0)
                return false;
            int arcsamples = ixvoToRenderProperties.mArcSamples;
            CalculateDrawProperties(arcsamples);
            // Example: section 0, edge 1, step 2 gives 1*2*3 = 6, so SegCount 24 selects it. The
            // product can repeat, for example edge 2 at step 1 is also 6, so several quads may be
            // tested.
            int segsamples = SegCount / 4;
            for (int i = 0; i < mSectionPoints.Count; i++)
            {
                var spoints = mSectionPoints[i];
                for (int j = 0; j < spoints.Count - 1; j++)
                {
                    for (int u = 0; u < mMatrixes.Count - 1; u++)
                    {
                        if (segsamples != (i + 1) * (j + 1) * (u + 1))
                            continue;
                        gPoints ptsface = new gPoints(new gPoint[] { mMatrixes[u].Transform(spoints[j]),
                                                                    mMatrixes[u].Transform(spoints[j + 1]),
                                                                    mMatrixes[u + 1].Transform(spoints[j + 1]),
                                                                    mMatrixes[u + 1].Transform(spoints[j]) });
                        object2viewcs.Transform(ptsface);
                        // Near modes split the quad into triangles 0-1-2 and 2-3-0, and take the
                        // picked point with its z interpolated on the first triangle that contains
                        // it. The method returns right after that single point.
                        if ((mode & (OsnapMode.NEA | OsnapMode.NEA_3D)) != 0)
                        {
                            gPoint nearPoint = new gPoint(pickPoi);
                            double z = nearPoint.z;
                            bool intriang = false;
                            if (Globals.PointInTriangle(pickPoi, ptsface[0], ptsface[1], ptsface[2]))
                            {
                                if (Globals.InterpolatePointInTriangle(pickPoi, ptsface[0], ptsface[1], ptsface[2], ref z))
                                {
                                    intriang = true;
                                    nearPoint.z = z;
                                }
                            }
                            else if (ptsface.Count > 3 && Globals.PointInTriangle(pickPoi, ptsface[2], ptsface[3], ptsface[0]))
                            {
                                if (Globals.InterpolatePointInTriangle(pickPoi, ptsface[2], ptsface[3], ptsface[0], ref z))
                                {
                                    intriang = true;
                                    nearPoint.z = z;
                                }
                            }
                            if (intriang)
                            {
                                osnaps.AddItem(new OsnapPoint(nearPoint, mode, Matrix.Identity, Matrix.Identity,
                                    OsnapPoint.PointCoordSystem.World, this, osnaps.RenderingObject as MiviTro.Render.IvdRenderViewProperties));
                                return true;
                            }
                            
                        }
                        else
                        {
                            // For other snap modes each quad edge, the closing one included, is
                            // handed to a temporary vdLine, which adds its own snap points to
                            // osnaps.
                            ptsface.makeClosed();
                            for (int k = 0; k < ptsface.Count - 1; k++)
                            {

                                vdLine line = new vdLine() { StartPoint = ptsface[k], EndPoint = ptsface[k + 1] };
                                line.getOsnapPoints(Matrix.Identity, mode, pickPoi, LastPoi, -1, osnaps);
                            }
                        }
                    }

                }
            }
            // The result tells whether any snap point was added during this call.
            if (osnaps.Count == curcount)
                return false;
            return true;
        }

        private vdRender.DrawStatus DrawFaces(vdRender render)
        {
            int arcsamples = ixvoToRenderProperties.mArcSamples;
            CalculateDrawProperties(arcsamples);
            // The ifcrender path sends one polyface for every section. Vertices are added per
            // section point j with every sweep step u inside, so moving to the next j jumps
            // mMatrixes.Count entries.
            if (render is ifcrender) {
                MiviTro.Geometry.Int32Array polyF = new MiviTro.Geometry.Int32Array();
                MiviTro.Geometry.gPoints polyV = new MiviTro.Geometry.gPoints();

                for (int i = 0; i < mSectionPoints.Count; i++)
                {
                    var spoints = mSectionPoints[i];
                    for (int j = 0; j < spoints.Count; j++)
                     {
                        for (int u = 0; u < mMatrixes.Count; u++)
                        {
                            polyV.Add(mMatrixes[u].Transform(spoints[j]));
                           
                            if (u < mMatrixes.Count - 1 && j < spoints.Count - 1)
                            {
                                // v1 is the 1-based index of the vertex just added. v2 is the same
                                // step on the next section point, v3 the next step there, and v4
                                // the next step on this point. Example: with 5 matrices, j=0 and
                                // u=0 give 1, 6, 7, 2.
                                int v1 = polyV.Count;
                                int v2 = v1 + mMatrixes.Count;
                                int v3 = v2 + 1;
                                int v4 = v1 + 1;

                                polyF.AddItem(v1);
                                polyF.AddItem(v2);
                                polyF.AddItem(v3);
                                polyF.AddItem(v4);
                                polyF.AddItem(-1);
                            }
                            
                        }
                    }
                }

                render.DrawPolyface(this, polyF, polyV);
            }
         else
            {
            // The other renderers draw each quad on its own and stop early when the draw status is
            // not OK or the message queue holds input.
            for (int i = 0; i < mSectionPoints.Count; i++)
            {
                var spoints = mSectionPoints[i];
                if (render.StatusDraw != vdRender.DrawStatus.OK) break;
                for (int j = 0; j < spoints.Count - 1; j++)
                {
                    if (render.StatusDraw != vdRender.DrawStatus.OK) break;
                    for (int u = 0; u < mMatrixes.Count - 1; u++)
                    {
                        if (!render.IsMessageQueEmpty())
                            break;
                        // For selection renders each quad is tagged with the same
                        // (i+1)*(j+1)*(u+1) id that getOsnapPoints matches, and the tag is reset
                        // to -1 once all quads are drawn.
                        if (render is RenderSelect)
                            ((RenderSelect)render).ElementUserId = (i + 1) * (j + 1) * (u + 1);
                        render.DrawFace4(this, mMatrixes[u].Transform(spoints[j]),
                            mMatrixes[u].Transform(spoints[j + 1]),
                            mMatrixes[u + 1].Transform(spoints[j + 1]),
                            mMatrixes[u + 1].Transform(spoints[j]), (u == 0), true, true, true);
                    }

                }
            }
            if (render is RenderSelect)
                ((RenderSelect)render).ElementUserId = -1;
            }

            if(!CoverTopFaces)
                return render.StatusDraw;

            // Caps are skipped when drawing has failed or when only bounding boxes are displayed.
            if (render.StatusDraw == vdRender.DrawStatus.OK && render.Display != vdRender.DisplayMode.BOUNDINGBOX)
            {
                // One hatch holds all section loops with their Operations. It is drawn twice,
                // under the first and the last sweep matrix, to fill the start and end of the
                // turn.
                grHatch hatch = new grHatch();
                for (int i = 0; i < mSectionPoints.Count; i++)
                {
                    grPLine pline = new grPLine();
                    pline.Points.AddRange(mSectionPoints[i]);
                    hatch.Childs.AddItem(pline);
                    hatch.operationFlag.AddItem(msections[i].Operation);
                }
                render.PushMatrix(mMatrixes[0]);
                hatch.Draw(render);
                render.PopMatrix();

                render.PushMatrix(mMatrixes[mMatrixes.Count - 1]);
                hatch.Draw(render);
                render.PopMatrix();
            }


            return render.StatusDraw;

        }

        public override void Transformby(Matrix mat)
        {
            // Identity matrices change nothing and are skipped, so no history entry is made for
            // them.
            if (mat.IsUnitMatrix())
                return;
            // Only Placement holds the transform; sections, axis and origin stay in local
            // coordinates.
            Placement *= mat;

            base.Transformby(mat);
        }

        public override Box BoundingBox
        {
            get
            {
                // The lock with a second empty check keeps two threads from drawing the box at
                // once; the box comes from drawing the figure into a BoundingBoxRender.
                if (mBoundBox.IsEmpty && !mBoundBox.IsCalculated)
                {
                    lock (this)
                    {
                        if (mBoundBox.IsEmpty)
                        {
                            BoundingBoxRender render = new BoundingBoxRender(1);
                            render.StartDraw(true);
                            if (render.Started)
                            {
                                Draw(render);
                                render.EndDraw();
                            }
                            mBoundBox.CopyFrom(render.BoundigBox);
                        }
                        return mBoundBox;
                    }
                }
                return mBoundBox;
            }
        }

        public override void Update()
        {
            base.Update();
            // Clearing both caches makes the next draw, snap or mesh call sample the sections and
            // matrices again, so changes to the geometry show up.
            mSectionPoints = null;
            mMatrixes = null;
        }


        public override vdEntities Explode()
        {
            vdEntities ents = new vdEntities();
            // Explode gives a single polyface made at the default arc sample count.
            ents.AddItem(ToMesh(0));
            return ents;
        }
        public override vdRender.DrawStatus Draw(vdRender render)
        {
            lock (this)
            {

                if (ListStart(render))
                    return render.StatusDraw;

                vdRender.DrawStatus status = base.Draw(render);
                if (status == vdRender.DrawStatus.OK)
                {
                    // DrawFaces works in local coordinates, so Placement is pushed around it and
                    // popped afterwards to keep the render matrix stack balanced.
                    render.PushMatrix(Placement);
                    DrawFaces(render);
                    render.PopMatrix();
                }
                AfterDraw(render);
                if (ListEnd(render))
                    status = render.StatusDraw;
                return status;
            }
        }

    }
}
