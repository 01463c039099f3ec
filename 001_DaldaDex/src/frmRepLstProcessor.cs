namespace DaldaDex
{
    /// <summary>
    /// Picks a processor, a processor subset or a subset of processor subsets, through the picker form frmRepLstPicker.
    /// </summary>
    public class frmRepLstProcessor : frmRepLstPicker
    {
        public frmRepLstProcessor()
            : base("Processor", 9, Processors.xGetNameFromID, "Processor or a SubSet")
        {
            xPop("", T => Processors.xPopTV(T), "Processor", true);
        }
        public frmRepLstProcessor(string xCurrent)
            : base("Processor", 9, Processors.xGetNameFromID, "Processor or a SubSet")
        {
            xPop(xCurrent, T => Processors.xPopTV(T), "Processor", true);
        }
    }
}
