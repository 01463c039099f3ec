namespace DaldaDex
{
    /// <summary>
    /// Marker ids of work-front chainage sections (WFCH.xId) that WorkCompletes.xChkValidWFItemCH1
    /// looks for: a neutral section leaves a completion as it is, generic sections clip it. No part of
    /// the source gives their values; these are ids that the numbered sections never take.
    /// </summary>
    public static class CHITMConstants
    {
        public const string mNeutralResponse = "-";
        public const string mGenericResponse = "0";
    }
}
