/*
 * Gives each reconciliation column caption one shared spelling as a compile-time string constant.
 */
namespace DaldaDex
{
    /// <summary>
    /// Column captions of the reconciliation sheets (ReConciliation.RT123Details.cs).
    /// </summary>
    internal static class Conts
    {
        public const string cDate = "Date";
        public const string cResource = "Resource";
        public const string cResComp = "ResComp";
        public const string cQuantity = "Quantity";
        public const string cCoeff = "Coeff";
        /// <summary>
        /// The only caption with a space and a period, so any match against it must be exact,
        /// character for character.
        /// </summary>
        public const string cEstQty = "Est. Qty";
        public const string cTotal = "Total";
        public const string cProduction = "Production";
    }
}
