using System;

namespace UIFramework.PdfImport
{
    internal static class PDFPaperSizeTraits
    {
        const double MillimetresPerFoot = 304.8;
        const double ToleranceInMillimetres = 1.0;

        /// <summary>
        /// Standard paper sizes as name, short side and long side in millimetres.
        /// </summary>
        static readonly Tuple<string, double, double>[] PaperSizes =
        {
            Tuple.Create("Letter", 215.9, 279.4),
            Tuple.Create("Legal", 215.9, 355.6),
            Tuple.Create("Tabloid", 279.4, 431.8),
            Tuple.Create("ANSI C", 431.8, 558.8),
            Tuple.Create("ANSI D", 558.8, 863.6),
            Tuple.Create("ANSI E", 863.6, 1117.6),
            Tuple.Create("A4", 210.0, 297.0),
            Tuple.Create("A3", 297.0, 420.0),
            Tuple.Create("A2", 420.0, 594.0),
            Tuple.Create("A1", 594.0, 841.0),
            Tuple.Create("A0", 841.0, 1189.0),
        };

        /// <summary>
        /// Name of the standard paper size that the page matches in either orientation, within
        /// about a millimetre, or an empty string.
        /// </summary>
        public static string GetPaperSizeName(PdfPage page)
        {
            double width = page.PageWidth * MillimetresPerFoot;
            double height = page.PageHeight * MillimetresPerFoot;
            foreach (Tuple<string, double, double> size in PaperSizes)
            {
                if ((Matches(width, size.Item2) && Matches(height, size.Item3)) ||
                    (Matches(width, size.Item3) && Matches(height, size.Item2)))
                    return size.Item1;
            }
            return string.Empty;
        }

        static bool Matches(double lengthInMillimetres, double standardInMillimetres)
        {
            return Math.Abs(lengthInMillimetres - standardInMillimetres) <= ToleranceInMillimetres;
        }
    }
}
