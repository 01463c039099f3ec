namespace DaldaDex
{
    /// <summary>
    /// Picks a resource, a resource subset or a subset of resource subsets, through the picker form frmRepLstPicker.
    /// </summary>
    public class frmRepLstRes : frmRepLstPicker
    {
        public frmRepLstRes()
            : base("Resource", 9, Resources.xGetNameFromID, "Resource or a SubSet")
        {
            xPop("", T => Resources.RPopTV12(T, false), "Resource", true);
        }
        public frmRepLstRes(string xRepTypeID, string xCurrent)
            : base("Resource", 9, Resources.xGetNameFromID, "Resource or a SubSet")
        {
            xPop(xCurrent, T => Resources.RPopTV12(T, false), "Resource", true);
        }
    }
}
