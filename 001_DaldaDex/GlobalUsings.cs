// The program's files were written against project-wide usings (several name List<>, EventArgs, Point, the
// WinForms controls and the entity classes of CQBClasses/DrareRel without a using line of their own).
global using System;
global using System.Collections.Generic;
global using System.Linq;
global using System.Windows.Forms;
global using CQBClasses;
global using DrareRel;
global using System.Drawing;
