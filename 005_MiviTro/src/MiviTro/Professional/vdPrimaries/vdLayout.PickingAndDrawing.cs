using MiviTro.Actions;
using MiviTro.Professional.ActionUtility;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Render;
using MiviTro.Generics;
using MiviTro.Geometry;
using MiviTro.Serialize;
using MiviTro.WinMessages;
using MiviTro.UI;
using System;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using MiviTro.Professional.UndoRedo;

namespace MiviTro.Professional.vdPrimaries
{
	/// <summary>
	/// Modelspace or paperspace layout
	/// </summary>    
    public partial class vdLayout : vdPrimary, IInvalidate, IvdLayout, IvdRenderingView, IgrPrinterProperties, IHasDocument, IBaseActionContainer, Ilayout
	{
        internal vdFigure GetToolTipFigure(RenderSelect.RenterSelectObjectArray SelectedObjects)
		{
			if (!Document.EnableToolTips && !Document.EnableUrls)
				return null;
			vdFigure fig = null;
			if (SelectedObjects != null)
			{
				for (int i1 = 0; i1 < SelectedObjects.Count; i1++)
				{
					int i;
					// With UseReverseOrder both the hit list and each figure stack are walked from
					// the end, which changes which match wins when several objects lie under the
					// point.
					if (Document.ToolTipDispProps.UseReverseOrder)
						i = SelectedObjects.Count - (i1 + 1);
					else
						i = i1;
					RenderSelect.RenterSelectObject so = SelectedObjects[i];
					for (int j1 = 0; j1 < so.mFigStackItem.Length; j1++)
					{
						int j;
						if (Document.ToolTipDispProps.UseReverseOrder)
							j = so.mFigStackItem.Length - (j1 + 1);
						else
							j = j1;
						// A figure is kept only if locked layers allow tooltips, or it has no
						// layer, or its layer is unlocked, and it has a tooltip or URL. Otherwise
						// it is reset to null so a rejected candidate is never returned.
						fig = so.mFigStackItem[j].mFigure as vdFigure;
                        if (((Document.LockLayerMethod & vdDocument.LockLayerMethodEnum.EnableShowObjectToolTip) != 0) || fig.Layer == null || !fig.Layer.Lock)
                            if (Document.HasToolTipOrUrl(fig, true))
                                break;
						fig = null;
					}
					if (fig != null)
						break;
				}
			}
			return fig;
		}
		/// <summary>
		/// Gets the tooltip figure.
		/// </summary>
		/// <param name="Pt"></param>
		/// <param name="SelectingSize"></param>
		/// <param name="BreakOnMessage"></param>
        /// <param name="AllObjectsAreSearched">If true all objects are searched.</param>
		/// <returns></returns>
		public vdFigure GetToolTipFigure(Point Pt, int SelectingSize, bool BreakOnMessage, out bool AllObjectsAreSearched)
		{
            AllObjectsAreSearched = true;
            if (Document == null)
				return null;
			if (!Document.EnableToolTips && !Document.EnableUrls)
				return null;
			RenderSelect.RenterSelectObjectArray SelectedObjects = null;
			vdRender.DrawStatus status = Select3d(
				true,
				vdglTypes.ScanFlag.TOOLTIP, 
                 OsnapMode.NONE,
null, vdDocument.LockLayerMethodEnum.EnableShowObjectToolTip,
			Pt, SelectingSize, BreakOnMessage, out SelectedObjects);
            // Reports that not every object was searched when the selection stopped on a pending
            // message, so the caller can retry.
            AllObjectsAreSearched = !(status == vdRender.DrawStatus.Break);
            vdFigure fig = GetToolTipFigure(SelectedObjects);
            // The hit array is emptied once the figure has been taken from it; the figure
            // reference is still valid after RemoveAll.
            if (SelectedObjects != null)
                SelectedObjects.RemoveAll();
            return fig;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="pt"></param>
		/// <param name="picksize"></param>
		/// <example>
		/// This sample shows how to use the Select3d method. <see cref="Select3d"/>
		/// Search the sample for the pointt “// Example:”
		/// <code>
		///private void vdAction1_OnMouseDown(System.Windows.Forms.MouseEventArgs e, ref bool Cancel)
		///{
		///   ///Example:
		///   ///Gets all entities under the mouse cursor.
		///   vdEntities entities;
		///   ///
		///   vdDocument doc = vdAction1.ActiveDocument;
		///   String entitiesFound = String.Empty;
		///   entities = doc.ActiveLayOut.Select3d (new Point(e.X,e.Y),3,false);
		///   ///
		///   foreach (vdFigure fig in entities)
		///   {
		///      entitiesFound+=fig.ToString()+"\n";
		///   }
		///   MessageBox.Show("The following entities are under the mouse cursor.\n"+entitiesFound);
		///}
		/// </code>
		/// </example>
		/// <returns></returns>
		public vdEntities Select3d(Point pt, int picksize, bool BreakOnMessage)
		{
			vdEntities entities;
			this.Select3d(false, pt, picksize, BreakOnMessage, out entities);
			return entities;
		}
		internal vdRender.DrawStatus Select3d(bool FindInner, Point pt, int picksize, bool BreakOnMessage, out vdEntities selectedEntities)
		{
			selectedEntities = null;
            RenderSelect.RenterSelectObjectArray selectedObjects = null;
			vdRender.DrawStatus ret = Select3d(FindInner, null, pt, picksize, BreakOnMessage, out selectedObjects);
            selectedObjects = getFilterSelect(selectedObjects, vdDocument.LockLayerMethodEnum.EnableAll, Constants.VdConstFilterFig.FILTERFIG_SELECT);
            if (selectedObjects == null)
				return ret;
			selectedEntities = new vdEntities();
			foreach (RenderSelect.RenterSelectObject so in selectedObjects)
			{
				vdFigure fig = so.Outer() as vdFigure;
				if (fig != null)
				{
					// Several hits can resolve to the same outer figure, for example parts of one
					// block, so duplicates are skipped.
					if (!selectedEntities.FindItem(fig))
						selectedEntities.AddItem(fig);
				}
			}
			selectedObjects.RemoveAll();
			// Reports Failed when hits existed but none resolved to a vdFigure, even if the scan
			// itself succeeded.
			if (selectedEntities.Count == 0)
				return vdRender.DrawStatus.Failed;
			return ret;
		}
		/// <summary>
		/// Gets the figure under point.
		/// </summary>
		/// <param name="Pt"></param>
		/// <param name="SelectingSize">Represents picksize</param>
		/// <param name="BreakOnMessage"></param>
        /// <param name="locklayerMethod">The object found should be not on a locked layer using this locklayerMethod.</param>
        /// <returns>The found figure or null if does not exist</returns>
        /// <example>
        /// This sample shows how to use the GetEntityFromPoint method.
        /// Search the sample for the pointt “// Example:”
        /// <code>
        ///private void Form1_Load(object sender, EventArgs e)
        ///{
        ///   vdControl1.OnMouseMove+= new Control.MouseEventEventHandler(vdControl1_OnMouseMove);
        ///}
        ///
        ///private void vdControl1_OnMouseMove(object sender, MouseEventArgs e)
        ///{
        ///   this.Cursor = Cursors.Default;
        ///   vdFigure entity = OnControl.ActiveDocument.ActiveLayOut.GetEntityFromPoint(new Point(e.X,e.Y),2,true);
        ///   if(entity != null)
        ///   {
        ///      if(entity is vdLine)
        ///       this.Cursor = Cursors.Cross;
        ///      else if(entity is vdPolyline)
        ///       this.Cursor = Cursors.Handheld;
        ///      else if(entity is vdText)
        ///       this.Cursor = Cursors.NoMove2D;
        ///      else if(entity is vdCircle)
        ///       this.Cursor = Cursors.NoMoveVert;
        ///   }
        ///}
        ///
        /// </code>
        /// </example>
        public vdFigure GetEntityFromPoint(Point Pt, int SelectingSize, bool BreakOnMessage, vdDocument.LockLayerMethodEnum locklayerMethod)
		{
			vdFigure fig = null;
            this.GetEntityFromPoint(Pt, SelectingSize, BreakOnMessage, locklayerMethod, 0, out fig);
			return fig;
		}
        /// <summary>
        /// Gets the figure under point.
        /// </summary>
        /// <param name="Pt"></param>
        /// <param name="SelectingSize">Represents picksize</param>
        /// <param name="BreakOnMessage"></param>
        /// <returns>The found figure or null if does not exist</returns>
        /// <example>
        /// This sample shows how to use the GetEntityFromPoint method.
        /// Search the sample for the pointt “// Example:”
        /// <code>
        ///private void Form1_Load(object sender, EventArgs e)
        ///{
        ///   vdControl1.OnMouseMove+= new Control.MouseEventEventHandler(vdControl1_OnMouseMove);
        ///}
        ///
        ///private void vdControl1_OnMouseMove(object sender, MouseEventArgs e)
        ///{
        ///   this.Cursor = Cursors.Default;
        ///   vdFigure entity = OnControl.ActiveDocument.ActiveLayOut.GetEntityFromPoint(new Point(e.X,e.Y),2,true);
        ///   if(entity != null)
        ///   {
        ///      if(entity is vdLine)
        ///       this.Cursor = Cursors.Cross;
        ///      else if(entity is vdPolyline)
        ///       this.Cursor = Cursors.Handheld;
        ///      else if(entity is vdText)
        ///       this.Cursor = Cursors.NoMove2D;
        ///      else if(entity is vdCircle)
        ///       this.Cursor = Cursors.NoMoveVert;
        ///   }
        ///}
        ///
        /// </code>
        /// </example>
        public vdFigure GetEntityFromPoint(Point Pt, int SelectingSize, bool BreakOnMessage)
		{
            return this.GetEntityFromPoint(Pt, SelectingSize, BreakOnMessage, vdDocument.LockLayerMethodEnum.EnableGetEntityFromPoint);
        }
        internal vdRender.DrawStatus GetEntityFromPoint(Point Pt, int SelectingSize, bool BreakOnMessage, vdDocument.LockLayerMethodEnum locklayerMethod, int k, out vdFigure fig)
		{
			fig = null;
			RenderSelect.RenterSelectObjectArray so = null;
			vdRender.DrawStatus retDrawStatus = 
                Select3d(false, null, locklayerMethod, Pt, SelectingSize, BreakOnMessage, out so);
			if (so == null)
				return retDrawStatus;
            so = getFilterSelect(so, locklayerMethod, Constants.VdConstFilterFig.FILTERFIG_GETEPOINTNTITY);
			if (so != null)
			{
				// Only the first hit after filtering is returned; k is not used here.
				fig = so[0].Outer() as vdFigure;
                so.RemoveAll();
			}
			return retDrawStatus;
        }
		/// <summary>
		/// Gets the viewport under the point.
		/// </summary>
		/// <param name="Pt">The point.</param>
		/// <returns></returns>
		/// <example>
		/// This sample shows how to use the GetViewportFromPoint method.
		/// This sample works with paperspace layout.
		/// This particular method  returns null in any case at model space.
		/// Search the sample for the point, “// Example:”
		/// <code>
		///private void Form1_Load(object sender, EventArgs e)
		///{
		///   vdControl1.OnMouseMove += new Control.MouseEventEventHandler(vdControl1_OnMouseMove);
		///}
		///
		///private void vdControl1_OnMouseMove(object sender, MouseEventArgs e)
		///{
		///   this.Cursor = Cursors.Default;
		///   vdViewport viewport = vdControl1.ActiveDocument.ActiveLayOut.GetViewportFromPoint( new Point(e.X,e.Y));
		///   if(viewport != null)
		///	this.Cursor = Cursors.Cross;
		///}
		/// </code>
		/// </example>
        public vdViewport GetViewportFromPoint(Point Pt)
		{
            // Model space has no viewports, so this always returns null there.
            if (this.IsModel)
                return null;
            // Prepares the render so World2Pixelmatrix matches the current view before the clip
            // boundaries are projected to pixels.
            this.PrepareRenderStartDraw();
            gPoint pt = new gPoint(Pt.X, Pt.Y);
            vdViewport[] vps = this.GetViewports();
            // Walks from the last viewport to the first, so where viewports overlap the later one
            // in the array wins.
            for (int i = vps.Length - 1; i >= 0; i--)
            {
                vdViewport vp = vps[i];
                if (vp == null)
                    continue;
                if (!vp.IsVisible())
                    continue;
                gPoints pts = vp.ClipBoundaryPoints;
                this.Render.World2Pixelmatrix.Transform(pts);
                MiviTro.Render.Region rgn = new MiviTro.Render.Region(pts);
                if (rgn.IsPointInside(pt))
                    return vp;
            }
            return null;
		}
        /// <summary>
        /// The function retrieves the selected entities points passed by navigation between the selection according to the matrix of selection and the limits of the viewing field
        /// </summary>
        /// <param name="SelectionViewBox">the window selection</param>
        /// <example>
        /// <code>
        /// 
        /// private void OnControlOnMouseUp(object sender, MouseEventArgs e)
        /// {
        ///      vdDocument doc;
        ///      doc = (vdDocument)OnControl.ActiveDocument;
        ///      vdLayout layout = doc.ActiveLayOut;
        ///   
        ///      vdSelection sel = layout.Selection;
        ///      MiviTro.Geometry.gPoint wPt1 = new MiviTro.Geometry.gPoint(Pt1.X, Pt1.Y);
        ///      MiviTro.Geometry.gPoint wPt2 = new MiviTro.Geometry.gPoint(Pt2.X, Pt2.Y);
        ///      doc.World2Pixel(wPt1);
        ///      doc.World2Pixel(wPt2);
        ///      MiviTro.Geometry.Box box = new MiviTro.Geometry.Box(wPt1, wPt2);
        ///      vdLayout layOut = (vdLayout)OnControl.ActiveDocument.ActiveLayOut;
        ///      SelectedObjectArray retSelectedObyjects = layOut.GetTransformedSelectedObjects(box);
        ///      foreach(SelectedObject selObj in retSelectedObyjects)
        ///      {   
        ///         layout.MessageBox.Alert(selObj.Entity.ToString() );
        ///         foreach(TransformedFigure trFig in selObj.Owners)
        ///         {
        ///            layout.MessageBox.Alert(trFig.Entity.ToString() );
        ///         }
        ///      }
        ///    }
        /// </code>
        /// </example>
        public SelectedObjectArray GetTransformedSelectedObjects(MiviTro.Geometry.Box SelectionViewBox)
        {
            // Frozen layers and the action freeze are pushed before the selection and popped in
            // reverse order afterwards. Keep the pushes and pops paired, because an early return
            // between them would leave the document state pushed.
            Document.PushLayoutFrozenLayers(ActiveViewPort);
            Document.PushFreezeActionsTrue();
            SelectedObjectArray SelectedObjects = SelectedObjectArray.GetTransformedSelectedObjects(
                LayoutOrViewPortEntities(), SelectionViewBox,
                ActiveRender, Document.GetActiveSections(),
            (Document.LockLayerMethod & vdDocument.LockLayerMethodEnum.EnableGetEntityFromPoint) == 0, false);
            Document.PopFreezeActions();
            Document.PopLayoutFrozenLayers();
            return SelectedObjects;
        }
        /// <summary>
        /// The function returns the selected entities passed as parameter points by navigation between the selection according to the matrix of selection and the limits of the viewing field.
        /// </summary>
        /// <param name="SelectionViewPolygon">the polygon</param>
        /// <example>
        /// <code>
        /// 
        /// private void OnControlOnMouseUp(object sender, MouseEventArgs e)
        /// {
        ///      vdDocument doc;
        ///      doc = (vdDocument)OnControl.ActiveDocument;
        ///      vdLayout layout = doc.ActiveLayOut;
        ///   
        ///      vdSelection sel = layout.Selection;
        ///      MiviTro.Geometry.gPoint wPt1 = new MiviTro.Geometry.gPoint(114, 144);
        ///      MiviTro.Geometry.gPoint wPt2 = new MiviTro.Geometry.gPoint(144, 84);
        ///      MiviTro.Geometry.gPoint wPt3 = new MiviTro.Geometry.gPoint(174, 114);
        ///      doc.World2Pixel(wPt1);
        ///      doc.World2Pixel(wPt2);
        ///      doc.World2Pixel(wPt3);
        ///      wPt1.Z=0.0d;
        ///      wPt2.Z=0.0d;
        ///      wPt3.Z=0.0d;
        ///      MiviTro.Geometry.gPoints pts = new MiviTro.Geometry.gPoints();
        ///      pts.AddItem(wPt1);
        ///      pts.AddItem(wPt2);
        ///      pts.AddItem(wPt3);
        ///      vdLayout layOut = (vdLayout)OnControl.ActiveDocument.ActiveLayOut;
        ///      SelectedObjectArray  retSelectedObjects= layOut.GetTransformedSelectedObjects(pts, false);
        ///      foreach(SelectedObject selObj in retSelectedObjects)
        ///      {   
        ///         layout.MessageBox.Alert(selObj.Entity.ToString() );
        ///         foreach(TransformedFigure trFig in selObj.Owners)
        ///         {
        ///            layout.MessageBox.Alert(trFig.Entity.ToString() );
        ///         }
        ///      }
        /// }
        /// </code>
        /// </example>
        public SelectedObjectArray GetTransformedSelectedObjects(MiviTro.Geometry.gPoints SelectionViewPolygon, bool isCrossing)
        {
            Document.PushLayoutFrozenLayers(ActiveViewPort);
            Document.PushFreezeActionsTrue();
            SelectedObjectArray SelectedObjects = SelectedObjectArray.GetTransformedSelectedObjects(
                LayoutOrViewPortEntities(), SelectionViewPolygon, isCrossing,
                ActiveRender, Document.GetActiveSections(),
            (Document.LockLayerMethod & vdDocument.LockLayerMethodEnum.EnableGetEntityFromPoint) == 0, false);
            Document.PopFreezeActions();
            Document.PopLayoutFrozenLayers();
            return SelectedObjects;
        }
        /// <summary>
        /// The function returns the selected entities passed as parameter points by navigation between the selection according to the matrix of selection and the limits of the viewing field.
        /// </summary>
        /// <param name="SelectionViewPolygon">the polygon</param>
        public SelectedObjectArray GetTransformedSelectedObjectsFence(MiviTro.Geometry.gPoints SelectionViewPolygon)
        {
            Document.PushLayoutFrozenLayers(ActiveViewPort);
            Document.PushFreezeActionsTrue();
            SelectedObjectArray SelectedObjects = SelectedObjectArray.GetTransformedSelectedObjectsFence(
                LayoutOrViewPortEntities(), SelectionViewPolygon,
                ActiveRender, Document.GetActiveSections(),
            (Document.LockLayerMethod & vdDocument.LockLayerMethodEnum.EnableGetEntityFromPoint) == 0, false);
            Document.PopFreezeActions();
            Document.PopLayoutFrozenLayers();
            return SelectedObjects;
        }
        /// <summary>
        /// The function retrieves the inner entities according to the matrix of selection and the limits of the viewing field
        /// if your entity is an element of the block excludes all the parent blocks to export the last child entity
        /// </summary>
        /// <param name="entities">the entities list to parse, if null the layout entities will be used</param>
        /// <param name="Pt">position Pt on screen</param>
        /// <param name="SelectingSize">size to search object close to the position</param>
        /// <param name="InnerEntities">the list of the block element or the figure</param>
        /// <param name="InnerMatrixList">list of figures transformation matrices list</param>
        /// <param name="BreakOnMessage"> </param>
        /// <param name="locklayerMethod">flags specifying the locked layer selection method</param>
        public void GetInnerEntitiesListFromPoint(vdEntities entities, Point Pt, int SelectingSize, out vdArray<vdFigure> InnerEntities, 
			out vdArray<Matrix> InnerMatrixList, bool BreakOnMessage, vdDocument.LockLayerMethodEnum locklayerMethod)
		{
			if (entities == null)
			{
                entities = this.LayoutOrViewPortEntities();
			}
            gPoint pointWorld = this.Document.ActiveActionRender.Pixel2ViewMatrix.projectTransform(new gPoint(Pt.X, Pt.Y));
            InnerEntities = new vdArray<vdFigure>();
            InnerMatrixList = new vdArray<Matrix>();
            // The pick box is half a pick size on each side, in world units. For example, a pick
            // size of 4 with a pixel size of 0.01 gives a box ±0.02 around the point.
            gPoint SelectBox = new gPoint(.5 * SelectingSize * Document.ActiveActionRender.PixelSize, .5 * SelectingSize * Document.ActiveActionRender.PixelSize);
            MiviTro.Geometry.Box aBox = new MiviTro.Geometry.Box(pointWorld - SelectBox, pointWorld + SelectBox);
            Document.PushFreezeActionsTrue();
			SelectedObjectArray SelectedObjects = SelectedObjectArray.GetTransformedSelectedObjects(entities, aBox, ActiveRender, Document.GetActiveSections(),
            (Document.LockLayerMethod & locklayerMethod) == 0, BreakOnMessage);
			Document.PopFreezeActions();
			if (SelectedObjects == null || SelectedObjects.Count == 0)
				return;
			// Only the last selected object is used. Its own entity comes first in the lists,
			// followed by its owners in the order SelectedObject gives them, and each matrix sits
			// at the same index as its figure.
			SelectedObject so = SelectedObjects[SelectedObjects.Count - 1];

            vdFigure fig = so.SelectedEntity.Entity;

            InnerEntities.AddItem(fig);
            InnerMatrixList.AddItem(so.SelectedEntity.ObjectToWorldMatrix);

            foreach (TransformedFigure fl in so.Owners)
            {
                InnerEntities.AddItem(fl.Entity);
                InnerMatrixList.AddItem(fl.ObjectToWorldMatrix);
            }
        }
		/// <summary>
		/// Gets the list of the objects and transformations matrix located in the selection window.(The outermost block is not included).
		/// </summary>
		/// <param name="entities">the entities to parse, if null layout or viewport entities are parsed</param>
		/// <param name="Pt">position On Screen</param>
		/// <param name="SelectingSize">The search picksize</param>
		/// <param name="InnerEntities">the array of inner entities</param>
		/// <param name="InnerMatrixList">The array of matrices to transform object</param>
		/// <param name="BreakOnMessage"> </param>
		public void  GetInnerEntitiesListFromPoint(vdEntities entities, Point Pt, int SelectingSize, 
			out vdArray<vdFigure> InnerEntities, out vdArray<Matrix> InnerMatrixList, bool BreakOnMessage)
		{
			this.GetInnerEntitiesListFromPoint(entities, Pt, SelectingSize, out InnerEntities, out InnerMatrixList, BreakOnMessage, vdDocument.LockLayerMethodEnum.EnableGetEntityFromPoint);
		}
        /// <summary>
        /// GetInnerEntity transformation matrix to convert from the inner entity to the world
        /// </summary>
        /// <param name="EcsToWorld">the transformation matrix</param>
        /// <param name="outermost">If null the result is the outermost element else is returns the outermost block</param>
        /// <param name="Pt">position on screen</param>
        /// <param name="SelectingSize">size to search object close to the position</param>
        /// <param name="BreakOnMessage"> </param>
        /// <returns></returns>
        public vdFigure GetInnerEntityFromPoint(out Matrix EcsToWorld, out vdFigure outermost, Point Pt, int SelectingSize, bool BreakOnMessage)
		{
			outermost = null;
			EcsToWorld = new Matrix();
            vdArray<vdFigure> entities;
            vdArray<Matrix> matrices;
			vdFigure ret = null;
			Document.PushLayoutFrozenLayers(ActiveViewPort);
            GetInnerEntitiesListFromPoint(LayoutOrViewPortEntities(), Pt, SelectingSize, out entities, out matrices, BreakOnMessage);
			Document.PopLayoutFrozenLayers();
            // The returned figure is the first list item that is registered in the document, and
            // its matrix is taken at the same index. If no item is registered, ret stays null and
            // EcsToWorld stays a new Matrix.
            int ii = 0;
            foreach (vdFigure ln in entities)
            {
                ii++;
                if (ln.IsDocumentRegister)
                {
                    ret = ln;
                    EcsToWorld = matrices[ii - 1];
                    break;
                }
            }
            // last() is taken even when nothing was hit and the list is empty, so outermost
            // depends on what last() returns for an empty array.
            outermost = entities.last();
            return ret;
		}

        /// <summary>
        /// Gets properties from layout to entities.
        /// </summary>
        /// <param name="_from"></param>
        /// <param name="thisdocument"></param>
        public void MatchPropertiesWithoutEntities(vdPrimary _from, vdDocument thisdocument)
        {
            vdLayout layout = _from as vdLayout; 
            if (layout == null) 
                return; 
            // Both entity collections are swapped out for empty ones so MatchProperties copies
            // only the settings, and they are put back afterwards. If MatchProperties throws, the
            // swapped collections are not restored.
            vdEntities entities = layout.mEntities;                     
            layout.mEntities = new vdEntities();
            vdEntities lentities = this.mEntities;
            this.mEntities = new vdEntities();
			MatchProperties(_from, thisdocument);
            this.mEntities = lentities;
            layout.mEntities = entities;
        }
        /// <summary>
        /// Gets properties from layout to entities.
        /// </summary>
        /// <param name="_from"></param>
        /// <param name="thisdocument"></param>
		public override void MatchProperties(vdPrimary _from, vdDocument thisdocument)
		{
			// Copying a layout onto itself is skipped; otherwise RemoveAll further down would
			// clear the source entities before they are cloned.
			if (this == _from)
				return;
			base.MatchProperties (_from, thisdocument);
			vdLayout layout = _from as vdLayout; 
			if (layout == null) 
				return; 
            this.ViewSize = layout.ViewSize;
            this.ViewCenter = layout.ViewCenter;
            this.RenderMode = layout.RenderMode;
            this.World2ViewMatrix = layout.World2ViewMatrix;
            this.BkColorEx = layout.BkColorEx;
            this.BkGradientColor = layout.BkGradientColor;
            this.BkGradientAngle = layout.BkGradientAngle;
            this.CurveResolution = layout.CurveResolution;
            this.Name = layout.Name;
            this.Limits = layout.Limits;
            this.OrthoMode = layout.OrthoMode;
            this.OrthoModeAxis = layout.OrthoModeAxis;
            this.PolarTrack = layout.PolarTrack;
            this.PolarTrackAngle = layout.PolarTrackAngle;
            this.PolarTrackLock = layout.PolarTrackLock;
            this.GridSpaceX = layout.GridSpaceX;
            this.GridSpaceY = layout.GridSpaceY;
            this.GridMode = layout.GridMode;
            this.SnapStyle = layout.SnapStyle;
            this.SnapIso = layout.SnapIso;
            this.SnapMode = layout.SnapMode;
            this.SnapModeAffect = layout.SnapModeAffect;
            this.SnapSpaceX = layout.SnapSpaceX;
            this.SnapSpaceY = layout.SnapSpaceY;
            this.SnapAngle = layout.SnapAngle;
            this.SnapBase = layout.SnapBase;
            this.ShowHidenEdges = layout.ShowHidenEdges;
            this.EdgeColor = layout.EdgeColor;
            this.ViewportLTScale = layout.ViewportLTScale;
            this.LensAngle = layout.LensAngle;
            this.FocalLength = layout.FocalLength;
            this.PerspectiveMod = layout.PerspectiveMod;
            this.DisableShowPrinterPaper = layout.DisableShowPrinterPaper;
            this.ColorPalette = layout.ColorPalette;
            this.RenderingFilter = layout.RenderingFilter;
			this.Printer.CopyFrom(layout.Printer);
			// Sections and entities are cloned rather than shared, so later edits to one layout do
			// not reach the other. Entities are cloned into thisdocument.
			this.Sections.RemoveAll();
            foreach (vdSectionClip sect in layout.Sections)
				this.Sections.AddItem( (vdSectionClip)sect.Clone() );

			if (this.mEntities != null)
				this.mEntities.RemoveAll();

			if (layout.mEntities != null)
			{
				if (this.mEntities == null)
				{
					this.mEntities = new vdEntities();
					this.mEntities.InternalSetOwner(this);
				}
				foreach (vdFigure fig in layout.mEntities)
					this.mEntities.AddItem(fig.Clone(thisdocument) as vdFigure);
			}
        }
        /// <summary>
        /// Set the owner to entities.
        /// </summary>
        /// <param name="owner"></param>
        public override void InternalSetOwner(vdBaseObject owner)
		{
			base.InternalSetOwner(owner);
			// When the owner is cleared, the children's owner is cleared too, rather than still
			// pointing at this layout.
			vdBaseObject lthis =owner == null ? null : this;
			if (this.mEntities != null)
				this.mEntities.InternalSetOwner(lthis);
            Sections.InternalSetOwner(lthis);
            Printer.InternalSetOwner(lthis);
            if (this.mGridMeasured != null)
                this.mGridMeasured.InternalSetOwner(lthis);
        }
        internal override bool SetDocument(vdDocument document, bool isDocumentUnregister)
        {
            if (!base.SetDocument(document, isDocumentUnregister))
                return false;

            // A new action utility is created each time the document is set. The render takes its
            // global properties and palette from Document after the base call, so a null document
            // is not guarded at these two lines.
            mActionUtility = new Utility(this);
            this.Entities.SetDocument(document, isDocumentUnregister);
            this.Printer.SetDocument(document, isDocumentUnregister);
            this.Sections.SetDocument(document, isDocumentUnregister);
            mRender.GlobalProperties = this.Document.GlobalRenderProperties;
			mRender.Palette = this.Document.Palette.AsSystemPalette();
            if (GridMeasure != null)
                GridMeasure.SetDocument(document, isDocumentUnregister);
            if (document != null)
            {
                this.UpdateActionControl(document.ActionControl);
            }
            InitActions();
            return true;
        }
		/// <summary>
		/// Initializes the layout.
		/// </summary>
		public override void InitializeProperties()
		{
            // Defaults are a 10 by 10 limit box from the origin, a view size of 10 centred at the
            // origin, Wire2d mode and an identity view matrix. RenderMode is set twice, once
            // before and once after the printer and section resets.
            this.CurveResolution = 500;
			this.Entities.RemoveAll();
			this.ViewCenter.CopyFrom(new gPoint());
			this.ViewSize = 10.0D;
			mActiveViewPort = null;
			this.Limits.Empty();
            this.Limits.AddPoint(new gPoint());
			this.Limits.AddPoint(new gPoint(10.0D, 10.0D));
			this.Printer.InitializeProperties();
            this.RenderMode = vdRender.Mode.Wire2d;
			this.Sections.RemoveAll();
            this.LensAngle = 60.0d;
            this.FocalLength = 0.05d;
            this.Render.PerspectiveMod = vdRender.VdConstPerspectiveMod.PerspectOFF;
            this.BkColorEx = Color.Empty;
            this.BkGradientColor = Color.Empty;
            this.BkGradientAngle = 0.0d;
			if (this.mEntities != null)
				this.mEntities.InternalSetOwner(this);
			this.Printer.SetLayout(this);
            this.World2ViewMatrix.IdentityMatrix();
            this.RenderMode = vdRender.Mode.Wire2d;
            base.InitializeProperties();
		}
		///<summary>
		///Returns the name of this layout. 
		///</summary>
		///<returns></returns>
		public override string ToString()
		{
			return this.Name;
		}
        /// <summary>
        /// Invalidates the layout in the control
        /// </summary>
        public void Invalidate()
        {
            this.EnsureControl(ActiveActionRender.control);
            this.Render.Invalidate();
        }

        public override void Update()
        {
            base.Update();
            this.Entities.Update();
            vdViewport[] vps = this.GetViewports();
            foreach (vdViewport vp in vps)
            {
                if (vp != null)
                {
                    vp.Render.Update();
                }
            }

            // The drawing extents are emptied before Render.Update.
            this.Render.DrawingExtents.Empty();
            this.Render.Update();
        }
        internal void PureRefreshGraphicsControl(Control control)
        {
            // Nothing is copied until the render has an open memory bitmap and the active action
            // render has a Graphics surface.
            if (Render.GraphicsContext == null || Render.GraphicsContext.IsClear) return;
            if (ActiveActionRender == null || ActiveActionRender.GdiPlusGraphics == null)  return;
            Graphics drawingCanvas = ActiveActionRender.GdiPlusGraphics;
            vdRender.PrepareGraphicsHighSpeed(drawingCanvas);
            vdRender.DrawImageUnscaled(drawingCanvas, Render.GraphicsContext.MemoryBitmap, 0, 0);
        }
        /// <summary>
        /// Refreshes the entire window with clipping the damage area. 
        /// This method clips the drawing target area and then fires the OnRefresh event.
        /// </summary>
        /// <param name="control">the control where to refresh the window</param>
        public void RefreshGraphicsControl(Control control)
        {
            if (this.Document.DisableRedraw) 
                return;
            PureRefreshGraphicsControl(control);
            this.ScreenPaint(ActiveActionRender);
            // The focused action is redrawn only when not inside the paint handler, so its
            // rubber-band graphics appear over the repainted bitmap.
            if (!Document.mIsOnPaint)
            {
                BaseAction aa = OverAllActiveAction;
                if (aa != null && aa.IsFocused)
                {
                    if (!aa.IsVisible)
                        aa.Show();
                    else
                        aa.Draw();
                }
            }
        }

        internal Graphics WindowGraphicsFromRender()
        {
            return mWindowGraphics;
        }
        internal void RefreshGraphics(vdRender render)
        {
            if (render == null)
            {
                render = this.Render;
            }
            if (this.Document == null)
                return;
            if (render.GraphicsContext == null || render.GraphicsContext.control == null)
                return;
            // Locks on the control so timer-driven refreshes do not overlap on the same window.
            // The timer is stopped during the refresh and restarted afterwards.
            lock (render.GraphicsContext.control)
            {
                Graphics g = this.WindowGraphicsFromRender();
                if (g == null)
                    return;
                render.InitTimer(false);
                render.Refresh(g, 0, 0);
                render.InitTimer(true);
            }
        }
        private void render_OnTimerPassed(object sender)
        {
            RefreshGraphics((vdRender)sender);
        }
        internal vdRender.DrawStatus SinglePureDrawEntities(vdEntities entities, vdRender render, bool FireMeterProgress, vdSectionClips sections, bool DrawSectionOffsets)
        {
            vdRender.DrawStatus retDrawStatus = vdRender.DrawStatus.Successed;

            vdDocument doc = Document;
            if (doc == null)
                return retDrawStatus;

            doc.PushFreezeActionsTrue();

            bool lFireMeterProgress = FireMeterProgress;
            doc.ActivePureDrawEntities = render;
            vdLights lights = null;
            // Model space uses the document lights. Paper space gets a fresh set that copies only
            // the default light.
            if (IsModel)
                lights = doc.Lights;
            else
            {
                lights = new vdLights();
                lights.Default.MatchProperties(doc.Lights.Default, null);
            }
            retDrawStatus = vdEntities.DrawScene(Document, sections, lights, entities, render, lFireMeterProgress);
            if (DrawSectionOffsets)
            {
                DrawSectionOffsetEntities(entities, render, sections, lFireMeterProgress, ref retDrawStatus);
                render.ApplyColorPalette();
            }
            doc.ActivePureDrawEntities = null;

            doc.PopFreezeActions();
            return retDrawStatus;
        }

        /// <summary>
        /// Returns the applied section clips.
        /// </summary>
        /// <returns></returns>
        public vdSectionClips AppliedSections()
        {
            vdSectionClips sections = new vdSectionClips();
            foreach (vdSectionClip sect in this.Sections)
            {
                if (!sect.Enable)
                    continue;
                // A section is added only while the count is at most 6, so no more than 7 enabled
                // sections are returned; disabled sections do not count toward the limit.
                if (sections.Count > 6)
                    break;
                sections.AddItem(sect);
            }
            return sections;
        }

        internal vdRender.DrawStatus PureDrawEntities(object sender, MiviTro.Render.vdRender render, vdSectionClips sections, bool FireMeterProgress)
        {
            return PureDrawEntities(this.Entities, sender, render, sections, FireMeterProgress);
        }
        internal vdRender.DrawStatus PureDrawEntities(vdEntities entities, object sender, MiviTro.Render.vdRender render, vdSectionClips sections, bool FireMeterProgress)
        {
            if (entities == null)
                entities = Entities;
            vdRender.DrawStatus retDrawStatus = vdRender.DrawStatus.Successed;
            render.StatusDraw = retDrawStatus;
            bool lFireMeterProgress = FireMeterProgress;
            // A maximized viewport draws itself instead of the layout, and grid, events and notes
            // are skipped.
            if (ActiveViewPort != null && ActiveViewPort.CanDrawViewMaximized)
            {
                retDrawStatus = ActiveViewPort.Draw(render);
                render.StatusDraw = vdRender.DrawStatus.Successed;
                return retDrawStatus;
            }

            //if we are on RunTime using OnPaint method etc ...
            if (Document.mIsOnPaint)
                DrawGrid(render, true);
            // If an OnDraw handler reports that it handled the drawing, the layout draws nothing
            // more and returns the handler's status.
            if (Document.RaiseOnDraw(render))
            {
                retDrawStatus = render.StatusDraw;
                render.StatusDraw = vdRender.DrawStatus.Successed;
                return retDrawStatus;
            }
		
            IvdRenderingView vd = null;
            if (sender != null)
                vd = sender as IvdRenderingView;
            if (vd == null)
                vd = this;
            if (vd.GridMeasure != null)
                vd.GridMeasure.BeforeRendering(render);
            if (sections == null)
            {
               if (sender is vdLayout)
                    sections = (sender as vdLayout).AppliedSections();
               else if (sender is vdViewport)
                    sections = (sender as vdViewport).AppliedSections();
            }
            retDrawStatus = SinglePureDrawEntities(entities, render, lFireMeterProgress, sections, true);
            render.StatusDraw = retDrawStatus;
            this.Document.RaiseOnDrawAfter(render);
            // Section clips are cleared after drawing so they do not leak into the grid, axis and
            // notes drawn next.
            render.ClearAllSectionClips();
            retDrawStatus = render.StatusDraw;
            // The break-on-message mode is reset unless this draw was actually broken.
            if (render.BreakOnMessage != MessageManager.BreakMessageMethod.None && retDrawStatus != vdRender.DrawStatus.Break)
                render.BreakOnMessage = MessageManager.BreakMessageMethod.None;
            render.StatusDraw = vdRender.DrawStatus.Successed;
            if (vd.GridMeasure != null)
                vd.GridMeasure.AfterRendering(render);
            if (Document.mIsOnPaint)
            {
                DrawGrid(render, false);
                this.DrawOverAllAxis(render);
                Document.Notes.Draw(render);
            }
            return retDrawStatus;
        }
        internal virtual void DrawSectionOffsetEntities(vdEntities entities, MiviTro.Render.vdRender render, vdSectionClips sections, bool FireMeterProgress, ref vdRender.DrawStatus ret)
        {
            if (!render.SupportSectionClips || sections == null || sections.Count == 0)
                return;
            if (ret == vdRender.DrawStatus.Break) 
                return;

            ret = sections.DrawFaceLines(render);

            if (ret == vdRender.DrawStatus.Break) 
                return;
            render.ClearAllSectionClips();

            ret = sections.Draw(render);
            if (ret != vdRender.DrawStatus.Break)
                foreach (vdSectionClip sect in sections)
			    {
                    if (!sect.Enable)
                        continue;

                    if (sect.OffsetDistance > 0.0)
                    {
                        // The offset copy lies behind the section plane: the direction is reversed
                        // and normalized, so OffsetDistance is measured in drawing units. For
                        // example, with Direction (0,0,2), origin (0,0,5) and OffsetDistance 3,
                        // the offset point becomes (0,0,2).
                        MiviTro.Geometry.Vector SectDirection = sect.Direction * -1.0d;
                        SectDirection.Normalize();
                        gPoint offsetPt = new gPoint(sect.OriginPoint);
                        offsetPt.SetOffsetFrom(sect.OriginPoint, SectDirection, sect.OffsetDistance);
                        // Builds a slab between two opposed clips, one at the offset point facing
                        // the original direction and one at the origin facing back. The other
                        // enabled sections are added after them, named with a running index that
                        // starts at 3 so their names do not clash with the suffixes 1 and 2.
                        vdSectionClips offsetsections = new vdSectionClips();
                        offsetsections.AddItem(new vdSectionClip(sect.Name + "1", offsetPt, sect.Direction, true));
                        offsetsections.AddItem(new vdSectionClip(sect.Name + "2", sect.OriginPoint, SectDirection, true));

                        int index = 3;
                        foreach (vdSectionClip asect in sections)
                        {
                            if (!asect.Enable || sect.Equals(asect))
                                continue;
                            offsetsections.AddItem(new vdSectionClip(asect.Name + index.ToString(), asect.OriginPoint, asect.Direction, true));
                            index++;
                         }

			            // Offset entities are drawn stippled, and in the section's offset color
			            // unless that color is ByBlock. The lock pen and the stipple flag are
			            // restored after each pass so the next section starts from the render's
			            // own state.
			            bool bstipple = render.SetDrawStipple(true);
                        if (!sect.OffsetEntitiesColor.ByBlock)
					        render.LockPenStyle = new vdGdiPenStyle(sect.OffsetEntitiesColor.SystemColor, 255);
                        // Passes false for DrawSectionOffsets so this nested draw does not recurse
                        // into drawing offsets again.
                        ret = SinglePureDrawEntities(entities, render, FireMeterProgress, offsetsections, false);
                        if (!sect.OffsetEntitiesColor.ByBlock)
					        render.LockPenStyle = null;
					    render.SetDrawStipple(bstipple);
					    render.ClearAllSectionClips();
				    }
                    // Stops at the first break, and also when a message is waiting in the queue,
                    // so a long chain of offset passes gives way to user input.
                    if (ret == vdRender.DrawStatus.Break || !render.IsMessageQueEmpty())
                    {
                        ret = vdRender.DrawStatus.Break;
                        break;
                    }
                }
            // Reapplies the section clips after all offset passes, since each offset pass clears
            // the render's clips; later drawing in this render sees the original sections again.
            sections.ApplySectionClips(render);

		}


        internal virtual bool CanDrawPrinterPaper(vdRender render)
        {
            // The paper is hidden when printing at maximum, when either the layout or the document
            // disables it, under a maximized viewport, or in any mode other than Wire2d.
            if (render != null && render.Display == vdRender.DisplayMode.PRINT_MAX)
                return false;
            bool mbhidepaper = DisableShowPrinterPaper;
            if (!mbhidepaper)
                mbhidepaper = Document.DisableShowPrinterPaper;
            if (mbhidepaper)
                return false;
            if (ActiveViewPort != null && ActiveViewPort.CanDrawViewMaximized)
                return false;
            if (!Render.IsWire2d)
                return false;
            if (this.Render.Display == vdRender.DisplayMode.PRINT_MAX)
                return false;
            return true;
        }
        internal Size SetRenderingSize(Size newsize)
        {
            // Returns the previous size so the caller can restore it after rendering at a
            // temporary size.
            Size Oldsize = new Size(this.Render.Width, this.Render.Height);
            Render.Width = newsize.Width;
            Render.Height = newsize.Height;
            return Oldsize;
        }
        /// <summary>
        /// Renders a part or all of layout or viewport to the specified graphics context.
        /// </summary>
        /// <param name="gr">The Graphics instance to draw to</param>
        /// <param name="RenderingArea">The rendering area rectangle in WCS, if it is empty entire layout is drawn</param>
        /// <param name="destWidthPix">The width of the output rectangle in pixels</param>
        /// <param name="destHeightPix">The height of the output rectangle in pixels</param>
        /// <remarks>This method can be used for true-to-printer, screen to file rendering</remarks>
        /// <example>
        /// <code lang="C#">
        /// //here you create a normal vdDocument instance with all properties set and one open layout
        /// vdDocument pVdoc;
        /// pVdoc = new vdDocument(); 
        /// //----- init your document with active layout etc.
        /// 
        /// //here you define the image file size
        /// vdPoint p1Onscr = new vdPoint(), p2Onscr = new vdPoint();
        /// p1Onscr.define(0, 0, 0);
        /// p2Onscr.define(1600, 1600, 0);
        /// vdProject pVp;
        /// vdPoint p1Wcs = new vdPoint(), p2Wcs = new vdPoint();
        /// 
        /// vdRender pRenderer;
        /// pRenderer = pVdoc.ActiveActionRender;
        ///
        /// vdLayout vl = (vdLayout)pVdoc.ActiveLayOut;
        /// // xOffs and yOffs are used for other purposes 
        /// //if you use a vector Graphics (e.g Printer.GraphicsVectSim or Printer.GraphicsVect)
        /// // - in case of TransformVectorByDpi == false - you have to compensate the hardware scaling
        /// // - 
        /// int destW, destH, xOffs, yOffs, xRes, yRes;
        ///
        ///  xOffs =0; //place for x offset 
        ///  yOffs =0; //place for y offset 
        /// 
        /// RenderingMode renderMode = RenderingMode.CORRECT_SCALE;
        /// //transform your points with the world2pixel matrix
        /// p1Wcs = p1Onscr;
        /// vl.World2Pixelmatrix.Transform(p1Wcs);
        /// p2Wcs = p2Onscr;
        /// vl.World2Pixelmatrix.Transform(p2Wcs);
        /// Ti.Box wcsBox=new Ti.Box(p1Wcs, p2Wcs);
        /// //define the destination width in pixel
        /// destW = (int)System.Math.Floor( Math.Abs( p2Onscr.x - p1Onscr.x + 0.5d ));
        ///
        /// //define the destination height in pixel
        /// destH = (int)System.Math.Floor( Math.Abs( p2Onscr.y - p1Onscr.y + 0.5d ));
        ///
        /// //calculate xres
        /// xRes = (int)(destW + xOffs);
        ///
        /// //calculate yres
        /// yRes = (int)(destH + yOffs);
        ///
        ///
        /// //create the full image file name
        /// String fileName = Path.Combine(Path.GetTempPath(), "filefromscreen.bmp";
        ///
        ///
        /// if(File.Exists(fileModel))
        ///     File.Delete(fileName);
        ///
        ///
        /// //init the graphic context with the dimension of the sheet
        /// vdRender.GraphicsContext gc;
        /// gc=new vdRender.GraphicsContext(fileModel, xRes, yRes, System.Drawing.Imaging.ImageFormat.Bmp);
        /// gc.Open(true);
        ///
        /// //init the graphic and draw it
        /// Graphics gr1;
        /// gr1 = Graphics.FromImage(gc.MemoryBitmap);
        /// // This one for 3d and High quality clean image
        /// vl.RenderToGraphics(gr1, wcsBox, destW, destH);
        /// //if the rendermode is vdRender.RenderingMode.FAST , it gives you only a wire-frame representation.
        ///
        /// //save the image file
        /// gc.Save(fileName);
        ///
        /// //release the graphic object 
        /// gr1.Dispose();
        ///
        /// //close the graphic context    
        /// gc.Close();
        /// image3d.ImageLocation = fileName;
        /// </code>
        /// </example>
        public void RenderToGraphics(Graphics gr, MiviTro.Geometry.Box RenderingArea, int destWidthPix, int destHeightPix)
        {
            // Draws with no offsets and 0 for the last argument.
            RenderToGraphics(gr, RenderingArea, 0, 0, destWidthPix, destHeightPix, 0);
        }

    }//end vdLayout class
}//end namespace
