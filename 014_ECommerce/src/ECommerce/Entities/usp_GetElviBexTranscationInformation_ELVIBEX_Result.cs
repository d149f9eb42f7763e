/*
 * Holds the same transaction, merchant, terminal and card columns as the ELVIBEX1 row, with
 * Merchant_SE_Number in the place of merchantid. Code written against either shape has to name
 * that column explicitly, since the classes share no base type declared here.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class usp_GetElviBexTranscationInformation_ELVIBEX_Result
    {
        public int TransactionID { get; set; }
        public int userid { get; set; }
        public string CreditTerminalID { get; set; }
        public int MerchantTypeId { get; set; }
        public string SellerID { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string Address { get; set; }
        public string PhoneNumber { get; set; }
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }
        public string merchantcity { get; set; }
        public string MerchantState { get; set; }
        public string MerchantZip { get; set; }
        public string CountryCode { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string ElvibexTranscionId { get; set; }
        public string ApprovalCode { get; set; }
        public string Date { get; set; }
        public string Merchant_SE_Number { get; set; }
        /// <summary>
        /// TransactionAmount is Nullable&lt;double&gt;, so read it through HasValue or ?? before
        /// arithmetic. SystemTrace and MerchantTypeId are plain ints.
        /// </summary>
        public Nullable<double> TransactionAmount { get; set; }
        public string AccountNumber { get; set; }
        public string Posdata { get; set; }
        public string CardExpiryDate { get; set; }
    }
}
