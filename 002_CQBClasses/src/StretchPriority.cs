/*
 * Serializable pair that links xStretchId to a second id held in xStretchPriorityId.
 */
using System;
namespace CQBClasses;
[Serializable()]
public class StretchPriority
{
    public string xStretchId;
    public string xStretchPriorityId;
    public StretchPriority() { }
    public StretchPriority(string xxStretchId, string xxStretchPriorityId)
    {
        xStretchId = xxStretchId;
        xStretchPriorityId = xxStretchPriorityId;
    }
}
