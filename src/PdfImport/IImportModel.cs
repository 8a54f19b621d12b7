/*
 * The import state the PDF dialog reads and writes: the file, the page count, the chosen page and
 * resolution, page loading at a thumbnail height, and formatting a size given in feet.
 */
using System.Collections.ObjectModel;

namespace UIFramework.PdfImport
{
    public interface IImportModel
    {
        string       Filename { get; }
        uint         PageNumber { get; set; }
        uint         NumberOfPages { get; }
        string       SelectedResolutionItem { get; set; }
        ObservableCollection<string> ResolutionItems { get; }

        bool LoadPage(PdfPage page, uint thumbnailHeight);
        string GetFormattedSize(double sizeInFeet);
    }
}
