/*
 * Tests the PDF import dialog's data context and paper size naming. A three-page model stands in
 * for a document whose page 2 fails to load. The data context is expected to keep only the pages
 * that load, start at the model's page and resolution, and gather one message per missing choice.
 * Sizes are in feet, so the millimetre constant converts through 304.8 mm per foot.
 */
using System;
using System.Collections.ObjectModel;
using UIFramework.PdfImport;
using Xunit;

namespace UIFramework.Tests
{
    public class PdfImportTests
    {
        /// <summary>
        /// A model of three pages; page 2 fails to load.
        /// </summary>
        class ImportModel : IImportModel
        {
            public string Filename { get { return "/plans/site.pdf"; } }
            public uint PageNumber { get; set; }
            public uint NumberOfPages { get { return 3; } }
            public string SelectedResolutionItem { get; set; }
            public ObservableCollection<string> ResolutionItems { get; } = new ObservableCollection<string> { "150 DPI", "300 DPI" };

            public bool LoadPage(PdfPage page, uint thumbnailHeight)
            {
                // Every page is 8.5 by 11 inches, written in feet.
                page.PageWidth = 8.5 / 12;
                page.PageHeight = 11.0 / 12;
                // Returning false for page 2 is what leaves it out of Pages, which becomes {1, 3}.
                return page.PageNumber != 2;
            }

            public string GetFormattedSize(double sizeInFeet)
            {
                return (sizeInFeet * 12).ToString();
            }
        }

        [Fact]
        public void DataContextHoldsTheLoadedPagesAndStartsAtTheModelsChoice()
        {
            PdfDataContext context = new PdfDataContext(new ImportModel { PageNumber = 3, SelectedResolutionItem = "300 DPI" });

            // The model asks for page 3, which loaded, so it is selected; no errors gives an empty
            // string, not null.
            Assert.Equal(new uint[] { 1, 3 }, context.Pages.ConvertAll(page => page.PageNumber));
            Assert.Equal(3u, context.SelectedPage.PageNumber);
            Assert.Equal("300 DPI", context.SelectedResolutionItem);
            Assert.Equal(string.Empty, context.AllErrors);
        }

        [Fact]
        public void AllErrorsNamesEachMissingChoiceOnItsOwnLine()
        {
            // Page 2 never loaded, so selecting it gives a null SelectedPage, and with no
            // resolution set both messages are expected, joined by Environment.NewLine.
            PdfDataContext context = new PdfDataContext(new ImportModel { PageNumber = 2 });

            Assert.Null(context.SelectedPage);
            Assert.Equal("Select a page to import." + Environment.NewLine + "Select a resolution.", context.AllErrors);
        }

        [Fact]
        public void PaperSizeIsNamedInEitherOrientationWithinAMillimetre()
        {
            const double millimetre = 1 / 304.8;
            // 210.5 by 296.5 mm is 0.5 mm off A4's 210 by 297 on each side, inside the tolerance.
            // The 17 by 11 inch page is Tabloid given landscape, and 212 mm is 2 mm off, so no
            // name is expected.
            Assert.Equal("A4", PDFPaperSizeTraits.GetPaperSizeName(new PdfPage { PageWidth = 210.5 * millimetre, PageHeight = 296.5 * millimetre }));
            Assert.Equal("Tabloid", PDFPaperSizeTraits.GetPaperSizeName(new PdfPage { PageWidth = 17.0 / 12, PageHeight = 11.0 / 12 }));
            Assert.Equal(string.Empty, PDFPaperSizeTraits.GetPaperSizeName(new PdfPage { PageWidth = 212 * millimetre, PageHeight = 297 * millimetre }));
        }
    }
}
