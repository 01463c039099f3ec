/*
 * Exposes a layout's view, rendering, grid and snap settings as properties. Most of them forward
 * to the layout's render object, and most setters follow one modify protocol: return early if
 * nothing changes, let RaiseOnBeforeModify veto the change, record it with AddHistory, apply it,
 * then raise RaiseOnAfterModify. The internal Active* snap properties send reads and writes to the
 * active viewport when one exists, and to the layout's own settings otherwise. Switching viewports
 * goes through ModiFyActiveViewport, which deactivates the current action, swaps the active flags,
 * raises document layout events around the change and then reactivates the action. Entities,
 * Render, Name and Limits create a default value the first time they are read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using MiviTro.Actions;
using MiviTro.Geometry;
using MiviTro.Professional.Actions;
using MiviTro.Professional.Constants;
using MiviTro.Professional.Exceptions;
using MiviTro.Professional.PropertyList;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Render;
using MiviTro.Serialize;

namespace MiviTro.Professional.vdPrimaries
{
	public partial class vdLayout : vdPrimary, IvdLayout, IvdPrimary, IvdRenderingView
	{
		/// <summary>
		/// While ActiveViewPort returns a viewport (one that is on, in a layout that is not the
		/// model layout), this reads and writes that viewport's own SnapIso. Otherwise it uses the
		/// layout's SnapIso. The layout value and each viewport's value are kept apart this way.
		/// </summary>
		internal vdRender.VdConstSnapIso ActiveSnapIso
		{
			get
			{
				if (ActiveViewPort != null)
				{
					return ActiveViewPort.SnapIso;
				}
				return SnapIso;
			}
			set
			{
				if (ActiveViewPort != null)
				{
					// Returning here leaves the layout's own SnapIso untouched while a viewport is
					// active.
					ActiveViewPort.SnapIso = value;
					return;
				}
				SnapIso = value;
			}
		}

		/// <summary>
		/// Same viewport-or-layout routing as ActiveSnapIso, applied to the flags that set which
		/// snap modes take effect.
		/// </summary>
		internal vdRender.SnapModeFlags ActiveSnapModeAffect
		{
			get
			{
				if (ActiveViewPort != null)
				{
					return ActiveViewPort.SnapModeAffect;
				}
				return SnapModeAffect;
			}
			set
			{
				if (ActiveViewPort != null)
				{
					ActiveViewPort.SnapModeAffect = value;
					return;
				}
				SnapModeAffect = value;
			}
		}

		/// <summary>
		/// Horizontal snap spacing, routed to the active viewport or to the layout as in
		/// ActiveSnapIso.
		/// </summary>
		internal double ActiveSnapSpaceX
		{
			get
			{
				if (ActiveViewPort != null)
				{
					return ActiveViewPort.SnapSpaceX;
				}
				return SnapSpaceX;
			}
			set
			{
				if (ActiveViewPort != null)
				{
					ActiveViewPort.SnapSpaceX = value;
					return;
				}
				SnapSpaceX = value;
			}
		}

		/// <summary>
		/// Snap on/off switch, with the same routing. A viewport keeps its own switch, independent
		/// of the layout's.
		/// </summary>
		internal bool ActiveSnapMode
		{
			get
			{
				if (ActiveViewPort != null)
				{
					return ActiveViewPort.SnapMode;
				}
				return SnapMode;
			}
			set
			{
				if (ActiveViewPort != null)
				{
					ActiveViewPort.SnapMode = value;
					return;
				}
				SnapMode = value;
			}
		}

		/// <summary>
		/// Vertical snap spacing, paired with ActiveSnapSpaceX and routed the same way.
		/// </summary>
		internal double ActiveSnapSpaceY
		{
			get
			{
				if (ActiveViewPort != null)
				{
					return ActiveViewPort.SnapSpaceY;
				}
				return SnapSpaceY;
			}
			set
			{
				if (ActiveViewPort != null)
				{
					ActiveViewPort.SnapSpaceY = value;
					return;
				}
				SnapSpaceY = value;
			}
		}

		/// <summary>
		/// Snap base point. The gPoint is assigned as given to whichever target is chosen.
		/// </summary>
		internal gPoint ActiveSnapBase
		{
			get
			{
				if (ActiveViewPort != null)
				{
					return ActiveViewPort.SnapBase;
				}
				return SnapBase;
			}
			set
			{
				if (ActiveViewPort != null)
				{
					ActiveViewPort.SnapBase = value;
					return;
				}
				SnapBase = value;
			}
		}

		/// <summary>
		/// Snap style, routed like the other Active* properties.
		/// </summary>
		internal vdRender.VdConstSnapStyle ActiveSnapStyle
		{
			get
			{
				if (ActiveViewPort != null)
				{
					return ActiveViewPort.SnapStyle;
				}
				return SnapStyle;
			}
			set
			{
				if (ActiveViewPort != null)
				{
					ActiveViewPort.SnapStyle = value;
					return;
				}
				SnapStyle = value;
			}
		}

		/// <summary>
		/// Read-only status of the render's ActiveRender. Render builds its object lazily, so this
		/// read never finds the render field unset.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public int RenderStatus
		{
			get
			{
				return this.Render.ActiveRender.Status;
			}
		}

		/// <summary>
		/// True when this is the document's model layout, or when it shares the model's entity
		/// collection. Always false while Document is null.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		virtual public bool IsModel
		{
			get
			{
				if (Document != null)
				{
					if (this == Document.Model || this.Entities == Document.Model.Entities)
						return true;
				}
				return false;
			}
		}

		[Serialize.GlobalizedCategory("Collections")]
		[Serialize.GlobalizedDisplayName("Entities")]
		[Serialize.GlobalizedDescription("Get the collection of vdFigures drawn in this layout.")]
		[Serialize.ScriptSerialize()]
		virtual public vdEntities Entities
		{
			get
			{
				if (mEntities == null)
				{
					mEntities = new vdEntities();
					mEntities.InternalSetOwner(this);
				}

				return mEntities;
			}
		}

		/// <summary>
		/// Gets the viewports from the entity collection. The SpaceMode setter uses this list to
		/// pick a viewport to activate.
		/// </summary>
		internal vdViewport[] GetViewports()
		{
			return Entities.GetViewports();
		}

		[MiviTro.Serialize.NeedRefresh]
		[Serialize.GlobalizedCategory("View")]
		[Serialize.GlobalizedDisplayName("ShowUCSAxis")]
		[Serialize.GlobalizedDescription("Get/Set a value representing if the axis will be drawn.")]
		public bool ShowUCSAxis
		{
			get
			{
				return this.Render.ShowUCSAxis;
			}
			set
			{
				// A same-value write returns before any event, so it adds no history and raises no
				// notifications. A false from RaiseOnBeforeModify cancels the change before
				// AddHistory runs.
				if (ShowUCSAxis.Equals(value)) return;
				if (!RaiseOnBeforeModify("ShowUCSAxis", value)) return;
				AddHistory("ShowUCSAxis", value);
				this.Render.ShowUCSAxis = value;
				RaiseOnAfterModify("ShowUCSAxis");
			}
		}

		[MiviTro.Serialize.NeedRedraw]
		[Serialize.GlobalizedCategory("View")]
		[Serialize.GlobalizedDisplayName("ViewSize")]
		[Serialize.GlobalizedDescription("Get/Set the view size of View Window in D.U.")]
		[System.ComponentModel.TypeConverter(typeof(MiviTro.Geometry.DoubleLinearConverter))]
		[Serialize.ScriptSerialize()]
		public double ViewSize
		{
			get
			{
				return this.Render.ViewSize;
			}
			set
			{
				// Exact double equality: a value differing only by rounding still counts as a
				// change and goes through the whole protocol.
				if (ViewSize.Equals(value)) return;
				if (!RaiseOnBeforeModify("ViewSize", value)) return;
				AddHistory("ViewSize", value);
				this.Render.ViewSize = value;
				RaiseOnAfterModify("ViewSize");
			}
		}

		[MiviTro.Serialize.NeedRedraw]
		[Serialize.GlobalizedCategory("View")]
		[Serialize.GlobalizedDisplayName("ColorPalette")]
		[Serialize.GlobalizedDescription("Get/Set the output color palette.")]
		[Serialize.ScriptSerialize(vdRender.ColorDisplay.TrueColor)]
		public vdRender.ColorDisplay ColorPalette
		{
			get
			{
				return this.Render.ColorPalette;
			}
			set
			{
				// Enum comparison; the rest follows the standard modify protocol.
				if (ColorPalette == value) return;
				if (!RaiseOnBeforeModify("ColorPalette", value)) return;
				AddHistory("ColorPalette", value);
				this.Render.ColorPalette = value;
				RaiseOnAfterModify("ColorPalette");
			}
		}

		[Serialize.NeedRedraw]
		[Serialize.GlobalizedCategory("View")]
		[Serialize.GlobalizedDisplayName("RenderingFilter")]
		[Serialize.GlobalizedDescription("Represents the filter effect that will be applied after the rendering results.")]
		public vdRender.RenderingFilterFlag RenderingFilter
		{
			get
			{
				return this.Render.RenderingFilter;
			}
			set
			{
				// Unlike its neighbours, this setter writes straight to the render, with no
				// equality check, no events and no history.
				this.Render.RenderingFilter = value;
			}
		}

		[MiviTro.Serialize.NeedRedraw]
		[Serialize.GlobalizedCategory("View")]
		[Serialize.GlobalizedDisplayName("ViewCenter")]
		[Serialize.GlobalizedDescription("Get/Set the coordinates of the center point of view in Current Coordinate System.")]
		[Serialize.ScriptSerialize()]
		public gPoint ViewCenter
		{
			get
			{
				return this.Render.ViewCenter;
			}
			set
			{
				// Compared with a 1e-8 tolerance, so a new centre within that tolerance of the
				// current one is treated as unchanged and raises nothing.
				if (ViewCenter.AreEqual(value, 1e-8)) return;
				if (!RaiseOnBeforeModify("ViewCenter", value)) return;
				AddHistory("ViewCenter", value);
				this.Render.ViewCenter = value;
				RaiseOnAfterModify("ViewCenter");
			}
		}

		[MiviTro.Serialize.NeedRedraw]
		[Serialize.GlobalizedCategory("View")]
		[Serialize.GlobalizedDisplayName("RenderMode")]
		[Serialize.GlobalizedDescription("Get/Set a value representing the render mode of the layout object(Wire 2d, render 3d etc...).")]
		[Serialize.ScriptSerialize()]
		public vdRender.Mode RenderMode
		{
			get
			{
				return this.Render.RenderMode;
			}
			set
			{
				if (value == RenderMode) return;
				if (!RaiseOnBeforeModify("RenderMode", value)) return;
				AddHistory("RenderMode", value);
				this.Render.RenderMode = value;
				RaiseOnAfterModify("RenderMode");
			}
		}

		[System.ComponentModel.Browsable(false)]
		[Serialize.ScriptSerialize()]
		public Matrix World2ViewMatrix
		{
			get
			{
				// Backed by the render's CurrentMatrix, so reading it and assigning it act on the
				// render's state.
				return this.Render.CurrentMatrix;
			}
			set
			{
				if (World2ViewMatrix.Equals(value)) return;
				if (!RaiseOnBeforeModify("World2ViewMatrix", value)) return;
				AddHistory("World2ViewMatrix", value);
				this.Render.CurrentMatrix = value;
				RaiseOnAfterModify("World2ViewMatrix");
			}
		}

		[Serialize.ScriptSerialize()]
		[System.ComponentModel.Browsable(false)]
		public int DisplayWidth
		{
			// Read-only size of the render surface, in pixels, taken from Render.Width and
			// Render.Height.
			get
			{
				return this.Render.Width;
			}
		}
		[System.ComponentModel.Browsable(false)]
		[Serialize.ScriptSerialize()]
		public int DisplayHeight
		{
			get
			{
				return this.Render.Height;
			}
		}
		[Serialize.GlobalizedCategory("View")]
		[Serialize.GlobalizedDisplayName("ViewDir")]
		[Serialize.GlobalizedDescription("Get a vector object representing the view direction of the layout.")]
		public Vector ViewDir
		{
			get
			{
				return this.Render.ViewDir;
			}
		}
		[System.ComponentModel.TypeConverter(typeof(MiviTro.Geometry.DoubleAngularConverter))]
		[Serialize.GlobalizedCategory("View")]
		[Serialize.GlobalizedDisplayName("TwistAngle")]
		[Serialize.GlobalizedDescription("Get the angle relative to the world to view plane.")]
		public double TwistAngle
		{
			get
			{
				return this.Render.TwistAngle;
			}
		}
		[Serialize.GlobalizedCategory("View")]
		[Serialize.GlobalizedDisplayName("BkColorEx")]
		[Serialize.GlobalizedDescription("Get/Set the background color of the vdLayout object.")]
		[Serialize.ScriptSerialize()]
		[System.ComponentModel.Editor(typeof(MiviTro.Professional.vdObjects.SystemColorEditorWithRedraw), typeof(System.Drawing.Design.UITypeEditor))]
		public Color BkColorEx
		{
			get
			{
				// Stored in a field of the layout, not in the render like BkGradientColor. The
				// setter has no equality check, so assigning the current colour still raises both
				// events and adds history.
				return mBkColorEx;
			}
			set
			{
				if (!RaiseOnBeforeModify("BkColorEx", value)) return;
				AddHistory("BkColorEx", value);
				mBkColorEx = value;
				RaiseOnAfterModify("BkColorEx");
			}
		}
		[Serialize.GlobalizedCategory("View")]
		[Serialize.GlobalizedDisplayName("BkGradientColor")]
		[Serialize.GlobalizedDescription("Get/Set the second color for gradient fading effect of the background.")]
		[Serialize.ScriptSerialize()]
		[System.ComponentModel.Editor(typeof(MiviTro.Professional.vdObjects.SystemColorEditorWithRedraw), typeof(System.Drawing.Design.UITypeEditor))]
		public System.Drawing.Color BkGradientColor
		{
			get
			{
				return this.Render.BkGradientColor;
			}
			set
			{
				// No equality check here either: every accepted write raises events and records
				// history.
				if (!RaiseOnBeforeModify("BkGradientColor", value)) return;
				AddHistory("BkGradientColor", value);
				this.Render.BkGradientColor = value;
				RaiseOnAfterModify("BkGradientColor");
			}
		}
		[Serialize.GlobalizedCategory("View")]
		[Serialize.GlobalizedDisplayName("BkGradientAngle")]
		[Serialize.GlobalizedDescription("Get/Set the background gradient direction angle.")]
		[Serialize.ScriptSerialize(0.0)]
		[System.ComponentModel.Editor(typeof(getAngleUITypeEditor), typeof(UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(MiviTro.Geometry.DoubleAngularConverter))]
		[Serialize.NeedRedraw]
		public double BkGradientAngle
		{
			get
			{
				return this.Render.BkGradientAngle;
			}
			set
			{
				// Compared with AreEqualAngle instead of exact equality, so angles that function
				// treats as equal leave the value unchanged.
				if (MiviTro.Geometry.Globals.AreEqualAngle(BkGradientAngle, value)) return;
				if (!RaiseOnBeforeModify("BkGradientAngle", value)) return;
				AddHistory("BkGradientAngle", value);
				this.Render.BkGradientAngle = value;
				RaiseOnAfterModify("BkGradientAngle");
			}
		}
		[Serialize.GlobalizedCategory("View")]
		[Serialize.GlobalizedDisplayName("CurveResolution")]
		[Serialize.GlobalizedDescription("Get/Set the curve resolution of the vdLayout object.")]
		public int CurveResolution
		{
			get
			{
				return this.Render.CurveResolution;
			}
			set
			{
				// Stored in the render; changes follow the standard modify protocol.
				if (CurveResolution.Equals(value)) return;
				if (!RaiseOnBeforeModify("CurveResolution", value)) return;
				AddHistory("CurveResolution", value);
				this.Render.CurveResolution = value;
				RaiseOnAfterModify("CurveResolution");
			}
		}
		[Serialize.GlobalizedCategory("View")]
		[Serialize.GlobalizedDisplayName("PixelSize")]
		[Serialize.GlobalizedDescription("Get the size in Drawing Units of one(1) window pixel.")]
		public double PixelSize
		{
			get
			{
				// Computed by the render and read-only here.
				return this.Render.PixelSize;
			}
		}
		[MiviTro.Serialize.NeedRedraw]
		[Serialize.GlobalizedCategory("View")]
		[Serialize.GlobalizedDisplayName("LensAngle")]
		[Serialize.GlobalizedDescription("Represents the Lens Angle in degrees of the vdLayout object.")]
		[System.ComponentModel.TypeConverter(typeof(MiviTro.Geometry.DoubleLinearConverterDecimalDefault))]
		[Serialize.ScriptSerialize()]
		public double LensAngle
		{
			get
			{
				return this.Render.LensAngle;
			}
			set
			{
				if (LensAngle.Equals(value)) return;
				if (!RaiseOnBeforeModify("LensAngle", value)) return;
				AddHistory("LensAngle", value);
				// The value is taken as degrees, converted to radians, normalised by FixAngle and
				// converted back. The equality check above compares the raw input with this stored
				// normalised value, so an input that normalises to the current angle still raises
				// the events.
				this.Render.LensAngle = MiviTro.Geometry.Globals.RadiansToDegrees(MiviTro.Geometry.Globals.FixAngle(MiviTro.Geometry.Globals.DegreesToRadians(value)));
                RaiseOnAfterModify("LensAngle");
			}
		}
		[MiviTro.Serialize.NeedRedraw]
		[Serialize.GlobalizedCategory("View")]
		[Serialize.GlobalizedDisplayName("FocalLength")]
		[Serialize.GlobalizedDescription("Get/Set the focal length of the layout.")]
		[System.ComponentModel.TypeConverter(typeof(MiviTro.Geometry.DoubleLinearConverter))]
		[Serialize.ScriptSerialize()]
		public double FocalLength
		{
			get
			{
				return this.Render.FocalLength;
			}
			set
			{
				// Exact equality check, then the standard protocol against the render's
				// FocalLength.
				if (FocalLength.Equals(value)) return;
				if (!RaiseOnBeforeModify("FocalLength", value)) return;
				AddHistory("FocalLength", value);
				this.Render.FocalLength = value;
				RaiseOnAfterModify("FocalLength");
			}
		}
		[MiviTro.Serialize.NeedRedraw]
		[Serialize.GlobalizedCategory("View")]
		[Serialize.GlobalizedDisplayName("PerspectiveMod")]
		[Serialize.GlobalizedDescription("Get/Set the perspective mode of the layout.")]
		[Serialize.ScriptSerialize()]
		public vdRender.VdConstPerspectiveMod PerspectiveMod
		{
			get
			{
				return this.Render.PerspectiveMod;
			}
			set
			{
				if (PerspectiveMod.Equals(value)) return;
				if (!RaiseOnBeforeModify("PerspectiveMod", value)) return;
				AddHistory("PerspectiveMod", value);
				this.Render.PerspectiveMod = value;
				RaiseOnAfterModify("PerspectiveMod");
			}
		}
		[System.ComponentModel.Browsable(false)]
		public vdRender Render
		{
			get
			{
				// A MultiRender is created on first access. Every property reading this.Render
				// relies on this lazy creation.
				if (mRender == null)
					mRender = new MultiRender();
				return mRender;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public Matrix World2UserMatrix
		{
			get
			{
				return mWorld2UserMatrix;
			}
			set
			{
				// Equals against the stored matrix. CopyFrom then writes the new values into the
				// existing matrix instance, so the caller's matrix is not kept by reference.
				if (World2UserMatrix.Equals(value)) return;
				if (!RaiseOnBeforeModify("World2UserMatrix", value)) return;
				AddHistory("World2UserMatrix", value);
				mWorld2UserMatrix.CopyFrom(value);
				RaiseOnAfterModify("World2UserMatrix");
			}
		}
		[System.ComponentModel.Browsable(false)]
		public Matrix Pixel2ViewMatrix
		{
			get
			{
				return this.Render.Pixel2ViewMatrix;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public Matrix User2WorldMatrix
		{
			get
			{
				// Inverted again on every read from the current World2UserMatrix. Callers that
				// need it repeatedly may want to cache it.
				return World2UserMatrix.GetInvertion();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public Matrix View2WorldMatrix
		{
			get
			{
				// Read-only; the render supplies the view-to-world transform.
				return this.Render.View2Worldmatrix;
			}
		}
		[MiviTro.Serialize.NeedRefresh]
		[Serialize.GlobalizedCategory("Grid")]
		[Serialize.GlobalizedDisplayName("SnapStyle")]
		[Serialize.GlobalizedDescription("Get/Set the snap style of the layout.The snap style affects the cursor-axis display.")]
		public vdRender.VdConstSnapStyle SnapStyle
		{
			get
			{
				// Snap style, snap iso and snap angle live on the render's ActionRender and are
				// read through the mRender field rather than the Render property.
				return mRender.ActionRender.SnapStyle;
			}
			set
			{
				if (SnapStyle.Equals(value)) return;
				if (!RaiseOnBeforeModify("SnapStyle", value)) return;
				AddHistory("SnapStyle", value);
				mRender.ActionRender.SnapStyle = value;
				RaiseOnAfterModify("SnapStyle");
			}
		}
		[MiviTro.Serialize.NeedRefresh]
		[Serialize.GlobalizedCategory("Grid")]
		[Serialize.GlobalizedDisplayName("SnapIso")]
		[Serialize.GlobalizedDescription("Get/Set the snap iso for the vdlayout object. The snap iso affects the cursor-axis display.")]
		public vdRender.VdConstSnapIso SnapIso
		{
			get
			{
				return mRender.ActionRender.SnapIso;
			}
			set
			{
				if (SnapIso.Equals(value)) return;
				if (!RaiseOnBeforeModify("SnapIso", value)) return;
				AddHistory("SnapIso", value);
				mRender.ActionRender.SnapIso = value;
				RaiseOnAfterModify("SnapIso");
			}
		}
		[MiviTro.Serialize.NeedRefresh]
		[Serialize.GlobalizedCategory("Grid")]
		[Serialize.GlobalizedDisplayName("SnapAngle")]
		[Serialize.GlobalizedDescription("Get/Set the snap angle of the vdlayout object.The snap agnel affectes the grid angle and also the cursor-axis display angle.")]
		[System.ComponentModel.Editor(typeof(getAngleUITypeEditor), typeof(UITypeEditor))]
		[System.ComponentModel.TypeConverter(typeof(MiviTro.Geometry.DoubleAngularConverter))]
		public double SnapAngle
		{
			get
			{
				return mRender.ActionRender.SnapAngle;
			}
			set
			{
				// Uses AreEqualAngle, like BkGradientAngle, before the standard protocol.
				if (MiviTro.Geometry.Globals.AreEqualAngle(SnapAngle, value)) return;
				if (!RaiseOnBeforeModify("SnapAngle", value)) return;
				AddHistory("SnapAngle", value);
				mRender.ActionRender.SnapAngle = value;
				RaiseOnAfterModify("SnapAngle");
			}
		}
		[MiviTro.Serialize.NeedRedraw]
		[Serialize.GlobalizedCategory("Misc")]
		[Serialize.GlobalizedDisplayName("DisableShowPrinterPaper")]
		[Serialize.GlobalizedDescription("Get/Set if the default paper printer will be drawn at the active layout.")]
		public bool DisableShowPrinterPaper
		{
			get
			{
				return mDisableShowPrinterPaper;
			}
			set
			{
				// Plain field assignment with no events or history. Any redraw depends on the
				// NeedRedraw attribute, not on this setter.
				mDisableShowPrinterPaper = value;
			}
		}
		[Serialize.GlobalizedCategory("Misc")]
		[Serialize.GlobalizedDisplayName("Name")]
		[Serialize.GlobalizedDescription("Get/Set the unique name of the vdlayout object.")]
		[Serialize.ScriptSerialize()]
		public string Name
		{
			get
			{
				// A fixed default name is stored the first time the getter runs, so Name never
				// returns null.
				if (mName == null)
					mName = "Unonymus";
				return mName;
			}
			set
			{
				// Ordinal invariant-culture comparison, so a change of letter case counts as a
				// rename.
				if (string.Compare(value, mName, StringComparison.InvariantCulture) == 0) return;

				// The before-modify event fires before validation, so listeners can be told of a
				// name that the checks below then reject with an exception.
				if (!RaiseOnBeforeModify("Name", value)) return;
				if (!InvalidTableNameException.IsTableNameValid(value))
				{
					throw new InvalidTableNameException();
				}
                // Only when the owner is a vdLayouts collection: another layout already holding
                // the name causes CannotRenameException. Finding this same layout is allowed.
                if (Owner != null && Owner is vdLayouts)
				{
					vdLayout oFound = (this.Owner as vdLayouts).FindName(value);
					if (oFound != null && oFound != this)
					{
						throw new CannotRenameException(value);
					}
				}
             
				AddHistory("Name", value);
				mName = value;
				RaiseOnAfterModify("Name");

			}
		}

		/// <summary>
		/// If more than one action is active, only the top one is cancelled (passed itself) and the
		/// method returns. Otherwise, if the single action is an ActionManager and clearGrips is
		/// true, its grips are cleared and it is hidden. With clearGrips false and one action,
		/// nothing happens.
		/// </summary>
		internal void CancelAction(bool clearGrips)
		{
			BaseAction oAction = this.OverAllActiveAction;
			if (oAction != null)
			{
				if (OverAllActiveActions.Count > 1)
				{
					oAction.CancelAction(oAction);
					return;
				}
				ActionManager oMngr = oAction as ActionManager;
				if (oMngr != null)
				{
					if (clearGrips)
					{
						oMngr.ClearGrips();
						oMngr.Hide();
					}
				}
			}
		}

		/// <summary>
		/// Switches the active viewport. The new viewport becomes null if the argument is not a
		/// vdViewport or is not in Entities. The order of steps is deliberate: the running action
		/// is deactivated first, the old viewport is marked inactive and updated, the
		/// before-deactivated event fires, the field is swapped, the activated event fires, and
		/// only then are the new viewport's flags and render refreshed and the action reactivated.
		/// </summary>
		public void ModiFyActiveViewport(Iviewport vport)
		{
			MiviTro.Professional.vdFigures.vdViewport value = vport as MiviTro.Professional.vdFigures.vdViewport;
			// Compares with the stored field, not the ActiveViewPort getter, so re-passing a
			// viewport that is switched off is still a no-op.
			if (mActiveViewPort == value) return;
			BaseAction oAction = this.OverAllActiveAction;
			vdScreenCube3D oBlock = null;
			if (oAction != null)
			{
				// Called with false, so grips are kept while the viewport changes.
				this.CancelAction(false);
				oAction.DeActivated();
				if (Document != null)
					oBlock = Document.getScreenBlock();
				if (oBlock != null)
					oBlock.Invalidate();
			}
			if (mActiveViewPort != null)
				mActiveViewPort.IsActive = false;
			// Checked after the old viewport has been deactivated. A viewport missing from
			// Entities therefore still deactivates the current one and leaves none active.
			if (!(Entities.FindItem(value)))
				value = null;
			if (mActiveViewPort != null) mActiveViewPort.Update();
			vdLayout oPrevLay = null;
			if (Document != null)
				oPrevLay = Document.ActionLayout;
			if (Document != null)
				Document.RaiseOnActionLayoutBeforeDeActivated(oPrevLay);
			mActiveViewPort = value;
			if (mActiveViewPort != null)
				mActiveViewPort.visibility = vdFigure.VisibilityEnum.Visible;
            if (Document != null)
                Document.RaiseOnActionLayoutActivated(oPrevLay, Document.ActionLayout);
			if (mActiveViewPort != null)//Do it after the event to active the right layout at the event
			{
				mActiveViewPort.IsActive = true;
				mActiveViewPort.Update();
				mActiveViewPort.Render.UpdateProperties();
			}
			// Fetched again because the active action may differ after the viewport change. The
			// one found now is activated.
			oAction = this.OverAllActiveAction;
			if (oAction != null)
			{
				oAction.Activated();
				if (Document != null)
					oBlock = Document.getScreenBlock();
				if (oBlock != null)
					oBlock.Invalidate();
			}
		}

		[System.ComponentModel.Browsable(false)]
		virtual public vdFigures.vdViewport ActiveViewPort
		{
			get
			{
				// Null for the model layout, and null when the stored viewport is switched off,
				// even though the field still holds it.
				if (IsModelLayout) return null;
				if ((mActiveViewPort != null) && !mActiveViewPort.IsOn)
					return null;
				return mActiveViewPort;
			}
			set
			{
				// Assignments are ignored in the model layout. Otherwise the change is compared
				// with the getter and goes through the modify protocol around
				// ModiFyActiveViewport.
				if (IsModelLayout) return;
				if (value == ActiveViewPort)
					return;
				if (!RaiseOnBeforeModify("ActiveViewPort", value)) return;
				AddHistory("ActiveViewPort", value);
				this.ModiFyActiveViewport(value);
				RaiseOnAfterModify("ActiveViewPort");
			}
		}

		[Serialize.GlobalizedCategory("Grid")]
		[Serialize.GlobalizedDisplayName("SpaceMode")]
		[Serialize.GlobalizedDescription("Get/Set the space mode of the layout.")]
		virtual public VdConstSpaceMode SpaceMode
		{
			get
			{
				// Derived only from whether a viewport is active: none means paper space, one
				// means model space.
				if (ActiveViewPort == null)
					return VdConstSpaceMode.SPACEMOD_PAPER;
				return VdConstSpaceMode.SPACEMOD_MODEL;
			}
			set
			{
				if (SpaceMode.Equals(value)) return;
				if (!RaiseOnBeforeModify("SpaceMode", value)) return;
				AddHistory("SpaceMode", value);
				// Assigning ActiveViewPort raises its own nested modify events inside this one.
				// For model space, the first non-null, undeleted viewport that is on is activated.
				// If none qualifies, the layout stays in paper space even though the events for
				// SpaceMode have fired.
				if (value == VdConstSpaceMode.SPACEMOD_PAPER)
					ActiveViewPort = null;
				else if (value == VdConstSpaceMode.SPACEMOD_MODEL)
				{
					if (ActiveViewPort == null)
					{
						foreach (MiviTro.Professional.vdFigures.vdViewport oVPort in this.GetViewports())
						{
							if ((oVPort != null) && !oVPort.Deleted && oVPort.IsOn)
							{
								ActiveViewPort = oVPort;
								break;
							}
						}
					}
				}
				RaiseOnAfterModify("SpaceMode");
			}
		}

        [System.ComponentModel.Editor(typeof(MiviTro.Professional.PropertyList.getUCSBoxUITypeEditor), typeof(UITypeEditor))]
		[MiviTro.Serialize.GlobalizedCategory("Grid")]
		[MiviTro.Serialize.GlobalizedDisplayName("Limits")]
		[MiviTro.Serialize.GlobalizedDescription("Get/Set a box representing the lower-left and upper-right limits of drawing for grid displaying.")]
		[MiviTro.Serialize.ScriptSerialize()]
		public Box Limits
		{
			get
			{
				// Defaults to a box from the origin to (12, 9) on first read.
				if (mLimits == null)
				{
					mLimits = new Box(new gPoint(), new gPoint(12, 9));
				}

				return mLimits;
			}
			set
			{
				if (!RaiseOnBeforeModify("Limits", value)) return;
				AddHistory("Limits", value);
				// The setter copies the incoming box, so later edits to the caller's Box do not
				// affect the limits. It has no equality check, so every accepted write adds
				// history.
				mLimits = new Box(value);
				RaiseOnAfterModify("Limits");
			}
		}
		[Serialize.GlobalizedCategory("Grid")]
		[Serialize.GlobalizedDisplayName("OrthoMode")]
		[Serialize.GlobalizedDescription("Get/Set a boolean value that if is true constrains cursor movement to the perpendicular.")]
		public bool OrthoMode
		{
			get
			{
				return mOrthoMode;
			}
			set
			{
				// Stored on the layout itself, not the render, with the standard modify protocol.
				if (OrthoMode.Equals(value)) return;
				if (!RaiseOnBeforeModify("OrthoMode", value)) return;
				AddHistory("OrthoMode", value);
				mOrthoMode = value;
				RaiseOnAfterModify("OrthoMode");
			}
		}

		[Serialize.GlobalizedCategory("Grid")]
		[Serialize.GlobalizedDisplayName("OrthoModeAxis")]
		[Serialize.GlobalizedDescription("Defines the axis where the Ortho is limited on.")]
		public MiviTro.Render.vdRender.OrthoModeAxisEnum OrthoModeAxis
		{
			get
			{
				return mOrthoModeAxis;
			}
			set
			{
				// Chooses the axis that the ortho constraint uses. Same field-backed protocol as
				// OrthoMode.
				if (OrthoModeAxis.Equals(value)) return;
				if (!RaiseOnBeforeModify("OrthoModeAxis", value)) return;
				AddHistory("OrthoModeAxis", value);
				mOrthoModeAxis = value;
				RaiseOnAfterModify("OrthoModeAxis");
			}
		}
		[Serialize.GlobalizedCategory("Grid")]
		[Serialize.GlobalizedDisplayName("PolarTrackLock")]
		[Serialize.GlobalizedDescription("Get/Set the polar track lock property .If true constrains cursor movement only to the PolarTrackAngle direction.")]
		public bool PolarTrackLock
		{
			get
			{
				return mPolarTrackLock;
			}
			set
			{
				// Field-backed flag with the standard protocol.
				if (PolarTrackLock.Equals(value)) return;
				if (!RaiseOnBeforeModify("PolarTrackLock", value)) return;
				AddHistory("PolarTrackLock", value);
				mPolarTrackLock = value;
				RaiseOnAfterModify("PolarTrackLock");
			}
		}
	}

}
