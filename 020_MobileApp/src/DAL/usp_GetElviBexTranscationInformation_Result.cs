/*
 * Carries one row of transaction and merchant data. Unlike the _ELVIBEX variants, it has no
 * terminal ID, phone number, SE number or card expiry, uses merchantid and DateLocalTransaction in
 * place of Date, and holds MerchantTypeId as a non-nullable int.
 */
namespace MobileApp.DAL
{
    using System;
    using System.Data.Entity.Core.Objects;
    
    public partial class usp_GetElviBexTranscationInformation_Result
    {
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
        /// DateLocalTransaction is a string here, unlike the nullable DateTime of the same name in
        /// USP_ChargeBackDetails_Result, so it has to be parsed before any date arithmetic.
        /// </summary>
        public string DateLocalTransaction { get; set; }
        public string merchantid { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public string AccountNumber { get; set; }
        public string Posdata { get; set; }
    }
}
