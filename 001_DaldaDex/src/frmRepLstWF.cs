namespace DaldaDex
{
    /// <summary>
    /// Picks a work front or a work-front subset for a report, through the picker form frmRepLstPicker.
    /// </summary>
    public class frmRepLstWF : frmRepLstPicker
    {
        public frmRepLstWF(string xCurrent)
            : base("Work Front", 9, WorkFronts.xGetNameFromID, "Work Front or a SubSet")
        {
            xPop(xCurrent, T => WorkFronts.xPopTV369(T, 0), "WF", false);
        }
    }
}
