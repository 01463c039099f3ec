// Plain stand-in for the MiviTro CAD library (MiviTro.Professional.vdCollections): the lists a document and a figure hold.
using System;
using System.Collections.Generic;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdPrimaries;

namespace MiviTro.Professional.vdCollections
{
    /// <summary>The figures of a layout, in drawing order.</summary>
    public partial class vdEntities : IEnumerable<vdFigure>
    {
        List<vdFigure> mItems = new List<vdFigure>();

        public int Count { get { return mItems.Count; } }
        public vdFigure this[int index] { get { return mItems[index]; } }

        /// <summary>Adds a figure once; false when it is null or already there.</summary>
        public bool AddItem(vdFigure item)
        {
            if (item == null || mItems.Contains(item)) return false;
            mItems.Add(item);
            return true;
        }

        internal int RemoveAll(Predicate<vdFigure> match) { return mItems.RemoveAll(match); }
        internal void Clear() { mItems.Clear(); }

        // A copy is walked, so figures may be added or removed while a foreach runs.
        public IEnumerator<vdFigure> GetEnumerator() { return new List<vdFigure>(mItems).GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The layers of a document; names compare without regard to case.</summary>
    public partial class vdLayers : IEnumerable<vdLayer>
    {
        List<vdLayer> mItems = new List<vdLayer>();

        public int Count { get { return mItems.Count; } }
        public vdLayer this[int index] { get { return mItems[index]; } }

        /// <summary>The layer of that name, or null.</summary>
        public vdLayer FindName(string name)
        {
            return mItems.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Adds a layer of that name and returns it; an existing one is returned as it is.</summary>
        public vdLayer Add(string name)
        {
            vdLayer xLayer = FindName(name);
            if (xLayer != null) return xLayer;
            xLayer = new vdLayer(name);
            mItems.Add(xLayer);
            return xLayer;
        }

        internal void Clear() { mItems.Clear(); }

        public IEnumerator<vdLayer> GetEnumerator() { return mItems.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The line types of a document.</summary>
    public partial class vdLineTypes : IEnumerable<vdLineType>
    {
        List<vdLineType> mItems = new List<vdLineType>();

        public int Count { get { return mItems.Count; } }
        public vdLineType this[int index] { get { return mItems[index]; } }

        internal void Clear() { mItems.Clear(); }
        internal void Add(string name) { mItems.Add(new vdLineType(name)); }

        public IEnumerator<vdLineType> GetEnumerator() { return mItems.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>The extended properties of a figure; the indexer by name gives the property's value.</summary>
    public partial class vdXProperties : IEnumerable<vdXProperty>
    {
        List<vdXProperty> mItems = new List<vdXProperty>();

        public int Count { get { return mItems.Count; } }

        /// <summary>The value of the property of that name, or null when there is none.</summary>
        public object this[string name]
        {
            get
            {
                vdXProperty xP = mItems.Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
                return xP == null ? null : xP.PropValue;
            }
        }

        /// <summary>Adds the property; one of the same name is replaced.</summary>
        public bool AddItem(vdXProperty item)
        {
            if (item == null) return false;
            mItems.RemoveAll(p => string.Equals(p.Name, item.Name, StringComparison.OrdinalIgnoreCase));
            mItems.Add(item);
            return true;
        }

        public IEnumerator<vdXProperty> GetEnumerator() { return mItems.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
