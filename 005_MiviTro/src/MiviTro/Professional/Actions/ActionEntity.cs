/*
 * ActionEntity is the base for interactive actions that show a live preview of a figure while the
 * user picks points. The constructor turns the reference point from user to world coordinates.
 * Every mouse move and the final pick pass through getUserCSPositionChanged into
 * OnMyPositionChanged, and then the figure is updated. PureDraw draws the figure through
 * DrawEntity and then the base rubber-band drawing. In a split layout with the MultiViewDraw flag
 * set, it also draws the figure again in every other visible viewport.
 */
using System;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Geometry;
using MiviTro.Professional.Utilities;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using MiviTro.Actions;
using MiviTro.Professional.ActionUtilities;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.Constants;
using MiviTro.Professional.Dialogs;
using MiviTro.Render;
using MiviTro.Professional.vdDimensions;

namespace MiviTro.Professional.Actions
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [Guid("D59854C6-B5B2-4b8c-80E7-506E15A9B1A8")]
    [ComDefaultInterface(typeof(IBaseAction))]
    public abstract class ActionEntity:ActionGetRefPoint
    {
        /// <summary>
        /// Layout that owns the action; its document supplies the user/world matrices, the undo
        /// history and the modify-event freeze used while drawing.
        /// </summary>
        vdLayout mLayout;
        public vdLayout Layout
        {
            get { return mLayout; }
        }
        public ActionEntity(gPoint reference, vdLayout layout)
        {
            mLayout = layout;
            // A null reference leaves ReferencePoint untouched; otherwise the user-space point is
            // stored in world coordinates.
            if (reference != null)
                ReferencePoint = mLayout.Document.User2WorldMatrix.Transform(reference);
        }
        public override void Dispose()
        {
            base.Dispose();
            // After the base teardown, the previewed figure is updated once more so that it
            // reflects its last state.
            if (Entity != null)
                Entity.Update();
        }

        public override ValuePointCoordinateSystem ValuePointCS
        {
            get { return ValuePointCoordinateSystem.User; }
        }

        protected override void OnFinishAction()
        {
            base.OnFinishAction();
            // The final pick uses the osnap/ortho-adjusted mouse location rather than the raw
            // cursor position.
            gPoint pt = getUserCSPositionChanged(OsnapOrthoMouseLocation, true);
            OnMyPositionChanged(pt);
            if (Entity != null && needUpdate)
                Entity.Update();
        }
        
        /// <summary>
        /// Hook for derived actions: it receives the current point already converted by
        /// getUserCSPositionChanged.
        /// </summary>
        protected virtual void OnMyPositionChanged(gPoint newPosition) { }

        protected override void OnPositionChanged(gPoint newPosition)
        {
            base.OnPositionChanged(newPosition);
            gPoint pt = getUserCSPositionChanged(newPosition, false);
            OnMyPositionChanged(pt);
            if (needUpdate && Entity != null)
                Entity.Update();
        }
        /// <summary>
        /// Returns a copy when the figure is not kept in user coordinates. A point with a Z value,
        /// or one that was typed rather than picked, gets the full World2User transform. A plain
        /// picked point goes through the layout's RealWorldToRealUCSPoint with 0.0.
        /// </summary>
        private gPoint getUserCSPositionChanged(gPoint pt, bool isFinish)
        {
            if (!this.IsEntityInUserCS)
                return new gPoint(pt);
            if (HasPointZValue || IsParsed)
                return Layout.Document.World2UserMatrix.Transform(pt);
            return Layout.RealWorldToRealUCSPoint(pt, 0.0);
        }
        protected virtual vdRender.DrawStatus OnBeforeDrawEntity()
        {
            return vdRender.DrawStatus.Successed;
        }

        protected virtual vdRender.DrawStatus OnAfterDrawEntity()
        {
            return vdRender.DrawStatus.Successed;
        }

        protected virtual bool IsEntityInUserCS
        {
            get { return true; }
        }
        /// <summary>
        /// Drawing the temporary figure must not leave undo records or fire modify events, so both
        /// are disabled here and popped in matching order before returning. The mDraw3DFlag and the
        /// render's drawing extents are saved and restored around the draw. The steps chain:
        /// OnBeforeDrawEntity, then Draw, then OnAfterDrawEntity, and the chain stops at the first
        /// status other than Successed.
        /// </summary>
        protected virtual vdRender.DrawStatus DrawEntity()
        {
            vdRender.DrawStatus state = vdRender.DrawStatus.Successed;
            if (this.Entity == null)
                return state;
            Layout.Document.UndoHistory.PushEnable(false);
            Layout.Document.FreezeModifyEvents.Push(true);
            // While it draws, the figure's NeedDocument requests are answered with the layout's
            // document; the handler is detached after drawing.
            Entity.NeedDocument += new vdBaseObject.NeedDocumentEventHandler(ent_NeedDocument);
            vdFigure tempFig = Entity;
            // The figure's coordinates are in user space, so User2World is pushed for the draw and
            // popped after it.
            if (IsEntityInUserCS)
                Render.PushMatrix(Layout.Document.User2WorldMatrix);
            Draw3DFlagEnum draw3DFlag = Entity.mDraw3DFlag;
            Entity.mDraw3DFlag = Draw3DFlagEnum.ExcludeFromList;
            MiviTro.Geometry.Box db = this.Render.DrawingExtents;
            Box boundBox = tempFig.BoundingBox;
            // The extents are narrowed to the figure's bounding box; when the render accepts them,
            // the document's sections and lights are applied to it.
            if (Render.SetDrawEntities(true, boundBox))
                Layout.Document.ActionApplySectionAndLights(Render);
            state = OnBeforeDrawEntity();
            if (state == MiviTro.Render.vdRender.DrawStatus.Successed)
                state = tempFig.Draw(Render);
            if (state == MiviTro.Render.vdRender.DrawStatus.Successed)
                state = OnAfterDrawEntity();
            Entity.mDraw3DFlag = draw3DFlag;
            if (IsEntityInUserCS)
                Render.PopMatrix();
            this.Render.SetDrawEntities(false, db);
            tempFig.NeedDocument -= new vdBaseObject.NeedDocumentEventHandler(ent_NeedDocument);
            Layout.Document.UndoHistory.PopEnable();
            Layout.Document.FreezeModifyEvents.Pop();
            return state;
        }
        void ent_NeedDocument(vdBaseObject sender, ref vdDocument document)
        {
            document = Layout.Document;
        }
        /// <summary>
        /// Null by default, which makes DrawEntity a no-op; derived actions return the figure they
        /// preview.
        /// </summary>
        public virtual vdFigure Entity
        {
            get { return null; }
        }
        public override bool HideRubberLine
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// When false, position changes still reach OnMyPositionChanged but do not call
        /// Entity.Update.
        /// </summary>
        public virtual bool needUpdate
        {
            get { return true; }
        }
        void DrawItems()
        {
            DrawEntity();
            base.PureDraw();
        }


        protected override void PureDraw()
        {
            DrawItems();
            if ((Render.GlobalProperties.ActionProperties & vdRenderGlobalProperties.ActionFlags.MultiViewDraw) == vdRenderGlobalProperties.ActionFlags.MultiViewDraw)
            {
                vdViewport vp = Render.OwnerObject as vdViewport;
                if (vp != null)
                {
                    if (vp.LayoutRender != null)
                    {
                        vdLayout layout = vp.LayoutRender.OwnerObject as vdLayout;
                        // Only split layouts are redrawn per viewport. The current clip polygon is
                        // popped here and re-pushed at the end, so the clip stack is the same on
                        // exit as on entry.
                        if (layout is vdLayoutSplit)
                        {
                            Render.PopClipPolygon();
                            ((VportMultiRender)vp.Render).IsDrawable = true;
                            System.Drawing.Point upperleft = Render.UpperLeft;
                            int width = Render.Width;
                            int height = Render.Height;
                            vdRender.VdConstPerspectiveMod perspectiveMod = Render.PerspectiveMod;
                            // Cloned so that the saved center stays independent of the ViewCenter
                            // values assigned in the loop.
                            gPoint viewcenter = (gPoint)Render.ViewCenter.Clone();
                            double viewSize = Render.ViewSize;
                            gPoints grvpoints;
                            // Each other visible viewport gets this render's view set to its own
                            // view. Its clip boundary is mapped from layout pixels into this
                            // render's world space, so the preview is clipped to that viewport's
                            // area.
                            foreach (object var in layout.Entities)
                            {
                                vdViewport vpNext = var as vdViewport;
                                if (vpNext == vp)
                                    continue;
                                if (vpNext != null)
                                {
                                    if (vpNext.IsVisible())
                                    {
                                        grvpoints = vpNext.ClipBoundaryPoints;
                                        Render.UpperLeft = vpNext.Render.UpperLeft;
                                        Render.Width = vpNext.Render.Width;
                                        Render.Height = vpNext.Render.Height;
                                        Render.ViewCenter = vpNext.Render.ViewCenter;
                                        Render.ViewSize = vpNext.Render.ViewSize;
                                        Render.PerspectiveMod = vpNext.Render.PerspectiveMod;
                                        (vpNext.LayoutRender.World2Pixelmatrix * Render.Pixel2Worldmatrix).Transform(grvpoints);
                                        Render.UpdateProperties();
                                        Render.PushClipPolygon(grvpoints);
                                        Render.PushToViewMatrix();
                                        Render.PushMatrix(vpNext.Render.CurrentMatrix);
                                        DrawEntity();
                                        Render.PopMatrix();
                                        Render.PopMatrix();
                                        Render.PopClipPolygon();
                                        Render.UpdateProperties();
                                    }
                                }
                            }
                            // The saved view state is restored before this viewport's own clip
                            // boundary is pushed back.
                            Render.UpperLeft = upperleft;
                            Render.Width = width;
                            Render.Height = height;
                            Render.PerspectiveMod = perspectiveMod;
                            Render.ViewCenter = viewcenter;
                            Render.ViewSize = viewSize;
                            ((VportMultiRender)vp.Render).IsDrawable = false;
                            Render.UpdateProperties();
                            grvpoints = vp.ClipBoundaryPoints;
                            (vp.LayoutRender.World2Pixelmatrix * vp.Render.Pixel2Worldmatrix).Transform(grvpoints);
                            Render.PushClipPolygon(grvpoints);
                        }
                    }
                }
            }
        }
    }

    public class ActionEntityEx : ActionEntity
    {
        public ActionEntityEx(gPoint reference, vdLayout layout)
            : base(reference, layout)
        {
        }
    }
}
