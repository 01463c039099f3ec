/*
 * Serializable record of four strings, xCompName and xItem with an xCHFrom–xCHTo pair, set by the
 * full constructor or left null.
 */
using System;
namespace CQBClasses;
[Serializable()]
public class CompByRange
{
    public string xCompName;
    public string xItem;
    public string xCHFrom;
    public string xCHTo;
    public CompByRange() { }
    public CompByRange(string xxCompName, string xxItem, string xxCHFrom, string xxCHTo)
    {
        xCompName = xxCompName;
        xItem = xxItem;
        xCHFrom = xxCHFrom;
        xCHTo = xxCHTo;
    }
}
