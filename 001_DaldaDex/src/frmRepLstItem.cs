namespace DaldaDex
{
    /// <summary>
    /// Picks an item or an item subset for a report, through the picker form frmRepLstPicker.
    /// </summary>
    public class frmRepLstItem : frmRepLstPicker
    {
        public frmRepLstItem()
            : base("Item", 9, Resources.xGetNameFromID, "Item or a SubSet")
        {
            xPop("", T => Resources.IPopTV(T, "0", false), "Item", false);
        }
        public frmRepLstItem(string xCurrent)
            : base("Item", 9, Resources.xGetNameFromID, "Item or a SubSet")
        {
            xPop(xCurrent, T => Resources.IPopTV(T, "0", false), "Item", false);
        }
    }
}
