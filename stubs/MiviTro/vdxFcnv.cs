// Plain stand-in for the MiviTro file-conversion engine (vdxFcnv.ConversionUtilities): the base of MiviTro.xFiles.Methods.
namespace vdxFcnv.ConversionUtilities
{
    /// <summary>
    /// Base of the converters that read and write other CAD formats. The converter engine is not here:
    /// Init and UnInit only mark whether the converter is ready.
    /// </summary>
    public partial class ManagexFiles
    {
        /// <summary>True between Init and UnInit.</summary>
        public bool Initialized { get; private set; }

        public void Init() { Initialized = true; }
        public void UnInit() { Initialized = false; }
    }
}
