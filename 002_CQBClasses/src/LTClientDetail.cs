/*
 * Serializable holder of three party names, each starting as "-" rather than null.
 */
using System;

namespace CQBClasses
{
    [Serializable]
    public class LTClientDetail
    {
        public string xClient="-";
        public string xAuthorityEngineer="-";
        public string xEPCContractor="-";
        public LTClientDetail()
        {
        }

    }
}
