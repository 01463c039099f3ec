/*
 * Declares one public class in the DaldaDex namespace, with no members.
 */
using CQBClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldaDex
{
    /// <summary>
    /// The compiler supplies only a public parameterless constructor here.
    /// </summary>
    public class CalcResQty
    {
    }
}
