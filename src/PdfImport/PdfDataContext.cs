using System;
using System.Collections.Generic;
using System.Linq;

namespace UIFramework.PdfImport
{
    /// <summary>
    /// Data context of the page dialog: the pages of the model and the chosen page and resolution.
    /// </summary>
    public class PdfDataContext
    {
        public PdfDataContext(IImportModel importModel)
        {
            ImportModel = importModel;
            Pages = new List<PdfPage>();
            for (uint pageNumber = 1; pageNumber <= importModel.NumberOfPages; pageNumber++)
            {
                PdfPage page = new PdfPage { PageNumber = pageNumber };
                // A page that fails to load is left out of the list.
                if (importModel.LoadPage(page, 0))
                    Pages.Add(page);
            }

            SelectedPage = Pages.FirstOrDefault(page => page.PageNumber == importModel.PageNumber);
            SelectedResolutionItem = importModel.SelectedResolutionItem;
        }

        public IImportModel ImportModel { get; private set; }
        public List<PdfPage> Pages { get; private set; }
        public PdfPage SelectedPage { get; set; }
        public string SelectedResolutionItem { get; set; }

        /// <summary>
        /// Empty when a page and a resolution are selected, else a message for each one missing, one
        /// per line.
        /// </summary>
        public string AllErrors
        {
            get
            {
                List<string> errors = new List<string>();
                if (SelectedPage == null)
                    errors.Add(UIFrameworkResources.GetString("PdfImport_NoPageSelected"));
                if (string.IsNullOrEmpty(SelectedResolutionItem))
                    errors.Add(UIFrameworkResources.GetString("PdfImport_NoResolutionSelected"));
                return string.Join(Environment.NewLine, errors);
            }
        }
    }
}
