namespace DaldaDex
{
    /// <summary>
    /// Picks a structure or a structure subset (strip charts), through the picker form frmRepLstPicker.
    /// </summary>
    public class frmRepLstSTR : frmRepLstPicker
    {
        public frmRepLstSTR(string xCurrent)
            : base("Structure", 9, Structures.GetNameByID, "Structure or a SubSet")
        {
            xPop(xCurrent, T => Structures.xPopTVSTTypeAndLoc(T), "Structure", false);
        }
    }
}
