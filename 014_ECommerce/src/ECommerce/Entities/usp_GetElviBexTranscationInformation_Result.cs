/*
 * Holds one transaction row with merchant location and category, trace, approval, amount and card
 * account values. It carries DateLocalTransaction as a string where the ELVIBEX shapes carry Date,
 * and it keeps merchantid like the ELVIBEX1 row.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class usp_GetElviBexTranscationInformation_Result
    {
        /// <summary>
        /// Has no CreditTerminalID, PhoneNumber or CardExpiryDate, unlike the ELVIBEX and ELVIBEX1 rows.
        /// </summary>
        public int TransactionID { get; set; }
        public int userid { get; set; }
        public int MerchantTypeId { get; set; }
        public string SellerID { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string Address { get; set; }
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string merchantcity { get; set; }
        public string MerchantState { get; set; }
        public string MerchantZip { get; set; }
        public string CountryCode { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string ElvibexTranscionId { get; set; }
        public string ApprovalCode { get; set; }
        /// <summary>
        /// DateLocalTransaction is a string, so any date comparison with TransactionDateTime needs
        /// parsing first, and a null or empty value has to be checked.
        /// </summary>
        public string DateLocalTransaction { get; set; }
        public string merchantid { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public string AccountNumber { get; set; }
        public string Posdata { get; set; }
    }
}
