/*
 * Declares the ResRates class in the DaldaDex namespace. Its body declares no members.
 */
namespace DaldaDex {
    using CQBClasses;
    using DevExpress.Spreadsheet;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class ResRates {


///===================================================================================================================
}
}
