namespace DaldaDex
{
    /// <summary>
    /// Picks a phase or a phase subset for a report (the Phase labels), through the picker form frmRepLstPicker.
    /// </summary>
    public class frmRepLstPhase : frmRepLstPicker
    {
        public frmRepLstPhase(string xRepTypeID, string xCurrent)
            : base("Phase", 6, Phases.xGetNameFromID, "Phase or a SubSet")
        {
            xPop(xCurrent, T => Phases.xPopTV(T, ""), "Phase", false);
        }
        public frmRepLstPhase(bool xFlag, string xCurrent)
            : base("Phase", 6, Phases.xGetNameFromID, "Phase or a SubSet")
        {
            xPop(xCurrent, T => Phases.xPopTV(T, ""), "Phase", false);
        }
    }
}
