namespace UIFramework.PdfImport
{
    /// <summary>
    /// One page of the PDF file, filled in by IImportModel.LoadPage; sizes are in feet.
    /// </summary>
    public class PdfPage
    {
        public uint PageNumber { get; set; }
        public double PageWidth { get; set; }
        public double PageHeight { get; set; }
    }
}
