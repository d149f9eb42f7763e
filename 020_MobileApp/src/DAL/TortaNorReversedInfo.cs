/*
 * Record of a reversal result: ReferenceId, the original identifier type and data identifier,
 * status, time, response code, error text, the MD_ group and a transaction id; unlike the refund
 * record it carries no amount or approval code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
    public class TortaNorReversedInfo
    {
        public int Id { get; set; }
        /// <summary>
        /// Nullable int, so a reversal can be recorded without a reference.
        /// </summary>
        public int? ReferenceId { get; set; }
        public string OriginalIdentifierType { get; set; }
        public string OriginalDataIdentifier { get; set; }
        public string Status { get; set; }
        public DateTime? CreationDate { get; set; }
        public string ResponseCode { get; set; }
        public string ErrorMessage { get; set; }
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
