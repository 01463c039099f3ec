namespace MiviTro.Professional.vdPrimaries
{
	using vdCollections;
	using MiviTro.Actions;
	using MiviTro.Professional.Actions;
	using MiviTro.Professional.Constants;
	using MiviTro.Professional.Dialogs;
	using MiviTro.Professional.Exceptions;
	using MiviTro.Professional.PropertyList;
	using MiviTro.Professional.UndoRedo;
	using MiviTro.Professional.vdObjects;
	using MiviTro.Professional.vdObjects.Wrappers;
	using MiviTro.Geometry;
	using MiviTro.Render;
	using MiviTro.Render.RenderSelect;
	using MiviTro.Serialize;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Design;

	using MiviTro.Professional.vdCollections;
	using MiviTro.Professional.vdPrimaries;

	public partial class vdLayout : vdPrimary, IInvalidate, IvdLayout
	{
		/// <summary>
		/// Get the PolarTrackInfinityLine property.
		/// </summary>
		[GlobalizedCategory("Grid")]
		[GlobalizedDisplayName("PolarTrackInfinityLineDraw")]
		[GlobalizedDescription("Get/Set the draw of the infinity line. If true the infinity line will be rendered.")]
		public bool PolarTrackInfinityLineDraw
		{
			get => mPolarTrackInfinityLineDraw;

			set
			{
				// Every setter here follows the same order. An equal value returns first, so no
				// history entry is made. The before-modify event can then veto the change. History
				// is added before the store, and the after-modify event fires only once the new
				// value is in place.
				if (PolarTrackInfinityLineDraw.Equals(value))
					return;
				if (!RaiseOnBeforeModify("PolarTrackInfinityLineDraw",value))
					return ;
				AddHistory("PolarTrackInfinityLineDraw", value);
				mPolarTrackInfinityLineDraw = value;
				RaiseOnAfterModify("PolarTrackInfinityLineDraw");
			}
		}

		/// <summary>
		/// Get/Set a boolean value that enables/disables the PolarTrackAngle functionality.
		/// </summary>
		[GlobalizedCategory("Grid")]
		[GlobalizedDisplayName("PolarTrack")]
		[GlobalizedDescription("Get/Set a boolean value that enables/disables the PolarTrackAngle functionality.")]
		public bool PolarTrack
		{
			get => mPolarTrack;

			set
			{
				if (PolarTrack.Equals(value))
					return;
				if (!RaiseOnBeforeModify("PolarTrack",value))
					return ;
				AddHistory("PolarTrack", value);
				mPolarTrack = value;
				RaiseOnAfterModify("PolarTrack");
			}
		}

		/// <summary>
		/// Additional flags that controls the PolarTrack with user actions.
		/// </summary>
		[GlobalizedCategory("Grid")]
		[GlobalizedDisplayName("PolarTrackActionFlag")]
		[GlobalizedDescription("Additional flags that controls the PolarTrack with user actions.")]
		public PolarTrackActionFlags PolarTrackActionFlag
		{
			get => mPolarTrackActionFlag;

			set
			{
				if (PolarTrackActionFlag.Equals(value))
					return;
				if (!RaiseOnBeforeModify("PolarTrackActionFlag",value))
					return ;
				AddHistory("PolarTrackActionFlag", value);
				mPolarTrackActionFlag = value;
				RaiseOnAfterModify("PolarTrackActionFlag");
			}
		}

		/// <summary>
		/// Get/Set the polar track angle in radians.
		/// </summary>
		[Editor(typeof(getAngleUITypeEditor),typeof(UITypeEditor))]
		[TypeConverter(typeof(DoubleAngularConverter))]
		[GlobalizedCategory("Grid")]
		[GlobalizedDisplayName("PolarTrackAngle")]
		[GlobalizedDescription("Get/Set the polar track angle in radians.")]
		public double PolarTrackAngle
		{
			get => mPolarTrackAngle;

			set
			{
				// Angles are compared with the angular tolerance, not exact equality. A value it
				// treats as equal makes no change and adds no history.
				if (Globals.AreEqualAngle(PolarTrackAngle,value))
					return;
				if (!RaiseOnBeforeModify("PolarTrackAngle",value))
					return ;
				AddHistory("PolarTrackAngle", value);
				mPolarTrackAngle = value;
				RaiseOnAfterModify("PolarTrackAngle");
			}
		}

		/// <summary>
		/// Get/Set the space between the grid dots in the x direction.
		/// </summary>
		[Editor(typeof(getDistUITypeEditor),typeof(UITypeEditor))]
		[NeedRedraw()]
		[TypeConverter(typeof(DoubleLinearConverter))]
		[GlobalizedCategory("Grid")]
		[GlobalizedDisplayName("GridSpaceX")]
		[GlobalizedDescription("Get/Set the space between the grid dots in the x direction.")]
		[ScriptSerialize()]
		public double GridSpaceX
		{
			get => mGridSpaceX;

			set
			{
				if (GridSpaceX.Equals(value))
					return;
				if (!RaiseOnBeforeModify("GridSpaceX",value))
					return ;
				AddHistory("GridSpaceX", value);
				mGridSpaceX = value;
				RaiseOnAfterModify("GridSpaceX");
			}
		}

		/// <summary>
		/// Get/Set the space between the grid dots in the y direction.
		/// </summary>
		[Editor(typeof(getDistUITypeEditor),typeof(UITypeEditor))]
		[NeedRedraw()]
		[TypeConverter(typeof(DoubleLinearConverter))]
		[GlobalizedCategory("Grid")]
		[GlobalizedDisplayName("GridSpaceY")]
		[GlobalizedDescription("Get/Set the space between the grid dots in the y direction.")]
		[ScriptSerialize()]
		public double GridSpaceY
		{
			get => mGridSpaceY;

			set
			{
				if (GridSpaceY.Equals(value))
					return;
				if (!RaiseOnBeforeModify("GridSpaceY",value))
					return ;
				AddHistory("GridSpaceY", value);
				mGridSpaceY = value;
				RaiseOnAfterModify("GridSpaceY");
			}
		}

		/// <summary>
		/// Get/Set a boolean value representing the display of the grid dots.
		/// </summary>
		[NeedRedraw()]
		[GlobalizedCategory("Grid")]
		[GlobalizedDisplayName("GridMode")]
		[GlobalizedDescription("Get/Set a boolean value representing the display of the grid dots.")]
		[ScriptSerialize()]
		public virtual bool GridMode
		{
			get => mGridMode;

			set
			{
				if (GridMode.Equals(value))
					return;
				if (!RaiseOnBeforeModify("GridMode",value))
					return ;
				AddHistory("GridMode", value);
				mGridMode = value;
				RaiseOnAfterModify("GridMode");
			}
		}

		/// <summary>
		/// Defines how Snap affects mouse movements.
		/// </summary>
		[GlobalizedCategory("Grid")]
		[GlobalizedDisplayName("SnapModeAffect")]
		[GlobalizedDescription("Defines how Snap affects mouse movements.")]
		[ScriptSerialize()]
		public MiviTro.Render.vdRender.SnapModeFlags SnapModeAffect
		{
			get => mSnapModeAffect;

			set
			{
				if (SnapModeAffect.Equals(value))
					return;
				if (!RaiseOnBeforeModify("SnapModeAffect",value))
					return ;
				AddHistory("SnapModeAffect", value);
				mSnapModeAffect = value;
				RaiseOnAfterModify("SnapModeAffect");
			}
		}

		/// <summary>
		/// Get/Set a boolean value that enables/disables the mouse movement snaping.
		/// </summary>
		[GlobalizedCategory("Grid")]
		[GlobalizedDisplayName("SnapMode")]
		[GlobalizedDescription("Get/Set a boolean value that enables/disables the mouse movement snaping.")]
		[ScriptSerialize()]
		public bool SnapMode
		{
			get => mSnapMode;

			set
			{
				if (SnapMode.Equals(value))
					return;
				if (!RaiseOnBeforeModify("SnapMode",value))
					return ;
				AddHistory("SnapMode", value);
				mSnapMode = value;
				RaiseOnAfterModify("SnapMode");
			}
		}

		/// <summary>
		/// Get/Set the x distance that the mouse snaps.
		/// </summary>
		[Editor(typeof(getDistUITypeEditor),typeof(UITypeEditor))]
		[TypeConverter(typeof(DoubleLinearConverter))]
		[GlobalizedCategory("Grid")]
		[GlobalizedDisplayName("SnapSpaceX")]
		[GlobalizedDescription("Get/Set the distance that the mouse snaps in x direction.")]
		[ScriptSerialize()]
		public double SnapSpaceX
		{
			get => mSnapSpaceX;

			set
			{
				if (SnapSpaceX.Equals(value))
					return;
				// A spacing within the linear tolerance of zero is silently ignored. The previous
				// value stays, and no event or history entry is produced.
				if (Globals.AreEqual(value,0,Globals.DefaultLinearEquality))
					return;
				if (!RaiseOnBeforeModify("SnapSpaceX",value))
					return ;
				AddHistory("SnapSpaceX", value);
				mSnapSpaceX = value;
				RaiseOnAfterModify("SnapSpaceX");
			}
		}

		/// <summary>
		/// Get/Set the y local distance that the mouse snaps.
		/// </summary>
		[Editor(typeof(getDistUITypeEditor),typeof(UITypeEditor))]
		[TypeConverter(typeof(DoubleLinearConverter))]
		[GlobalizedCategory("Grid")]
		[GlobalizedDisplayName("SnapSpaceY")]
		[GlobalizedDescription("Get/Set the distance that the mouse snaps in y direction.")]
		[ScriptSerialize()]
		public double SnapSpaceY
		{
			get => mSnapSpaceY;

			set
			{
				if (SnapSpaceY.Equals(value))
					return;
				// A spacing within the linear tolerance of zero is silently ignored. The previous
				// value stays, and no event or history entry is produced.
				if (Globals.AreEqual(value,0,Globals.DefaultLinearEquality))
					return;
				if (!RaiseOnBeforeModify("SnapSpaceY",value))
					return ;
				AddHistory("SnapSpaceY", value);
				mSnapSpaceY = value;
				RaiseOnAfterModify("SnapSpaceY");
			}
		}

		/// <summary>
		/// Get/Set the base point that the mouse moves.
		/// </summary>
		[GlobalizedCategory("Grid")]
		[GlobalizedDisplayName("SnapBase")]
		[GlobalizedDescription("Get/Set the snap base point.")]
		[ScriptSerialize()]
		public MiviTro.Geometry.gPoint SnapBase
		{
			get => mSnapBase;

			set
			{
				if (SnapBase.AreEqual(value))
					return;
				if (!RaiseOnBeforeModify("SnapBase",value))
					return ;
				AddHistory("SnapBase", value);
				mSnapBase = value;
				RaiseOnAfterModify("SnapBase");
			}
		}

		/// <summary>
		/// Get the vdPrinter object of the layout.
		/// </summary>
		[Editor(typeof(vdDialogEditor),typeof(UITypeEditor))]
		[GlobalizedCategory("Misc")]
		[GlobalizedDisplayName("Printer")]
		[GlobalizedDescription("Get the vdPrinter object of the layout.")]
		[ScriptSerialize(CanUseHandleRef=false)]
		public vdPrint Printer
		{
			// Read-only. The layout keeps its own print object, and callers change its settings
			// rather than replacing it.
			get => mPrinter;
		}

		/// <summary>
		/// Show edges of 3dface objects.
		/// </summary>
		[GlobalizedCategory("View")]
		[GlobalizedDisplayName("ShowHidenEdges")]
		[GlobalizedDescription("Get/Set a boolean value representing if the edges of the 3dFace object will be shown.")]
		[ScriptSerialize(false)]
		public bool ShowHidenEdges
		{
			// The value lives on the Render object, not on a layout field. The layout still adds
			// the undo history and raises the events.
			get => Render.ShowHidenEdges;

			set
			{
				if (ShowHidenEdges.Equals(value))
					return;
				if (!RaiseOnBeforeModify("ShowHidenEdges",value))
					return ;
				AddHistory("ShowHidenEdges", value);
				Render.ShowHidenEdges = value;
				RaiseOnAfterModify("ShowHidenEdges");
			}
		}

		/// <summary>
		/// Get/Set the display color for edges of all faces.
		/// </summary>
		[NeedRedraw()]
		[GlobalizedCategory("View")]
		[GlobalizedDisplayName("EdgeColor")]
		[GlobalizedDescription("Get/Set the display color for edges of all faces.")]
		[ScriptSerialize()]
		public System.Drawing.Color EdgeColor
		{
			// Stored on the Render object. Undo history and events still go through the layout.
			get => Render.EdgeColor;

			set
			{
				if (EdgeColor.Equals(value))
					return;
				if (!RaiseOnBeforeModify("EdgeColor",value))
					return ;
				AddHistory("EdgeColor", value);
				Render.EdgeColor = value;
				RaiseOnAfterModify("EdgeColor");
			}
		}

		/// <summary>
		/// Get/Set the way of the strokes scaling.
		/// </summary>
		[NeedRedraw()]
		[GlobalizedCategory("View")]
		[GlobalizedDisplayName("ViewportLTScale")]
		[GlobalizedDescription("Controls the scaling of linetypes drawn inside a viewport.")]
		public MiviTro.Render.vdRender.ViewportLTScaleFlag ViewportLTScale
		{
			// Stored on the Render object. Undo history and events still go through the layout.
			get => Render.ViewportLTScale;

			set
			{
				if (ViewportLTScale.Equals(value))
					return;
				if (!RaiseOnBeforeModify("ViewportLTScale",value))
					return ;
				AddHistory("ViewportLTScale", value);
				Render.ViewportLTScale = value;
				RaiseOnAfterModify("ViewportLTScale");
			}
		}

		/// <summary>
		/// Get the sections clipping collection of the layout.
		/// </summary>
		[GlobalizedCategory("Collections")]
		[GlobalizedDisplayName("Sections")]
		[GlobalizedDescription("Get the sections clipping collection of the layout.")]
		[ScriptSerialize()]
		public vdSectionClips Sections
		{
			get
			{
				// The collection is created on first read and owned by this layout, so this
				// property never returns null.
				if (mSections == null)
				{
					mSections = new vdSectionClips();
					mSections.InternalSetOwner(this);
				}
				return mSections;
			}
		}

		/// <summary>
		/// Returns true when vdLayout object is deleted or false when it is not. Default is false.
		/// </summary>
		public override bool Deleted
		{
			get => base.Deleted;

			set
			{
				// Setting the same value again returns here, so no check runs and the base setter
				// is not called.
				if (Deleted == value)
					return;
				// Checks run only when deleting a layout that belongs to a document. Undeleting,
				// or deleting a layout with no document, skips them and goes straight to the base
				// setter.
				if (value && Document != null)
				{
					if (this == Document.ActiveLayOut)
						throw (new CannotDeleteException(this));
					// Only entities that are not deleted count, so a layout whose entities are all
					// deleted can still be removed.
					if (mEntities != null && mEntities.GetNotDeletedItems().Length > 0)
						throw (new CannotDeleteException(this));
					if (this == Document.Model)
						throw (new CannotDeleteException(this));
					if (Document.InternalIsTableObjectDependOn(this, true))
						throw (new CannotDeleteException(this));
				}
				// Reached only when every check above passed. Any failure throws
				// CannotDeleteException and leaves the flag unchanged.
				base.Deleted = value;
			}
		}

		/// <summary>
		/// Use internamly this method that called from others objects this to check if a tableobject is depend on this objects.
		/// </summary>
		/// <param name="args">An object with all information that the framework needs.</param>
		public override void GetTableDependecies(vdTableDependeciesArgs args)
		{
			// The base objects are checked first. Once a dependency is found, the entity scan is
			// skipped.
			base.GetTableDependecies(args);
			if (args.IsObjectFound)
				return;
			// A deleted layout adds no dependencies from its entities.
			if (Deleted)
				return;
			Entities.GetTableDependecies(args);
		}

		/// <summary>
		/// Get/Set the VisibleOnForms property.
		/// </summary>
		public bool VisibleOnForms
		{
			get => mVisibleOnForms;

			// Unlike the other settings, this has no equality check, no events and no undo
			// history.
			set
			{
				mVisibleOnForms = value;
			}
		}

		/// <summary>
		/// Get the osnap points from the vdLayout object. This function takes the entity under the screen point Pt if exist.
		/// </summary>
		/// <param name="Pt">The screen point that is for testing.</param>
		/// <param name="SelectingSize">Half of the Box size used to select under cursor entities.</param>
		/// <param name="pickpoi">The LRD point from selecting method.</param>
		/// <param name="LastPoi">The previuous selected user coordinates point.</param>
		/// <param name="mode">A combination of flags to define what kind of osnap points want to ask the method.</param>
		/// <param name="ApparentEntitity">Gets the apparent entity that is under the cursor.</param>
		/// <param name="BreakOnMessage"> The method breaks on receiving message.</param>
		/// <returns>The osnap points.</returns>
		public MiviTro.Geometry.OsnapPoints GetOsnapPoints(System.Drawing.Point Pt,int SelectingSize,gPoint pickpoi,gPoint LastPoi,OsnapMode mode,OsnapPoint ApparentEntitity,bool BreakOnMessage)
		{
			// Calls the full overload with null and false for its two extra parameters.
			return (GetOsnapPoints(Pt, SelectingSize, pickpoi, LastPoi, mode, ApparentEntitity, BreakOnMessage, null, false));
		}

		internal vdFigure FilterSelectedObject(RenterSelectObject item, vdDocument.LockLayerMethodEnum lm, VdConstFilterFig filter)
		{
			if (item == null)
				return null;
			// Items whose outer object is not a vdFigure are never returned.
			var f = item.Outer() as vdFigure;
			if (f == null)
				return null;
			if (lm == vdDocument.LockLayerMethodEnum.LockedLayersNoSelect && f.Layer != null && f.Layer.Lock)
				return null;
			// A true result from the document's filter event rejects the figure. FilterNone skips
			// the event entirely.
			if (filter != VdConstFilterFig.FilterNone && Document.RaiseOnFilterFigure(this,filter,f))
				return null;
			return (item.Outer() as vdFigure);
		}

		internal vdFigure getFilterSelect(BaseAction action, vdDocument.LockLayerMethodEnum locklayerMethod, VdConstFilterFig filter)
		{
			// An empty selection returns null at once, even when the mouse has an entity under it.
			if (action.SelectedEntities == null || action.SelectedEntities.Count == 0)
				return null;

			// The document's lock method is ANDed with the caller's value. Locked layers block
			// selection only when the result equals LockedLayersNoSelect exactly, so both sides
			// must enable it.
			vdDocument.LockLayerMethodEnum lm = Document.LockLayerMethod & locklayerMethod;
			// The entity under the mouse is tried before the selection list, so it wins when both
			// pass the filters.
			var f = FilterSelectedObject(action.MouseArgs.InnerEntityTree, lm, filter);
			if (f != null)
				return f;
			// Returns the first selected item that passes, in list order. Returns null when none
			// passes.
			foreach (RenterSelectObject item in action.SelectedEntities)
			{
				f = FilterSelectedObject(item, lm, filter);
				if (f != null)
					return f;
			}
			return null;
		}

		internal RenterSelectObjectArray getFilterSelect(RenterSelectObjectArray SelectedObjects, vdDocument.LockLayerMethodEnum locklayerMethod, VdConstFilterFig filter)
		{
			if (SelectedObjects == null || SelectedObjects.Count == 0)
				return null;

			vdDocument.LockLayerMethodEnum lm = Document.LockLayerMethod & locklayerMethod;
			
			// Keeps the original selection items, not their figures, in the same order as the
			// input.
			RenterSelectObjectArray ss = new RenterSelectObjectArray();
			foreach (RenterSelectObject item in SelectedObjects)
			{
				var f = item.Outer() as vdFigure;
				if (f == null)
					continue;
				if (lm == vdDocument.LockLayerMethodEnum.LockedLayersNoSelect && f.Layer != null && f.Layer.Lock)
					continue;
				if (filter != VdConstFilterFig.FilterNone && Document.RaiseOnFilterFigure(this, filter, f))
					continue;
				ss.AddItem(item);
			}

			// An empty result comes back as null rather than an empty array, so callers must test
			// for null.
			if (ss.Count == 0)
				return null;
			else
				return (ss);
		}

	}

}
