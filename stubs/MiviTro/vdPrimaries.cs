// Plain stand-in for the MiviTro CAD library (MiviTro.Professional.vdPrimaries): layers, line types, extended properties, the layout.
using MiviTro.Professional.vdCollections;

namespace MiviTro.Professional.vdPrimaries
{
    /// <summary>Base of the named objects a document holds.</summary>
    public abstract partial class vdPrimary
    {
    }

    /// <summary>A drawing layer; figures drawn while it is the active layer belong to it.</summary>
    public partial class vdLayer : vdPrimary
    {
        public string Name { get; set; }

        public vdLayer() { }
        public vdLayer(string name) { Name = name; }

        public override string ToString() { return Name; }
    }

    /// <summary>A named line type (CONTINUOUS, DASHED, ...).</summary>
    public partial class vdLineType : vdPrimary
    {
        public string Name { get; set; }

        public vdLineType() { }
        public vdLineType(string name) { Name = name; }

        public override string ToString() { return Name; }
    }

    /// <summary>A named value attached to a figure (used as a tag).</summary>
    public partial class vdXProperty
    {
        public string Name { get; set; }
        public object PropValue { get; set; }

        public override string ToString() { return Name + "=" + PropValue; }
    }

    /// <summary>A layout of the document: the figures it holds.</summary>
    public partial class vdLayout : vdPrimary
    {
        vdEntities mEntities = new vdEntities();

        public vdEntities Entities { get { return mEntities; } }
    }
}
