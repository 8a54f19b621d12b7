/*
 * Formats a PDF page's width and height for display as "W x H (name)" when a paper size name is
 * known, or as "W x H" otherwise. The import model supplies the unit formatting. ConvertBack is
 * not supported.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;

namespace UIFramework.PdfImport.Converters
{
    public class PageToSizeTextConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            PdfPage pdfPage = value as PdfPage;
            // Values that are not pages, including null, show a placeholder.
            if (pdfPage == null)
                return " -- ";

            double pageWidth = pdfPage.PageWidth;
            double pageHeight = pdfPage.PageHeight;

            string formattedWidth = "-";
            string formattedHeigth = "-";

            // Without an import model both dimensions stay "-", which gives "- x -" plus any paper
            // name.
            if (Statics.ImportModel != null)
            {
                formattedWidth = Statics.ImportModel.GetFormattedSize(pageWidth);
                formattedHeigth = Statics.ImportModel.GetFormattedSize(pageHeight);
            }

            string paperSizeName = PDFPaperSizeTraits.GetPaperSizeName(pdfPage);
            // A null or empty paper size name drops the parenthesised suffix.
            if ( string.IsNullOrEmpty(paperSizeName) )
                return String.Format("{0} x {1}", formattedWidth, formattedHeigth);

            return String.Format("{0} x {1} ({2})", formattedWidth, formattedHeigth, paperSizeName);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
