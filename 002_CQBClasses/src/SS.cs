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
    /// Fields are strings and an int, so the copy is independent of xT.
    /// </summary>
    public SS(SS xT)
    {
        xID = xT.xID;
        xName = xT.xName;
        xSeqNo = xT.xSeqNo;
    }
}
