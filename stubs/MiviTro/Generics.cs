// Plain stand-in for the MiviTro CAD library (MiviTro.Generics): its growable array.
using System.Collections.Generic;

namespace MiviTro.Generics
{
    /// <summary>A growable array of items, in order.</summary>
    public partial class vdArray<T> : List<T>
    {
        public vdArray() { }
        public vdArray(IEnumerable<T> items) : base(items) { }

        /// <summary>Adds the item at the end.</summary>
        public virtual bool AddItem(T item) { Add(item); return true; }
    }
}
