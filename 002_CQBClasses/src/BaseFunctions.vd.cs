using MiviTro.Professional.vdObjects;

namespace CQBClasses
{
    public partial class BaseFunctions
    {
        /// <summary>
        /// Drops the figures marked deleted from the drawing and repaints it.
        /// </summary>
        public static void gvdDocumentClearNDraw(vdDocument xDocument)
        {
            if (xDocument == null) return;
            xDocument.ClearEraseItems();
            xDocument.Redraw(true);
        }
    }
}
