using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Elvibex response header; the file dates and times arrive as ints and need conversion to
    /// DateTime.
    /// </summary>
    public class GetElvibexResponseDetails_Result
    {
        public int VelteLioId { get; set; }
        public Nullable<int> FileCreationDate { get; set; }
        public Nullable<int> FileCreationTime { get; set; }
        public Nullable<int> FileSequenceNumber { get; set; }
        public string SE_Number { get; set; }
        public Nullable<int> FileTransmissionDate { get; set; }
        public Nullable<int> FileTransmissionTime { get; set; }
        public string ParticipantCountryCode { get; set; }
        public string ParticipantName { get; set; }
        public string RecordType { get; set; }
        public string CONF_MESSAGE { get; set; }
        public string DTL_REC_TYPE { get; set; }
        /// <summary>
        /// RECORD_TYPE and RecordType are separate columns; do not merge them.
        /// </summary>
        public string RECORD_TYPE { get; set; }
    }
}
