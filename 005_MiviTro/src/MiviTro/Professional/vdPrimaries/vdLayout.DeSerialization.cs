/*
 * Restores a layout's saved state and adds a few layout queries. A deserializer calls DeSerialize
 * once per stored field. The base class gets the first chance at each field, then the layout
 * matches the name against its own fields, and any unmatched name returns false. Alongside this
 * sit the print scale ratio, extents of the entity collection, detaching from the owner, a
 * depth-sortable handle record, and a check for live viewports in a paper layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.Permissions;
using System.Windows.Forms;
using BCCL = MiviTro.Professional.PInvoke;
using MiviTro.Actions;
using MiviTro.Geometry;
using MiviTro.Professional.Actions;
using MiviTro.Professional.Actions.MouseActions;
using MiviTro.Professional.Constants;
using MiviTro.Professional.Interface;
using MiviTro.Professional.vdActions;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Render;
using MiviTro.Serialize;
using MiviTro.Professional.UndoRedo;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.vdPrimaries
{
	/// <summary>
	/// Represents a Layout object. 
	/// </summary>
	public partial class vdLayout : vdPrimary, IInvalidate, IvdLayout
	{
		#region: 3ds attributes.make it ignore from walker
		/// <summary>
		/// Returns the printer's scale as numerator divided by denominator. It reads Printer
		/// directly, so it relies on a printer having been assigned.
		/// </summary>
		[BrowsableAttribute(false)]
		public double PrintScaleValue
		{
			//				0.32
			// Paper Size = ----
			//               1
			get{return Printer.PrintScale.Numerator / Printer.PrintScale.Denumerator;}
		}
		#region Select3dStack struct
		/// <summary>
		/// Pairs a handle with a depth and sorts by depth. ToString shows only the depth, which
		/// makes a sorted list easy to read in a debugger.
		/// </summary>
		internal class Select3dStack : IComparable<Select3dStack>
		{
			internal Select3dStack()
			{
				handle=0;
				depth=0;
			}
			internal Select3dStack(uint _handle,uint _depth)
			{
				handle=_handle;
				depth=_depth;
			}
			internal uint handle; 
			internal uint depth;
			public override string ToString()
			{
				return depth.ToString();
			}
			/// <summary>
			/// The subtraction is done on uint and then cast to int, so a smaller depth still gives
			/// a negative result. For example, 3 - 5 wraps to 4294967294, and the cast turns that
			/// into -2. Sorting is therefore ascending by depth, as long as the two depths differ
			/// by less than the int range.
			/// </summary>
			public int CompareTo(Select3dStack other)
			{
				return ((int)(depth - other.depth));
			}
		}
		#endregion
		#endregion: 3ds attributes

		#region vdLayout methods
		/// <summary>
		/// Disconects this layout object from the parent document.
		/// </summary>
		internal void Disconect()
		{
			// The owner is cleared before Dispose runs, so the layout is already detached from its
			// document while it releases its resources.
			InternalSetOwner(null);
			Dispose();
		}
		/// <summary>
		/// Return Bounding Box
		/// </summary>
		/// <returns></returns>
		public Box GetExtents()
		{
			// Wraps the bounding box computed by the entity collection in a new Box.
			return new Box(Entities.GetBoundingBox(true, false));
		}
		#endregion vdLayout methods

		#region DeSerialization support

		/// <summary>
		/// Invoked when the system requests data fields from the object.
		/// </summary>
		/// <param name="deserializer">A SerializeDeSerializer object.</param>
		/// <param name="fieldname">Retrieve a field associated with this name.</param>
		/// <param name="value">Value of this object.</param>
		public override bool DeSerialize(DeSerializer deserializer, string fieldname, object value)
		{
			// Fields the base class handles never reach the checks below. Each cast expects the
			// boxed type that was stored, and a mismatch throws. Colours arrive as ARGB ints and
			// are rebuilt with Color.FromArgb. Some names are assigned through property setters
			// and others straight to backing fields, which skips whatever those setters do.
			// GridMeasure is copied into the existing object rather than replacing it.
			if (base.DeSerialize(deserializer, fieldname, value))
				return true;
			else if (fieldname == "IsBlackAndWhite")
				Render.IsBlackAndWhite = (bool)value;
			else if (fieldname == "ColorPalette")
				Render.ColorPalette = (MiviTro.Render.vdRender.ColorDisplay)value;
			else if (fieldname == "RenderingFilter")
				RenderingFilter = (MiviTro.Render.vdRender.RenderingFilterFlag)value;
			else if (fieldname == "ViewSize")
				ViewSize = (double)value;
			else if (fieldname == "ViewCenter")
				ViewCenter = (gPoint)value;
			else if (fieldname == "RenderMode")
				RenderMode = (MiviTro.Render.vdRender.Mode)value;
			else if (fieldname == "World2ViewMatrix")
				World2ViewMatrix = ((Matrix)value);
			else if (fieldname == "World2UserMatrix")
				World2UserMatrix = ((Matrix)value);
			else if (fieldname == "BkColorEx")
				BkColorEx = Color.FromArgb((int)value);
			else if (fieldname == "EdgeColor")
				EdgeColor = Color.FromArgb((int)value);
			else if (fieldname == "BkGradientColor")
				BkGradientColor = Color.FromArgb((int)value);
			else if (fieldname == "BkGradientAngle")
				BkGradientAngle = (double)value;
			else if (fieldname == "CurveResolution")
				CurveResolution = (int)value;
			else if (fieldname == "Name")
				mName = (string)value;
			else if (fieldname == "Limits")
				mLimits = (Box)value;
			else if (fieldname == "mGridSpaceX")
				mGridSpaceX = (double)value;
			else if (fieldname == "mGridSpaceY")
				mGridSpaceY = (double)value;
			else if (fieldname == "mGridMode")
				mGridMode = (bool)value;
			else if (fieldname == "GridStyle")
				mGridDrawingStyle = (MiviTro.Render.vdRender.GridDrawingStyle)value;
			else if (fieldname == "GridMeasure")
				mGridMeasured.CopyFrom((GridMeasured)value);
			else if (fieldname == "SnapStyle")
				SnapStyle = (MiviTro.Render.vdRender.VdConstSnapStyle)value;
			else if (fieldname == "SnapIso")
				SnapIso = (MiviTro.Render.vdRender.VdConstSnapIso)value;
			else if (fieldname == "mSnapMode")
				mSnapMode = (bool)value;
			else if (fieldname == "mSnapModeAffect")
				mSnapModeAffect = (MiviTro.Render.vdRender.SnapModeFlags)value;
			else if (fieldname == "mSnapSpaceX")
				mSnapSpaceX = (double)value;
			else if (fieldname == "mSnapSpaceY")
				mSnapSpaceY = (double)value;
			else if (fieldname == "SnapAngle")
				SnapAngle = (double)value;
			else if (fieldname == "mSnapBase")
				mSnapBase = (gPoint)value;
			else if (fieldname == "mOrthoMode")
				mOrthoMode = (bool)value;
			else if (fieldname == "mOrthoModeAxis")
				mOrthoModeAxis = (MiviTro.Render.vdRender.OrthoModeAxisEnum)value;
			else if (fieldname == "mPolarTrack")
				mPolarTrack = (bool)value;
			else if (fieldname == "mPolarTrackAngle")
				mPolarTrackAngle = (double)value;
			else if (fieldname == "mPolarTrackLock")
				mPolarTrackLock = (bool)value;
			else if (fieldname == "mPolarTrackActionFlag")
				mPolarTrackActionFlag = (PolarTrackActionFlags)value;
			else if (fieldname == "Printer")
			{
				// A null printer value leaves the current printer in place. A non-null one is
				// adopted and pointed back at this layout through SetLayout.
				if (value != null)
				{
					mPrinter = (vdPrint)value;
					mPrinter.SetLayout(this);
				}
			}
			else if (fieldname == "ShowHidenEdges")
				ShowHidenEdges = (bool)value;
			else if (fieldname == "ViewportLTScale")
				ViewportLTScale = (MiviTro.Render.vdRender.ViewportLTScaleFlag)value;
			else if (fieldname == "Sections")
				mSections = (vdSectionClips)value;
			else if (fieldname == "LensAngle")
				LensAngle = (double)value;
			else if (fieldname == "FocalLength")
				FocalLength = (double)value;
			else if (fieldname == "PerspectiveMod")
				PerspectiveMod = (MiviTro.Render.vdRender.VdConstPerspectiveMod)value;
			else if (fieldname == "ShowUCSAxis")
				ShowUCSAxis = (bool)value;
			else if (fieldname == "DisableShowPrinterPaper")
				mDisableShowPrinterPaper = (bool)value;
			else if (fieldname == "Entities")
				mEntities = (vdEntities)value;
			else
				return false;
			// Every branch that matched a name falls through to here, so matched fields report
			// true and only the final else reports false.
			return true;
		}
		#endregion
	    /// <summary>
	    /// Values are not in declaration order. OnIdle is 0 and MouseHover is 1, and the hex values
	    /// 0x10 to 0x13 carry on the decimal run that ends at MouseDoubleClick = 15.
	    /// </summary>
	    internal enum MessageType
        {
            DragDrop = 2,
            DragEnter = 3,
            DragLeave = 4,
            DragOver = 5,
            GotFocus = 6,
            KeyDown = 8,
            KeyPress = 10,
            KeyUp = 9,
            LostFocus = 7,
            MouseClick = 14,
            MouseDoubleClick = 15,
            MouseDown = 11,
            MouseEnter = 0x10,
            MouseHover = 1,
            MouseLeave = 0x11,
            MouseMove = 13,
            MouseUp = 12,
            MouseWheel = 0x12,
            OnIdle = 0,
            WndProc = 0x13
        }

        internal delegate void ScreenPaintDelegate(ActionWrapperRender render);

        /// <summary>
        /// Plain holder for scroll bar numbers. Nothing here checks that Value lies between Minimum
        /// and Maximum.
        /// </summary>
        public struct ScrollPropereties
        {
            public int Minimum;
            public int Maximum;
            public int LargeChange;
            public int SmallChange;
            public int Value;
        }

        [BrowsableAttribute(false)]
        public bool IsModelLayout { get { return IsModel; } }
        [BrowsableAttribute(false)]
        public bool IsViewPort { get { return false; } }
        [BrowsableAttribute(false)]
        public bool ContainsViewPorts
        {
            get
            {
                // The model layout returns false without scanning its entities.
                if (IsModel) //no Viewports in model
                    return false;
                // Linear scan that stops at the first viewport not marked deleted. Deleted
                // viewports are ignored, so a layout whose only viewports are deleted reports
                // false.
                foreach (vdFigure fig in this.Entities)
                    if (!fig.Deleted && fig is vdViewport)
                        return true;
                return false;
            }
        }
	}
}
