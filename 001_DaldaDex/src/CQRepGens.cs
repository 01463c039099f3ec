/*
 * Declares an empty part of the partial class RepGens and the data holder ResConAndTask. Its
 * public fields carry one resource-consumption row joined with its task: names, a date and km
 * text, several double measures, task range strings, a component name and factor, and a task
 * count.
 */
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using DevExpress.XtraSpreadsheet;
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.XtraEditors;
using DevExpress.Spreadsheet.Charts;

namespace DaldaDex
{
    public partial class RepGens
    {
    }

    public class ResConAndTask
    {
        public string xID;
        public string xResName;
        public string xWFName;
        public string xItemName;
        public string xDate;
        public string xKmStr;
        public double xRD;
        public double xRCActual;
        public double xRCTherotical;
        public double xRCTaskTotal;
        public double xRCVariation;
        public double xTaskItemQty;
        public double xResRate;
        public string xTaskId;
        public string xTaskKMFrom;
        public string xTaskKMTo;
        public string xTaskDateFrom;
        public string xTaskDateTo;
        public string xCompName;
        public double xCompFactor;
        public int xTaskCount;
        /// <summary>
        /// Leaves every string field null and every number 0.
        /// </summary>
        public ResConAndTask()
        {
        }

        /// <summary>
        /// Copies its 19 arguments into the matching fields, with xxTaskItamQty going to
        /// xTaskItemQty. xRCTaskTotal and xRCVariation have no parameter and stay 0 until assigned.
        /// </summary>
        public ResConAndTask(string xxID, string xxResName, string xxWFName, string xxItemName, string xxDate, string xxKmStr, double xxRD,
                                double xxRCActual, double xxRCTherotical, double xxTaskItamQty, double xxResRate, string xxTaskId, string xxTaskKMFrom,
                                string xxTaskKMTo, string xxTaskDateFrom, string xxTaskDateTo, string xxCompName, double xxCompFactor, int xxTaskCount)

        {
            this.xID = xxID;
            this.xResName = xxResName;
            this.xWFName = xxWFName;
            this.xItemName = xxItemName;
            this.xDate = xxDate;
            this.xKmStr = xxKmStr;
            this.xRD = xxRD;
            this.xRCActual = xxRCActual;
            this.xRCTherotical = xxRCTherotical;
            this.xTaskItemQty = xxTaskItamQty;
            this.xResRate = xxResRate;
            this.xTaskId = xxTaskId;
            this.xTaskKMFrom = xxTaskKMFrom;
            this.xTaskKMTo = xxTaskKMTo;
            this.xTaskDateFrom = xxTaskDateFrom;
            this.xTaskDateTo = xxTaskDateTo;
            this.xCompName = xxCompName;
            this.xCompFactor = xxCompFactor;
            this.xTaskCount = xxTaskCount;
        }
    }
}
