/*
 * Record of a refund result: a nullable ReferenceId, amount, status, time, response and approval
 * codes, transaction id, error text and the MD_ group.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
    public class TortaNorRefundedInfo
    {
        public int Id { get; set; }
        /// <summary>
        /// Nullable here, while TortaNorRequestResponse.ReferenceId is a non-nullable int, so
        /// comparisons must handle null first.
        /// </summary>
        public int? ReferenceId { get; set; }
        /// <summary>
        /// Stored as a double, like the other TortaNor amounts.
        /// </summary>
        public double? Amount { get; set; }
        public string Status { get; set; }
        public DateTime? CreationDate { get; set; }
        public string ResponseCode { get; set; }
        public string TranId { get; set; }
        public string ApprovalCode { get; set; }
        public string ErrorMessage { get; set; }

        public string MD_Name { get; set; }
        public string MD_Address { get; set; }
        public string MD_City { get; set; }
        public string MD_State { get; set; }
        public string MD_Zip { get; set; }
        public string MD_Country { get; set; }
        public string MD_CustomerServiceNumber { get; set; }
        public string MD_MCC { get; set; }
    }
}
