/*
 * Serializable rate for an item under a composition name, optionally tied to PhaseID, RPID and
 * Date strings; any of these not supplied stays "-".
 */
using System;
namespace CQBClasses;
[Serializable()]
public class ItemRate 
{
    public double Rate;
    public string ItemID = "-";
    public string CompName = "-";
    public string PhaseID = "-";
    public string RPID = "-";
    public string Date = "-";

    /// <summary>
    /// Rate starts at 0, while the string fields keep their "-" initializers.
    /// </summary>
    public ItemRate() { }
    public ItemRate(string xItemID, string xCompName, double xRate)
    {
        PhaseID = "-";
        ItemID = xItemID;
        Rate = xRate;
        Date = "-";
        RPID = "-";
        CompName = xCompName;
    }
    /// <summary>
    /// Sets the phase but leaves RPID and Date as "-".
    /// </summary>
    public ItemRate(string xItemID, string xPhaseID, string xCompName, double xRate)
    {
        PhaseID = xPhaseID;
        ItemID = xItemID;
        Rate = xRate;
        Date = "-";
        RPID = "-";
        CompName = xCompName;
    }    
    public ItemRate(string xxItemID, string xxPhaseID, string xxRPID, string xDate, string xCompName, double xRate)
    {
        ItemID = xxItemID;
        PhaseID = xxPhaseID;
        RPID = xxRPID;
        Date = xDate;
        CompName = xCompName;
        Rate = xRate;
    }
}
