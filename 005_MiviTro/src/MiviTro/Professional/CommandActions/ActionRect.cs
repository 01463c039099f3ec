/*
 * Previews a rectangle that the user drags out from a picked reference point. The constructor
 * creates a zero-sized vdRect at that point, and each cursor move resizes it in a frame turned by
 * the render's snap angle. An optional pen style is locked on the render only while the rectangle
 * draws. The reported value is a rotation/width/height vector rather than a bare point.
 */
using System.Runtime.InteropServices;
using MiviTro.Actions;
using MiviTro.Geometry;
using MiviTro.Professional.Actions;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdPrimaries;
using MiviTro.Render;

namespace MiviTro.Professional.CommandActions
{
	[global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.ComDefaultInterface(typeof(MiviTro.Actions.IBaseAction))]
    [global::System.Runtime.InteropServices.Guid("4AB643E8-6540-4095-8DC2-A90D68279AA1")]
	public class ActionRect:ActionEntity
	{
        /// <summary>
        /// Optional. When it is null, the rectangle draws with whatever pen the render already
        /// uses.
        /// </summary>
        vdGdiPenStyle mpenstyle = null;
        vdRect rect;

        public ActionRect(gPoint reference, vdLayout layout)
            : this(reference, layout, null)
		{
		}

        public ActionRect(gPoint reference, vdLayout layout, vdGdiPenStyle penstyle)
            : base(reference, layout)
		{
            this.FixPointLocation = FixPointLocationEnum.None;
            rect = new vdRect();
            rect.SetUnRegisterDocument(layout.Document);
			rect.setDocumentDefaults();
			rect.InsertionPoint = reference;
			rect.Width=0;
            rect.Height = 0;
            mpenstyle = penstyle;
		}

        protected override vdRender.DrawStatus DrawEntity()
		{
            // The lock is set only around the base draw and cleared after it, so the style does
            // not carry over to later drawing on the same render.
            if (this.mpenstyle != null)
                this.Render.LockPenStyle = mpenstyle;
            vdRender.DrawStatus status=base.DrawEntity();
            if (this.mpenstyle != null)
                this.Render.LockPenStyle = null;
            return status;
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
				return rect;
			}
		}



        /// <summary>
        /// Moves the cursor into the rectangle's own frame (origin at the insertion point, turned
        /// by minus the snap angle), so the local x and y become the width and height. Example:
        /// insertion (1,1), snap angle 0 and cursor (4,3) give width 3 and height 2. A cursor to
        /// the left of or below the corner gives negative sizes.
        /// </summary>
        protected override void OnMyPositionChanged(MiviTro.Geometry.gPoint newPosition)
		{
			MiviTro.Geometry.Matrix m=new MiviTro.Geometry.Matrix();
            m.TranslateMatrix(-rect.InsertionPoint.x, -rect.InsertionPoint.y, -rect.InsertionPoint.z);
            m.RotateZMatrix(-this.Render.SnapAngle);
			gPoint p=m.Transform(newPosition);
            rect.Rotation = this.Render.SnapAngle;
			rect.Width=p.x;
            rect.Height = p.y;
		}

        public override bool needUpdate
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// A point result is replaced by rotation, width and height, so the caller can rebuild the
        /// rectangle from one value. Any other value passes through unchanged.
        /// </summary>
        public override object Value
        {
            get
            {
                object val = base.Value;
                if (val is gPoint)
                    return new Vector(rect.Rotation, rect.Width, rect.Height);
                return val;
            }
        }

	}
}
