/*
 * Serializable pair of strings xPID and xCID, both starting as empty strings, not null.
 */
using System;
namespace CQBClasses;
[Serializable()]
public class CompMulItem
{
    public string xPID = "";
    public string xCID = "";
    public CompMulItem() { }
    public CompMulItem(string xxPID, string xxCID)
    {
        xPID=xxPID;
        xCID=xxCID;
    }
}
