/*
 * String-only holder for an institution-level trailer, pairing identifying fields with institution
 * totals.
 */
namespace Modal
{
    internal class InstitutionOrBankTrailorRecords
    {
        public string RecordType { get; set; }
        public string Filler { get; set; }
        public string FileProcessingDate { get; set; }
        public string ProcessorCertificationNumber { get; set; }
        public string ProcessorName { get; set; }
        public string InstitutionNumber { get; set; }

        /// <summary>
        /// The count and summed amounts are strings, and nothing here checks them against detail
        /// records.
        /// </summary>
        public string TotalInsRecords { get; set; }
        public string TotalInsSalesAmount { get; set; }
        public string TotalInsStateTaxAmount { get; set; }
        public string TotalInsCityTaxAmount { get; set; }
    }
}
