/*
 * Serializable holder for per-item, per-task counts and hours with a date and a from/to range; it
 * has no logic, and its fields start as null or zero.
 */
using System;

namespace CQBClasses
{

    [Serializable]
    public class RepResCount
    {
        public string xItemId ;
        public string xTaskID ;
        public double xCount;
        public double xUtHrs;
        public double xUnUtHrs;
        public double xResQty;
        public double xItemQty;
        public double xTaskCount;
        public double xPerUtHrs;
        public string xDate;
        public double xRDFrom;
        public double xRDTo;

        public RepResCount() { }
    }
}
