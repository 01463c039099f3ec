/*
 * Runs the interactive action stack of a layout and the mouse tracking that serves it. ActionAdd
 * deactivates and hides the current action, starts the new one, pushes it and wires its events to
 * the layout's handlers; it may then cancel it again on a permission, perspective or ActionStart
 * check. On mouse move and on idle, a small pick square under the cursor drives a Select3d
 * selection pass, and the result decides which vdFigure receives enter, leave, move, down, up and
 * double-click calls. The draw-after handler then paints the mouse-over hilight, the polar-track
 * guide line with its bitmap, and the tooltips. Shared state is the Actions stack, the lazily
 * created mPolarTrackBitmap and the mouse-over entity kept in each action's mouse arguments.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using MiviTro.Actions;
using MiviTro.Serialize;
using MiviTro.Geometry;
using MiviTro.Render;
using MiviTro.Professional.vdActions;
using MiviTro.Actions.ActionUtility.ActionMethodAttributes;
using MiviTro.Actions.ActionUtility.ActionParams;
using MiviTro.Professional.Constants;
using MiviTro.Professional.DragDrop;
using MiviTro.Professional.Exeptions;
using MiviTro.Professional.MemoryManager;
using MiviTro.Professional.Utilities;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Professional.UndoRedo;
using MiviTro.Render.API;
using MiviTro.Serialize.xml;
using MiviTro.Serialize.objectWalker;
using MiviTro.Serialize.prnHandler;
using MiviTro.Errors;
using MiviTro.Professional.ArgTypes;
using MiviTro.Professional.vdGroupManager;
using MiviTro.Professional.ActionUtility;
using MiviTro.Professional.Actions;

namespace MiviTro.Professional.vdPrimaries
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IvdLayout))]
    [GuidAttribute("10A6351D-965C-4391-8AA7-E81C8E63B2E8")]
    [TypeConverter(typeof(LayoutTypeConverter))]
    public partial class vdLayout : vdPrimary, IInvalidate, IvdLayout, IvdRenderingView, IgrPrinterProperties, IHasDocument, IBaseActionContainer, Ilayout
    {
        /// <summary>
        /// Cancels the running action through CancelAction(false) when the layout loses activation;
        /// Activated below does nothing at this level, and both are virtual so subclasses can add
        /// to them.
        /// </summary>
        internal virtual void DeActivated()
        {
            CancelAction(false);
        }
        internal virtual void Activated()
        {
        }

        DragDrop.DropTarget mDropImplement;
        Utility mActionUtility;
        Graphics mWindowGraphics;
        /// <summary>
        /// Created once by OnShowPolarTrackBitmap, given text and position by
        /// OnDrawNewPolarTrackBitmap, and painted in action_OnDrawAfter; while it is null, those
        /// last two do nothing.
        /// </summary>
        ToolTipBitmap mPolarTrackBitmap;
        Cursor saveCursor;
        double mElevation = 0;
        vdRender.GridDrawingStyle mGridDrawingStyle = vdRender.GridDrawingStyle.Line;
        /// <summary>
        /// Kept out of the object walker, so it is not visited when the layout's members are
        /// walked.
        /// </summary>
        [IgnoreFromObjectWalker]
        GridMeasured mGridMeasured;
        bool mDisableScreenPaint = false;
        bool mDisableShowPrinterPaper = false;

        /// <summary>
        /// Backing store for Actions; the top item is the active action, and deeper items are older
        /// actions that were deactivated and hidden when a newer one was pushed.
        /// </summary>
        System.Collections.Stack m_Actions;

        [Browsable(false)]
        [XmlIgnore()]
        public Stack Actions
        {
            // Creates the stack on first access, so this getter never returns null and callers can
            // use Count directly.
            get
            {
                if (m_Actions == null)
                    m_Actions = new Stack();
                return m_Actions;
            }
        }

        [Browsable(false)]
        [ComVisible(false)]
        public BaseAction ActiveAction
        {
            // Returns the top of the stack without popping it, or null when empty; the cast means
            // every item pushed onto Actions must be a BaseAction.
            get
            {
                if (this.Actions == null)
                    return null;
                if (this.Actions.Count == 0)
                    return null;
                if (this.Actions != null)
                    return (BaseAction)this.Actions.Peek();
                else
                    return null;
            }
        }

        [ComVisible(false)]
        public void ActionAdd(BaseAction action)
        {
            // With a viewport active and at least one action already here, the new action goes to
            // the viewport's own stack and this layout's stack is left unchanged.
            if ((ActiveViewPort != null) && (Actions.Count > 0))
                ActiveViewPort.ActionAdd(action);
            else
            {
                // The current action can refuse to give way; then the new action is dropped before
                // it is started or wired to any event. Otherwise the old action is deactivated and
                // hidden but stays on the stack under the new one.
                if (ActiveAction != null)
                {
                    if (!ActiveAction.AllowDeactivateFromAction(action))
                        return;
                    ActiveAction.DeActivated();
                    ActiveAction.Hide();
                }
                // Unless OsnapModePreserve is set, the document's current osnap mode overrides
                // whatever mode the action had.
                action.SetsupportObjectSnapObject(Document);
                if (!Document.OsnapModePreserve)
                    action.OsnapOverrideMode = Document.osnapMode;

                // Render and the matrix handler are set before Start, while Owner and the push
                // come after it, so during Start the ActiveAction property still returns the
                // previous action.
                action.Render = mRender.ActionRender;
                action.OnWorldToUserMatrix += new BaseAction.WorldToUserMatrix(action_OnWorldToUserMatrix);
                action.Start();
                action.Owner = this;
                Actions.Push(action);
                // Cancel and finish share one handler, FinishAction, so both paths leave the stack
                // the same way.
                action.OnCancel += new BaseAction.ActionCancel(FinishAction);
                action.OnFinish += new BaseAction.ActionFinish(FinishAction);
                action.OnDrawOsnaps += new BaseAction.DrawOsnapsEventHandler(action_OnDrawOsnaps);
                action.OnDraw += new BaseAction.ActionDraw(action_OnDraw);
                action.OnDrawAfter += new BaseAction.ActionDrawAfter(action_OnDrawAfter);
                action.OnGetFixPosition += new BaseAction.OnGetFixPositionEventHandler(action_OnGetFixPosition);
                action.OnShow += new BaseAction.OnShowEventHandler(action_OnShow);
                action.OnHide += new BaseAction.OnHideEventHandler(action_OnHide);
                action.OnJobLoopEx += new BaseAction.JobLoopExEventHandler(action_OnJobLoop);

                action.OnMouseMove += new BaseAction.ActionMouseEventHandler(action_OnMouseMove);
                action.OnMouseEnter += new BaseAction.ActionMouseEventHandler(action_OnMouseEnter);
                action.OnMouseLeave += new BaseAction.ActionMouseEventHandler(action_OnMouseLeave);
                action.OnTimerIdle += new BaseAction.ActionMouseEventHandler(action_OnTimerIdle);  
                action.OnMouseDown += new BaseAction.ActionMouseEventHandler(action_OnMouseDown);
                action.OnMouseUp += new BaseAction.ActionMouseEventHandler(action_OnMouseUp);
                action.OnMouseDoubleClick += new BaseAction.ActionMouseEventHandler(action_OnMouseDoubleClick);  

                // The action is only activated when this layout is active, registered with the
                // document and OverAllActiveActions exists.
                if (IsActive && IsDocumentRegister && (OverAllActiveActions != null))
                    action.Activated();

                // ActionAdded is raised before the checks below, so listeners also see actions
                // that are cancelled a few lines later.
                if (Document != null)
                    Document.RaiseActionAdded(action);

                // By this point the action is already started and pushed, so a refused action is
                // removed through its own CancelAction rather than simply not added.
                if (Document != null && !Document.FileProperties.IsActionAllowed(action))
                {
                    Document.RaiseGenericError("Action", "File does not have permission to Edit");
                    action.CancelAction(action);
                    return;
                }
                // In perspective mode an action survives only if every bit of
                // SUPPORT_PERSPECTIVEMOD is set in its ValueTypeProp.
                if (Render.PerspectiveMod == vdRender.VdConstPerspectiveMod.PerspectON)
                {
                    if ((action.ValueTypeProp & BaseAction.valueType.SUPPORT_PERSPECTIVEMOD) != BaseAction.valueType.SUPPORT_PERSPECTIVEMOD)
                    {
                        action.CancelAction(action);
                        Document.RaiseGenericError("'ActionAdd:'", "Perspective mode does not support this action");
                        return;
                    }
                }
                // The start event gets the class name with a prefix, e.g. an action class named
                // ActionLine is reported as "BaseAction_ActionLine"; a true return cancels the
                // action.
                if (Document.RaiseActionStart("BaseAction_" + action.GetType().Name))
                {
                    action.CancelAction(action);
                    return;
                }
            }
        }

        /// <summary>
        /// Per-layout preview setting; IsSelectionPreview reads it through IvdRenderingView and
        /// falls back to the render's global value when the DEFAULT bit is set.
        /// </summary>
        [GlobalizedCategory("View")]
        [GlobalizedDisplayName("SelectionPreview")]
        [GlobalizedDescription("Get/Set the hilight preview method of entities that are over the mouse position.")]
        public vdRenderGlobalProperties.SelectionPreviewFlags SelectionPreview
        {
            get { return mSelectionPreview; }
            set
            {
                mSelectionPreview = value;
            }
        }

        /// <summary>
        /// Picks the effective preview flags: the render's global flags when the owner is not an
        /// IvdRenderingView or its flags hold DEFAULT, otherwise the owner's own flags. For example
        /// an owner value of DEFAULT|ON still yields the global value, so its ON bit is ignored.
        /// </summary>
        private static vdRenderGlobalProperties.SelectionPreviewFlags IsSelectionPreview(BaseAction action)
        {
            IvdRenderingView ivd = action.Owner as IvdRenderingView;
            if (ivd == null)
                return action.Render.GlobalProperties.SelectionPreview;
            if ((ivd.SelectionPreview & vdRenderGlobalProperties.SelectionPreviewFlags.DEFAULT) != 0)
                return action.Render.GlobalProperties.SelectionPreview;
            return ivd.SelectionPreview;
        }

        public void Refresh()
        {
            RefreshGraphicsControl(null);
        }

        /// <summary>
        /// Only OBJECTSELECT actions track a mouse-over entity; for them the figure gets
        /// MouseLeave, the tracked selection is cleared, and the screen is refreshed only when a
        /// figure was actually cleared and refreshScreen is true.
        /// </summary>
        void ClearSelectedEntity(BaseAction.BaseActionMouseEventArgs args, bool refreshScreen)
        {
            if (args.Sender == null)
                return;
            if ((args.Sender.ValueTypeProp & MiviTro.Actions.BaseAction.valueType.OBJECTSELECT) != MiviTro.Actions.BaseAction.valueType.OBJECTSELECT)//only for objectselect entities
                return;
            vdFigure outerFigure = args.MouseOverEntity as vdFigure;
            if (outerFigure != null)
                outerFigure.MouseLeave(this, args);
            args.SelectActionMouseOverEntity(null);
            if (outerFigure != null)
                if (refreshScreen)
                    this.RefreshGraphicsControl(null);
        }

        internal virtual void action_OnMouseLeave(BaseAction.BaseActionMouseEventArgs args)
        {
            ClearSelectedEntity(args, true);
        }

        /// <summary>
        /// Mouse enter has no effect beyond the null check; entering a figure is handled by
        /// action_OnMouseMove.
        /// </summary>
        internal virtual void action_OnMouseEnter(BaseAction.BaseActionMouseEventArgs args)
        {
            if (args.Sender == null)
                return;
        }

        /// <summary>
        /// Public entry that allows every lock-layer feature (EnableAll); the document's own
        /// LockLayerMethod still narrows it inside the main overload.
        /// </summary>
        public vdRender.DrawStatus Select3d(bool FindInner, vdEntities entities, Point pt, int picksize, bool BreakOnMessage, out RenderSelect.RenterSelectObjectArray selectedEntities)
        {
            return Select3d(FindInner, entities, vdDocument.LockLayerMethodEnum.EnableAll, pt, picksize, BreakOnMessage, out selectedEntities);
        }

        /// <summary>
        /// Turns a point into a square pick box of side picksize centred on it. For pt (100,50) and
        /// picksize 5, halfSize is (int)2.5 = 2, the rectangle starts at (98,48) and the corners
        /// are (98,48),(103,48),(103,53),(98,53).
        /// </summary>
        internal vdRender.DrawStatus Select3d(bool FindInner, vdEntities entities, vdDocument.LockLayerMethodEnum locklayerMethod, Point pt, int picksize, bool BreakOnMessage, out RenderSelect.RenterSelectObjectArray selectedEntities)
        {
            int size = picksize;
            int halfSize = (int)((double)size * 0.50);
            Rectangle rect = new Rectangle(pt.X - halfSize, pt.Y - halfSize, size, size);
            Point[] pts = new Point[]{new Point(rect.Left,rect.Top),new Point(rect.Right,rect.Top),
                new Point(rect.Right,rect.Bottom),new Point(rect.Left,rect.Bottom)};
            return Select3d(FindInner, vdglTypes.ScanFlag.NONE, OsnapMode.NONE, entities, locklayerMethod,
                RenderSelect.SelectingMode.CrossingWindowRectangle, true, pts, BreakOnMessage, true, out selectedEntities);
        }

        /// <summary>
        /// Same pick square as above, with the caller choosing the scan flag and osnap mode; the
        /// square is passed as a crossing window with isSinglePoint and useSortingOrder both true.
        /// </summary>
        internal vdRender.DrawStatus Select3d(bool FindInner, vdglTypes.ScanFlag scanFlag, OsnapMode osnap_mode, vdEntities entities,
            vdDocument.LockLayerMethodEnum locklayerMethod, Point pt, int picksize, bool BreakOnMessage, out RenderSelect.RenterSelectObjectArray selectedEntities)
        {
            int size = picksize;
            int halfSize = (int)((double)size * 0.50);
            Rectangle rect = new Rectangle(pt.X - halfSize, pt.Y - halfSize, size, size);
            Point[] pts = new Point[]{new Point(rect.Left,rect.Top),new Point(rect.Right,rect.Top),
                new Point(rect.Right,rect.Bottom),new Point(rect.Left,rect.Bottom)};
            return Select3d(FindInner, scanFlag, osnap_mode, entities, locklayerMethod,
                RenderSelect.SelectingMode.CrossingWindowRectangle, true, pts, BreakOnMessage, true, out selectedEntities);
        }

        /// <summary>
        /// Main selection pass. It returns Failed with selectedEntities null when there is no
        /// document, the active render is not a MultiRender, any of its renders is already drawing,
        /// or it has no RenderSelect, so a pick never starts inside another draw.
        /// </summary>
        internal vdRender.DrawStatus Select3d(bool FindInner, vdglTypes.ScanFlag scanFlag, OsnapMode osnap_mode, vdEntities entities,
            vdDocument.LockLayerMethodEnum locklayerMethod, RenderSelect.SelectingMode selectmode, bool isSinglePoint, object pts, bool BreakOnMessage, bool useSortingOrder, out RenderSelect.RenterSelectObjectArray selectedEntities)
        {
            var res = vdRender.DrawStatus.Successed;
            selectedEntities = null;
            if (Document == null)
                return vdRender.DrawStatus.Failed;
            MultiRender mrender = this.ActiveRender as MultiRender;
            if (mrender == null)
                return vdRender.DrawStatus.Failed;

            if (mrender.IsAnyStarted())
                return vdRender.DrawStatus.Failed;
            RenderSelect render = mrender.Select3dRender as RenderSelect;
            if (render == null)
                return vdRender.DrawStatus.Failed;
            // With a viewport active, the model layout supplies the entities and sections instead
            // of this layout.
            vdLayout layout = null;
            if (this.ActiveViewPort != null)
                layout = Document.Model;
            else
                layout = this;
            bool hasLights = false;
            int nLightsCount = 0;
            // Null entities means pick over the scene: the viewport's filtered entities first,
            // otherwise the layout's entities. Lights are counted only for the model layout whose
            // render is wire 2D.
            if (entities == null)
            {
                if (ActiveViewPort != null)
                    entities = ActiveViewPort.FilterDrawEntities();
                if (entities == null)
                    entities = layout.Entities;
                if (this.IsModel && this.Render.IsWire2d)
                {
                    hasLights = true;
                    nLightsCount = this.Document.Lights.Count;
                }
            }
            // With no entities and no lights nothing is drawn, and the method returns Successed
            // with selectedEntities still null.
            if (((entities.Count + nLightsCount) > 0))
            {
                // Freezes actions for the pass; the matching PopFreezeActions comes after Finish,
                // so both stay paired even when StartDraw fails.
                Document.PushFreezeActionsTrue();
                render.Init();
                PickEntityMode mode = Document.GetEntitySelectMode(this.ActiveRender);
                render.SetSelectionProperties(FindInner, selectmode, mode, pts, scanFlag, isSinglePoint);
                render.UseSortingOrder = useSortingOrder;
                render.ObjectSnapMode = osnap_mode;
                // The render's break setting is saved and restored after Finish; with
                // BreakOnMessage true, pending messages may stop the pass with DrawStatus.Break.
                WinMessages.MessageManager.BreakMessageMethod breakOnMessageSave = render.BreakOnMessage;
                if (BreakOnMessage)
                    render.BreakOnMessage = WinMessages.MessageManager.BreakMessageMethod.All;
                else
                    render.BreakOnMessage = WinMessages.MessageManager.BreakMessageMethod.None;
                PrepareRenderStartDraw();
                render.StartDraw(true);
                if (render.Started)
                {
                    // Viewport frozen layers are pushed only after StartDraw succeeds and popped
                    // before EndDraw.
                    Document.PushLayoutFrozenLayers(ActiveViewPort);
                    vdSectionClips sections = null;
                    if (ActiveViewPort != null)
                        sections = ActiveViewPort.AppliedSections();
                    else
                        sections = layout.AppliedSections();
                    vdLights lights = null;
                    if (hasLights)
                        lights = Document.Lights;

                    // A true return from RaiseOnDraw means the host drew instead; the scene is
                    // skipped and res stays Successed.
                    if (!Document.RaiseOnDraw(render))
                    {
                        // For the duration of the pass the lock check is narrowed to the bits the
                        // document and the caller both allow, e.g. Basic from action_OnMouseMove
                        // ANDed with the document value; the old value is restored afterwards.
                        vdDocument.LockLayerMethodEnum lockLayerMethodLoceked = this.Document.mLockLayerMethodCheck;
                        Document.mLockLayerMethodCheck = this.Document.LockLayerMethod & locklayerMethod;
                        // The osnap select method is installed only when the flag equals OSNAPS
                        // and is reset to null afterwards in every case.
                        if (scanFlag == vdglTypes.ScanFlag.OSNAPS)
                            Document.SetOsnapSelectMethod(render);
                        // An exception from DrawScene is caught here, and res then keeps the
                        // Successed it was set to at the start.
                        try
                        {
                            res = vdCollections.vdEntities.DrawScene(Document, sections, lights, entities, render, false);
                        }
                        catch { }
                        Document.SetOsnapSelectMethod(null);
                        // After an unbroken pass, notes are drawn and the after-draw event raised,
                        // and the final status is read from the render.
                        if (res != vdRender.DrawStatus.Break)
                        {
                            Document.Notes.Draw(render);
                            Document.RaiseOnDrawAfter(render);
                            res = render.StatusDraw;
                        }
                        this.Document.mLockLayerMethodCheck = lockLayerMethodLoceked;
                    }
                    Document.PopLayoutFrozenLayers();
                    render.EndDraw();
                }

                render.Finish();
                render.BreakOnMessage = breakOnMessageSave;
                // Results are handed out only when at least one object was hit, so callers test
                // for null rather than for an empty array.
                if (render.SelectedObjects.Count > 0)
                    selectedEntities = render.SelectedObjects;
                Document.PopFreezeActions();
                if (ActiveViewPort != null)
                    ActiveViewPort.ReleaseTmpProperties();
            }
            return res;
        }

        /// <summary>
        /// Timer callback attached only while HighLightMouseOverEntity draws, so a long hilight
        /// draw keeps refreshing the wrapper render.
        /// </summary>
        void ActionSelectionPreview_OnTimerPassed(object sedner)
        {
            (sedner as ActionWrapperRender).Refresh();
        }

        /// <summary>
        /// Tooltips and urls apply only to ActionManager actions, and only while the document
        /// enables one of them.
        /// </summary>
        private bool ActionSupportToolTip(BaseAction action)
        {
            if (action is ActionManager && (this.Document.EnableToolTips || this.Document.EnableUrls))
                return true;
            return false;
        }

        /// <summary>
        /// Non-ActionManager actions never contain a tooltip; otherwise the action manager answers.
        /// </summary>
        private bool ActionContainsToolTip(BaseAction action)
        {
            ActionManager action_man = action as ActionManager;
            if (action_man == null)
                return false;
            return action_man.ContainsToolTip();
        }

        /// <summary>
        /// Idle retry of the mouse-move work. It does nothing unless the action is started, has a
        /// render with a control and the mouse lies inside that render.
        /// </summary>
        internal void action_OnTimerIdle(BaseAction.BaseActionMouseEventArgs args)
        {
            if (args.Sender == null)
                return;
            if (!args.Sender.IsStarted)
                return;
            if (args.Sender.Render == null)
                return;
            if (args.Sender.Render.control == null)
                return;
            Point mousePos = args.Sender.Render.MousePosition();
            if (!args.Sender.Render.Contains(mousePos))
                return;
            bool supportOsnaps = ActionSupportOsnaps(args.Sender);

            bool showToolTips = ActionSupportToolTip(args.Sender);
            bool selectPrev = (args.Sender.ValueTypeProp & MiviTro.Actions.BaseAction.valueType.OBJECTSELECT) == MiviTro.Actions.BaseAction.valueType.OBJECTSELECT;
            selectPrev = (selectPrev && ((IsSelectionPreview(args.Sender) & vdRenderGlobalProperties.SelectionPreviewFlags.ON) != 0));
            // When the last move pass ended Successed there is nothing to redo; a Break or Failed
            // status (e.g. a move interrupted by a message) makes the idle timer repeat the pick.
            if ((selectPrev || showToolTips || supportOsnaps) && (args.EntityDrawStatus == vdRender.DrawStatus.Successed))
                return;

            action_OnMouseMove(args);

            // The action is redrawn only when there is something to paint: a preview figure,
            // osnaps or tooltips.
            if (((selectPrev && args.MouseOverEntity != null) || supportOsnaps || showToolTips))
            {
                args.Sender.Draw();
            }
        }

        /// <summary>
        /// Double-click, down and up are forwarded only to the figure the last move pass left under
        /// the mouse.
        /// </summary>
        internal void action_OnMouseDoubleClick(BaseAction.BaseActionMouseEventArgs args)
        {
           
            if (args.Sender == null)
                return;
            vdFigure outerFigure = args.MouseOverEntity as vdFigure;
            if (outerFigure != null)
                outerFigure.MouseDoubleClick(this, args);
        }
        internal void action_OnMouseDown(BaseAction.BaseActionMouseEventArgs args)
        {

            if (args.Sender == null)
                return;
            vdFigure outerFigure = args.MouseOverEntity as vdFigure;
            if (outerFigure != null)
            {
                outerFigure.MouseDown(this, args);
            }
        }
        internal void action_OnMouseUp(BaseAction.BaseActionMouseEventArgs args)
        {
            if (args.Sender == null)
                return;
            vdFigure outerFigure = args.MouseOverEntity as vdFigure;
            if (outerFigure != null)
            {
                outerFigure.MouseUp(this, args);
            }
        }

        /// <summary>
        /// Tracks the entity under the cursor for preview, osnaps and tooltips. The pick runs only
        /// for a focused action while no redraw is pending, and only if a feature needs it; osnaps
        /// alone in NEA_3D mode do not trigger a pick.
        /// </summary>
        internal void action_OnMouseMove(BaseAction.BaseActionMouseEventArgs args)
        {
            if (args.Sender == null)
                return;

            bool supportOsnaps = ActionSupportOsnaps(args.Sender);

            bool showToolTips = ActionSupportToolTip(args.Sender);
            vdRenderGlobalProperties.SelectionPreviewFlags isSelectionPreview = IsSelectionPreview(args.Sender);
            bool selectPrev = (args.Sender.ValueTypeProp & MiviTro.Actions.BaseAction.valueType.OBJECTSELECT) == MiviTro.Actions.BaseAction.valueType.OBJECTSELECT;
            selectPrev = (selectPrev && ((isSelectionPreview & vdRenderGlobalProperties.SelectionPreviewFlags.ON) != 0));
            if (args.Sender.IsFocused && !NeedRedraw)
            {
                if ((selectPrev || (supportOsnaps && (Document.osnapMode != OsnapMode.NEA_3D)) || showToolTips))
                {
                    vdFigure outerFigure = null;
                    RenderSelect.RenterSelectObjectArray selectResults = null;
                    // OSNAPS is set whenever osnaps apply; TOOLTIP is used only when tooltips are
                    // the sole feature, otherwise the flag stays NONE.
                    vdglTypes.ScanFlag scanFlag = vdglTypes.ScanFlag.NONE;
                    if (supportOsnaps)
                        scanFlag = scanFlag | vdglTypes.ScanFlag.OSNAPS;
                    if (showToolTips && !selectPrev && !supportOsnaps)
                        scanFlag = vdglTypes.ScanFlag.TOOLTIP;
                    // Starts from Basic and removes each Enable bit whose feature is off; the XOR
                    // runs only after testing the bit, so it always clears and never sets. With
                    // preview off, for example, EnableAddToSelections and EnableGetEntityFromPoint
                    // are removed.
                    vdDocument.LockLayerMethodEnum lockmethod = vdDocument.LockLayerMethodEnum.Basic;
                    if (!showToolTips && ((lockmethod & vdDocument.LockLayerMethodEnum.EnableShowObjectToolTip) != 0))
                        lockmethod = lockmethod ^ vdDocument.LockLayerMethodEnum.EnableShowObjectToolTip;
                    if (!supportOsnaps && ((lockmethod & vdDocument.LockLayerMethodEnum.EnableGetObjectSnap) != 0))
                        lockmethod = lockmethod ^ vdDocument.LockLayerMethodEnum.EnableGetObjectSnap;
                    if (!selectPrev && ((lockmethod & vdDocument.LockLayerMethodEnum.EnableAddToSelections) != 0))
                        lockmethod = lockmethod ^ vdDocument.LockLayerMethodEnum.EnableAddToSelections;
                    if (!selectPrev && ((lockmethod & vdDocument.LockLayerMethodEnum.EnableGetEntityFromPoint) != 0))
                        lockmethod = lockmethod ^ vdDocument.LockLayerMethodEnum.EnableGetEntityFromPoint;                        

                    vdRender.DrawStatus ds = Select3d(true, scanFlag, Document.osnapMode, null, lockmethod,
                       new Point(args.MouseArgs.X, args.MouseArgs.Y), args.Sender.Render.GlobalProperties.PickSizeScaled, true, out selectResults);

                    // With HIGHLIGHT_ONLY_WHEN_FINISHED, an interrupted pass throws away its
                    // partial results so nothing half-found is hilighted.
                    if (((isSelectionPreview & vdRenderGlobalProperties.SelectionPreviewFlags.HIGHLIGHT_ONLY_WHEN_FINISHED) != 0))
                        if (ds == vdRender.DrawStatus.Break)
                            selectResults = null;
                    selectResults = getFilterSelect(selectResults, lockmethod, Constants.VdConstFilterFig.FILTERFIG_MOUSE_OVER);


                    // Only the outer figure of the first result is tracked.
                    if (selectResults != null)
                        outerFigure = selectResults[0].Outer() as vdFigure;
                    // On a change the old figure gets MouseLeave first; the new one may refuse
                    // MouseEnter by returning false, and is then treated as if nothing were under
                    // the mouse.
                    if (outerFigure != args.MouseOverEntity)
                    {
                        vdFigure figLostMouse = args.MouseOverEntity as vdFigure;
                        if (figLostMouse != null)
                            figLostMouse.MouseLeave(this, args);
                        if (outerFigure != null)
                        {
                            args.SelectActionMouseOverEntity(selectResults);
                            if (!outerFigure.MouseEnter(this, args))
                            {
                                outerFigure = null;
                                selectResults = null;
                            }
                        }
                    }
                    // Set even when the figure did not change, so the action always holds the
                    // latest results, or null after a refusal.
                    args.SelectActionMouseOverEntity(selectResults);
                    if (outerFigure != null)
                        outerFigure.MouseMove(this, args);
                    // The status stored here is what action_OnTimerIdle reads; a pass that found
                    // nothing and did not succeed is stored as Failed so the idle timer retries
                    // it.
                    args.EntityDrawStatus = ds;

                    if ((outerFigure == null) && (ds != vdRender.DrawStatus.Successed))
                        args.EntityDrawStatus = vdRender.DrawStatus.Failed;

                }
            }


            // This osnap test runs even when no pick was made above, e.g. in NEA_3D mode.
            if (supportOsnaps)
            {
                // Osnaps are drawn only when no button is held with MiviTro mouse logic, or with
                // the left button on a touch screen.
                bool SelectToolTip_UrlProperties =
                    (args.MouseArgs.Button == MouseButtons.None && MiviTro.Actions.BaseAction.MouseLogic == MiviTro.Actions.BaseAction.MouseLogicMethod.MiviTro) ||
                (MiviTro.Actions.BaseAction.IsTouchScreen && args.MouseArgs.Button == MouseButtons.Left);

                if (SelectToolTip_UrlProperties)
                    TestDrawOsnaps(args.Sender, args.IsIdle);
            }
            if (showToolTips && (args.Sender is ActionManager))
                ((ActionManager)args.Sender).UpdateToolTipUrl(args);
        }

        /// <summary>
        /// Draws the preview hilight of the mouse-over figure for OBJECTSELECT actions with preview
        /// ON. Break counting and the refresh timer wrap the draw so it can be interrupted;
        /// HideSolidRegions is forced on only for ON_HIDE_SOLID_REGIONS and then restored, and a
        /// Break is copied to the mouse args so the idle handler repeats the work.
        /// </summary>
        void HighLightMouseOverEntity(BaseAction theAction)
        {
            if ((theAction.ValueTypeProp & MiviTro.Actions.BaseAction.valueType.OBJECTSELECT) == MiviTro.Actions.BaseAction.valueType.OBJECTSELECT)
            {
                vdRenderGlobalProperties.SelectionPreviewFlags isSelectionPreview = IsSelectionPreview(theAction);
                if ((isSelectionPreview & vdRenderGlobalProperties.SelectionPreviewFlags.ON) != 0)
                {

                    vdFigure outerFigure = theAction.MouseArgs.MouseOverEntity as vdFigure;
                    if (outerFigure != null)
                    {
                        theAction.Render.BeginBreakCount(WinMessages.MessageManager.BreakMessageMethod.All);
                        theAction.Render.InitTimer(true);
                        theAction.Render.OnTimerPassed += new vdRender.TimerPassed(ActionSelectionPreview_OnTimerPassed);
                        bool flag1 = (isSelectionPreview & vdRenderGlobalProperties.SelectionPreviewFlags.ON_HIDE_SOLID_REGIONS) == vdRenderGlobalProperties.SelectionPreviewFlags.ON_HIDE_SOLID_REGIONS;
                        bool hideSolidRegionsSave = theAction.Render.HideSolidRegions;
                        if (flag1)
                            theAction.Render.HideSolidRegions = true;
                        outerFigure.InternalDrawSelectedHilight(this, isSelectionPreview, theAction.MouseArgs);
                        theAction.Render.HideSolidRegions = hideSolidRegionsSave;
                        theAction.Render.OnTimerPassed -= new vdRender.TimerPassed(ActionSelectionPreview_OnTimerPassed);
                        theAction.Render.InitTimer(false);
                        theAction.Render.EndBreakCount();
                        if (theAction.Render.StatusDraw == vdRender.DrawStatus.Break)
                            theAction.MouseArgs.EntityDrawStatus = vdRender.DrawStatus.Break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs after the action draws, except in hide mode, in this order: hilight, polar-track
        /// line and bitmap, the document tooltip, then the ActionManager tooltip on top.
        /// </summary>
        internal void action_OnDrawAfter(BaseAction theAction, bool isHideMode)
        {
            if (isHideMode)
                return;
            HighLightMouseOverEntity(theAction);
            if (theAction.IsPolarTrackOn && theAction.ReferencePoint != null)
            {

                // The guide is a dashed infinite line through the ortho point along the direction
                // from the reference point, drawn in the rubber-band colour; pen and colour mix
                // are pushed and restored around it, and the line is drawn only when
                // mPolarTrackInfinityLineDraw is set.
                gPoint referencePoint = theAction.OrthoPoint;
                vdGdiPenStyle gdiPenstyle = new vdGdiPenStyle(theAction.Render.GetVisibleColor(theAction.Render.GlobalProperties.RubberBandColor),
                                                   LineType.DPI_Hidden, 1);
                theAction.Render.PushPenstyle(gdiPenstyle);
                vdglTypes.COLOR_MIX colormixmode = theAction.Render.SetColorMixMode(vdglTypes.COLOR_MIX.Visible);
                if (mPolarTrackInfinityLineDraw)
                    theAction.Render.DrawInfinityLine(this, referencePoint, new Vector(theAction.ReferencePoint, referencePoint),true);
                theAction.Render.SetColorMixMode(colormixmode);
                theAction.Render.PopPenstyle();
                if (mPolarTrackBitmap != null)
                    mPolarTrackBitmap.Draw(theAction.Render);
            }

            Document.OverAllToolTip.Draw(theAction.Render);
            if (theAction is ActionManager)
                ((ActionManager)theAction).DrawToolTip(theAction.Render);
        }

        internal void action_OnDraw(BaseAction theAction, bool isHideMode, ref bool cancel)
        {
            if (isHideMode)
                return;
            // The document's action-draw event decides whether the action cancels its own draw.
            cancel = Document.RaiseOnActionDraw(theAction, isHideMode);
            if (cancel)
                return;
        }

        internal void action_OnGetFixPosition(BaseAction theAction, ref Point gdiMouseLocation,
                                            ref gPoint mouseLocation, ref gPoint orthoPoint)
        {
            // Always passes true as the last argument of GetFixMousePos.
            GetFixMousePos(theAction, ref gdiMouseLocation, ref mouseLocation, ref orthoPoint, true);
        }

        void action_OnJobLoop(BaseAction theAction, WinMessages.MessageManager.MSG msg, ref bool cancel)
        {
            cancel = Document.RaiseOnActionJobLoop(theAction, msg);
        }

        /// <summary>
        /// Builds the polar-track text as the formatted 3D distance, a "&lt;", and the formatted
        /// angle, e.g. a distance 10 and angle 45 give "10&lt;45" under plain formats. The host may
        /// change the text or cancel, and a cancel leaves the old text and position.
        /// </summary>
        internal void OnDrawNewPolarTrackBitmap(BaseAction theAction, gPoint referencePoint, gPoint currentPoint)
        {
            if (mPolarTrackBitmap == null) return;
            string valuetostr = "";
            double dValue1 = currentPoint.Distance3D(referencePoint);
            double dValue2 = referencePoint.GetAngle(currentPoint);
            valuetostr = lunits.FormatLength(dValue1) + "<" + aunits.FormatAngle(dValue2);
            bool cancel = false;
            Document.RaisePolaTrackToolTip(referencePoint, currentPoint, ref valuetostr, ref cancel);
            if (cancel)
                return;
            mPolarTrackBitmap.Text = valuetostr;

            mPolarTrackBitmap.TestPoint = new Point(theAction.GdiMousePos.X, theAction.GdiMousePos.Y);
        }

        /// <summary>
        /// Created once per layout from the document's display properties; later shows reuse the
        /// same bitmap.
        /// </summary>
        internal void OnShowPolarTrackBitmap(BaseAction theAction)
        {
            if (mPolarTrackBitmap == null)
                mPolarTrackBitmap = new ToolTipBitmap(Document.PolarTrackDispProps);
        }

        /// <summary>
        /// Skipped while the document is painting, so a paint never clears the mouse-over entity or
        /// triggers a refresh.
        /// </summary>
        internal void action_OnHide(BaseAction theAction)
        {
            if (Document.mIsOnPaint)
                return;
            ClearSelectedEntity(theAction.MouseArgs, true);
        }

        internal void action_OnShow(BaseAction theAction)
        {
            OnShowPolarTrackBitmap(theAction);
        }

        void action_OnDrawOsnaps(BaseAction theAction, OsnapMode mode, vdRender render, ref bool cancel)
        {
            cancel = Document.RaiseOnActionDrawOsnap(mode, render);
        }

        /// <summary>
        /// Copies this layout's world-to-user matrix into the action's matrix rather than replacing
        /// the reference.
        /// </summary>
        void action_OnWorldToUserMatrix(BaseAction theAction, ref Matrix world2user)
        {
            world2user.CopyFrom(World2UserMatrix);
        }

        /// <summary>
        /// Removes actions from the top until one remains (KeepBaseAction) or none, then does the
        /// same for every viewport among the layout's entities.
        /// </summary>
        internal virtual void ActionRemoveAll(bool KeepBaseAction, bool ClearGrips)
        {
            if (ClearGrips)
                ClearActionManagerGrips();
            
            int indexOfBaseAction = 0;
            if (KeepBaseAction)
                indexOfBaseAction = 1;
            while (Actions.Count > indexOfBaseAction)
                ActionRemoveLast(true);
            foreach (MiviTro.Professional.vdFigures.vdFigure vdfigure in this.Entities)
            {
                if (vdfigure is vdViewport)
                    (vdfigure as vdViewport).ActionRemoveAll(KeepBaseAction);
            }
        }
        /// <summary>
        /// Both grip handlers report the change with the sender cast to vdSelection, which is null
        /// when the sender is anything else.
        /// </summary>
        internal void gripset_OnUserChanged(object sender)
        {
            Document.RaiseOnGripSelectionModified(this, sender as vdSelection);
        }
        internal void gripset_OnAfterAddItem(object sender, object item)
        {
            Document.RaiseOnGripSelectionModified(this, sender as vdSelection);
        }
    }
}
