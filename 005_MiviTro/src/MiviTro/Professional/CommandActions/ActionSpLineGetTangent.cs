/*
 * Previews a spline polyline while the user places its end tangents with the cursor. The
 * constructor builds the spline from the given vertexes and spline flag, and each cursor move then
 * sets the start tangent, the end tangent or both, as the Tangents argument selects.
 */
using System;
using MiviTro.Actions;
using MiviTro.Geometry;
using MiviTro.Professional.Actions;
using MiviTro.Professional.Constants;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.CommandActions
{
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.ComDefaultInterface(typeof(MiviTro.Actions.IBaseAction))]
    [global::System.Runtime.InteropServices.Guid("4C207D7E-D183-4347-967C-1300DAE5E66F")]
    public class ActionSpLineGetTangent : ActionEntity
    {
        protected vdPolyline pline;
        /// <summary>
        /// 0 sets only the start tangent, 1 sets only the end tangent and 2 sets both. Any other
        /// value leaves the tangents untouched on cursor moves.
        /// </summary>
        private int mBothTangentsSame = 2;
        public ActionSpLineGetTangent(gPoint reference, Vertexes vertexes, vdLayout layout, VdConstSplineFlag splineflag, int Tangents, Vector StartTangent)
            : base(reference, layout)
        {
            this.mBothTangentsSame = Tangents;
            this.pline = new vdPolyline();
            pline.SetUnRegisterDocument(layout.Document);
            pline.setDocumentDefaults();
            pline.SPlineFlag = splineflag;
            pline.VertexList = vertexes;
            // In mode 1 the start tangent has already been chosen, so it is fixed here, and only
            // the end tangent follows the cursor.
            if (this.mBothTangentsSame == 1)
                pline.StartTangent = StartTangent;
        }

        public override vdFigure Entity
        {
            get
            {
                return this.pline;
            }
        }

        protected override void OnMyPositionChanged(gPoint newPosition)
        {
            if (this.mBothTangentsSame == 0)//only start tangent
            {
                // The start tangent is built from the cursor and the first vertex.
                gPoint sp = pline.VertexList[0].AsgPoint();
                Vector v = Vector.CreateExtrusion(newPosition, sp);
                pline.StartTangent = v;
            }
            else
                if (this.mBothTangentsSame == 1)//only end tangent
                {
                    // The end tangent is built from the last vertex and the cursor, in the
                    // opposite argument order to mode 0.
                    Vector v = Vector.CreateExtrusion(pline.VertexList.Last().AsgPoint(), newPosition);
                    pline.EndTangent = v;
                }
                else
                    if (this.mBothTangentsSame == 2)//both tangents
                    {
                        // Both ends get the same vector, built from the cursor and the last
                        // vertex.
                        gPoint ep = pline.VertexList.Last().AsgPoint();
                        Vector v = Vector.CreateExtrusion(newPosition, ep);
                        pline.StartTangent = v;
                        pline.EndTangent = v;
                    }
        }
    }
}
