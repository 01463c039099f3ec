/*
 * Routes mouse messages from the host control to the action on top of the action stack of the
 * layout or its active viewport. Mouse pixels become world and UCS points, with ortho and
 * polar-track adjustment, before the action sees them. Wheel zoom works in both parallel and
 * perspective projections, grouped in the undo history without marking the document modified.
 * Grip, cursor, resize and axis-drawing helpers share the same state: the Actions stacks,
 * ActiveViewPort, the saved cursor and the document's matrices. Static helpers drop view or world
 * points onto an ECS or UCS elevation plane.
 */
using System;
using System.Collections.Generic;
using MiviTro.Serialize;
using MiviTro.Geometry;
using System.Drawing;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdFigures;
using MiviTro.Render;
using MiviTro.Actions;
using MiviTro.Professional.ActionUtility;
using MiviTro.Professional.Actions;

namespace MiviTro.Professional.vdPrimaries
{
    public partial class vdLayout : vdPrimary, UndoRedo.IInvalidate, IvdLayout
    {
        /// <summary>
        /// Reads ActiveRender, so while a viewport is active this reflects the viewport's
        /// projection, not the layout's own render.
        /// </summary>
        internal bool IsPerspectiveActive
        {
            get
            {
                return (ActiveRender.PerspectiveMod == vdRender.VdConstPerspectiveMod.PerspectON);
            }
        }

        /// <summary>
        /// Gets or sets the elevation (z) value for mouse input.
        /// </summary>
        [GlobalizedCategory("Grid")]
        [GlobalizedDisplayName("MouseElevation")]
        [GlobalizedDescription("Get/Set a value in Drawing Units used to add a Zvalue to mouse position relative to Current UCS.")]
        public double MouseElevation
        {
            get { return mElevation; }
            set { mElevation = value; }
        }

        /// <summary>
        /// Returns early for a null action, and also when a single grip-location action is active
        /// and the pointer is still within half a scaled grip of the action's stored GDI location.
        /// For example, with a scaled grip size of 10 any move of 5 pixels or less is ignored.
        /// Otherwise the pixel is adjusted, polar-track feedback is drawn, and the action gets the
        /// adjusted event.
        /// </summary>
        void MouseMoveImp(BaseAction Action, MouseEventArgs e, bool IsIdle)
        {
            if (Action == null)
                return;
            if (Action.IsGripLocation && OverAllActiveActions != null &&
                OverAllActiveActions.Count == 1 && Globals.AreEqual(Action.GdiMouseLocation,
                new System.Drawing.Point(e.X, e.Y), Action.Render.GlobalProperties.GripSizeScaled / 2))
                return;
            gPoint cursorpos = new gPoint();
            gPoint orthoPoint = new gPoint();
            System.Drawing.Point drawPoints = new System.Drawing.Point(e.X, e.Y);
            // The pixel point and both world points are passed by ref and may come back changed.
            // The return value becomes the action's polar-track flag.
            bool PolarTrackLocation = GetFixMousePos(Action, ref drawPoints, ref cursorpos, ref orthoPoint, true);
            // A new event carries the possibly adjusted pixel position. Button, click count and
            // wheel delta are copied from the original event.
            MouseEventArgs newE = new MouseEventArgs(e.Button, e.Clicks, drawPoints.X, drawPoints.Y, e.Delta);
            Action.IsPolarTrackOn = PolarTrackLocation;
            if (PolarTrackLocation)
            {
                // The polar-track bitmap is only drawn when the action has a reference point. Both
                // ends are converted into user coordinates first.
                gPoint p0 = Action.ReferencePoint == null ? null : Document.World2UserMatrix.Transform(Action.ReferencePoint);
                if (p0 != null)
                {
                    gPoint p1 = Document.World2UserMatrix.Transform(orthoPoint);
                    OnDrawNewPolarTrackBitmap(Action, p0, p1);
                }
            }
            //Call the tooltip
            Document.OverAllToolTip.TestPoint = new System.Drawing.Point(e.X, e.Y);
            Action.MouseMove(newE, cursorpos, orthoPoint);
        }

        /// <summary>
        /// Occurs after a user has clicked the mouse on a control.
        /// </summary>
        /// <param name="sender">the control that sent the event</param>
        /// <param name="e"></param>
        public virtual void MouseClick(object sender, MouseEventArgs e)
        {
            // A click first makes this layout the document's active layout, so the action lookup
            // below runs against it.
            if (Document != null) if (!IsActive) Document.ActiveLayOut = this;
            BaseAction Action = GetActionForWindowMessage(sender, MessageType.MouseClick, e);
            if (Action == null)
                return;
            Action.MouseClick(e);

        }

        /// <summary>
        /// This method is called by base action if mouse double click detected.
        /// It used internaly to activate viewports.
        /// </summary>
        /// <param name="sender">the control that sent the event</param>
        /// <param name="e">the mouse event parameters</param>
        public virtual void MouseDoubleClick(object sender, MouseEventArgs e)
        {

            if (Document != null) if (!IsActive) Document.ActiveLayOut = this;
            BaseAction Action = GetActionForWindowMessage(sender, MessageType.MouseDoubleClick, e);
            if (Action == null)
                return;
            // Starts from the current viewport. A left double-click may then pick a different one,
            // through a filtered grip select first and then a plain pick at the pointer.
            vdFigures.vdViewport vPort = ActiveViewPort;
            if (e.Button == MouseButtons.Left)
            {
                vdFigure ent = getFilterSelect(Action, vdDocument.LockLayerMethodEnum.EnableGetObjectGrip, Professional.Constants.VdConstFilterFig.FILTERFIG_GETEPOINTNTITY);
                if (ent == null)
                    ent = GetEntityFromPoint(new System.Drawing.Point(e.X, e.Y), Render.GlobalProperties.PickSizeScaled, true, vdDocument.LockLayerMethodEnum.EnableGetObjectGrip);
                if (ent == null)
                {
                    // No entity under the pointer: the viewport under the point is used, which may
                    // be null.
                    vPort = GetViewportFromPoint(new System.Drawing.Point(e.X, e.Y));
                }
                else if (ent is vdFigures.vdViewport)
                    vPort = ent as vdFigures.vdViewport;
            }
            // If the double-click changed the viewport, it is only switched and the action does
            // not see the double-click. For example, the first double-click inside an inactive
            // viewport activates it, and a second one reaches the action.
            if (ActiveViewPort != vPort)
                ActiveViewPort = vPort;
            else
                Action.MouseDoubleClick(e);
        }

        /// <summary>
        /// On a non-null cursor, the control's current cursor is saved only if nothing is saved
        /// yet. Repeated calls therefore keep the first cursor, and a null call restores it and
        /// clears the saved slot. A null call with nothing saved changes nothing.
        /// </summary>
        internal void ShowCursor(Cursor cur)
        {
            if (cur != null)
            {
                if (saveCursor == null) saveCursor = BaseAction.GetControlWindowCursor(this.Render.GraphicsContext.control);
                BaseAction.SetControlWindowCursor(this.Render.GraphicsContext.control, cur);
            }
            else
            {
                if (saveCursor != null)
                {
                    BaseAction.SetControlWindowCursor(this.Render.GraphicsContext.control, saveCursor);
                }
                saveCursor = null;
            }
        }

        /// <summary>
        /// Occurs when the mouse pointer enters the control.
        /// This method is called when mouse enters a window control associated with this object.
        /// </summary>
        /// <param name="sender">the control that sent the event</param>
        /// <param name="e">the event parameters</param>
        public virtual void MouseEnter(object sender, EventArgs e)
        {
            BaseAction Action = GetActionForWindowMessage(sender, MessageType.MouseEnter, e);
            if (Action == null)
                return;
            // Focus goes to the control of the active action render, which is the viewport's when
            // one is active. It only happens when the document enables auto focus.
            System.Windows.Forms.Control ctrl = ActiveActionRender.control;
            if (Document.EnableAutoFocus)
            {
                if (ctrl != null && !ctrl.Focused)
                    ctrl.Focus();
            }
            Action.MouseEnter();
        }

        /// <summary>
        /// Occurs when the mouse pointer leaves the window.
        /// </summary>
        /// <param name="sender">the control that sent the event</param>
        /// <param name="e">the event parameters</param>
        public virtual void MouseLeave(object sender, EventArgs e)
        {
            BaseAction Action = GetActionForWindowMessage(sender, MessageType.MouseLeave, e);
            if (Action == null)
                return;
            Action.MouseLeave();
        }

        /// <summary>
        /// Zooms about the pointer. When no view is given, the active viewport is used, or the
        /// layout itself; a split layout prefers the viewport under the pointer. Perspective views
        /// move the camera matrix, while parallel views rescale ViewSize and recenter.
        /// </summary>
        internal void DoMouseWheelZoom(MouseEventArgs e, IvdRenderingView rview)
        {
            System.Drawing.Point cp = new System.Drawing.Point(e.X, e.Y);
            if (rview == null)
            {
                rview = ActiveViewPort == null ? this : ActiveViewPort;
                if (this is vdLayoutSplit)
                {
                    vdViewport v = this.GetViewportFromPoint(e.Location);
                    if (v != null)
                        rview = v;
                }
            }
            if (rview == null) return;
            cp = new System.Drawing.Point(e.X, e.Y);
            if (rview.Render.PerspectiveMod == vdRender.VdConstPerspectiveMod.PerspectON)
            {
                gPoint p0, p1;
                // The near/far pair gives a depth range (x minus y). A range of zero within
                // tolerance is replaced by 1 so the 5% floor below stays meaningful.
                var nearfar = rview.Render.GetNearFarHeight();
                var FarMNearFar = nearfar.x - nearfar.y;
                if (Globals.AreEqual(FarMNearFar, 0.0, Globals.Default3DMatrixEquality))
                    FarMNearFar = 1.0;
                var currMat = rview.Render.GetProjectionMatrix();
                gPoint p00 = null;
                double z_cp = 1.0;
                System.Drawing.Point cp00 = new System.Drawing.Point(cp.X, cp.Y);
                // Finds the 3D point under the cursor, with pixel coordinates made relative to the
                // render's upper-left corner. Its projected depth is used for the cursor and
                // center pixels below. When no point is found, depth 1.0 is used.
                p00 = rview.Render.GetPixel3dProjection(new System.Drawing.Point(cp00.X - rview.Render.UpperLeft.X, cp00.Y - rview.Render.UpperLeft.Y), -1.0);
                if (p00 != null)
                {
                    z_cp = rview.Render.ProjectTransform(p00, rview.Render.CurrentMatrix, currMat).z;
                }
                p0 = new gPoint(cp00.X, cp00.Y, z_cp);
                // p0 is the cursor pixel and p1 the view-center pixel at the same depth.
                // Unprojected, their difference is the pan that brings the cursor point to the
                // center.
                p1 = new gPoint(rview.Render.UpperLeft.X + (rview.Render.Width * 0.5), rview.Render.UpperLeft.Y + (rview.Render.Height * 0.5), z_cp);
                p0 = rview.Render.UnProjectTransform(p0, null, currMat);
                p1 = rview.Render.UnProjectTransform(p1, null, currMat);
                gPoint ORIGIN = rview.Render.UnProjectTransform(new gPoint(0, 0, 0), null, currMat);
                double FarMCam = 1.0;
                // Dolly distance is sign times (zoom scale minus 1) times the cursor depth from
                // the unprojected origin, with a floor of 5% of the depth range. Example: scale
                // 1.2, range 100, depth 2 → floor 5 → ±1.0.
                var sign = (e.Delta < 0 ? -1.0 : 1.0);
                FarMCam = (sign) * (Document.MouseWheelZoomScale - 1);
                double scale = ORIGIN.z - p0.z;
                if (scale < 0.05 * FarMNearFar)
                    scale = FarMNearFar * 0.05;
                FarMCam *= scale;
                gPoint delta = (p1 - p0);
                var dx = delta.x;
                var dy = delta.y;
                // Pans the cursor point to the center, then dollies along z. The matrix is stored
                // so the next projection matrix reflects the move.
                var mat = new Matrix(rview.Render.CurrentMatrix);
                mat.TranslateMatrix(dx, dy, 0);
                mat.TranslateMatrix(0, 0, FarMCam);
                rview.Render.CurrentMatrix = mat;
                currMat = rview.Render.GetProjectionMatrix();
                // Re-projects the same 3D point with the moved matrix and measures its new offset
                // from the center. Translating back by that offset puts the point under the cursor
                // again.
                if (p00 != null)
                {
                    z_cp = rview.Render.ProjectTransform(p00, mat, currMat).z;
                }
                p0 = new gPoint(cp00.X, cp00.Y, z_cp);
                p1 = new gPoint(rview.Render.UpperLeft.X + (rview.Render.Width * 0.5), rview.Render.UpperLeft.Y + (rview.Render.Height * 0.5), z_cp);
                p0 = rview.Render.UnProjectTransform(p0, null, currMat);
                delta = rview.Render.UnProjectTransform(p1, null, currMat) - p0;
                dx = delta.x;
                dy = delta.y;
                mat.TranslateMatrix(-dx, -dy, 0);

                rview.World2ViewMatrix = mat;
                return;
            }
            
            gPoint location;
            // Records the view point under the cursor before the size changes. A negative delta
            // multiplies ViewSize by the zoom scale and a positive one divides by it; with scale
            // 2, ViewSize 100 becomes 50 on wheel up.
            location = rview.Render.Pixel2ViewMatrix.projectTransform(new gPoint(cp.X, cp.Y));
            rview.ViewSize *= (e.Delta < 0) ? Document.MouseWheelZoomScale : (1.0 / Document.MouseWheelZoomScale);
            // With the center at zero, the cursor maps to its offset from the center. Subtracting
            // that offset from the saved point keeps the same view point under the cursor.
            rview.ViewCenter = new gPoint(0, 0, 0);
            rview.ViewCenter = rview.Render.Pixel2ViewMatrix.projectTransform(new gPoint(cp.X, cp.Y));
            rview.ViewCenter = new gPoint(location.x - rview.ViewCenter.x, location.y - rview.ViewCenter.y);
        }

        /// <summary>
        /// User code wnich is executed when mouse wheel turns around.
        /// This method is the main handler for the mouse wheel event.
        /// </summary>
        /// <param name="sender">the control that sent the event</param>
        /// <param name="e">the mouse event parameters</param>
        public virtual void MouseWheel(object sender, MouseEventArgs e)
        {
            BaseAction Action = GetActionForWindowMessage(sender, MessageType.MouseWheel, e);
            if (Action == null)
                return;
            // A zoom scale of exactly 1 disables wheel zoom. Zoom also runs for rectangle-select
            // actions, or for any action whose value type lacks HOLDKEYANDMOUSEINPUT.
            if (Document.MouseWheelZoomScale != 1.0)
            {
                if (Action is ActionGetRectFromPointSelectDCS
                    || (Action.ValueTypeProp & BaseAction.valueType.HOLDKEYANDMOUSEINPUT) != BaseAction.valueType.HOLDKEYANDMOUSEINPUT)
                {
                    bool isModified = Document.IsModified;
                    IvdRenderingView view = ActiveViewPort == null ? (IvdRenderingView)this : (IvdRenderingView)ActiveViewPort;
                    if (this is vdLayoutSplit)
                    {
                        vdViewport v = this.GetViewportFromPoint(e.Location);
                        if (v != null)
                            view = v;
                    }
                    else
                    {
                        // Outside split layouts, a wheel event outside the action's area returns
                        // before the action's own MouseWheel is called.
                        if (!Action.ContainsMouse(e))
                            return;
                    }
                    view.Render.UpdateProperties();
                    view.AddCurentZoomToHistory("WheelMouseButton");
                    bool disable = false;
                    // If the newest undo entry is tagged as a pan or wheel zoom, undo recording is
                    // turned off for this zoom. A run of wheel steps then stays one undo entry.
                    // After the zoom, the newest entry gets the tag.
                    if (Document.UndoHistory.LatestUndoHistoryValue != null && Document.UndoHistory.LatestUndoHistoryValue.Xprop != null && Document.UndoHistory.LatestUndoHistoryValue.Xprop.Equals("ActionPanOrWheelZoom"))
                    {
                        Document.UndoHistory.PushEnable(false);
                        disable = true;
                    }
                    Document.UndoHistory.StoreUndoGroup(true, "ZOOM");
                    DoMouseWheelZoom(e, view);
                    Document.UndoHistory.StoreUndoGroup(false, "ZOOM");
                    if (disable)
                        Document.UndoHistory.PopEnable();
                    if (Document.UndoHistory.Enable && Document.UndoHistory.LatestUndoHistoryValue != null)
                        Document.UndoHistory.LatestUndoHistoryValue.Xprop = "ActionPanOrWheelZoom";
                    // Restores the modified flag saved above, so zooming never leaves the document
                    // marked modified.
                    Document.IsModified = isModified;
                    view.Render.BreakOnMessage = WinMessages.MessageManager.BreakMessageMethod.ActionDraw;
                    view.Render.Invalidate(true);
                }
            }
            // Reached both when the zoom ran and when it was skipped by the scale or action-type
            // checks.
            Action.MouseWheel(e);
        }


        /// <summary>
        /// Fills cursorpos with the world point under the pixel and orthoPoint with the point the
        /// action should use. In perspective that is a copy of the cursor point, and the method
        /// returns false. Otherwise the point is dropped onto the UCS plane at the document's mouse
        /// elevation, or at the reference point's z when ortho or polar tracking is set. Returns
        /// only the polar-track result.
        /// </summary>
        private bool GetActiveActionMousePotionInWcs(BaseAction Action, System.Drawing.Point p, ref gPoint cursorpos, ref gPoint orthoPoint)
        {
            cursorpos = CursorPos(new System.Drawing.Point(p.X, p.Y));
            if (PerspectiveMod == vdRender.VdConstPerspectiveMod.PerspectON)
            {
                // CopyFrom writes into the caller's object, so orthoPoint must not be null here.
                orthoPoint.CopyFrom(cursorpos);
                return false;
            }
            bool PolarTrackLocation = false;
            bool OrthoModeLocation = false;
            orthoPoint = RealWorldToRealUCSPoint(cursorpos, Document.MouseElevation);
            // The action is told a point has a z value whenever the mouse elevation is non-zero.
            Action.HasPointZValue = (Document.MouseElevation == 0.0) ? false : true;
            if (!IsPerspectiveActive && Action.FixPointLocation != BaseAction.FixPointLocationEnum.Free)
            {
                gPoint p0 = Action.ReferencePoint == null ? null : Document.World2UserMatrix.Transform(Action.ReferencePoint);
                // The reference point is ignored while the action waits for a point, unless its
                // value type includes REFPOINT. The elevation then falls back to the mouse
                // elevation.
                if (p0 != null && Action.WaitingPoint && (Action.ValueTypeProp & BaseAction.valueType.REFPOINT) != BaseAction.valueType.REFPOINT)
                    p0 = null;
                var ucspoint = RealWorldToRealUCSPoint(cursorpos, p0 != null ? p0.z : Document.MouseElevation);
                // Ortho runs first and polar tracking refines its result, so the polar flag is the
                // one that reaches the caller.
                if ((Action.FixPointLocation & BaseAction.FixPointLocationEnum.OthoMode) == BaseAction.FixPointLocationEnum.OthoMode)
                    ucspoint = GetMouseOrthoPoint(Action, ucspoint, p0, out OrthoModeLocation);
                if ((Action.FixPointLocation & BaseAction.FixPointLocationEnum.PolarTrack) == BaseAction.FixPointLocationEnum.PolarTrack)
                    ucspoint = FixPolarTrackPoint(Action, ucspoint, p0, out PolarTrackLocation);
                if (PolarTrackLocation || OrthoModeLocation)
                {
                    Action.HasPointZValue = true;
                    orthoPoint.CopyFrom(ucspoint);
                }
            }
            // The ortho point is kept in user coordinates until here, then converted to world
            // coordinates in every non-perspective case.
            orthoPoint = Document.User2WorldMatrix.Transform(orthoPoint);
            return PolarTrackLocation;
        }


        /// <summary>
        /// Occurs when the bitmap element resizes.
        /// Use this event to handle any bitmap resize action. When the bitmap resizes
        /// there must be done any transformation to the matrix needed. 
        /// </summary>
        /// <returns>void</returns>
        public void Resize(System.Windows.Forms.Control control)
        {
            // Null or zero-sized controls are ignored, so the render never takes a zero size from
            // here.
            if (control == null) return;
            if (control.Width == 0 || control.Height == 0) return;
            int oldWidth = this.Render.Width;
            int oldHeight = this.Render.Height;
            double d0 = this.Render.PixelSize;
            // Keeps the current scale only when no resize handler claims the event, zoom-on-resize
            // is disabled, and the old size is at least 5×5 pixels. The center moves by half the
            // size change in pixels times the pixel size, and ViewSize follows the height ratio.
            // This keeps the upper-left corner in place. Example: pixel size 0.25, width +200 →
            // center x +25; height 400→500 → ViewSize 100→125.
            if (Document != null && !Document.RaiseOnResizeControlWindow(control.Width, control.Height) && Document.DisableZoomOnResize && oldWidth >= 5 && oldHeight >= 5)
            {
                this.Render.ViewCenter = new gPoint(this.Render.ViewCenter.x + d0 * (control.Width - oldWidth) * 0.5, this.Render.ViewCenter.y - d0 * (control.Height - oldHeight) * 0.5);
                this.Render.ViewSize *= ((double)control.Height) / ((double)oldHeight);
            }
            if (Document != null) Document.GlobalRenderProperties.Update();
            Invalidate();
        }

        /// <summary>
        /// Internal function to get ActionManager object of the current action on the layout
        /// </summary>
        /// <returns>returns the ActionManager of the last action</returns>
        internal MiviTro.Professional.Actions.ActionManager GetActionManager()
        {
            // Stack.ToArray lists items from top to bottom, so the last element is the bottom of
            // the stack, the first action pushed. It is returned only if it is an ActionManager.
            if (OverAllActiveActions == null || OverAllActiveActions.Count == 0) return null;
            else return OverAllActiveActions.ToArray()[OverAllActiveActions.Count - 1] as MiviTro.Professional.Actions.ActionManager;
        }

        /// <summary>
        /// Uses the same bottom-of-stack element as GetActionManager. Grips are cleared only when
        /// that element is an ActionManager.
        /// </summary>
        private void ClearActionManagerGripsItem(System.Collections.Stack actionsItem)
        {
            if (actionsItem == null) return;
            Object[] Actions_tempArray = actionsItem.ToArray();
            if (Actions_tempArray == null || Actions_tempArray.Length == 0) return;
            MiviTro.Professional.Actions.ActionManager ManActions = Actions_tempArray[Actions_tempArray.Length - 1] as MiviTro.Professional.Actions.ActionManager;
            if (ManActions == null) return;
            ManActions.ClearGrips();
        }
        /// <summary>
        /// Draw Global axis
        /// </summary>
        /// <param name="render"></param>
        internal virtual void DrawOverAllAxis(MiviTro.Render.vdRender render)
        {
            IvdRenderingView ActiveView = render.OwnerObject as IvdRenderingView;
            if (ActiveView == null) return;
            // The axis and overlay are skipped entirely when the custom render type name contains
            // the given text.
            if (this.Document != null && this.Document.GlobalRenderProperties.CustomRenderTypeName.Contains("debug1")) return;
            DrawOverAllAxis(render, this.Document, ActiveView.World2UserMatrix.GetInvertion());
        }

        private static void DrawOverAllAxis(MiviTro.Render.vdRender render, MiviTro.Professional.vdObjects.vdDocument document, Matrix user2world)
        {
            // In perspective the overlay event is raised but the UCS axis is never drawn.
            // Otherwise the axis is drawn when there is no document or the event returns false,
            // and both the render and the document flags allow it.
            if (render.PerspectiveMod == vdRender.VdConstPerspectiveMod.PerspectON)
            {
                if (document != null) document.RaiseOnDrawOverAll(render);
                return;
            }
            if (document == null || !document.RaiseOnDrawOverAll(render))
                if (render.ShowUCSAxis && (document == null || document.ShowUCSAxis))
                    DrawCCSAxis(user2world, render, true, true, true, true, render.Palette.Forground, Color.Red, Color.Green, Color.Blue, true, true, render.GlobalProperties.CSAxisWidthScaled, render.GlobalProperties.CSAxisSizeScaled);
        }

        /// <summary>
        /// Hides grips on every entity of the layout. It clears the action manager of the layout's
        /// stack and of the stack of each viewport entity.
        /// </summary>
        internal void ClearActionManagerGrips()
        {
            ClearActionManagerGripsItem(Actions);
            foreach (MiviTro.Professional.vdFigures.vdFigure ent in this.Entities)
            {
                ent.ShowGrips = false; MiviTro.Professional.vdFigures.vdViewport ViewPort = ent as MiviTro.Professional.vdFigures.vdViewport;
                if (ViewPort != null) ClearActionManagerGripsItem(ViewPort.Actions);
            }

        }

        internal override void UpdateActionControl(System.Windows.Forms.Control control)
        {
            if (control != null)
            {
                if (Document != null)
                {
                    // When the document already drives a different control, this layout gets its
                    // own bitmap context on the new control. The layout background is used, or the
                    // palette background when that is empty. Otherwise the control becomes the
                    // document's action control.
                    if (Document.ActionControl != null && control != Document.ActionControl)
                    {
                        this.Render.GraphicsContext = new BitmapWrapper();
                        Color bkColor = BkColorEx;
                        if (vdRender.IsColorEmpty(bkColor)) bkColor = Document.Palette.Background;
                        this.Render.GraphicsContext.Create(control, this, bkColor);
                    }
                    else Document.ActionControl = control;
                }
                this.Render.Width = control.Width;
                this.Render.Height = control.Height;
                this.Render.UpdateProperties();
            }
            else
                ActionRemoveAll(true, true);
            int count = Entities.Count;
            for (int i = 0; i < count; i++)
            {
                vdFigures.vdViewport viewPort = Entities[i] as vdFigures.vdViewport;
                if (viewPort != null) viewPort.UpdateActionControl(control);
            }
        }

        /// <summary>
        /// Gets/Sets if to show GRIDS or not.
        /// </summary>
        [NeedRedraw]
        [GlobalizedCategory("Grid")]
        [GlobalizedDisplayName("GridStyle")]
        [GlobalizedDescription("Get/Set the style that used to draw the grid.")]
        [ScriptSerialize()]
        public vdRender.GridDrawingStyle GridStyle
        {
            get { return this.mGridDrawingStyle; }
            set
            {
                // Setting the same style does nothing. A before-modify handler can cancel the
                // change, and history is recorded before the field changes so undo sees the old
                // value.
                if (GridStyle.Equals(value)) return;
                if (!RaiseOnBeforeModify("GridStyle", value)) return;
                AddHistory("GridStyle", value);
                this.mGridDrawingStyle = value;
                RaiseOnAfterModify("GridStyle");
            }
        }

        /// <summary>
        /// Gets the grid measured object
        /// </summary>
        [GlobalizedCategory("Grid")]
        [GlobalizedDisplayName("GridMeasure")]
        [GlobalizedDescription("Get the object used to draw a grid on this object rendering area.")]
        public virtual GridMeasured GridMeasure
        {
            get { return mGridMeasured; }
        }

        /// <summary>
        /// Only the FRAMELIMITS and RECT grid styles enlarge the drawing extents, with the limits
        /// box moved into world coordinates. Nothing is added while grid mode is off.
        /// </summary>
        void Update3DRenderDrawingExtents(MiviTro.Render.vdRender render)
        {
            if (!ActiveGridMode)
                return;
            MiviTro.Render.vdRender.GridDrawingStyle LasGridStyle = ActiveGridStyle;
            switch (LasGridStyle)
            {
                case vdRender.GridDrawingStyle.FRAMELIMITS:
                case vdRender.GridDrawingStyle.RECT:
                    Box boxLimits = new Box(Limits);
                    boxLimits.TransformBy(User2WorldMatrix);
                    render.DrawingExtents.AddBox(boxLimits);
                    break;
            }
        }
        [Browsable(false)]
        public MiviTro.Professional.ActionUtility.Utility ActionUtility { get { return mActionUtility; } }
        /// <summary>
        /// Gets if the current object is the active layout of the document.
        /// This property returns always false if this object is a vdLayoutSplit.
        /// </summary>
        [Browsable(false)]
        public bool IsActive
        {
            get
            {
                if (this.Document == null) return false;
                else return (this.Document.ActiveLayOut == this);
            }
        }

        /// <summary>
        /// Gets/Sets if action are freezed in this layout.
        /// </summary>
        [Browsable(false)]
        public bool FreezeActions
        {
            get
            {
                // Without a document IsActive is false, so actions count as frozen. The document
                // flag only matters for the active layout.
                if (!IsActive) return true;
                else return this.Document != null ? this.Document.FreezeActions : false;
            }
        }

        /// <summary>
        /// Internal use to get entities collection of active viewport or in any case drawing entities
        /// </summary>
        /// <returns>The entities collection</returns>
        public vdEntities LayoutOrViewPortEntities()
        {
            // With an active viewport the model's entities are returned, since a viewport shows
            // model space.
            if (this.ActiveViewPort == null) return Entities;
            else return this.Document.Model.Entities;
        }

        [Browsable(false)]
        public vdRender ActiveRender
        {
            get
            {
                MiviTro.Render.vdRender local = this.Render;
                if (ActiveViewPort != null) local = ActiveViewPort.Render;
                return local;
            }
        }

        [Browsable(false)]
        public ActionWrapperRender ActiveActionRender
        {
            get
            {
                ActionWrapperRender local = mRender.ActionRender;
                if (ActiveViewPort != null) local = ActiveViewPort.ActiveActionRender;
                return local;
            }
        }

        /// <summary>
        /// Get the action stack for the current  layout
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        [ComVisible(false)]
        public System.Collections.Stack OverAllActiveActions
        {
            // Returns null with no document, no or a cleared graphics context, or frozen actions,
            // so callers must check for null. Otherwise it returns the active viewport's stack
            // when one exists.
            get
            {
                if (Document == null) return null;
                if (Render.GraphicsContext == null) return null;
                if (Render.GraphicsContext.IsClear) return null;
                if (FreezeActions) return null;
                System.Collections.Stack Local = this.Actions;
                if (this.ActiveViewPort != null) Local = this.ActiveViewPort.Actions;
                return Local;
            }
        }

        /// <summary>
        /// Get current Action for this layout
        /// </summary>
        [Browsable(false)]
        [ComVisible(false)]
        public BaseAction OverAllActiveAction
        {
            get
            {
                System.Collections.Stack OverAll = OverAllActiveActions;
                if (OverAll == null || OverAll.Count == 0)
                    return null;
                // Peek returns the top of the stack, the most recently pushed action, without
                // removing it.
                return (BaseAction)OverAll.Peek();
            }
        }

        /// <summary>
        /// Transforms the point, then slides it along the matrix's z direction onto the plane z =
        /// 0. Example: result (1,2,4) with direction (0,1,2) gives t = -2 and (1,0,0). A direction
        /// with z near zero leaves the transformed point as is.
        /// </summary>
        internal static gPoint WorldToRealECSPoint(gPoint thisPoint, Matrix World2EcsMatrix)
        {

            var res = World2EcsMatrix.Transform(thisPoint);
            var ElevationPlane = 0.0;
            var z = World2EcsMatrix.Zdir;
            if (!Globals.AreEqual(z.z, 0.0, Globals.DefaultLinearEquality))
            {
                var t = (ElevationPlane - res.z) / z.z;
                res.x = t * z.x + res.x;
                res.y = t * z.y + res.y;
                res.z = ElevationPlane;
            }
            return res;
        }

        internal gPoint ViewToRealECSPoint(gPoint thisPoint, Matrix World2EcsMatrix)
        {
            // Combines the document's view-to-world matrix with the ECS matrix, then projects onto
            // z = 0 the same way as WorldToRealECSPoint.
            Matrix mat0 = new Matrix(Document.View2WorldMatrix);
            mat0.Multiply(World2EcsMatrix);

            gPoint res = mat0.Transform(thisPoint);
            var ElevationPlane = 0.0;
            var z = mat0.Zdir;
            if (!Globals.AreEqual(z.z, 0.0, Globals.DefaultLinearEquality))
            {
                var t = (ElevationPlane - res.z) / z.z;
                res.x = t * z.x + res.x;
                res.y = t * z.y + res.y;
                res.z = ElevationPlane;
            }
            return res;
        }

        internal static gPoint ViewToRealUCSPoint(gPoint thisPoint, double elevation, Matrix View2WorldMatrix, Matrix World2UserMatrix, vdRender render)
        {
            // In perspective the result is only the world point; it is neither moved into UCS nor
            // put on the elevation plane.
            if (render.PerspectiveMod == vdRender.VdConstPerspectiveMod.PerspectON)
            {
                var res = View2WorldMatrix.Transform(thisPoint);
                return res;
            }
            return ViewToRealUCSPoint(thisPoint, View2WorldMatrix, World2UserMatrix, elevation);
        }

        /// <summary>
        /// Uses the document's matrices and the active render, which is the viewport's when one is
        /// active.
        /// </summary>
        internal gPoint ViewToRealUCSPoint(gPoint thisPoint, double elevation)
        {
            return ViewToRealUCSPoint(thisPoint, elevation, this.Document.View2WorldMatrix, this.Document.World2UserMatrix, this.ActiveRender);
        }

        /// <summary>
        /// Same plane projection as the ECS helpers, but onto the given elevation. Example: result
        /// (0,0,2) with direction (0,0,1) and elevation 5 gives t = 3 and (0,0,5).
        /// </summary>
        internal static gPoint ViewToRealUCSPoint(gPoint thisPoint, Matrix View2WorldMatrix, Matrix World2UserMatrix, double elevation)
        {
            Matrix mat0 = new Matrix(View2WorldMatrix);
            mat0.Multiply(World2UserMatrix);
            gPoint res = mat0.Transform(thisPoint);
            var z = mat0.Zdir;
            if (!Globals.AreEqual(z.z, 0.0, Globals.DefaultLinearEquality))
            {
                var t = (elevation - res.z) / z.z;
                res.x = t * z.x + res.x;
                res.y = t * z.y + res.y;
                res.z = elevation;
            }
            return res;
        }

    }
}
