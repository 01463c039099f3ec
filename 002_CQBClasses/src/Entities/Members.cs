namespace CQBClasses
{
    /// <summary>
    /// Task members the program reads: the completion and schedule percentages it sets while
    /// applying work-complete records, and the work-front + item key.
    /// </summary>
    public partial class Task
    {
        public double xPCComplete;
        public double xPCSchd;
        /// <summary>Work front id followed by item id, the key WorkComplete.xWFItem is compared with.</summary>
        public string xWFItem9 => xWFID9 + xItemID;
    }

    public partial class WorkComplete
    {
        /// <summary>Work front id followed by item id.</summary>
        public string xWFItem => xWFID9 + xItemID;
    }

    public partial class Resource
    {
        /// <summary>Level of the id in the 3/6/9/12-character hierarchy: "1" for a 3-character id, "2" for 6, ...</summary>
        public string xClas => (xID.Length / 3).ToString();
        /// <summary>The id one level up (the id less its last three characters); "000" for a top-level id.</summary>
        public string xParentID => xID.Length > 3 ? xID.Substring(0, xID.Length - 3) : "000";
    }
}

namespace DrareRel
{
    public partial class WFCH
    {
        /// <summary>The main (3-character) work front the chainage section belongs to.</summary>
        public string xWFID3 => xWFId9.Substring(0, 3);
    }
}
