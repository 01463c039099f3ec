/*
 * Holds two cooperating helpers for interactive editing. ActionSectionClip previews a section-cut
 * symbol: a block holding one line followed by three marker inserts, all scaled and placed from
 * the line's length and a side perpendicular to it. The symbol is either built here, with the line
 * mirrored about the reference point as the cursor moves, or taken from the caller, in which case
 * the cursor only picks the side the markers face. BoundingAction constrains the points of a
 * follow-mode move. It builds a boundary region from a picked or supplied curve or point list and
 * takes the selection's outline at creation. For each cursor point it snaps the point toward the
 * boundary and pushes the moved outline back across any boundary segment it crosses.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MiviTro.Actions;
using MiviTro.Geometry;
using MiviTro.Professional.Actions;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.CommandActions
{
    /// <summary>
    /// OnMyPositionChanged reads the block's entities by position: a vdLine at index 0 and
    /// vdInserts at indexes 1 to 3. Any block given to the constructor must follow that layout.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComDefaultInterface(typeof(MiviTro.Actions.IBaseAction))]
    [global::System.Runtime.InteropServices.Guid("54417D90-3A64-4d5d-9013-AC545A3A271E")]
    public class ActionSectionClip : ActionEntity
    {
        /// <summary>
        /// Stays at the origin when the caller supplies the insert, because only the self-built
        /// case (type 0) sets it and reads it.
        /// </summary>
        gPoint midPointInUser = new gPoint();
        vdBlock mMainBlk;
        vdInsert mMainInsert;
        vdLine mLine;
        int type;//0:the first 1:the rest

        public ActionSectionClip(gPoint reference, vdLayout layout, vdInsert Ins)
            : base(reference, layout)
        {
            ValueTypeProp = valueType.POINT;
            // With no insert given, a temporary block named "tmp" is built. Its line comes first
            // and the three VDDIM_DEFAULT inserts come after it, matching the indexes that
            // OnMyPositionChanged reads.
            if (Ins == null)//we create our temp block
            {
                mMainInsert = new vdInsert(layout.Document);
                mMainBlk = new vdBlock(layout.Document, "tmp");

                // The two points lie 0.1 either side of the reference along angle 0, so their
                // midpoint is the reference itself. Example: reference (5,5) gives (5.1,5) and
                // (4.9,5), with midpoint (5,5).
                gPoint gp1 = reference.Polar(0, 0.1);
                gPoint gp2 = reference.Polar(0, -0.1);

                mLine = new vdLine(layout.Document);
                midPointInUser = gPoint.MidPoint(gp1, gp2);
                mLine.StartPoint = midPointInUser;
                mMainBlk.Entities.AddItem(mLine);

                //stand alone inserts!! take care this has to be at the end of our temp block!!
                vdInsert ins;
                // The three inserts become the normal marker, the start marker and the end marker
                // in that order. Adding another entity before them would shift the indexes that
                // OnMyPositionChanged uses.
                ins = new vdInsert(layout.Document);
                ins.Block = layout.Document.Blocks.FindName("VDDIM_DEFAULT");
                mMainBlk.Entities.AddItem(ins);

                ins = new vdInsert(layout.Document);
                ins.Block = layout.Document.Blocks.FindName("VDDIM_DEFAULT");
                mMainBlk.Entities.AddItem(ins);

                ins = new vdInsert(layout.Document);
                ins.Block = layout.Document.Blocks.FindName("VDDIM_DEFAULT");
                mMainBlk.Entities.AddItem(ins);

                mMainInsert.Block = mMainBlk;

                type = 0;
            }
            else//the main ins is provided by the caller
            {
                // In this mode the line comes from the supplied block and is not moved. Only the
                // side the markers face follows the cursor.
                type = 1;
                this.mMainBlk = Ins.Block;
                this.mMainInsert = Ins;
            }
        }

        public override bool HideRubberLine
        {
            get
            {
                return true;
            }
        }

        public override vdFigure Entity
        {
            get
            {
                return this.mMainInsert;
            }
        }

        public override bool needUpdate
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Both branches place the markers the same way. The scale is a tenth of the line length.
        /// The normal marker sits at the line's middle, and the start and end markers sit
        /// 0.1665·scale in from each end. All three are offset by one scale unit along the chosen
        /// perpendicular and turned to it.
        /// </summary>
        protected override void OnMyPositionChanged(gPoint newPosition)
        {
            vdLine mline = mMainBlk.Entities[0] as vdLine;
            // Returns without change when entity 0 is not a line, so the markers are never placed
            // against a missing line.
            if (mline == null)
                return;
            vdInsert insNormal = mMainBlk.Entities[1] as vdInsert;
            vdInsert insStart = mMainBlk.Entities[2] as vdInsert;
            vdInsert insEnd = mMainBlk.Entities[3] as vdInsert;

            if (type == 0)
            {
                // The end follows the cursor. The start is placed at the same distance from
                // midPointInUser, in the direction from the cursor toward it, which keeps the line
                // symmetric about the picked point. Example: midpoint (5,5) and cursor (8,5) give
                // start (2,5), length 6 and scale 0.6.
                mline.EndPoint = newPosition;
                mline.StartPoint = midPointInUser.Polar(Globals.GetAngle(newPosition, midPointInUser), midPointInUser.Distance2D(newPosition));

                double l = mline.Length();
                // A zero length, with the cursor exactly on the midpoint, has no direction. The
                // markers then keep their previous placement.
                if (l > 0)
                {
                    double scale = l / 10.0;

                    // Adding π/2 takes the left-hand perpendicular of the start-to-end direction.
                    // FixAngle then brings the sum back into the library's normal angle range.
                    double angle = Globals.GetAngle(mline.StartPoint, mline.EndPoint) + 1.5707963267948;

                    angle = Globals.FixAngle(angle);

                    gPoint center = mline.getPointAtDist(l / 2);
                    center = center.Polar(angle, scale);

                    insNormal.InsertionPoint = center;
                    insNormal.Rotation = angle;
                    insNormal.Xscale = insNormal.Yscale = scale;
                    insNormal.Update();

                    // With length 6 and scale 0.6, the start marker lands 0.0999 from the start,
                    // the normal marker at 3 and the end marker at 5.9001. Each is then pushed 0.6
                    // along the perpendicular.
                    gPoint p2 = mline.getPointAtDist(0.1665 * scale);
                    p2 = p2.Polar(angle, scale);
                    insStart.InsertionPoint = p2;
                    insStart.Rotation = angle;
                    insStart.Xscale = insStart.Yscale = scale;
                    insStart.Update();

                    gPoint p3 = mline.getPointAtDist(l - 0.1665 * scale);
                    p3 = p3.Polar(angle, scale);
                    insEnd.InsertionPoint = p3;
                    insEnd.Rotation = angle;
                    insEnd.Xscale = insEnd.Yscale = scale;
                    insEnd.Update();
                }

            }
            else
            {
                double l = mline.Length();
                if (l > 0)
                {
                    // The sign of TestOffsetSide picks which perpendicular the markers use, so
                    // moving the cursor across the line flips them. A result of exactly 0 takes
                    // the minus π/2 side.
                    double k = mline.TestOffsetSide(newPosition);
                    double scale = l / 10.0;
                    double angle = 0;
                    if (k > 0)
                        angle = Globals.GetAngle(mline.StartPoint, mline.EndPoint) + 1.5707963267948;
                    else
                        angle = Globals.GetAngle(mline.StartPoint, mline.EndPoint) - 1.5707963267948;

                    angle = Globals.FixAngle(angle);

                    gPoint center = mline.getPointAtDist(l / 2);
                    center = center.Polar(angle, scale);

                    insNormal.InsertionPoint = center;
                    insNormal.Rotation = angle;
                    insNormal.Xscale = insNormal.Yscale = scale;
                    insNormal.Update();

                    gPoint p2 = mline.getPointAtDist(0.1665 * scale);
                    p2 = p2.Polar(angle, scale);
                    insStart.InsertionPoint = p2;
                    insStart.Rotation = angle;
                    insStart.Xscale = insStart.Yscale = scale;
                    insStart.Update();

                    gPoint p3 = mline.getPointAtDist(l - 0.1665 * scale);
                    p3 = p3.Polar(angle, scale);
                    insEnd.InsertionPoint = p3;
                    insEnd.Rotation = angle;
                    insEnd.Xscale = insEnd.Yscale = scale;
                    insEnd.Update();
                }
            }

            // The line is refreshed in both modes after its inserts have been updated.
            mline.Update();
        }
    }

    /// <summary>
    /// special action to assist entities, during followMode action
    /// This action lock our entities inside or in a cross region.
    /// </summary>
    internal class BoundingAction
    {
        /// <summary>
        /// The boundary, stored clockwise by the constructor. It is null when the follow mode is
        /// Normal or no points could be derived, and FixBoundPoint then returns every point
        /// unchanged.
        /// </summary>
        Render.Region mBoundCheck;
        FollowMode mBoundMode;
        /// <summary>
        /// The selection's outline when the move starts. FixBoundPoint copies it and moves the copy
        /// with the action's matrix to get the current outline.
        /// </summary>
        Render.Region mObjectBox;
        IBaseActionMatrix mAction;
        /// <summary>
        /// Set for a single-insert selection. It skips the reference-point shift in FixBoundPoint,
        /// because the outline is then built around the insertion point.
        /// </summary>
        private bool mIsMovingSingleInsert;

        private BoundingAction(Region BoundRegion, Region selectionBox, FollowMode flag, IBaseActionMatrix action)
        {
            this.mBoundMode = flag;
            this.mBoundCheck = BoundRegion;
            // A clockwise boundary puts the interior on the negative-y side of each segment in the
            // segment-aligned frame used by getIntersectionsOffset. That lets a positive Max.y be
            // read as overshoot.
            if (mBoundCheck != null)
                mBoundCheck.MakeClockWise();
            mObjectBox = selectionBox;
            mAction = action;
        }

        /// <summary>
        /// Static creator, it creates our action
        /// </summary>
        /// <param name="prompt">document prompt for picking source entity (when user pick the follow)</param>
        /// <param name="followMode">FollowMode enumeration with the corresponding method</param>
        /// <param name="FollowTarget">It can be null or the string "user" (the user picks a curve), 
        /// a MiviTro.Geometry.gPoints, a MiviTro.Geometry.Vertexes or a vdCurve</param>
        /// <param name="document">document </param>
        /// <param name="action">action used</param>
        /// <param name="Source">Initial selection of entities, with all attributes and properties</param>
        public static BoundingAction ActionCreate(string prompt, FollowMode followMode, object FollowTarget, vdDocument document, IBaseActionMatrix action, vdSelection Source)
        {
            Render.Region boundCheck = null;
            #region Create bigger region for bounds
            // A boundary is only built for modes other than Normal. Targets that match none of the
            // cases below leave it null.
            if (followMode != FollowMode.Normal)
            {
                gPoints pts = null;
                Professional.vdFigures.vdCurve curve = null;

                // A null target or "user" (compared without regard to case) prompts the user to
                // pick an entity, and the prompt is cleared afterwards. Only a picked vdCurve
                // yields points.
                if (FollowTarget == null || (FollowTarget is string && string.Compare((string)FollowTarget, "user", true) == 0))
                {
                    vdFigure pattern = null; gPoint refNorm = null;
                    document.Prompt(prompt);
                    document.ActionUtility.getUserEntity(out pattern, out refNorm);
                    document.Prompt(null);
                    curve = pattern as vdCurve;
                    if (curve != null)
                    {
                        // Sample points come in the curve's own coordinate system. Transforming
                        // them by its ECS matrix puts them in world coordinates, matching the
                        // selection box.
                        pts = curve.GetSamplePoints(0, 0.0);
                        curve.ECSMatrix.Transform(pts);
                    }
                }
                else
                    if (FollowTarget is gPoints)
                    {
                        // The caller's points are copied into a new list, so the region does not
                        // grow from or alter the caller's collection through AddRange.
                        pts = new gPoints();
                        pts.AddRange(FollowTarget as gPoints);
                    }
                    else
                        if (FollowTarget is Vertexes)
                        {
                            // A temporary polyline turns the vertexes, bulges included, into
                            // sample points. The tolerance is tied to the vertex box height: a
                            // height of 2000 gives 1.0.
                            vdPolyline pl = new vdPolyline();
                            pl.SetUnRegisterDocument(document);
                            pl.setDocumentDefaults();
                            pl.VertexList = FollowTarget as Vertexes;
                            Box bx = pl.VertexList.GetBox();
                            pts = pl.GetBulgeSamplePoints(500, bx.Height/2000.0);
                        }
                        else
                            if (FollowTarget is vdFigures.vdCurve)
                            {
                                curve = FollowTarget as vdFigures.vdCurve;
                                pts = curve.GetSamplePoints(0, 0.0);
                                curve.ECSMatrix.Transform(pts);
                            }

                if (pts != null)
                    boundCheck = new Render.Region(pts);

            }
            #endregion

            bool mIsMovingSingleInsert = false;
            double ang = 0;
            Render.Region offs;
            // A single insert's plain bounding box would be axis-aligned and enlarged by its
            // rotation. Measuring it at rotation 0 and then turning that box about the insertion
            // point by the real angle gives a tight, rotated outline. The insert's rotation is
            // restored before that turn.
            if (Source.Count == 1 && Source[0] is vdInsert)//single insert selection (main insert), move only the origin
            {
                gPoint min = new gPoint(((vdInsert)Source[0]).InsertionPoint);
                ang = ((vdInsert)Source[0]).Rotation;
                ((vdInsert)Source[0]).Rotation = 0;
                ((vdInsert)Source[0]).Update();
                offs = new Render.Region(Source.GetBoundingBox());
                ((vdInsert)Source[0]).Rotation = ang;
                ((vdInsert)Source[0]).Update();

                // Translate to the origin, rotate, translate back: this is a rotation about the
                // insertion point.
                Matrix matrix = new Matrix();
                matrix.TranslateMatrix(min * -1);
                matrix.RotateZMatrix(ang);
                matrix.TranslateMatrix(min);
                offs.TransformBy(matrix);
                mIsMovingSingleInsert = true;
            }
            else
                offs = new Render.Region(Source.GetBoundingBox());

            BoundingAction boundingAction = new BoundingAction(boundCheck, offs, followMode, action);
            boundingAction.mIsMovingSingleInsert = mIsMovingSingleInsert;
            return boundingAction;
        }

        /// <summary>
        /// Returns the translation that would bring selectionRegion back inside the boundary. When
        /// the two do not intersect, it compares boxes axis by axis, checking the min side first.
        /// Example: boundary y 0..10 and selection y −2..3 give a y shift of +2.
        /// </summary>
        private gPoint getIntersectionsOffset(Region selectionRegion)
        {
            gPoint fixed_point = new gPoint();

            var intersetpts = mBoundCheck.IntersectWith(selectionRegion);

            if (intersetpts.Count == 0)
            {
                Box b1 = mBoundCheck.GetBox();
                Box b2 = selectionRegion.GetBox();

                if (b2.Min.y < b1.Min.y)
                    fixed_point.y = b1.Min.y - b2.Min.y;
                else if (b2.Max.y > b1.Max.y)
                    fixed_point.y = b1.Max.y - b2.Max.y;

                if (b2.Min.x < b1.Min.x)
                    fixed_point.x = b1.Min.x - b2.Min.x;
                else if (b2.Max.x > b1.Max.x)
                    fixed_point.x = b1.Max.x - b2.Max.x;
            }
            else
            {
                Matrix m = new Matrix();
                // The loop stops one short of the point count, because segment i runs from
                // Points[i] to Points[i+1].
                for (int i = 0; i < mBoundCheck.Points.Count - 1; i++)
                {
                    foreach (Region.SegmentPoint pt in intersetpts)
                    {
                        // Only the first intersection that falls on segment i is acted on, and the
                        // break then moves to the next segment.
                        if (pt.SegmentId == i)
                        {
                            // The outline, shifted by the offset gathered so far, is moved into a
                            // frame with its origin at the segment start and its x axis along the
                            // segment. Corrections from earlier segments therefore count when
                            // later segments are checked.
                            Region offs_reg = new Region(selectionRegion);
                            m.IdentityMatrix();
                            m.TranslateMatrix(fixed_point);
                            m.TranslateMatrix(mBoundCheck.Points[i] * -1);
                            double angl = mBoundCheck.Points[i].GetAngle(mBoundCheck.Points[i + 1]);
                            m.RotateZMatrix(angl * -1);
                            offs_reg.TransformBy(m);
                            Box b = offs_reg.GetBox();

                            // A positive Max.y means part of the outline lies on the outer side.
                            // It is pushed back by that amount along the perpendicular toward the
                            // interior.
                            if (b.Max.y > 0)
                            {
                                gPoint offs = new gPoint().Polar(angl + 1.5707963267948, -b.Max.y);
                                fixed_point.x += offs.x;
                                fixed_point.y += offs.y;

                            }
                            break;
                        }
                    }
                }
            }
            return fixed_point;
        }

        /// <summary>
        /// Returns pt unchanged when there is no boundary, when neither lock flag is set, or when
        /// an inside lock on a closed region finds the current outline already inside. Otherwise it
        /// returns the closest boundary point, adjusted as below.
        /// </summary>
        public gPoint FixBoundPoint(gPoint pt)
        {
            if (this.mBoundCheck == null)
                return pt;
            if ((this.mBoundMode & FollowMode.LockOnRegionPoints) != FollowMode.LockOnRegionPoints
                && (this.mBoundMode & FollowMode.LockInsideRegionBounding) != FollowMode.LockInsideRegionBounding)
                return pt;//this means that region is null or not in use.return the point as it is

            // The start outline is copied and moved by the action's current matrix, so the test
            // uses where the selection is now.
            Region loc_reg = new Region(mObjectBox);
            Matrix m2 = mAction.GetMatrix();
            loc_reg.TransformBy(m2);

            //region is closed, just check for the entity location if is inside the region!!
            if ((this.mBoundMode & FollowMode.LockInsideRegionBounding) == FollowMode.LockInsideRegionBounding
                 && mBoundCheck.IsClosed && mBoundCheck.IsRegionInside(loc_reg))
                return pt;

            // The boolean argument is passed through to the region's closest-point search.
            gPoint candidate_pt = mBoundCheck.getClosestPointTo(pt, true);
            if (!mIsMovingSingleInsert)
            {
                gPoint diff = new gPoint();
                // When the action uses a reference point, the candidate is shifted by the offset
                // from the selection box's minimum corner to that reference point.
                if ((mAction.ValueTypeProp & MiviTro.Actions.BaseAction.valueType.REFPOINT) == MiviTro.Actions.BaseAction.valueType.REFPOINT)
                {
                    Box b = mObjectBox.GetBox();
                    diff = mAction.ReferencePoint - new gPoint(b.Min.x, b.Min.y);
                }
                candidate_pt += diff;
            }

            // The outline is moved by the snap shift so the later checks see it at the candidate
            // position.
            m2 = new Matrix();
            m2.TranslateMatrix(candidate_pt - pt);
            loc_reg.TransformBy(m2);

            //for closed regions we just fix in matrix boundaries
            if ((this.mBoundMode & FollowMode.LockInsideRegionBounding) == FollowMode.LockInsideRegionBounding && mBoundCheck.IsClosed)
            {
                // The push-back offset is added to the candidate only. loc_reg itself stays at the
                // snapped position.
                candidate_pt += getIntersectionsOffset(loc_reg);
            }

            // Unless AllowLockOutSideScreen is set, a false result from the render's
            // IsBoundaryClip for the moved box drops the correction and returns the original pt.
            if ((this.mBoundMode & FollowMode.AllowLockOutSideScreen) != FollowMode.AllowLockOutSideScreen)
                if (!this.mAction.GetRender().IsBoundaryClip(loc_reg.GetBox()))
                    candidate_pt = pt;
            return candidate_pt;
        }
    }
}
