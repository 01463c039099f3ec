/*
 * Serializable record for an item and xWFID9 over a KMtrFrom–KMtrTo span, holding a width and
 * depth pair at each end (xWFrom/xDFrom and xWTo/xDTo) and optional numeric bounds RDFrom and
 * RDTo.
 */
using System;
namespace CQBClasses;
[Serializable()]
public class QtByLBD
{
    public string xItemID;
    public string xWFID9;
    public string KMtrFrom;
    public string KMtrTo;
    public double RDFrom;
    public double RDTo;
    public double xWFrom;
    public double xDFrom;
    public double xWTo;
    public double xDTo;
    public QtByLBD() { }
    /// <summary>
    /// Leaves RDFrom and RDTo at zero; the BFrom and BTo arguments go into the xW fields.
    /// </summary>
    public QtByLBD(string xItemID, string xWFID9, string KMtrFrom, string KMtrTo, double BFrom, double DFrom, double BTo, double DTo)
    {
        this.xItemID = xItemID;
        this.xWFID9 = xWFID9;
        this.KMtrFrom = KMtrFrom;
        this.KMtrTo = KMtrTo;
        xWFrom = BFrom;
        xDFrom = DFrom;
        xWTo = BTo;
        xDTo = DTo;
    }
    /// <summary>
    /// Same as above but also sets the numeric bounds, taken in the order given with no swap.
    /// </summary>
    public QtByLBD(string xItemID, string xWFID9, string KMtrFrom, string KMtrTo, double RDFrom, double RDTo, double BFrom, double DFrom, double BTo, double DTo)
    {
        this.xItemID = xItemID;
        this.xWFID9 = xWFID9;
        this.KMtrFrom = KMtrFrom;
        this.KMtrTo = KMtrTo;
        this.RDFrom = RDFrom;
        this.RDTo = RDTo;
        xWFrom = BFrom;
        xDFrom = DFrom;
        xWTo = BTo;
        xDTo = DTo;
    }
    /// <summary>
    /// Copies every field of xTemp; all are strings or doubles, so the copy shares nothing mutable
    /// with xTemp.
    /// </summary>
    public QtByLBD(QtByLBD xTemp)
    {
        xItemID = xTemp.xItemID;
        xWFID9 = xTemp.xWFID9;
        KMtrFrom = xTemp.KMtrFrom;
        KMtrTo = xTemp.KMtrTo;
        RDFrom = xTemp.RDFrom;
        RDTo = xTemp.RDTo;
        xWFrom = xTemp.xWFrom;
        xDFrom = xTemp.xDFrom;
        xWTo = xTemp.xWTo;
        xDTo = xTemp.xDTo;
    }
}
