/*
 * String-only holder for the processor file trailer, carrying identifying fields but no totals.
 */
namespace Modal
{
    internal class ProcessorFileTrailorRecords
    {
        public string RecordType { get; set; }
        public string Filler { get; set; }
        public string FileProcessingDate { get; set; }
        public string ProcessorCertificationNumber { get; set; }
    }
}
