/*
 * Declares an empty public report class with no members.
 */
using DrareRel;

namespace DaldaDex
{
    public class ReportTables
    {
    }
}
