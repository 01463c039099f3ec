/*
 * Holds one double value with four string keys, each starting as "-" rather than null.
 */
using Microsoft.Data.SqlClient;
using DrareRel;

namespace DaldaDex
{
    public class ItemCompVer
    {
        public string WFID3 = "-";
        public string STID = "-";
        public double xValue;
        public string xKMtr = "-";
        public string xItemID = "-";
    }
}
