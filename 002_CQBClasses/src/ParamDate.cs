/*
 * Serializable named date with a description, all held as strings; xIsAlive starts true with
 * either constructor.
 */
using System;
namespace CQBClasses;
[Serializable()]
public class ParamDate
{
    public string xName;
    public string xDate;
    public string xDesc;
    public bool xIsAlive=true;
    public ParamDate() { }
    public ParamDate(string xxDate, string xxName, string xxDesc)
    {
        xDate = xxDate;
        xName = xxName;
        xDesc = xxDesc;
    }
}
