namespace DaldaDex
{
    /// <summary>
    /// Picks a work-front/item subset (strip charts); only subsets are picks, through the picker form frmRepLstPicker.
    /// </summary>
    public class frmRepLstWFItem : frmRepLstPicker
    {
        public frmRepLstWFItem(string xCurrent)
            : base("Work Front - Item", 0, null, "SubSet")
        {
            xPop(xCurrent, null, "WFItem", false);
        }
    }
}
