// Plain stand-in for the MiviTro CAD library (MiviTro.Professional.vdObjects): the property-grid converter of its objects.
using System.ComponentModel;

namespace MiviTro.Professional.vdObjects
{
    /// <summary>Shows an object of the library as an expandable node in a property grid.</summary>
    public partial class vdBaseObjectExpandableObjectConverter : ExpandableObjectConverter
    {
    }
}
