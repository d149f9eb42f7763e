/*
 * Holds the processor file trailer as four internal string fields with no totals.
 */
namespace Modal
{
    class ProcessorFileTrailorRecords
    {
        public string RecordType { get; set; }
        public string Filler { get; set; }
        public string FileProcessingDate { get; set; }
        public string ProcessorCertificationNumber { get; set; }
    }
}
