// Stands in for DevExpress.Export.Xl (DevExpress is served by no registry here).
namespace DevExpress.Export.Xl
{
    public enum XlBorderLineStyle { None, Thin, Medium, Dashed, Dotted, Thick, Double, Hair, MediumDashed, DashDot, MediumDashDot, DashDotDot, MediumDashDotDot, SlantDashDot }
}
