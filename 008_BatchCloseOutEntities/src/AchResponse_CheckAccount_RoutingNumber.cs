/*
 * Logs one check of a bank account and routing number for a merchant. It holds the payer details
 * and amount submitted, the reference number, and the response code, message, success flag and
 * error text returned. It also records whether a support ticket was sent, with that ticket's id.
 */
using System;

namespace BatchCloseOut.Entities
{
    /// <summary>
    /// Description: Class to hold ACH verify response from CheckAccount_RoutingNumber.
    /// </summary>
    public class AchResponse_CheckAccount_RoutingNumber
    {
        public long ID { get; set; }

        public long MerchantId { get; set; }

        /// <summary>
        /// Text here, while other entities in this namespace store UserId as an int.
        /// </summary>
        public string UserId { get; set; }

        public decimal? TotalAmount { get; set; }

        public string OperationType { get; set; }

        public string AccountNumber { get; set; }

        public string RoutingNumber { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string BillingPhone { get; set; }

        public string EmailAddress { get; set; }

        public string IndustryType { get; set; }

        public string ReferenceNumber { get; set; }

        public string ResponseCode { get; set; }

        public string ResponseMessage { get; set; }

        public bool? Success { get; set; }

        public string TransId { get; set; }

        public string Erorr { get; set; }

        public DateTime? CreatedDate { get; set; }

        public int LocationNumber { get; set; }

        public bool IsZendeskTicketSend { get; set; }

        public string ZendeskTicketId { get; set; }
    }
}
