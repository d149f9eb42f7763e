/*
 * Records one reversal outcome: original identifier type and data, Status, ResponseCode,
 * ErrorMessage, TranId and creation date, plus MD_ merchant details.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class TortaNorReversedInfo
    {
        public int Id { get; set; }
        /// <summary>
        /// ReferenceId is nullable, so a row may have no reference.
        /// </summary>
        public int? ReferenceId { get; set; }
        public string OriginalIdentifierType { get; set; }
        public string OriginalDataIdentifier { get; set; }
        public string Status { get; set; }
        public DateTime? CreationDate { get; set; }
        public string ResponseCode { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Same MD_ field names as TortaNorReverseRequest.
        /// </summary>
        public string MD_Name { get; set; }
        public string MD_Address { get; set; }
        public string MD_City { get; set; }
        public string MD_State { get; set; }
        public string MD_Zip { get; set; }
        public string MD_Country { get; set; }
        public string MD_CustomerServiceNumber { get; set; }
        public string MD_MCC { get; set; }
        public string TranId { get; set; }
    }
}
