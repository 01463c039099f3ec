using System;
using System.Linq;
using MiviTro.Geometry;


namespace MiviTro.Actions
{
    /// <summary>
    /// An extended class of OsnapPoints that holds object snap points, including temporary ones,
    /// and ignores points that are already contained.
    /// </summary>
    internal class vdTemporaryOsnapPoints : OsnapPoints
    {
        /// <summary>
        /// Creates a new instanse of the vdTemporaryOsnapPoints class
        /// </summary>
        /// <param name="maxitems">Sets the maximum osnap points contained in the  vdTemporaryOsnapPoints.</param>
        public vdTemporaryOsnapPoints(int maxitems) : base((gPoint)null, maxitems, 0, 0)
        {
           
        }

        private bool Contains(OsnapPoint op)
        {
            // Linear scan using OsnapPoint.Equals, so each add costs time proportional to the
            // current count.
            foreach (OsnapPoint p in this)
            {
                if (p.Equals(op))
                    return true;
            }
            // An empty collection contains nothing, so the first point always reaches the base
            // add.
            return false;

        }
        /// <summary>
        /// Adds a new instanse from OsnapPoint class.
        /// </summary>
        /// <param name="value">The OsnapPoint object.</param>
        /// <returns>False if the point is already contained; otherwise the result of the base add.</returns>
        public override bool AddItem(OsnapPoint value)
        {
            // Duplicates are rejected before the base add, so a point already held never takes one
            // of the maxitems slots and snapping never offers the same candidate twice.
            if (Contains( value))
                return false;
            return base.AddItem(value);
        }
        
    }
}
