/*
 * Serializable record of an item's quantity over a span bounded by the xKMtr1/xKMtr2 strings and
 * the numeric xxRD1/xxRD2 values, plus a length xTLength, a label xComp and a tag xV1. Its
 * constructors fill it from raw values, from a Task, or from another ItemQuantity, and which
 * fields keep their defaults depends on the constructor chosen. Only the Task-only constructor
 * puts the bounds in order, so with the others xxRD1 may exceed xxRD2.
 */
using System;
namespace CQBClasses;
[Serializable()]
public class ItemQuantity 
{
    public string xItemID;
    public string xWFID9;
    public string xKMtr1;
    public string xKMtr2;
    public double xxRD1;
    public double xxRD2;
    public double xQuantity;
    public double xTLength;
    public string xComp;
    public string xV1;
    public bool xxInValid;
    public ItemQuantity() { }
    /// <summary>
    /// Sets only the numeric bounds; the strings, xComp included, stay null and xQuantity and
    /// xTLength stay zero.
    /// </summary>
    public ItemQuantity(double xxRDFrom, double xxRDTo)
    {
        xxRD1 = xxRDFrom;
        xxRD2 = xxRDTo;
    }
    public ItemQuantity(string xItemID, string xWFID9, string xKMtr1, string xKMtr2, double xRD1, double xRD2, double xQuantity, double xTLength)
    {
        this.xItemID = xItemID;
        this.xWFID9 = xWFID9;
        this.xKMtr1 = xKMtr1;
        this.xKMtr2 = xKMtr2;
        xxRD1 = xRD1;
        xxRD2 = xRD2;
        this.xQuantity = xQuantity;
        this.xTLength = xTLength;
        xComp = "Default";
        xV1 = "-";
    }
    /// <summary>
    /// Leaves xxRD1 and xxRD2 at zero, so only the xKMtr1/xKMtr2 strings mark the span.
    /// </summary>
    public ItemQuantity(string xItemID, string xWFID9, string xKMtr1, string xKMtr2, double xQuantity, double xTLength)
    {
        this.xItemID = xItemID;
        this.xWFID9 = xWFID9;
        this.xKMtr1 = xKMtr1;
        this.xKMtr2 = xKMtr2;
        this.xQuantity = xQuantity;
        this.xTLength = xTLength;
        xComp = "Default";
        xV1 = "-";
    }
    public ItemQuantity(Task xxTask, double xxRDFrom, double xxRDTo, double xxQuantity, double xxTLength, string xxV1, string xxCompName)
    {
        xItemID = xxTask.xItemID;
        xWFID9 = xxTask.xWFID9;
        xKMtr1 = xxTask.xKMtrFrom;
        xKMtr2 = xxTask.xKMtrTo;
        xxRD1 = xxRDFrom;
        xxRD2 = xxRDTo;
        xQuantity = xxQuantity;
        xTLength = xxTLength;
        // This value is replaced by xxCompName two lines down, so the Task's composition name is
        // never kept.
        xComp = xxTask.xCompositionName;
        xV1 = xxV1;
        xComp = xxCompName;
    }
    /// <summary>
    /// Copies every field of xTemp except xxInValid, which stays false.
    /// </summary>
    public ItemQuantity(string xPhaseId, ItemQuantity xTemp)
    {
        xItemID = xTemp.xItemID;
        xWFID9 = xTemp.xWFID9;
        xKMtr1 = xTemp.xKMtr1;
        xKMtr2 = xTemp.xKMtr2;
        xxRD1 = xTemp.xxRD1;
        xxRD2 = xTemp.xxRD2;
        xQuantity = xTemp.xQuantity;
        xTLength = xTemp.xTLength;
        xComp = xTemp.xComp;
        xV1 = xTemp.xV1;
    }
    public ItemQuantity(Task xxTask)
    {
        xItemID = xxTask.xItemID;
        xWFID9 = xxTask.xWFID9;
        // Puts the smaller value in xxRD1 and swaps the xKMtr strings with it; e.g. xRDFrom 500
        // and xRDTo 200 give xxRD1 200, xxRD2 500 and xKMtr1 = xKMtrTo. Equal values take the else
        // branch: same numbers, swapped strings.
        if (xxTask.xRDFrom < xxTask.xRDTo)
        {
            xxRD1 = xxTask.xRDFrom;
            xxRD2 = xxTask.xRDTo;
            xKMtr1 = xxTask.xKMtrFrom;
            xKMtr2 = xxTask.xKMtrTo;
        }
        else
        {
            xxRD1 = xxTask.xRDTo;
            xxRD2 = xxTask.xRDFrom;
            xKMtr1 = xxTask.xKMtrTo;
            xKMtr2 = xxTask.xKMtrFrom;
        }
        xQuantity = xxTask.xQuantity;
        xTLength = 0;
        xComp = xxTask.xCompositionName;
        // xV1 keeps the Task's xKMtrFrom even when the swap above moved xKMtrTo into xKMtr1.
        xV1 = xxTask.xKMtrFrom;
    }
    /// <summary>
    /// Builds a sub-span of xIQ: xItemID, xWFID9 and xComp come from xIQ, while quantity and bounds
    /// come from the arguments; xTLength is reset to 0 and xV1 to "-".
    /// </summary>
    public ItemQuantity(ItemQuantity xIQ, double xQty, string xKMtr1, string xKMtr2, double xRD1, double xRD2)
    {
        xItemID = xIQ.xItemID;
        xWFID9 = xIQ.xWFID9;
        xxRD1 = xRD1;
        xxRD2 = xRD2;
        this.xKMtr1 = xKMtr1;
        this.xKMtr2 = xKMtr2;
        xQuantity = xQty;
        xTLength = 0;
        xComp = xIQ.xComp;
        xV1 = "-";
    }
    /// <summary>
    /// Record with no span: bounds zero, xKMtr strings empty and xWFID9 set to "999999".
    /// </summary>
    public ItemQuantity(string xItemID, string xCompName, double xQuantity, string xxV1)
    {
        this.xItemID = xItemID;
        xWFID9 = "999999";
        xKMtr1 = "";
        xKMtr2 = "";
        xxRD1 = 0;
        xxRD2 = 0;
        this.xQuantity = xQuantity;
        xTLength = 0;
        xComp = xCompName;
        xV1 = xxV1;
    }    
}
