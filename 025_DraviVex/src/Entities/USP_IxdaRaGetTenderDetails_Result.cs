/*
 * Holds one row of tender details: tender type, language code and invoice number.
 */
namespace DraviVex.Entities
{
    public partial class USP_IxdaRaGetTenderDetails_Result
    {
        public string TenderType { get; set; }
        public string M_Language { get; set; }
        public string InvoiceNumber { get; set; }
    }
}
