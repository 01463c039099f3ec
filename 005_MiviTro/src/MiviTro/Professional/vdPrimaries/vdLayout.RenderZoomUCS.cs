/*
 * Renders a layout to bitmaps or to any Graphics surface, manages its user coordinate system and
 * zoom history, computes scrollbar ranges, and serializes the layout state. Every render entry
 * point ends in the private Draw, either directly or through InternalRenderToGraphics.
 * InternalRenderToGraphics builds a separate MultiRender that matches the layout's own Render,
 * sizes it to the destination and fits the requested area. Draw brackets each pass with freezes of
 * actions, undo recording and modify events, and releases them within the same method. UCS changes
 * go through a stack of World2User matrices that UCSPrevious unwinds, while zoom methods push view
 * snapshots that ZoomPrevious restores, mostly inside a "ZOOM" undo group.
 */
namespace MiviTro.Professional.vdPrimaries
{
    using Microsoft.Win32;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using MiviTro.Actions;
    using MiviTro.Generics;
    using MiviTro.Geometry;
    using MiviTro.Professional.Actions;
    using MiviTro.Professional.Constants;
    using MiviTro.Professional.Controls;
    using MiviTro.Professional.EventArguments;
    using MiviTro.Professional.Interfaces;
    using MiviTro.Professional.Objects;
    using MiviTro.Professional.Services;
    using MiviTro.Professional.UndoRedo;
    using MiviTro.Professional.Utilities;
    using MiviTro.Professional.vdCollections;
    using MiviTro.Professional.vdCommandLine;
    using MiviTro.Professional.vdFigures;
    using MiviTro.Professional.vdObjects;
    using MiviTro.Professional.WindowsStuff;
    using MiviTro.Render;
    using MiviTro.Serialize;
    using MiviTro.WinMessages;

    public partial class vdLayout : vdPrimary, IInvalidate, IvdLayout, IvdPrimary, IvdObject, IvdBaseObject, IBaseObject, IDisposable, IvdRenderingView, IgrPrinterProperties, IHasDocument, IBaseActionContainer, Ilayout
    {
        /// <summary>
        /// Draws the whole layout into the caller's bitmap using the layout's own Render and its
        /// current view rather than a fitted copy. The Graphics made here is disposed at the end,
        /// while the bitmap stays with the caller.
        /// </summary>
        public void RenderToBitmap(System.Drawing.Bitmap bmp)
        {
            Graphics gr = Graphics.FromImage(bmp);
            gr.PageUnit = System.Drawing.GraphicsUnit.Pixel;

            // When the bitmap's pixel format differs from BitmapWrapper.DefaultPixelFormat,
            // drawing goes to a temporary bitmap of the default format, which is then copied onto
            // the caller's bitmap at 0,0 without scaling. Only this path switches to PRINT_MAX
            // display.
            if (bmp.PixelFormat != BitmapWrapper.DefaultPixelFormat)
            {
                Bitmap Bup = new Bitmap(bmp.Width, bmp.Height, BitmapWrapper.DefaultPixelFormat);
                Graphics grup = Graphics.FromImage(Bup);
                grup.PageUnit = System.Drawing.GraphicsUnit.Pixel;

                // The previous display mode is saved and put back right after the draw, so the
                // layout's Render is left in the mode it had.
                vdRender.DisplayMode disp = this.Render.Display;
                this.Render.Display = vdRender.DisplayMode.PRINT_MAX;
                // Meter progress events fire only when a document exists and its MeterProgress
                // asks for them during paint.
                this.Draw(this.Render, grup, Bup, false, this.Document != null && this.Document.MeterProgress.RaiseOnPaint);
                this.Render.Display = disp;

                vdRender.DrawImageUnscaled(gr, Bup, 0, 0);

                Bup.Dispose();
                grup.Dispose();
            }
            else
                this.Draw(this.Render, gr, bmp, false, this.Document != null && this.Document.MeterProgress.RaiseOnPaint);
            gr.Dispose();
        }

        /// <summary>
        /// Renders a chosen drawing area into a pixel rectangle of any Graphics, either in one pass
        /// or split into tiles. The call is bracketed by Document.StartThread and EndThread, so
        /// Document must not be null.
        /// </summary>
        public void RenderToGraphics(System.Drawing.Graphics gr, MiviTro.Geometry.Box RenderingArea, int graphicsXorigin, int graphicsYorigin, int destWidthPix, int destHeightPix, int SplitSize)
        {
            this.Document.StartThread("RenderToGraphics");

            // With SplitSize zero and a non-OpenGL render, one pass renders the area as given.
            // Otherwise the area is first fitted to the destination aspect ratio and rendered tile
            // by tile.
            if (SplitSize == 0 && !this.Render.IsOpenGLRender)
                this.InternalRenderToGraphics(vdRender.DisplayMode.PRINT_MAX, gr, null, RenderingArea, graphicsXorigin, graphicsYorigin, destWidthPix, destHeightPix, false, true, false);
            else
            {
                Box _RenderingArea;
                if (RenderingArea == null || RenderingArea.IsEmpty)
                    _RenderingArea = this.Render.ClipBounds.ToBox();
                else
                    _RenderingArea = new Box(RenderingArea);

                // The area is widened along one axis so its aspect ratio matches the destination.
                // Example: an area of 100 by 50 into 400 by 400 pixels gives xS 4, yS 8 and S 4,
                // so yy is 400/4 = 100 and xx is 400/4 = 100, and the area becomes 100 by 100
                // around the same midpoint.
                double xS = destWidthPix / _RenderingArea.Width;
                double yS = destHeightPix / _RenderingArea.Height;
                double S = Math.Min(xS, yS);

                double yy = destHeightPix / S;
                // sc equals 1/S, so xx is destWidthPix / S, the width in drawing units that the
                // scale S covers.
                double sc = yy / destHeightPix;
                double xx = destWidthPix * sc;

                _RenderingArea = new Box
                    (
                        _RenderingArea.MidPoint - new gPoint(xx / 2.0, yy / 2.0),
                        _RenderingArea.MidPoint + new gPoint((xx / 2.0), (yy / 2.0))
                    );


                // maxBmpMemory is filled in by SplitRender through its ref parameter.
                int maxBmpMemory = 0;
                Size _SplitSize = new Size(SplitSize, SplitSize);
                // A SplitSize of zero means tiles use the render's MaxRenderingScreenSize. With
                // OpenGL rendering, any requested size is capped by that maximum in each
                // direction.
                if (SplitSize == 0)
                    _SplitSize = new Size(this.Render.GlobalProperties.MaxRenderingScreenSize.Width, this.Render.GlobalProperties.MaxRenderingScreenSize.Height);
                if (this.Render.IsOpenGLRender)
                    _SplitSize = new Size(Math.Min(_SplitSize.Width, this.Render.GlobalProperties.MaxRenderingScreenSize.Width), Math.Min(_SplitSize.Height, this.Render.GlobalProperties.MaxRenderingScreenSize.Height));

                // SplitRender breaks the fitted view into tile properties, each with its own
                // extents, upper-left pixel and pixel size. The tiles are rendered one after
                // another onto the same Graphics.
                vdArray<vdRenderViewProperties> props = vdGlobals.SplitRender(new vdRenderViewProperties(_RenderingArea.Height, _RenderingArea.MidPoint, destWidthPix, destHeightPix, new Point(graphicsXorigin, graphicsYorigin), this.Render.PerspectiveMod),
                   ref maxBmpMemory, _SplitSize.Width, _SplitSize.Height);
                // The document's MaxBmpMemorySize is swapped for the value SplitRender reported
                // while the tiles draw, and the previous value is put back afterwards.
                int currMax = this.Document.GlobalRenderProperties.MaxBmpMemorySize;
                this.Document.GlobalRenderProperties.MaxBmpMemorySize = maxBmpMemory;

                foreach (vdRenderViewProperties vv in props)
                    this.InternalRenderToGraphics(vdRender.DisplayMode.PRINT_MAX, gr, null, vv.Extends, vv.mUL.X, vv.mUL.Y, vv.mWidth, vv.mHeight, false, true, false);

                this.Document.GlobalRenderProperties.MaxBmpMemorySize = currMax;
            }

            this.Document.EndThread();
        }


        /// <summary>
        /// Renders through a fresh MultiRender that copies the layout Render's properties, so the
        /// layout's own view is not changed. When no bitmap is passed, one of destination size is
        /// usually created, drawn into, copied back to gr at Xorigin, Yorigin and disposed. A
        /// caller-supplied bitmap is drawn into and left to the caller.
        /// </summary>
        internal vdRender.DrawStatus InternalRenderToGraphics(MiviTro.Render.vdRender.DisplayMode dispMode,
            System.Drawing.Graphics gr, System.Drawing.Bitmap _bmp, Box RenderingArea, int Xorigin, int Yorigin, int destWidthPix, int destHeightPix,
            bool BreakOnMessage, bool FireMeterProgress, bool screenPaint)
        {
            Type renderType = null;
            Bitmap bmp = _bmp;
            Graphics gr1 = gr;
            vdRender.Mode rm = this.Render.RenderMode;
            // On Windows, the HDC type of gr picks the path. A memory DC keeps renderType null and
            // uses a bitmap, and any other DC type selects vdrawglRender. A plain DC with a Wire2d
            // render draws straight onto gr with Wire2dGdiPlus and no bitmap. Off Windows,
            // vdrawglRender is always chosen.
            if (bmp == null)
            {
                bool CreateBmp = true;
                if (Kernel32.IsWindowsPlatform)
                {
                    // The HDC is released at once, because a Graphics cannot draw while its HDC is
                    // held.
                    IntPtr devHdc = gr.GetHdc();
                    var objType = GDIDraw.GDI.GetObjectType(devHdc);
                    gr.ReleaseHdc(devHdc);

                    if (objType != GDIDraw.ObjectType.OBJ_MEMDC)
                    {
                        if (objType == GDIDraw.ObjectType.OBJ_DC)
                        {
                            if (this.Render.IsWire2d)
                            {
                                CreateBmp = false;
                                rm = vdRender.Mode.Wire2dGdiPlus;
                            }
                        }
                        renderType = typeof(vdrawglRender);
                    }
                }
                else
                    renderType = typeof(vdrawglRender);

                if (CreateBmp)
                {
                    // The new bitmap takes gr's DPI, and the current contents of gr are copied
                    // into it first. Drawing therefore lands on top of what the destination
                    // already shows before the result is copied back.
                    bmp = new Bitmap(destWidthPix, destHeightPix, BitmapWrapper.DefaultPixelFormat);
                    bmp.SetResolution(gr.DpiX, gr.DpiY);
                    gr1 = Graphics.FromImage(bmp);
                    GDIDraw.GDI.CopyGraphics(gr, gr1, 0, 0, 0, 0, destWidthPix, destHeightPix);
                }
            }
            // SCREEN_BITMAP_PIXEL_FORMAT forces vdrawglRender whatever the HDC check chose.
            if (dispMode == vdRender.DisplayMode.SCREEN_BITMAP_PIXEL_FORMAT)
                renderType = typeof(vdrawglRender);

            MultiRender render = new MultiRender(renderType);
            render.MatchProperties(this.Render);
            render.GlobalProperties = this.Document.GlobalRenderProperties;
            render.UpperLeft = new Point(Xorigin, Yorigin);
            // When drawing goes to the bitmap made here, the origin is applied only when copying
            // back, so the render itself draws at 0,0.
            if (!object.ReferenceEquals(_bmp, bmp))
                render.UpperLeft = new Point(0, 0);
            render.Width = destWidthPix;
            render.Height = destHeightPix;

            Box _RenderingArea;
            if (RenderingArea == null || RenderingArea.IsEmpty)
                _RenderingArea = this.Render.ClipBounds.ToBox();
            else
                _RenderingArea = RenderingArea;

            // GetFittingViewSize gives the view height and center that fit the area into Width by
            // Height pixels. A null or empty area falls back to the layout Render's clip bounds.
            gPoint vc;
            double vh = render.GetFittingViewSize(_RenderingArea, out vc);
            render.ViewSize = vh;
            render.ViewCenter = vc;

            render.Display = dispMode;

            gr.PageUnit = System.Drawing.GraphicsUnit.Pixel;

            render.RenderMode = rm;
            // With BreakOnMessage set, the render is allowed to break on any window message.
            if (BreakOnMessage)
                render.BreakOnMessage = MiviTro.WinMessages.MessageManager.BreakMessageMethod.All;

            // For screen paints, a temporary OnDrawAfter handler draws action grips on the
            // finished frame. It is removed straight after Draw, so other draws of the document do
            // not run it.
            if (screenPaint)
                this.Document.OnDrawAfter += Document_OnDrawAfter_InternalRenderToGraphics;
            var res = this.Draw(render, gr1, bmp, false, FireMeterProgress); 
            if (screenPaint)
                this.Document.OnDrawAfter -= Document_OnDrawAfter_InternalRenderToGraphics;
            // The temporary render is destroyed once drawing is done, before any bitmap is copied
            // back.
            render.Destroy(false);

            if (!object.ReferenceEquals(_bmp, bmp))
            {
                vdRender.DrawImageUnscaled(gr, bmp, Xorigin, Yorigin);
                bmp.Dispose();
                gr1.Dispose();
            }
            return res;
        }

        /// <summary>
        /// Draw pushes a frozen state for actions; this handler pushes false onto the freeze stack
        /// while grips are drawn through the action manager, and calls PopFreezeActions to end it.
        /// A null action manager draws nothing.
        /// </summary>
        private void Document_OnDrawAfter_InternalRenderToGraphics(object sender, vdRender render)
        {
            this.Document.FreezeActionsStack.Push(false);

            var acm = this.GetActionManager();

            if (acm != null)
                acm.PureDrawGrips(render);

            this.Document.PopFreezeActions();
        }

        /// <summary>
        /// Same as the full overload, with the origin at 0,0.
        /// </summary>
        internal vdRender.DrawStatus InternalRenderToGraphics(vdRender.DisplayMode dispMode,
         Graphics gr, Bitmap bmp, Box RenderingArea, int destWidthPix, int destHeightPix, bool BreakOnMessage, bool FireMeterProgress, bool screenPaint)
        {
            return this.InternalRenderToGraphics(dispMode, gr, bmp, RenderingArea, 0, 0, destWidthPix, destHeightPix, BreakOnMessage, FireMeterProgress, screenPaint);
        }

        internal virtual void PrepareRenderStartDraw() { }

        /// <summary>
        /// Performs one full draw of the layout's entities with the given render, graphics and
        /// optional memory bitmap. It returns the DrawStatus from PureDrawEntities, or Successed
        /// when nothing was drawn. When a bitmap is given, the render's size is taken from it.
        /// </summary>
        private MiviTro.Render.vdRender.DrawStatus Draw(vdRender render, Graphics gr, Bitmap MemBmp, bool InitTimer, bool FireMeterProgress)

        {
            MiviTro.Render.vdRender.DrawStatus res = MiviTro.Render.vdRender.DrawStatus.Successed;
            // Without a document nothing is set up, and Successed is returned.
            if (this.Document == null) return res;

            render.graphics = gr;
            render.MemoryBitmap = MemBmp;
            if (MemBmp != null)
            {
                render.Width = render.MemoryBitmap.Width;
                render.Height = render.MemoryBitmap.Height;
            }

            // Actions are frozen, undo recording is disabled and modify events are frozen for the
            // whole draw. The three pushes are matched by the pops at the end of this method and
            // must stay paired.
            this.Document.PushFreezeActionsTrue();
            this.Document.UndoHistory.PushEnable(false);
            this.Document.FreezeModifyEvents.Push(true);

            // viewportmax is true for a paper layout whose active viewport can be drawn maximized.
            // In that case the 3D extents update, the grid measure setup and the printer paper are
            // all skipped.
            bool viewportmax = !this.IsModelLayout && this.ActiveViewPort != null && this.ActiveViewPort.CanDrawViewMaximized;

            // DrawingExtents is set from the entities' bounding box before the render starts.
            render.DrawingExtents = new Box(this.Entities.GetBoundingBox(true, false, FireMeterProgress));

            if (!viewportmax)
            {
                if (this.Document.mIsOnPaint)
                    this.Update3DRenderDrawingExtents(render);
                if (GridMeasure != null)
                    this.GridMeasure.StartRendering(render);
            }

            var _renderMode = render.RenderMode;
            // Off Windows, Wire2dGdiPlus is switched to Wire2d for this draw, and the render's
            // original mode is restored after drawing.
            if (_renderMode == MiviTro.Render.vdRender.Mode.Wire2dGdiPlus && !Kernel32.IsWindowsPlatform)
                render.RenderMode = MiviTro.Render.vdRender.Mode.Wire2d;

            render.Palette = this.Document.Palette.AsSystemPalette();
            // Init, PrepareRenderStartDraw (a virtual hook) and StartDraw run in this order. If
            // StartDraw leaves the render not started, nothing is cleared or drawn and res stays
            // Successed.
            render.Init();
            this.PrepareRenderStartDraw();
            render.StartDraw(true);
            if (render.Started)
            {
                // When RaiseOnDrawBackground returns true, the background clearing below is
                // skipped.
                if (this.Document != null && !this.Document.RaiseOnDrawBackground(render))
                {
                    // Printer paper is drawn over a white clear when allowed. Otherwise the
                    // background is BkColorEx, or the palette background when BkColorEx is empty.
                    if (!viewportmax && this.CanDrawPrinterPaper(render))
                    {
                        render.Clear(System.Drawing.Color.FromArgb(255, 255, 255), false);
                        this.Printer.DrawPaper(render);
                    }
                    else
                    {
                        if (vdRender.IsColorEmpty(this.BkColorEx))
                            render.Clear(this.Document.Palette.Background);
                        else
                            render.Clear(this.BkColorEx);
                    }
                };

                // The timer handler is attached only for the entity pass and is detached before
                // EndDraw, after which InitTimer is called again with false.
                render.OnTimerPassed += render_OnTimerPassed;
                render.InitTimer(InitTimer);




                // The palette foreground pen is pushed as the base pen style for the entities and
                // popped after them.
                render.PushPenstyle(render.Palette.Forground, 0.0, null);


                // The status from PureDrawEntities becomes the method's result.
                res = this.PureDrawEntities(this, render, null, FireMeterProgress);

                render.PopPenstyle();

                render.OnTimerPassed -= render_OnTimerPassed;
                render.InitTimer(false);


                render.EndDraw();
            }

            // graphics and MemoryBitmap are cleared so the render keeps no reference to the
            // caller's surface after returning.
            render.RenderMode = _renderMode;
            render.graphics = null;
            render.MemoryBitmap = null;

            this.Document.PopFreezeActions();
            this.Document.UndoHistory.PopEnable();
            this.Document.FreezeModifyEvents.Pop();

            return res;
        }


        /// <summary>
        /// Pushes a new Matrix built from the current World2UserMatrix onto the UCS history stack.
        /// </summary>
        void AddCurrentWorld2UserToStack()
        {
            this.mWorld2UserStack.Push(new Matrix(this.World2UserMatrix));
        }

        /// <summary>
        /// Sets the current UCS according to type
        /// </summary>
        /// <param name="ucsType">"World", "View" or "PREV"</param>
        public void UCS(string ucsType)
        {
            // Comparisons ignore case. A null string or any other text does nothing.
            if (ucsType != null && string.Compare(ucsType, "WORLD", true) == 0)
            {
                // "WORLD" sets a new default Matrix, "VIEW" uses the layout's World2ViewMatrix as
                // the UCS, and "PREV" steps back through the stack.
                this.UCS(new Matrix());
                return;
            }
            if (ucsType != null && string.Compare(ucsType, "VIEW", true) == 0)
            {
                this.UCS(this.World2ViewMatrix);
                return;
            }
            if (ucsType != null && string.Compare(ucsType, "PREV", true) == 0)
            {
                this.UCSPrevious();
                return;
            }
        }

        /// <summary>
        /// Sets the UCS and keeps the top of the stack equal to the current matrix. An empty stack
        /// first receives the old matrix so UCSPrevious can return to it. Example: starting at M0
        /// with an empty stack, UCS(M1) leaves the stack as M0, M1.
        /// </summary>
        public void UCS(Matrix mat)
        {
            if (this.mWorld2UserStack.Count == 0)
                this.mWorld2UserStack.Push(new Matrix(this.World2UserMatrix));
            this.World2UserMatrix = mat;
            AddCurrentWorld2UserToStack();
        }

        /// <summary>
        /// Sets the current UCS according to origin, xdir and ydir
        /// </summary>
        /// <param name="origin">Origin</param>
        /// <param name="xdir">X Base</param>
        /// <param name="ydir">Y Base</param>
        public void UCS(gPoint origin, gPoint xdir, gPoint ydir)
        {
            // xdir and ydir are points, not directions. Each axis runs from origin to that point
            // and is normalized to unit length before SetFrom builds the matrix.
            Vector xb = new Vector(xdir - origin);
            xb.Normalize();
            Vector yb = new Vector(ydir - origin);
            yb.Normalize();
            Matrix newMatrix = new Matrix();
            newMatrix.SetFrom(origin, xb, yb);
            this.UCS(newMatrix);
        }

        /// <summary>
        /// Pops the current entry and makes the entry below it current, or a new default Matrix if
        /// none is left; an empty stack does nothing. Example: the stack M0, M1 gives M0 and leaves
        /// the stack as M0. A second call empties the stack and sets the default matrix.
        /// </summary>
        public void UCSPrevious()
        {
            if (this.mWorld2UserStack.Count == 0)
                return;
            this.mWorld2UserStack.Pop();
            Matrix mat = new Matrix();

            if (this.mWorld2UserStack.Count > 0)
                mat = this.mWorld2UserStack.Peek();

            this.World2UserMatrix = mat;
        }

        /// <summary>
        /// Sets the current UCS according to vdNamedUCS
        /// </summary>
        /// <param name="NamedUCS">The vdNameUCS to be set.</param>
        public void UCS(MiviTro.Professional.vdObjects.vdNamedUCS NamedUCS)
        {
            // NamedUCS must not be null. Its UCSMatrix goes through UCS(Matrix), so it is pushed
            // on the UCS stack like any other change.
            this.UCS(NamedUCS.UCSMatrix);
        }


        /// <summary>
        /// Records the current view with an empty command id, which is always pushed.
        /// </summary>
        public void AddCurentZoomToHistory()
        {
            this.AddCurentZoomToHistory("");
        }

        /// <summary>
        /// Pushes a snapshot of ViewCenter, ViewSize and World2ViewMatrix while locked on the
        /// layout, so pushes and pops don't interleave. A non-empty commandid equal to the top
        /// entry's id is skipped, so repeated calls from one command leave a single entry.
        /// </summary>
        public void AddCurentZoomToHistory(string commandid)
        {
            lock (this)
            {
                if (commandid != "" && zoomHistoryStack.Count > 0 && zoomHistoryStack.Peek().CommandId == commandid)
                    return;
                zoomHistory zH = new zoomHistory(this.ViewCenter, this.ViewSize, this.World2ViewMatrix);
                zH.CommandId = commandid;
                zoomHistoryStack.Push(zH);
            }
        }

        /// <summary>
        /// Restores the most recent snapshot and removes it from the history, returning false if
        /// the history is empty. The three view properties are set inside a "ZOOM" undo group,
        /// which needs a non-null Document. Nothing is pushed back, so repeated calls walk further
        /// back.
        /// </summary>
        public bool ZoomPrevious()
        {
            lock (this)
            {
                if (this.zoomHistoryStack.Count == 0)
                    return false;
                zoomHistory zH;
                zH = this.zoomHistoryStack.Pop();

                this.Document.UndoHistory.StoreUndoGroup(true, "ZOOM");

                this.ViewCenter = zH.ViewCenter;
                this.ViewSize = zH.ViewSize;
                this.World2ViewMatrix = zH.World2ViewMatrix;

                this.Document.UndoHistory.StoreUndoGroup(false, "ZOOM");
                return true;
            }
        }

        /// <summary>
        /// Zoom Window.
        /// </summary>
        public void ZoomWindow(gPoint w1, gPoint w2)
        {
            // The current view is recorded before it changes, so ZoomPrevious can return to it.
            this.AddCurentZoomToHistory();

            if (this.Document != null)
                this.Document.UndoHistory.StoreUndoGroup(true, "ZOOM");

            // The view size fits the box spanned by the two corners, and the view center is their
            // midpoint.
            this.ViewSize = this.Render.GetFittingViewSize(new Box(w1, w2));
            gPoint w = gPoint.MidPoint(w1, w2);

            this.ViewCenter = w;

            if (this.Document != null)
                this.Document.UndoHistory.StoreUndoGroup(false, "ZOOM");
        }

        /// <summary>
        /// This function zooms the drawing to a specified scale centered on the given location.
        /// Example: Layout1.ZoomScale(pictureBox1.Width / 2, pictureBox1.Height / 2, 0.5)
        /// The drawing will be displayed in its half size at the location (pictureBox1.Width / 2, pictureBox1.Height / 2) of the drawing control.
        /// </summary>
        public void ZoomScale(int pixelX, int pixelY, double scalefactor)
        {
            // Reuses the mouse-wheel zoom. A synthetic middle-button event at the pixel carries a
            // wheel delta of +1 for factors above 1 and -1 otherwise. For this call,
            // MouseWheelZoomScale is set to the factor or, for positive factors below 1, its
            // reciprocal. Example: 0.5 gives delta -1 with scale 2.0. The previous wheel scale is
            // restored afterwards.
            MouseEventArgs evArgs = new MouseEventArgs(MouseButtons.Middle, 1, pixelX, pixelY, scalefactor > 1.0 ? 1 : -1);
            double mouseWheelZoomScale = this.Document.MouseWheelZoomScale;
            this.Document.MouseWheelZoomScale = scalefactor < 1.0 ? 1.0 / scalefactor : scalefactor;
            this.DoMouseWheelZoom(evArgs, null);
            this.Document.MouseWheelZoomScale = mouseWheelZoomScale;
        }


        /// <summary>
        /// This function zooms the drawing to a specified scale.
        /// Example: Layout1.ZoomScale(2.0)
        /// The drawing will be displayed in its double size.
        /// </summary>
        public void ZoomScale(double scalefactor)
        {
            // After the old view is recorded, ViewSize is multiplied by the factor inside a "ZOOM"
            // undo group. Example: 10 with factor 2 becomes 20.
            this.AddCurentZoomToHistory();

            this.Document.UndoHistory.StoreUndoGroup(true, "ZOOM");

            this.ViewSize *= scalefactor;
            // With perspective on, the view center's z also moves by dif times (factor - 1), where
            // dif is GetNearFarHeight's x minus y. Example: dif 5 and factor 2 move z by 5. A dif
            // at or below Globals.DefaultCompareZEquality leaves z unchanged.
            if (this.PerspectiveMod == vdRender.VdConstPerspectiveMod.PerspectON)
            {
                gPoint _vc = new gPoint(this.ViewCenter);
                Vector v = this.Render.GetNearFarHeight();
                double dif = v.x - v.y;

                if (dif > Globals.DefaultCompareZEquality)
                    _vc.z += dif * scalefactor - dif;
                this.ViewCenter = _vc;
            }
            this.Document.UndoHistory.StoreUndoGroup(false, "ZOOM");
        }

        /// <summary>
        /// Zoom all.
        /// </summary>
        public void ZoomAll()
        {
            // Unions the entity bounds with the layout Limits, moved by User2WorldMatrix, and
            // transforms the result by World2ViewMatrix. It adds the printer's white paper when
            // paper is drawn, then zooms to that box through ZoomWindow, which also records
            // history and undo.
            var ext = new Box(this.Entities.GetBoundingBox(true, true));
            var limits = new Box(this.Limits);
            limits.TransformBy(this.User2WorldMatrix);
            ext.AddBox(limits);
            ext.TransformBy(this.World2ViewMatrix);

            if (this.CanDrawPrinterPaper(null))
                ext.AddBox(this.mPrinter.WhitePaperDU());

            this.ZoomWindow(ext.Min, ext.Max);
        }
        /// <summary>
        /// Zoom extents.
        /// </summary>
        public void ZoomExtents()
        {
            // Empty entity extents fall back to ZoomAll. Otherwise the extents are moved by the
            // render's current matrix and fitted, and the history entry and undo group are
            // recorded only after the new view is computed.
            var ext = new Box(this.Entities.GetBoundingBox(true, true));

            if (ext.IsEmpty)
            {
                this.ZoomAll();
                return;
            }

            ext.TransformBy(this.Render.CurrentMatrix);
            gPoint viewcenter;
            double viewsize = this.Render.GetFittingViewSize(ext, out viewcenter);

            this.AddCurentZoomToHistory();
            if (this.Document != null)
                this.Document.UndoHistory.StoreUndoGroup(true, "ZOOM");

            this.ViewCenter = viewcenter;
            this.ViewSize = viewsize;

            if (this.Document != null)
                this.Document.UndoHistory.StoreUndoGroup(false, "ZOOM");
        }

        /// <summary>
        /// Applies a saved view's camera settings to the layout. Unlike the zoom methods, it adds
        /// no zoom history entry and no undo group of its own.
        /// </summary>
        public void SetFromView(vdView view)
        {
            this.ViewCenter = view.ViewCenter;
            this.LensAngle = view.ViewLensAngle;
            this.FocalLength = view.ViewFocalLength;
            this.PerspectiveMod = view.ViewPerspectiveMod;
            this.RenderMode = view.ViewRenderMode;
            this.ViewSize = view.ViewSize;
            this.World2ViewMatrix = view.ViewWorldToViewMatrix;
        }

        /// <summary>
        /// Returns Horizontal and Vertical ScrollBar properties.
        /// Example:
        /// vdLayout.ScrollPropereties horiz;
        /// vdLayout.ScrollPropereties vert;
        /// Layout1.GetScrollingProperties(out horiz, out vert);
        /// hScrollBar1.Minimum = horiz.Minimum;
        /// hScrollBar1.Maximum = horiz.Maximum;
        /// hScrollBar1.LargeChange = horiz.LargeChange;
        /// hScrollBar1.SmallChange = horiz.SmallChange;
        /// hScrollBar1.Value = horiz.Value;
        /// vScrollBar1.Minimum = vert.Minimum;
        /// vScrollBar1.Maximum = vert.Maximum;
        /// vScrollBar1.LargeChange = vert.LargeChange;
        /// vScrollBar1.SmallChange = vert.SmallChange;
        /// vScrollBar1.Value = vert.Value;
        /// For more information see Scroll sample.
        /// </summary>
        /// <param name="horizontal">vdLayout.ScrollPropereties structure for horizontal ScrollBar.</param>
        /// <param name="vertical">vdLayout.ScrollPropereties structure for vertical ScrollBar.</param>
        public void GetScrollingProperties(out ScrollPropereties horizontal, out ScrollPropereties vertical)
        {
            // The render's properties are refreshed first, so ClipBounds and View2PixelMatrix
            // match the current view.
            this.ActiveRender.UpdateProperties();

            var maxbox = this.ActiveRender.ClipBounds.ToBox();

            // The bounds are taken with the active viewport's frozen layers pushed, and the layers
            // are popped right after.
            this.Document.PushLayoutFrozenLayers(this.ActiveViewPort);
            Box extents = new Box(this.LayoutOrViewPortEntities().GetBoundingBox(true, false));
            this.Document.PopLayoutFrozenLayers();

            // With empty extents, the action layout's Limits, moved by the document's
            // User2WorldMatrix, stand in as extents.
            if (extents.IsEmpty)
            {
                Box bbl = new Box(this.Document.ActionLayout.Limits);
                bbl.TransformBy(this.Document.User2WorldMatrix);
                extents = new Box(bbl);
            }

            // The extents are stored on the render as DrawingExtents before CurrentMatrix moves
            // them into the space of the clip bounds for comparison.
            this.ActiveRender.DrawingExtents = new Box(extents);


            extents.TransformBy(this.ActiveRender.CurrentMatrix);
            Box mybox = new Box(extents);

            Box box1, box2;
            double width, curx, curw, wd, leftPixels, rightPixels;
            bool mboleval = false;
            // For each axis, box2 is the narrower of the content and the visible area, and box1 is
            // the wider. Both are converted to pixels, and the range spans both. LargeChange is
            // box2's size (at least 4), and SmallChange is a quarter of it.
            if (mybox.Width > maxbox.Width)
            {
                mboleval = false;
                box1 = new Box(mybox);

                box2 = new Box(maxbox);
            }
            else
            {
                mboleval = true;
                box2 = new Box(mybox);

                box1 = new Box(maxbox);
            }

            box1.TransformBy(this.ActiveRender.View2PixelMatrix);
            box2.TransformBy(this.ActiveRender.View2PixelMatrix);

            leftPixels = Math.Min(box1.Left, box2.Left);
            rightPixels = Math.Max(box1.Right, box2.Right);

            width = Math.Max(4.0, box2.Width);
            wd = width / 4.0;

            // When the content is narrower, the value is mirrored as leftPixels + (rightPixels -
            // box2.Right); otherwise it is the visible box's left edge. Example: visible 0..800
            // with content 100..300 gives range 0..800, LargeChange 200, SmallChange 50 and Value
            // 500. Content of -200..1000 gives range -200..1000, LargeChange 800, SmallChange 200
            // and Value 0.
            if (mboleval)
                curx = leftPixels + (rightPixels - box2.Right);
            else
                curx = box2.Left;

            // The value is clamped into the range before it is truncated to int.
            curx = Math.Max(leftPixels, curx);
            curx = Math.Min(rightPixels, curx);

            horizontal.Minimum = (int)leftPixels;
            horizontal.Maximum = (int)rightPixels;
            horizontal.LargeChange = (int)width;
            horizontal.SmallChange = (int)wd;
            horizontal.Value = (int)curx;

            // The vertical values follow the horizontal rule, with Bottom in place of Left and Top
            // in place of Right.
            if (mybox.Height > maxbox.Height)
            {
                mboleval = false;
                box1 = new Box(mybox);

                box2 = new Box(maxbox);
            }
            else
            {
                mboleval = true;
                box2 = new Box(mybox);
                box1 = new Box(maxbox);
            }

            box1.TransformBy(this.ActiveRender.View2PixelMatrix);
            box2.TransformBy(this.ActiveRender.View2PixelMatrix);

            double bottomPixels = Math.Min(box1.Bottom, box2.Bottom);
            double topPixels = Math.Max(box1.Top, box2.Top);
            width = Math.Max(4.0, box2.Height);

            wd = width / 4.0;

            if (mboleval)
                curx = bottomPixels + (topPixels - box2.Top);
            else
                curx = box2.Bottom;

            curx = Math.Max(bottomPixels, curx);
            curx = Math.Min(topPixels, curx);

            vertical.Minimum = (int)bottomPixels;
            vertical.Maximum = (int)topPixels;
            vertical.LargeChange = (int)width;
            vertical.SmallChange = (int)wd;
            vertical.Value = (int)curx;

        }

        /// <summary>
        /// Writes the base data, then the layout fields under fixed key strings, which are written
        /// exactly as given, so renaming one changes the stored name. Unit matrices, empty colors,
        /// a zero gradient angle and empty sections are left out. Colors are stored as ARGB
        /// integers, and Entities are written last.
        /// </summary>
        public override void Serialize(Serializer serializer)
        {
            base.Serialize(serializer);
            serializer.Serialize(this.mName, "Name");
            serializer.Serialize(this.Render.ColorPalette, "ColorPalette");
            serializer.Serialize(this.RenderingFilter, "RenderingFilter");
            serializer.Serialize(this.ViewCenter, "ViewCenter");
            serializer.Serialize(this.ViewSize, "ViewSize");
            serializer.Serialize(this.RenderMode, "RenderMode");
            if (!this.World2ViewMatrix.IsUnitMatrix())
                serializer.Serialize(this.World2ViewMatrix, "World2ViewMatrix");
            if (!this.World2UserMatrix.IsUnitMatrix())
                serializer.Serialize(this.World2UserMatrix, "World2UserMatrix");
            if (!vdRender.IsColorEmpty(this.BkColorEx))
                serializer.Serialize(this.BkColorEx.ToArgb(), "BkColorEx");
            if (!vdRender.IsColorEmpty(this.BkGradientColor))
                serializer.Serialize(this.BkGradientColor.ToArgb(), "BkGradientColor");
            if (this.BkGradientAngle != 0.0)
                serializer.Serialize(this.BkGradientAngle, "BkGradientAngle");
            serializer.Serialize(this.CurveResolution, "CurveResolution");
            serializer.Serialize(this.mLimits, "Limits");
            serializer.Serialize(this.mGridSpaceX, "mGridSpaceX");
            serializer.Serialize(this.mGridSpaceY, "mGridSpaceY");
            serializer.Serialize(this.mGridMode, "mGridMode");
            serializer.Serialize(this.mGridDrawingStyle, "GridStyle");
            serializer.Serialize(this.GridMeasure, "GridMeasure");
            serializer.Serialize(this.SnapStyle, "SnapStyle");
            serializer.Serialize(this.SnapIso, "SnapIso");
            serializer.Serialize(this.mSnapMode, "mSnapMode");
            serializer.Serialize(this.mSnapModeAffect, "mSnapModeAfect");
            serializer.Serialize(this.mSnapSpaceX, "mSnapSpaceX");
            serializer.Serialize(this.mSnapSpaceY, "mSnapSpaceY");
            serializer.Serialize(this.SnapAngle, "SnapAngle");
            serializer.Serialize(this.mSnapBase, "mSnapBase");
            serializer.Serialize(this.mOrthoMode, "mOrthoMode");
            serializer.Serialize(this.mOrthoModeAxis, "mOrthoModeAxis");
            serializer.Serialize(this.mPolarTrack, "mPolarTrack");
            serializer.Serialize(this.mPolarTrackAngle, "mPolarTrackAngle");
            serializer.Serialize(this.mPolarTrackLock, "mPolarTrackLock");
            serializer.Serialize(this.mPolarTrackActionFlag, "mPolarTrackActionFlag");
            serializer.Serialize(this.mPrinter, "Printer");
            serializer.Serialize(this.ViewportLTScale, "ViewportLTScale");
            if (this.mSections != null && this.mSections.Count > 0)
                serializer.Serialize(this.mSections, "Sections");
            serializer.Serialize(this.LensAngle, "LensAngle");
            serializer.Serialize(this.FocalLength, "FocalLength");
            serializer.Serialize(this.PerspectiveMod, "PerspectiveMod");
            serializer.Serialize(this.ShowUCSAxis, "ShowUCSAxis");
            serializer.Serialize(this.mDisableShowPrinterPaper, "DisableShowPrinterPaper");
            serializer.Serialize(this.mEntities, "Entities");
        }
    }
}
