/*
 * Serializable stretch running from KMtrFrom to KMtrTo, with an id, order number, name, item and
 * remark.
 */
using System;
namespace CQBClasses;
[Serializable()]
public class Stretch
{
    public string KMtrFrom;
    public string KMtrTo;
    public string xId;
    public int xSeqNo;
    public string xName;
    public string xItemID;       
    public string xRemark;
    public Stretch() { }
    /// <summary>
    /// Argument order differs from field order: the two KMtr bounds come first, and xId and xSeqNo
    /// come last.
    /// </summary>
    public Stretch(string KMtrFrom, string KMtrTo, string xName, string xItemID, string xRemark, string xId, int xSeqNo)
    {
        this.xName = xName;
        this.KMtrFrom = KMtrFrom;
        this.KMtrTo = KMtrTo;
        this.xItemID = xItemID;
        this.xRemark = xRemark;
        this.xId = xId;
        this.xSeqNo = xSeqNo;
    }
}
