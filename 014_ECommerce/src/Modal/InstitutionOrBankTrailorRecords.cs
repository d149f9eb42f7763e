/*
 * Holds the institution or bank trailer record as internal string fields: processor and
 * institution identity, a record count, and sales, state tax and city tax totals, all as text.
 */
namespace Modal
{
    class InstitutionOrBankTrailorRecords
    {
        public string RecordType { get; set; }
        public string Filler { get; set; }
        public string FileProcessingDate { get; set; }
        public string ProcessorCertificationNumber { get; set; }
        public string ProcessorName { get; set; }
        public string InstitutionNumber { get; set; }   
        public string TotalInsRecords { get; set; }
        public string TotalInsSalesAmount { get; set; }
        public string TotalInsStateTaxAmount { get; set; }
        public string TotalInsCityTaxAmount { get; set; }


    }
}
