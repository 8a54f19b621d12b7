namespace UIFramework.PdfImport
{
    /// <summary>
    /// The import model and data context of the open page dialog.
    /// </summary>
    internal static class Statics
    {
        public static IImportModel ImportModel;
        public static PdfDataContext PdfDataContext;
    }
}
