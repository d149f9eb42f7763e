/*
 * Holds one row used to check a refund request. It covers merchant type and category code,
 * address, phone, city, state and zip, country code, the original trace, type and time, the
 * terminal and approval fields, the account number, the amount and POS data. DateLocalTransaction
 * is a string here, not a DateTime, and merchantcity and merchantid are lower-case, unlike the
 * matching names elsewhere.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class USP_CheckForRefundRequest1_Result
    {
        public int MerchantTypeId { get; set; }
        public string MerchantCategoryCode { get; set; }
        public int SystemTrace { get; set; }
        public string Address { get; set; }
        public string PhoneNumber { get; set; }
        public string TransactionType { get; set; }
        public string merchantcity { get; set; }
        public string MerchantState { get; set; }
        public string MerchantZip { get; set; }
        public string CountryCode { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string CreditTerminalID { get; set; }
        public string ElvibexTranscionId { get; set; }
        public string ApprovalCode { get; set; }
        public string DateLocalTransaction { get; set; }
        public string merchantid { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public string AccountNumber { get; set; }
        public string Posdata { get; set; }
    }
}
