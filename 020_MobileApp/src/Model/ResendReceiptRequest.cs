/*
 * Names the invoice or receipt to resend and the channel to use: SendVia, plus phone, email or
 * WhatsApp numbers, all as strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ResendReceiptRequest
    {
        public string LoggedInUserName { get; set; }
        public string InvoiceNumber { get; set; }
        public string TenderType { get; set; }
        public string SendVia { get; set; }
        public string PhoneNumber { get; set; }
        public string EmailId { get; set; }
        public string Picture { get; set; }
        public int ParentUserId { get; set; }
        public string AppName { get; set; }
        public string CountryCodeKeyValue { get; set; }
        public string WhatsappNumber { get; set; }
        public string ReceiptNumber { get; set; }
        /// <summary>
        /// IsReviewGenerationEnable defaults to false and ParentUserId to 0 when the caller does
        /// not set them.
        /// </summary>
        public bool IsReviewGenerationEnable { get; set; }
    }
}
