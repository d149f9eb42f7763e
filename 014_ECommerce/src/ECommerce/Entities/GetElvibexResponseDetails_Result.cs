/*
 * Row type returned by GetElvibexResponseDetails. Properties bind to the result columns by name,
 * so SE_Number and the upper-case names must stay as the columns read.
 */
using System;

namespace ECommerce.Entities
{
    public partial class GetElvibexResponseDetails_Result
    {
        /// <summary>
        /// Result row for the ELVIBEX response file record of a merchant.
        /// </summary>
        public int VelteLioId { get; set; }
        /// <summary>
        /// The dates and times are kept as the nullable ints returned, not as DateTime values.
        /// Turning them into a calendar value is left to the caller.
        /// </summary>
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
        public string RECORD_TYPE { get; set; }
    }
}
