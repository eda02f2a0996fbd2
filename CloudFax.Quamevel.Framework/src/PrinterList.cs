/*
 * Pairs a printer name with a flag for whether it is the default.
 */
namespace CloudFax.Quamevel.Framework
{
    public struct PrinterList
    {
        public string printerName;
        public bool defaultPrinter;
    }
}
