/*
 * Finds object snap points around a cursor location for a layout and returns them as one
 * `vdOsnapPoints` collection, or null. `GetOsnapPoints` works in up to three stages. First, an
 * optional depth-buffer "nearest in 3D" point. Second, the current action's temporary extension
 * snaps, including apparent intersections of pairs of extension lines. Third, snaps from the
 * figures found under the aperture by `Select3d`. Each loop checks a shared time budget and the
 * window's message queue and may stop early with `DrawStatus.Break`. The later filtering and the
 * final null return depend on whether the search finished.
 */
using System;
using System.Drawing;
using MiviTro.Actions;
using MiviTro.Generics;
using MiviTro.Geometry;
using MiviTro.Professional.ActionLayer;
using MiviTro.Professional.ActionUtilities;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdDataChunks;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdLayoutPlacement;
using MiviTro.Professional.vdObjectModel;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrinting;
using MiviTro.Professional.vdTables;
using MiviTro.Render;
using MiviTro.Serialize;
using MiviTro.WinMessages;
using static MiviTro.Professional.vdCollections.vdOsnapPoints;
using static MiviTro.Professional.vdObjects.vdDocument;
using static MiviTro.Professional.vdPrimaries.vdLayout;
using static MiviTro.Render.vdRender;
using static MiviTro.Serialize.CSS;

namespace MiviTro.Professional.vdPrimaries
{
    /// <summary>
    /// Represents an Layout.
    /// </summary>
    public partial class vdLayout : vdPrimary, IInvalidate, IvdLayout, MiviTro.Render.Ilayout
    {
        /// <summary>
        /// Returns osnap points from a specific location. The points are optional - depending from passing OsnapMode
        /// </summary>
        /// <param name="Pt">Control's location.</param>
        /// <param name="SelectingSize">The aperture that will be used.</param>
        /// <param name="pickpoi">The pickpoint.</param>
        /// <param name="LastPoi">The last point.</param>
        /// <param name="mode">The osnap mode.</param>
        /// <param name="ApparentEntitity">The apparent entity.</param>
        /// <returns>vdOsnapPoints.</returns>
        private MiviTro.Geometry.OsnapPoints GetOsnapPoints(Point Pt, int SelectingSize, gPoint pickpoi, gPoint LastPoi, MiviTro.Geometry.OsnapMode mode, MiviTro.Geometry.OsnapPoint ApparentEntitity, bool BreakOnMessage, BaseAction Action, bool isIdle)
        {
            // No snapping is done when the mode is NON or carries the DISABLE bit. A null pick
            // point also returns null at once, because every later stage measures from it.
            if (mode == MiviTro.Geometry.OsnapMode.NON || (mode & MiviTro.Geometry.OsnapMode.DISABLE) == MiviTro.Geometry.OsnapMode.DISABLE) return null;
            if (pickpoi == null) return null;
            // The active render supplies pixel size, the view matrices and depth lookups for every
            // stage, so all results are expressed for this one view.
            vdRender render = Document.ActiveRender;



            // `mEntityDrawStatus` tracks the stage now running. `r3DozluM` keeps the depth
            // lookup's own status, so a Break there can be merged into the final status later.
            vdRender.DrawStatus mEntityDrawStatus = DrawStatus.Successed;
            vdRender.DrawStatus r3DozluM = DrawStatus.Successed;
            // The aperture passed in view units is `PixelSize * SelectingSize`; for example, 0.5
            // units per pixel and a 10 pixel aperture gives 5 units. The maximum count is
            // `DefaultMaximumOsnaps` only when breaking on messages is requested, and 0 otherwise.
            vdOsnapPoints osnaps = new vdOsnapPoints(Document, pickpoi, BreakOnMessage ? MiviTro.Geometry.OsnapPoints.DefaultMaximumOsnaps : 0, render.PixelSize * SelectingSize, render.PixelSize);
            osnaps.Location = Pt;
            osnaps.RenderingObject = render;
            // Pixel square of side `SelectingSize` centred on `Pt`. With `Pt` (100,50) and size 10
            // it spans x 95..105 and y 45..55. An odd size such as 7 truncates the half to 3, so
            // the square sits one pixel right and down of centre. Only the polyline-joint test in
            // the intersection stage uses it.
            Rectangle swrRgn = new Rectangle(Pt.X - (int)(SelectingSize * .5), Pt.Y - (int)(SelectingSize * .5), SelectingSize, SelectingSize);

            // With `BreakOnMessage` false the method stays None, and that value is what every
            // later `IsMessageQueEmpty` check receives.
            MessageManager.BreakMessageMethod BreakMethod = MessageManager.BreakMessageMethod.None;
            if (BreakOnMessage)
            {
                BreakMethod = MessageManager.BreakMessageMethod.All;
            }

            // Window handle whose message queue is polled by every early-exit check below.
            IntPtr handle = this.ActiveActionRender.WindowControlHandle;

            // The pick mode decides whether the depth buffer may supply a 3D nearest point. Only
            // `EyeNearest` combined with the NEA_3D bit in `mode` enables it.
            PickEntityMode rs = Document.GetEntitySelectMode(render);
            MiviTro.Geometry.OsnapPoint point3d = null;
            bool onlyNearest3d = false;
            if (rs == PickEntityMode.EyeNearest && (mode & MiviTro.Geometry.OsnapMode.NEA_3D) == MiviTro.Geometry.OsnapMode.NEA_3D)
            {
                gPoint tP = null;
                // Asks the render for the nearest depth sample inside the aperture. The returned
                // point is in pixels relative to the render area, and its status is copied into
                // `mEntityDrawStatus`.
                gPoint tempPoint = render.GetNearestDepthAtPixel(Pt, SelectingSize, BreakOnMessage, ref r3DozluM);
                mEntityDrawStatus = r3DozluM;
                if (tempPoint != null)
                {
                    // When the document's lock-layer method lacks `EnableGetObjectSnap`, a depth
                    // hit whose pixel id has its lowest bit set is discarded, so no 3D point is
                    // produced for it.
                    if ((Document.LockLayerMethod & vdDocument.LockLayerMethodEnum.EnableGetObjectSnap) == 0 && (render.GetIdAtPixel((int)tempPoint.x, (int)tempPoint.y) & 1u) != 0) tempPoint = null;
                    // Adds the render's upper-left offset to make the pixel absolute, unprojects
                    // it to view space, then maps it to world space.
                    if (tempPoint != null) tP = render.View2Worldmatrix.Transform(render.UnprojectPixel2View(tempPoint + new gPoint(render.UpperLeft.X, render.UpperLeft.Y)));
                }
                if (tP != null)
                {
                    // The 3D point is kept aside and added only after filtering, so the
                    // section-clip and visibility filters never remove it.
                    point3d = new OsnapPoint(tP, MiviTro.Geometry.OsnapMode.NEA_3D, render.CurrentMatrix, MiviTro.Geometry.Matrix.Identity, OsnapPoint.PointCoordSystem.World, this, render);
                    // When NEA_3D is the only requested mode and a point was found, the entity
                    // stages are skipped entirely.
                    onlyNearest3d = mode == MiviTro.Geometry.OsnapMode.NEA_3D;
                }
            }
            if (!onlyNearest3d)
            {
                {
                    // Receives the render-selected objects, either taken from the action or
                    // produced here by `Select3d`.
                    RenderSelect.RenterSelectObjectArray selectObjects = null;

                    vdFigure fig = null;
                    // Action freezing is pushed for the entire entity stage and popped after it,
                    // so the two calls always stay paired.
                    Document.PushFreezeActionsTrue();
                    if (Action != null)
                    {
                        // A running action supplies the entities already picked during its mouse
                        // handling, so selection is not repeated. A fresh `Select3d` is run only
                        // when that earlier draw failed and left no selection.
                        selectObjects = Action.SelectedEntities;
                        mEntityDrawStatus = Action.MouseArgs.EntityDrawStatus;
                        if (mEntityDrawStatus == MiviTro.Render.vdRender.DrawStatus.Failed && selectObjects == null)
                            mEntityDrawStatus = Select3d( true, vdglTypes.ScanFlag.OSNAPS, mode, null, LockLayerMethodEnum.EnableGetObjectSnap, Pt, SelectingSize, BreakOnMessage, out selectObjects);
                    }
                    else
                    {
                        mEntityDrawStatus = Select3d( true, vdglTypes.ScanFlag.OSNAPS, mode, null, LockLayerMethodEnum.EnableGetObjectSnap, Pt, SelectingSize, BreakOnMessage, out selectObjects);
                    }

                    // Removes objects excluded by the lock-layer snap rule or by the object-snap
                    // figure filter, so both later loops see only snappable figures.
                    selectObjects = getFilterSelect(selectObjects, LockLayerMethodEnum.EnableGetObjectSnap, VdConstFilterFig.FILTERFIG_OBJECT_SNAPS);

                    // `preview4WindowMEntityDrawStatus` accumulates Break states across stages. A
                    // Break from the depth lookup counts even if selection succeeded.
                    DrawStatus preview4WindowMEntityDrawStatus = mEntityDrawStatus;
                    if (preview4WindowMEntityDrawStatus != DrawStatus.Break && r3DozluM == DrawStatus.Break) preview4WindowMEntityDrawStatus = DrawStatus.Break;

                    // Reset so the temporary-osnap stage starts with a clean status. Earlier
                    // breaks survive in `preview4WindowMEntityDrawStatus`.
                    mEntityDrawStatus = DrawStatus.Successed;

                    int tickFast = System.Environment.TickCount;
                    // The 20 is replaced at once by the document's `TimerBreakForSelect`. It is
                    // compared against `Environment.TickCount` differences, so it is a millisecond
                    // budget measured from `tickFast`.
                    int AppApBreakTime = 20;
                    AppApBreakTime = Document.GlobalRenderProperties.TimerBreakForSelect;

                    #region Action TemporaryOsnaps
                    // Temporary osnaps exist only for a running action. Without an action this
                    // whole region is skipped.
                    if (Action != null)
                    {
                        // Extension candidates collected here are kept out of `osnaps` until pairs
                        // of them have been checked for apparent intersections.
                        vdArray<OsnapPoint> aparent = new vdArray<OsnapPoint>();
                        Point osnapPoi = render.View2PixelI(pickpoi);
                        // Aperture square in pixels centred on the pick point's pixel. It is used
                        // to test whether a stored temporary snap marker lies under the cursor.
                        Rectangle swrRgn3D = new Rectangle(osnapPoi.X - SelectingSize / 2, osnapPoi.Y - SelectingSize / 2, SelectingSize, SelectingSize);
                        // Half the aperture in view units. The four corners built from it bound
                        // the pick point, forming the square whose edges an extension line must
                        // cross.
                        double ofset = (render.PixelSize * SelectingSize) / 2.0;
                        gPoint leftvdown = pickpoi + new gPoint(-ofset, -ofset);
                        gPoint leftvUp = pickpoi + new gPoint(-ofset, ofset);
                        gPoint RightvUp = pickpoi + new gPoint(ofset, ofset);
                        gPoint RightvDown = pickpoi + new gPoint(ofset, -ofset);
                        foreach (OsnapPoint ap in Action.TemporaryOsnaps)
                        {
                            // Stops when a Break is already recorded, or when the budget has
                            // elapsed and a message is waiting. Both conditions are needed: a long
                            // scan with an empty queue keeps going.
                            if (mEntityDrawStatus == DrawStatus.Break || System.Environment.TickCount - tickFast > AppApBreakTime && !MessageManager.IsMessageQueEmpty(handle, BreakMethod))
                            {
                                mEntityDrawStatus = DrawStatus.Break;
                                break;
                            }
                            gPoint tmpObject = null;
                            {

                                // EXTENSION entries are handled only when the caller asked for
                                // EXTENSION and the stored object is a segment. Other segment
                                // types fall through without a result.
                                if ((mode & MiviTro.Geometry.OsnapMode.EXTENSION) != 0 && ap.Mode == MiviTro.Geometry.OsnapMode.EXTENSION && ap.ObjectSnap is ISegment)
                                {
                                    if (ap.ObjectSnap is ILineSegment)
                                    {
                                        ILineSegment ss = ap.ObjectSnap as ILineSegment;
                                        // Maps segment points from the segment's ECS through
                                        // object-to-world into the current view, so they can be
                                        // compared with the view-space aperture corners.
                                        Matrix matrix = ss.ECSMatrix.GetInvertion() * ap.Object2World * render.CurrentMatrix;

                                        gPoint p1 = matrix.Transform(ss.StartPoint);
                                        gPoint p2 = matrix.Transform(ss.EndPoint);
                                        gPoint tmppoint = new gPoint();
                                        // Two conditions must both hold. The infinite line must
                                        // cross one of the four aperture edges within that edge.
                                        // The foot of the perpendicular from the pick point (a
                                        // line a quarter turn from p1→p2) must lie outside the
                                        // segment itself, so only its extension snaps. `tmppoint`
                                        // ends up holding that foot.
                                        if ((Globals.IntersectionLL2D(p1, p2, leftvdown, leftvUp, tmppoint) > 0 && Globals.PointOnLine(leftvdown, leftvUp, tmppoint) ||
                                                Globals.IntersectionLL2D(p1, p2, leftvUp, RightvUp, tmppoint) > 0 && Globals.PointOnLine(leftvUp, RightvUp, tmppoint) ||
                                                Globals.IntersectionLL2D(p1, p2, RightvUp, RightvDown, tmppoint) > 0 && Globals.PointOnLine(RightvUp, RightvDown, tmppoint) ||
                                                Globals.IntersectionLL2D(p1, p2, RightvDown, leftvdown, tmppoint) > 0 && Globals.PointOnLine(RightvDown, leftvdown, tmppoint))
                                            &&
                                            (Globals.IntersectionLL2D(p1, p2, pickpoi, pickpoi.Polar(p1.GetAngle(p2) + 1.5707963267948, 1), tmppoint) > 0 &&
                                             !Globals.PointOnLine(p1, p2, tmppoint)))
                                        {
                                            // Adjusts the foot point against p1-p2 before it is
                                            // mapped back from view to world.
                                            Globals.getLineZatXY(p1, p2, tmppoint);
                                            tmpObject = render.View2Worldmatrix.Transform(tmppoint);
                                            // The candidate keeps the source entry's mode and
                                            // object so the pairing loop below can recover the
                                            // segment geometry.
                                            aparent.AddItem(new OsnapPoint(tmpObject, ap.Mode, ap.Object2World * render.CurrentMatrix, ap.Object2World, OsnapPoint.PointCoordSystem.World, ap.ObjectSnap, osnaps.RenderingObject as IvdRenderViewProperties));
                                        }
                                    }else if (ap.ObjectSnap is IArcSegment)
                                    {
                                        IArcSegment ss = ap.ObjectSnap as IArcSegment;
                                        // Arc centre moved out of the arc's ECS into the object
                                        // space in which the pick point is about to be expressed.
                                        gPoint center = ss.ECSMatrix.GetInvertion().Transform(ss.Center);
                                        Matrix object2vIewR = ap.Object2World * render.CurrentMatrix;
                                        Matrix worldR2OR = object2vIewR.GetInvertion();
                                        // The view-space pick point is placed on the arc's plane
                                        // through the object-to-view matrix, then brought back
                                        // into object space by the inverse.
                                        gPoint pickpointOr = Globals.getPlaneZatXY(object2vIewR, pickpoi);
                                        pickpointOr = worldR2OR.Transform (pickpointOr);
                                        
                                        // The pick point must be within half an aperture of the
                                        // full circle. For example, with radius 10 and
                                        // half-aperture 0.5, distances from 9.5 to 10.5 qualify.
                                        if (Globals.AreEqual (center.Distance2D(pickpointOr) - ss.Radius, 0, ofset ))
                                        {
                                            gPoint tmppoint = new gPoint();
                                            gPoint tmppoint2 = new gPoint();
                                            // Intersects the ray from the centre through the pick
                                            // point with the circle. When there are two hits, the
                                            // one nearer the pick point is kept.
                                            int count=Globals.IntersectionLC2D(center, pickpointOr, center, ss.Radius, tmppoint, tmppoint2);
                                            if (count >1 && pickpointOr.Distance2D (tmppoint2)< pickpointOr.Distance2D (tmppoint) ) tmppoint = tmppoint2; 
                                            // Only a point on the circle but off the arc's angular
                                            // span counts, so the snap lies on the arc's
                                            // extension.
                                            if (count > 0 && tmppoint != null && !Globals.PointOnArc(center, ss.Radius, ss.StartAngle, ss.EndAngle, tmppoint))
                                            {
                                                // The point is flattened onto the object plane
                                                // before object-to-world mapping.
                                                tmppoint.z = 0;
                                                tmpObject = ap.Object2World.Transform (tmppoint);
                                                aparent.AddItem(new OsnapPoint(tmpObject, ap.Mode, ap.Object2World * render.CurrentMatrix, ap.Object2World, OsnapPoint.PointCoordSystem.World, ap.ObjectSnap, osnaps.RenderingObject as IvdRenderViewProperties));
                                            }
                                        }
                                    }
                                }
                                else if ((ap.Mode & mode) != 0)
                                {
                                    tmpObject = ap.GetPosition(OsnapPoint.PointCoordSystem.World);
                                    gPoint tmpObject2 = render.CurrentMatrix.Transform(tmpObject);
                                    Point osnapPoi2 = render.View2PixelI(tmpObject2);
                                    // The snap's marker square uses the scaled osnap size around
                                    // its pixel. The snap is accepted when that marker overlaps
                                    // the aperture square, so it may lie slightly outside the
                                    // aperture itself.
                                    Rectangle swrRgn2 = new Rectangle(osnapPoi2.X - render.GlobalProperties.OsnapSizeScaled / 2, osnapPoi2.Y - render.GlobalProperties.OsnapSizeScaled / 2, render.GlobalProperties.OsnapSizeScaled, render.GlobalProperties.OsnapSizeScaled);
                                    if (swrRgn2.IntersectsWith(swrRgn3D))
                                    {
                                        osnaps.AddItem(new OsnapPoint(tmpObject, ap.Mode, ap.Object2World * render.CurrentMatrix, ap.Object2World, OsnapPoint.PointCoordSystem.World, ap.ObjectSnap, osnaps.RenderingObject as IvdRenderViewProperties));
                                    }
                                }
                            }
                        }
                        
                        // Tests each unordered pair of extension candidates once. `aparentInt`
                        // stops one before the end because the inner index starts one after it.
                        // The same time and message check can cut this off.
                        for ( int aparentInt=0; aparentInt<aparent.Count -1 ;aparentInt ++)
                        {
                            if (mEntityDrawStatus == DrawStatus.Break || System.Environment.TickCount - tickFast > AppApBreakTime  &&  !MessageManager.IsMessageQueEmpty(handle, BreakMethod))
                            {
                                mEntityDrawStatus = DrawStatus.Break;
                                break;
                            }
                            OsnapPoint aparent1= aparent[aparentInt];
                            for (int aparentInt2 = aparentInt + 1; aparentInt2 < aparent.Count; aparentInt2++)
                            {
                                if (mEntityDrawStatus == DrawStatus.Break || System.Environment.TickCount - tickFast > AppApBreakTime &&  !MessageManager.IsMessageQueEmpty(handle, BreakMethod))
                                {
                                    mEntityDrawStatus = DrawStatus.Break;
                                    break;
                                }
                                OsnapPoint aparent2 = aparent[aparentInt2];
                                // Two candidates from the same object are never intersected with
                                // each other.
                                if (aparent1.ObjectSnap == aparent2.ObjectSnap) continue;
                                gPoints aparentpoints = new gPoints();
                                ISegment seg1, seg2;
                                Matrix worldseg1, worldSeg2, mOseg, object2View;
                                // A line-arc pair is swapped so the arc becomes `seg1`. That lets
                                // the arc-line branch below handle both orders.
                                if (aparent1.ObjectSnap is ILineSegment  && aparent2.ObjectSnap is IArcSegment )
                                {
                                    seg1 = aparent2.ObjectSnap as ISegment;
                                    seg2 = aparent1.ObjectSnap as ISegment;
                                    worldseg1 = seg1.ECSMatrix.GetInvertion();                                  
                                    // `worldSeg2` maps the second object's space into the first's.
                                    // The pair is skipped unless `worldSeg2.Zdir.Is001()`, so both
                                    // objects share a Z direction.
                                    worldSeg2 = aparent1.Object2World * aparent2.Object2World.GetInvertion();
                                    if (!worldSeg2.Zdir.Is001()) continue;
                                    // `mOseg` takes the second segment from its own ECS into the
                                    // first object's space. `object2View` then carries results
                                    // from that space into view coordinates.
                                    mOseg = seg2.ECSMatrix.GetInvertion() * worldSeg2;
                                    object2View = aparent2.Object2World * render.CurrentMatrix;
                                }
                                else
                                {
                                    seg1 = aparent1.ObjectSnap as ISegment;
                                    seg2 = aparent2.ObjectSnap as ISegment;
                                    worldseg1 = seg1.ECSMatrix.GetInvertion();
                                    worldSeg2 = aparent2.Object2World * aparent1.Object2World.GetInvertion();
                                    if (!worldSeg2.Zdir.Is001()) continue;
                                    mOseg = seg2.ECSMatrix.GetInvertion() * worldSeg2;
                                    object2View = aparent1.Object2World * render.CurrentMatrix;
                                }
                                if (seg1 is ILineSegment && seg2 is ILineSegment)
                                {
                                    ILineSegment p1 = seg1 as ILineSegment;
                                    ILineSegment p2 = seg2 as ILineSegment;

                                    gPoint m1 = worldseg1.Transform(p1.StartPoint);
                                    gPoint m2 = worldseg1.Transform(p1.EndPoint);
                                    gPoint m3 = mOseg.Transform(p2.StartPoint);
                                    gPoint m4 = mOseg.Transform(p2.EndPoint);
                                    Vector normal133 = null;
                                    // The plane through three of the endpoints must exist, and the
                                    // fourth endpoint must lie on it within length tolerance.
                                    // Otherwise the two lines are skipped as non-coplanar.
                                    if (!Vector.CalculateNormal3P(m1, m2, m3, out normal133)) continue;
                                    if (!Globals.AreEqualLength(Globals.DistancePointToPlane(m4, normal133, m1),0)) continue;
                                    
                                    Matrix tmpmat13 = new Matrix();
                                    // Rotates into the lines' common plane so a 2D line-line
                                    // intersection applies. The result is transformed back with
                                    // the inverse afterwards.
                                    tmpmat13.ApplyWCS2ECS(normal133);
                                    gPoint out13 = new gPoint();
                                    gPoint m13 = tmpmat13.Transform(m1);
                                    gPoint m23 = tmpmat13.Transform(m2);
                                    gPoint m33 = tmpmat13.Transform(m3);
                                    gPoint m43 = tmpmat13.Transform(m4);
                                    if (Globals.IntersectionLL2D(m13, m23, m33, m43, out13)==0) continue;
                                    // An apparent intersection must lie off both segments. A point
                                    // on either one is a real intersection and is left to the
                                    // INTERS mode.
                                    if (Globals.PointOnLine(m13, m23, out13) || Globals.PointOnLine(m33, m43, out13)) continue;
                                    out13 = tmpmat13.GetInvertion().Transform(out13);
                                    aparentpoints.Add(object2View.Transform(out13));

                                }
                                else if (seg1 is IArcSegment && seg2 is ILineSegment)
                                {
                                    IArcSegment p1 = seg1 as IArcSegment;
                                    ILineSegment p2 = seg2 as ILineSegment;

                                    gPoint m1 = worldseg1.Transform(p1.Center);
                                    gPoint m3 = mOseg.Transform(p2.StartPoint);
                                    gPoint m4 = mOseg.Transform(p2.EndPoint);

                                    // The line's endpoints must share the arc centre's height, so
                                    // all three lie in one plane parallel to the arc's.
                                    if (!(Globals.AreEqualLength(m3.z, m1.z) && Globals.AreEqualLength(m4.z, m1.z))) continue;

                                    gPoint out11 = new gPoint();
                                    gPoint out12 = new gPoint();
                                    // Up to two line-circle hits. Each hit is kept only if it lies
                                    // neither on the finite line nor on the arc's span.
                                    int intnum = Globals.IntersectionLC2D(m3, m4, m1, p1.Radius, out11, out12);
                                    if (intnum == 0) continue;
                                    if (!(Globals.PointOnLine(m3, m4, out11) || Globals.PointOnArc(m1, p1.Radius, p1.StartAngle, p1.EndAngle, out11)))
                                    {
                                        aparentpoints.Add(object2View.Transform(out11));
                                    }
                                    if (intnum == 2 && !(Globals.PointOnLine(m3, m4, out12) || Globals.PointOnArc(m1, p1.Radius, p1.StartAngle, p1.EndAngle, out12)))
                                    {
                                        aparentpoints.Add(object2View.Transform(out12));
                                    }
                                }else if ( seg1 is IArcSegment && seg2 is IArcSegment)
                                {
                                    IArcSegment p1 = seg1 as IArcSegment;
                                    IArcSegment p2 = seg2 as IArcSegment;

                                    gPoint m1 = worldseg1.Transform(p1.Center);
                                    gPoint m3 = mOseg.Transform(p2.Center);
                                    // Both arc centres must be at the same height before the
                                    // circles are intersected in 2D.
                                    if (!(Globals.AreEqualLength(m1.z, m3.z) )) continue;

                                    gPoint out11 = new gPoint();
                                    gPoint out12 = new gPoint();
                                    int intnum= Globals.IntersectionCC2D(m1, p1.Radius, m3, p2.Radius, out11, out12);
                                    if (intnum == 0) continue;
                                    // As with lines, circle-circle hits that lie on either real
                                    // arc are excluded. Only crossings of the two extensions
                                    // remain.
                                    if (!(Globals.PointOnArc(m1, p1.Radius, p1.StartAngle, p1.EndAngle, out11) || Globals.PointOnArc(m3, p2.Radius, p2.StartAngle, p2.EndAngle, out11)))
                                    {
                                        aparentpoints.Add(object2View.Transform(out11));
                                    }
                                    if (intnum == 2 && !(Globals.PointOnArc(m1, p1.Radius, p1.StartAngle, p1.EndAngle, out12) || Globals.PointOnArc(m3, p2.Radius, p2.StartAngle, p2.EndAngle, out12)))
                                    {
                                        aparentpoints.Add(object2View.Transform(out12));
                                    }
                                }
                                else
                                {
                                    continue;
                                }

                                    // Orders the pair's candidate points relative to the pick
                                    // point. Only the first point after this call is used.
                                    aparentpoints.shortByPointOrigin2d(pickpoi);
                                foreach (gPoint gp in aparentpoints)
                                {
                                    // Both extension snaps are moved onto that point and linked to
                                    // each other, so the two appear as one apparent intersection.
                                    // A later pair can move them again.
                                    aparent1.SetValue(gp.x, gp.y, gp.z);
                                    aparent2.SetValue(gp.x, gp.y, gp.z);
                                    aparent1.ReferenceObjectSnap = aparent2;
                                    aparent2.ReferenceObjectSnap = aparent1;
                                    break;
                                }
                            }
                        }

                        // Every extension candidate is added, whether or not it was paired. The
                        // temporary array is then emptied.
                        foreach (OsnapPoint p in aparent)
                        {
                            osnaps.AddItem(p);
                        }

                        aparent.RemoveAll();
                    }
                    #endregion


                    // Folds this stage's Break into the accumulated status, then resets the status
                    // and restarts the clock. The entity stage therefore gets its own full time
                    // budget.
                    DrawStatus yenim = mEntityDrawStatus;
                    if (yenim != DrawStatus.Break && preview4WindowMEntityDrawStatus == DrawStatus.Break) yenim = DrawStatus.Break;
                    preview4WindowMEntityDrawStatus = yenim;
                    mEntityDrawStatus = DrawStatus.Successed;
                    tickFast = System.Environment.TickCount;
                    if (selectObjects != null)
                    {
                        // `Globals.IntersectionViewMatrix` is static, so it is set to the current
                        // view under the shared lock and restored at the end of the block. The
                        // intersection calls below read it.
                        lock (MiviTro.Geometry.Globals.ThreadSafeStaticObject)
                        {
                            Matrix mat = Globals.IntersectionViewMatrix;
                            Globals.IntersectionViewMatrix = new Matrix(render.CurrentMatrix);

                            foreach (RenderSelect.RenterSelectObject obj in selectObjects)
                            {
                                // Stops early when the collection reports all osnaps found, when a
                                // Break is already recorded, or when time and messages say to
                                // yield.
                                if (osnaps.IsAllOsnapsFind || mEntityDrawStatus == DrawStatus.Break || System.Environment.TickCount - tickFast > AppApBreakTime &&  !MessageManager.IsMessageQueEmpty(handle, BreakMethod))
                                {
                                    mEntityDrawStatus = DrawStatus.Break;
                                    break;
                                }
                                // Each selected object carries a stack of figure items, each with
                                // its own matrix for nested placement. Every item is scanned.
                                for (int mFigStackItemInt = 0; mFigStackItemInt < obj.mFigStackItem.Length; mFigStackItemInt++)
                                {
                                    if (osnaps.IsAllOsnapsFind || mEntityDrawStatus == DrawStatus.Break || System.Environment.TickCount - tickFast > AppApBreakTime &&  !MessageManager.IsMessageQueEmpty(handle, BreakMethod))
                                    {
                                        mEntityDrawStatus = DrawStatus.Break;
                                        break;
                                    }
                                    fig = obj.mFigStackItem[mFigStackItemInt].mFigure as vdFigure;
                                    if (fig != null)
                                    {
                                        // Object matrix of this stack item, used to map the
                                        // figure's snap results and to compare instances of the
                                        // same figure.
                                        Matrix objMatrix = obj.mFigStackItem[mFigStackItemInt].mMatrix;

                                        // In apparent-intersection mode with a given reference
                                        // figure, this figure is intersected only with that
                                        // reference. The per-mode queries in the else branch are
                                        // then skipped for it.
                                        if ((mode & MiviTro.Geometry.OsnapMode.APPARENTINT) == MiviTro.Geometry.OsnapMode.APPARENTINT && ApparentEntitity != null && ApparentEntitity.ObjectSnap is vdFigure)
                                        {
                                            // Only the first stack item is used. The same figure
                                            // is skipped unless it is placed under a different
                                            // matrix than the reference.
                                            if ((ApparentEntitity.ObjectSnap != fig || !objMatrix.Equals(ApparentEntitity.Object2view)) && mFigStackItemInt <= 0)
                                            {
                                                vdFigure fig2 = ApparentEntitity.ObjectSnap as vdFigure;
                                                if (fig2 != null && !(fig2 is vdPolyhatch) && !(fig is vdPolyhatch))
                                                {
                                                    gPoints points = new gPoints();
                                                    points.MethodApplyFlag = MiviTro.Geometry.gPoints.MethodApplyFlags.DisableRemoveEqualPoints;

                                                    // Maps this figure from its ECS through its object
                                                    // matrix, then through the inverse of the
                                                    // reference's object-to-view, into the reference's
                                                    // ECS. Both figures then share coordinates.
                                                    Matrix tmatrix = fig.ECSMatrix.GetInvertion() * objMatrix * ApparentEntitity.Object2view.GetInvertion() * fig2.ECSMatrix;
                                                    vdFigure fig1 = fig;
                                                    vdPolyline polyline = fig1 as vdPolyline;

                                                    if (polyline != null)
                                                        fig1 = polyline.GetFigureAtSegmentIndex(obj.segmentIndex);
                                                    if (fig1 != null)
                                                    {
                                                        if (!tmatrix.IsUnitMatrix())
                                                        {
                                                            // A transformed clone is intersected so the stored
                                                            // figure is left unchanged. Cloning is skipped when
                                                            // the mapping is the identity.
                                                            fig1 = (vdFigure)fig1.Clone(null, 2);
                                                            fig1.Transformby(tmatrix);
                                                        }
                                                        // Bit 1 of `vdOsnapPoints.globalFlags` is set just
                                                        // for this intersection call. The XOR afterwards
                                                        // clears it again, because it was just set.
                                                        vdOsnapPoints.globalFlags |= 1;
                                                        // `VdIntExtendBoth` lets the intersection consider
                                                        // both figures extended, so results can lie beyond
                                                        // either figure's ends.
                                                        bool intersected = fig2.IntersectWith(fig1, VdConstInters.VdIntExtendBoth, points);
                                                        vdOsnapPoints.globalFlags ^= 1;
                                                        if (intersected)
                                                        {
                                                            foreach (gPoint point in points)
                                                            {
                                                                // Each result is stored as a plain INTERS snap that
                                                                // references both figures.
                                                                osnaps.AddItem(new OsnapPoint(point, MiviTro.Geometry.OsnapMode.INTERS, ApparentEntitity.Object2view, fig2.ECSMatrix, OsnapPoint.PointCoordSystem.World, new object[] { fig2, fig }, osnaps.RenderingObject as IvdRenderViewProperties));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Modes are queried one bit at a time in this fixed
                                            // order. Since each bit is handled independently, the
                                            // order mainly decides which results are found first
                                            // before the collection fills.
                                            MiviTro.Geometry.OsnapMode[] cmodes = new MiviTro.Geometry.OsnapMode[] { MiviTro.Geometry.OsnapMode.EXTENSION , MiviTro.Geometry.OsnapMode.END, MiviTro.Geometry.OsnapMode.CEN, MiviTro.Geometry.OsnapMode.INS, MiviTro.Geometry.OsnapMode.MID, MiviTro.Geometry.OsnapMode.NODE, MiviTro.Geometry.OsnapMode.QUA, MiviTro.Geometry.OsnapMode.NEA, MiviTro.Geometry.OsnapMode.APPARENTINT, MiviTro.Geometry.OsnapMode.PER, MiviTro.Geometry.OsnapMode.TANG, MiviTro.Geometry.OsnapMode.GEOCENTER };
                                            foreach (MiviTro.Geometry.OsnapMode cmode in cmodes)
                                            {
                                                MiviTro.Geometry.OsnapMode tmode = (mode & cmode);
                                                if (tmode != OsnapMode.NON)
                                                {
                                                    OsnapPoints ps = osnaps;
                                                    // EXTENSION results are written into the action's
                                                    // temporary osnaps, not into the result. That is how
                                                    // the extension region above receives candidates on
                                                    // later calls. Without an action the mode is
                                                    // skipped.
                                                    if (tmode == MiviTro.Geometry.OsnapMode.EXTENSION)
                                                    {
                                                        if (Action == null) continue;
                                                        ps = Action.TemporaryOsnaps;
                                                    }

                                                    // Snaps are requested per picked segment of the
                                                    // object, each with its own segment index.
                                                    for (int ii = 0; ii < obj.segments.Count; ii++)
                                                    {
                                                        if (osnaps.IsAllOsnapsFind || mEntityDrawStatus == DrawStatus.Break || System.Environment.TickCount - tickFast > AppApBreakTime && !MessageManager.IsMessageQueEmpty(handle, BreakMethod))
                                                        {
                                                            mEntityDrawStatus = DrawStatus.Break;
                                                            break;
                                                        }
                                                        bool skipFigureGetOsnaps = false;
                                                        // Tangent snap while a single grip of one selected
                                                        // line is being moved. The fixed end of that line is
                                                        // used as the reference point instead of `LastPoi`.
                                                        if (tmode == MiviTro.Geometry.OsnapMode.TANG && obj.segments.Count == 1 && Action is CmdMoveGripPoints)
                                                        {
                                                            CmdMoveGripPoints cc = Action as CmdMoveGripPoints;
                                                            if (cc.GripIndexes.Count == 1 && cc.GripIndexes[0].Count == 1 && cc.GripIndexes[0].Count == 1)
                                                            {
                                                                if (cc.Selection.Count  == 1  )
                                                                {
                                                                    if (cc.Selection[0] is vdLine  )
                                                                    {
                                                                        vdLine cc1 = cc.Selection[0] as vdLine;
                                                                        gPoint pickpoi2 = LastPoi ;
                                                                        // Grip 1 is the moving end point, so the reference
                                                                        // is the start point. Grip 0 is the moving start
                                                                        // point, so the reference is the end point. Both are
                                                                        // mapped from world to view.
                                                                        if (cc.GripIndexes[0][0] == 1) pickpoi2 = Document.World2ViewMatrix.Transform(cc1.StartPoint);
                                                                        else if((cc.GripIndexes[0][0] == 0)) pickpoi2 = Document.World2ViewMatrix.Transform(cc1.EndPoint);
                                                                        // Suppresses the general `getOsnapPoints` call
                                                                        // below, so the figure is not queried twice for this
                                                                        // mode.
                                                                        skipFigureGetOsnaps = true;
                                                                        fig.getOsnapPoints(objMatrix, tmode, pickpoi, pickpoi2, obj.segments[ii].segmentIndex, ps );
                                                                    }
                                                                    else if(cc.Selection[0] is vdPolyline  )
                                                                    {
                                                                        vdPolyline cc1 = cc.Selection[0] as vdPolyline;
                                                                        // An open, spline-flag-Both polyline with exactly
                                                                        // two vertices and zero bulge on the first is
                                                                        // treated like a straight line. Its other vertex
                                                                        // becomes the tangent reference.
                                                                        if (cc1.Flag == enumPolyFlag.Open && cc1.SPlineFlag == enumPolySplineFlag.Both && cc1.VertexList.Count == 2 && cc1.VertexList[0].Bulge == 0 )
                                                                        {
                                                                            gPoint pickpoi2 = LastPoi;
                                                                            if (cc.GripIndexes[0][0] == 1) pickpoi2 = Document.World2ViewMatrix.Transform(cc1.VertexList[0]);
                                                                            else if ((cc.GripIndexes[0][0] == 0)) pickpoi2 = Document.World2ViewMatrix.Transform(cc1.VertexList[1]);
                                                                            skipFigureGetOsnaps = true;
                                                                            fig.getOsnapPoints(objMatrix, tmode, pickpoi, pickpoi2, obj.segments[ii].segmentIndex, ps);
                                                                        }
                                                                    }

                                                                }
                                                            }
                                                             
                                                        }

                                                        if (!skipFigureGetOsnaps) fig.getOsnapPoints(objMatrix, tmode, pickpoi, LastPoi, obj.segments[ii].segmentIndex, ps);
                                                    }
                                                }
                                            }


                                            // Perpendicular snap while dragging one grip of one
                                            // selected polyline. The figure is queried again
                                            // against each neighbouring vertex of that grip, with
                                            // the full `mode` and results added to `osnaps`.
                                            if ((mode & MiviTro.Geometry.OsnapMode.PER) == MiviTro.Geometry.OsnapMode.PER && obj.segments.Count == 1 && Action is CmdMoveGripPoints)
                                            {
                                                CmdMoveGripPoints cc = Action as CmdMoveGripPoints;
                                                if (cc.GripIndexes.Count == 1 && cc.GripIndexes[0].Count == 1 )
                                                {
                                                    if (cc.Selection.Count  == 1  )
                                                    {
                                                        if (cc.Selection[0] is vdPolyline  )
                                                        {
                                                            vdPolyline cc1 = cc.Selection[0] as vdPolyline;
                                                            if (cc1.SPlineFlag == enumPolySplineFlag.Both)
                                                            {
                                                                int gripLocation = cc.GripIndexes[0][0];
                                                                // For example, grip 2 on a four-vertex polyline
                                                                // queries against vertices 1 and 3. Grip 0 has no
                                                                // previous vertex and queries only against vertex 1.
                                                                // The last grip queries only against the one before
                                                                // it.
                                                                if (gripLocation < cc1.VertexList.Count)
                                                                {
                                                                    if (gripLocation > 0) fig.getOsnapPoints(objMatrix, mode, pickpoi,
                                                                            Document.World2ViewMatrix.Transform (cc1.VertexList[gripLocation - 1]), obj.segments[0].segmentIndex, osnaps);

                                                                    if (gripLocation < cc1.VertexList.Count - 1) fig.getOsnapPoints(objMatrix, mode, pickpoi, 
                                                                            Document .World2ViewMatrix.Transform ( cc1.VertexList[gripLocation + 1]), obj.segments[0].segmentIndex, osnaps);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // Real intersections are searched only from the first
                                            // stack item. Polylines are again reduced to the
                                            // segment at the picked index.
                                            if ((mode & MiviTro.Geometry.OsnapMode.INTERS ) == MiviTro.Geometry.OsnapMode.INTERS)
                                            {

                                                if (mFigStackItemInt > 0) continue;
                                                vdFigure fig1 = fig;
                                                vdPolyline polyline = fig1 as vdPolyline;
                                                if (polyline != null) fig1 = polyline.GetFigureAtSegmentIndex(obj.segmentIndex);
                                                if (fig1 == null) continue;

                                                // Every selected object, including this one, is a
                                                // candidate partner. Each partner gets the same
                                                // early-exit checks.
                                                foreach (RenderSelect.RenterSelectObject objPolyline in selectObjects)
                                                {
                                                    if (osnaps.IsAllOsnapsFind || mEntityDrawStatus == DrawStatus.Break || System.Environment.TickCount - tickFast > AppApBreakTime &&  !MessageManager.IsMessageQueEmpty(handle, BreakMethod))
                                                    {
                                                        mEntityDrawStatus = DrawStatus.Break;
                                                        break;
                                                    }
                                                    for (int mFigStackItemInt2 = 0; mFigStackItemInt2 < objPolyline.mFigStackItem.Length; mFigStackItemInt2++)
                                                    {
                                                        if (osnaps.IsAllOsnapsFind || mEntityDrawStatus == DrawStatus.Break || System.Environment.TickCount - tickFast > AppApBreakTime &&  !MessageManager.IsMessageQueEmpty(handle, BreakMethod))
                                                        {
                                                            mEntityDrawStatus = DrawStatus.Break;
                                                            break;
                                                        }

                                                        vdFigure fig2 = objPolyline.mFigStackItem[mFigStackItemInt2].mFigure as vdFigure;
                                                        Matrix objMatrix2 = objPolyline.mFigStackItem[mFigStackItemInt2].mMatrix;

                                                        {
                                                            vdPolyline TmpPoly = fig2 as vdPolyline;
                                                            if (TmpPoly != null)
                                                            {
                                                                // Partner polylines are likewise reduced to their
                                                                // picked segment figure.
                                                                fig2 = TmpPoly.GetFigureAtSegmentIndex(objPolyline.segmentIndex);
                                                                vdCurve TmpCurve = fig2 as vdCurve;
                                                                // When the partner is the same polyline instance
                                                                // under the same matrix, vertex joints stand in for
                                                                // self-intersection. Non-curve segments are skipped.
                                                                if (TmpPoly == fig && objMatrix.Equals(objMatrix2))
                                                                {
                                                                    if (TmpCurve == null) continue;
                                                                
                                                                    gPoint p1 = null, p2 = null;
                                                                    
                                                                    gPoint polystart = TmpPoly.getStartPoint();
                                                                    gPoint polyend = TmpPoly.getEndPoint();
                                                                    // A polyline counts as closed when its overall start
                                                                    // and end coincide. An open polyline's own ends are
                                                                    // not joints, so segment ends equal to them are left
                                                                    // out.
                                                                    bool isclosed = polystart.AreEqual ( polyend);

                                                                    gPoint obalypStrt = TmpCurve.getStartPoint();
                                                                    gPoint obalypEnd = TmpCurve.getEndPoint();
                                                                    if (isclosed || (!obalypStrt.AreEqual(polystart) && !obalypStrt.AreEqual(polyend)))
                                                                    {
                                                                        obalypStrt = objPolyline.mFigStackItem[mFigStackItemInt2].mMatrix.Transform(obalypStrt);
                                                                        // Joint points are mapped by the partner item's
                                                                        // matrix, projected to pixels, and then tested
                                                                        // against the cursor square `swrRgn`.
                                                                        p1 = render.View2PixelMatrix.projectTransform(obalypStrt);
                                                                    }
                                                                    if (isclosed || (!obalypEnd.AreEqual(polystart) && !obalypEnd.AreEqual(polyend)))
                                                                    {
                                                                        obalypEnd = objPolyline.mFigStackItem[mFigStackItemInt2].mMatrix.Transform(obalypEnd);
                                                                        p2 = render.View2PixelMatrix.projectTransform(obalypEnd);
                                                                    }
                                                                        
                                                                    if (p1 != null && swrRgn.Contains((int)p1.x, (int)p1.y))
                                                                    {
                                                                        // Joint snaps are stored as INTERS in world
                                                                        // coordinates with identity matrices, referencing
                                                                        // the partner figure.
                                                                        osnaps.AddItem(new OsnapPoint(obalypStrt, MiviTro.Geometry.OsnapMode.INTERS, Matrix.Identity, Matrix.Identity, OsnapPoint.PointCoordSystem.World, objPolyline.mFigStackItem[mFigStackItemInt2].mFigure, osnaps.RenderingObject as IvdRenderViewProperties));
                                                                    }
                                                                    if (p2 != null && swrRgn.Contains((int)p2.x, (int)p2.y))
                                                                    {
                                                                        osnaps.AddItem(new OsnapPoint(obalypEnd, MiviTro.Geometry.OsnapMode.INTERS, Matrix.Identity, Matrix.Identity, OsnapPoint.PointCoordSystem.World, objPolyline.mFigStackItem[mFigStackItemInt2].mFigure, osnaps.RenderingObject as IvdRenderViewProperties));
                                                                    }

                                                                    // The same-polyline case ends here, so the general
                                                                    // intersection below is not run for it.
                                                                    continue;
                                                                }
                                                            }
                                                        }
                                                        // Other figures, or the same figure placed under a
                                                        // different matrix, are intersected. Only the
                                                        // partner's first stack item is used.
                                                        if (fig2 != null && (fig2 != fig || !objMatrix.Equals(objMatrix2)))
                                                        {
                                                            if (mFigStackItemInt2 <= 0)
                                                            {
                                                                gPoints points = new gPoints();
                                                                points.MethodApplyFlag = MiviTro.Geometry.gPoints.MethodApplyFlags.DisableRemoveEqualPoints;

                                                                // Hatch figures never take part in intersection
                                                                // snapping.
                                                                if (!(fig1 is vdPolyhatch) && !(fig2 is vdPolyhatch))
                                                                {
                                                                    // Maps the partner from its ECS through its object
                                                                    // matrix and the inverse of this object's matrix
                                                                    // into this figure's ECS. As above, a clone is
                                                                    // transformed only when needed.
                                                                    Matrix tmatrix = fig2.ECSMatrix.GetInvertion() * objMatrix2 * objMatrix.GetInvertion() * fig.ECSMatrix;
                                                                    if (!tmatrix.IsUnitMatrix())
                                                                    {
                                                                        fig2 = (vdFigure)fig2.Clone(null, 2);
                                                                        fig2.Transformby(tmatrix);
                                                                    }
                                                                   
                                                                    if (fig1.IntersectWith(fig2, VdConstInters.VdIntExtendBoth, points))
                                                                    {
                                                                        foreach (gPoint point in points)
                                                                        {
                                                                            // Each hit references both figures and is stored
                                                                            // with this figure's matrices. The loop stops as
                                                                            // soon as the collection reports it is full.
                                                                            osnaps.AddItem(new OsnapPoint(point, MiviTro.Geometry.OsnapMode.INTERS, objMatrix, fig.ECSMatrix, OsnapPoint.PointCoordSystem.World, new object[] { fig, objPolyline.mFigStackItem[mFigStackItemInt2].mFigure }, osnaps.RenderingObject as IvdRenderViewProperties));
                                                                            if (osnaps.IsAllOsnapsFind) break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // Leaves the stack-item loop once the collection is
                                            // full.
                                            if (osnaps.IsAllOsnapsFind) break;
                                        }
                                    }

                                }


                            }
                            // Restores the static intersection view matrix saved before the loop.
                            Globals.IntersectionViewMatrix = mat;
                        }
                    }
                    // A Break in any stage makes the whole entity search count as broken.
                    if (mEntityDrawStatus == DrawStatus.Break || preview4WindowMEntityDrawStatus == DrawStatus.Break) mEntityDrawStatus = DrawStatus.Break;
                }
                // Pops the freeze pushed before selection, closing the bracket.
                Document.PopFreezeActions();
            }

            // A search that ran to the end without a Break is marked complete. `IsAllOsnapsFind`
            // stays false only when the search was interrupted.
            if (!osnaps.IsAllOsnapsFind && mEntityDrawStatus != DrawStatus.Break)
                osnaps.IsAllOsnapsFind = true;

            // Removes snaps hidden by the layout's applied sections and snaps not visible in 3D.
            // Both filters run before the 3D nearest point is added.
            osnaps.FilterOutSectionClipVisible_All(AppliedSections());
            osnaps.FilterOut3dVisible_All();

            if (point3d != null)
                osnaps.AddItem(point3d);

            // An interrupted search turns the action's successful draw status into Break, so the
            // caller can tell that the result may be partial.
            if (Action != null && Action.MouseArgs.EntityDrawStatus == DrawStatus.Successed && !osnaps.IsAllOsnapsFind) Action.MouseArgs.EntityDrawStatus = DrawStatus.Break;

            // Null is returned only for an interrupted search that found nothing. A completed
            // search with no points returns an empty collection.
            if (osnaps.Count == 0 && !osnaps.IsAllOsnapsFind) return null;
            return osnaps;
        }
    }

}
