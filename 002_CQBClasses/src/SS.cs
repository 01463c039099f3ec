using System;
namespace CQBClasses;
[Serializable()]
public class SS
{
    public string xID;
    public string xName;
    public int xSeqNo;
    public SS() { }
    public SS(string xxID, string xxName, int xxSeqNo)
    {
        xID = xxID;
        xName = xxName;
        xSeqNo = xxSeqNo;
    }
    /// <summary>
    /// Named form used by the demo data (PTM_DemoProject_1): _Code is the id, _Name the name and
    /// _RowPosition the order.
    /// </summary>
    public SS(int _RowPosition, string _Code, string _Name) : this(_Code, _Name, _RowPosition)
    {
    }
    /// <summary>
    /// Fields are strings and an int, so the copy is independent of xT.
    /// </summary>
    public SS(SS xT)
    {
        xID = xT.xID;
        xName = xT.xName;
        xSeqNo = xT.xSeqNo;
    }
}
