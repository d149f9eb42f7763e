/*
 * Holds one transaction row with merchant location and category, terminal, trace, approval, amount
 * and card account values. It shares most columns with the ELVIBEX, OptBlue and base result types.
 * Those are separate classes with no common base declared, so code that handles several shapes has
 * to copy properties one by one.
 */
namespace ECommerce.Entities
{
    using System;
    
    public partial class usp_GetElviBexTranscationInformation_ELVIBEX1_Result
    {
        public int TransactionID { get; set; }
        public int userid { get; set; }
        public string CreditTerminalID { get; set; }
        /// <summary>
        /// MerchantTypeId and SystemTrace are plain ints here and read 0 when unset.
        /// </summary>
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
        /// <summary>
        /// Date is a string kept alongside the nullable TransactionDateTime; this type does not tie
        /// the two together.
        /// </summary>
        public string Date { get; set; }
        /// <summary>
        /// This shape returns merchantid, where the OptBlue and ELVIBEX rows return their own SE
        /// number columns.
        /// </summary>
        public string merchantid { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public string AccountNumber { get; set; }
        public string Posdata { get; set; }
        public string CardExpiryDate { get; set; }
    }
}
