// Stand-in for DevExpress (Pdf): the format PdfDocumentProcessor.Export writes form data in.
namespace DevExpress.Pdf
{
    public enum PdfFormDataFormat
    {
        Xfdf
    }
}
