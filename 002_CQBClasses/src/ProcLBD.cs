/*
 * Holds three numbers, xL, xB and xD, against an xRPID; they are set together by the constructor
 * or else left at 0.
 */
using System;
using System.Xml.Serialization;

namespace CQBClasses
{
    [Serializable]
    public class ProcLBD
    {
        public string xRPID;
        public double xL;
        public double xB;
        public double xD;

        public ProcLBD()
        {
        }

        public ProcLBD(string xxRPID, double xxL, double xxB, double xxD)
        {
            xRPID = xxRPID; xL = xxL; xB = xxB; xD = xxD;
        }
    }
}
