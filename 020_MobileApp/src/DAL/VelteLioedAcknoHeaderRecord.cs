/*
 * Holds one acknowledgement header record, mixing text fields, nullable integers and nine filler
 * strings. The detail and trailer classes below each carry a nullable property with the same name
 * as this key.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class VelteLioedAcknoHeaderRecord
    {
        public int VelteLioId { get; set; }
        public string RecordType { get; set; }
        public Nullable<int> RecordNumber { get; set; }
        public string Filler1 { get; set; }
        public string Filler2 { get; set; }
        public string ParticipantName { get; set; }
        public string SE_Number { get; set; }
        public string Filler3 { get; set; }
        public string ParticipantCountryCode { get; set; }
        public string Filler4 { get; set; }
        public Nullable<int> FileSequenceNumber { get; set; }
        /// <summary>
        /// Dates and times are stored as nullable ints, so a time written with a leading zero, such
        /// as 0930, reads back as 930.
        /// </summary>
        public Nullable<int> FileCreationDate { get; set; }
        public Nullable<int> FileCreationTime { get; set; }
        public Nullable<int> FileTransmissionDate { get; set; }
        public Nullable<int> FileTransmissionTime { get; set; }
        public string Filler5 { get; set; }
        public string Filler6 { get; set; }
        public string Filler7 { get; set; }
        public string Filler8 { get; set; }
        public string Filler9 { get; set; }
    }
}
