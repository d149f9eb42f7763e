/*
 * Defines plain data holders made only of public auto-properties, with no logic, so every rule
 * about their values lives in whatever code fills or reads them. The sales performance type pairs
 * most of its value columns with a string error flag. The two inquiry types share ten leading
 * properties and differ only in how the account, reference, reason and amount columns are named.
 * The five image types are identical in shape, and the specific merchant type adds a
 * TransactionID. Because each is a distinct class, a row of one cannot be assigned to another
 * without copying it property by property.
 */
using System;

namespace ECommerce.Entities
{
    /// <summary>
    /// Flags are matched to columns by name, but not always exactly: SellersCountryCode maps to
    /// SellerCountryCodeErrorFlag, MerchantCategoryCode to SellerMerchantCategoryCodeErrorFlag and
    /// Disposition to DispositionCodeErrorFlag. Id, DetailRecordType, ClientDefined, Filler and
    /// MerchantID have no flag.
    /// </summary>
    public class Get_GlobalSalesPerformanceReport_Result
    {
        public int Id { get; set; }
        public string DetailRecordType { get; set; }
        public string SellerID { get; set; }
        public string IndustrySENumber { get; set; }
        public string ClientDefined { get; set; }
        /// <summary>
        /// Held as text, not a DateTime, so a malformed date still loads and is reported through
        /// ElvibexSignDateErrorFlag instead of failing the read.
        /// </summary>
        public string ElvibexSignDate { get; set; }
        public string SellerDBA { get; set; }
        public string Filler { get; set; }
        public string SellerRegionCode { get; set; }
        public string MerchantCategoryCode { get; set; }
        public string Disposition { get; set; }
        public string SalesChannelIndicator { get; set; }
        public string SalesChannelName { get; set; }
        public string SalesRepresentativeID { get; set; }
        public string ISORegistrationNumber { get; set; }
        public string JCBOfferIndicator { get; set; }
        public string SellersCountryCode { get; set; }
        /// <summary>
        /// Each flag is a string rather than a bool, so the type itself fixes no value meaning
        /// error or no error. Code that tests a flag must agree with whatever code writes it.
        /// </summary>
        public string SellerIDErrorFlag { get; set; }
        public string ElvibexSignDateErrorFlag { get; set; }
        public string SellerDBAErrorFlag { get; set; }
        public string SellerRegionCodeErrorFlag { get; set; }
        public string SellerCountryCodeErrorFlag { get; set; }
        public string SellerMerchantCategoryCodeErrorFlag { get; set; }
        public string DispositionCodeErrorFlag { get; set; }
        public string SalesChannelIndicatorErrorFlag { get; set; }
        public string SalesChannelNameErrorFlag { get; set; }
        public string SalesRepresentativeIDErrorFlag { get; set; }
        public string ISORegistrationNumberErrorFlag { get; set; }
        public string JCBOfferIndicatorErrorFlag { get; set; }
        public string IndustrySENumberErrorFlag { get; set; }
        public string MerchantID { get; set; }
    }

    /// <summary>
    /// Three amounts arrive in three types: ChargeBackAmount as decimal, TransactionAmount as
    /// double and CB_AMOUNT as text. Comparing or summing them needs explicit conversion, and
    /// converting double to decimal can round. ELVIBEX_Seller_ID and SELLER_ID are separate
    /// columns.
    /// </summary>
    public class Get_InqueryDataForImagingFileForChargeback_Result
    {
        /// <summary>
        /// TransactionID is a plain int, so unlike the Nullable columns after it, it cannot hold
        /// null and reads 0 when unset.
        /// </summary>
        public int TransactionID { get; set; }
        public string FullClaimDescription { get; set; }
        public string FullClaimDetail { get; set; }
        public Nullable<System.DateTime> DateCreditIssued { get; set; }
        public string ResonForPartialCredit { get; set; }
        public Nullable<decimal> ChargeBackAmount { get; set; }
        public string IsClaim { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public string Merchant_Industry_SE_Number { get; set; }
        public string ELVIBEX_Seller_ID { get; set; }
        public string CM_ACCT_NUMB { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CB_REFERENCE_CODE { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string CB_REAS_CODE { get; set; }
        public string CASE_TYPE { get; set; }
        public string CB_AMOUNT { get; set; }
        public string SELLER_ID { get; set; }
    }

    /// <summary>
    /// Same shape as the chargeback variant above, except that CARDMEMBER_ACCOUNT_NUMBER,
    /// REFERENCE_NUMBER, INQUIRY_REASON_CODE and DISPUTED_AMOUNT take the places of CM_ACCT_NUMB,
    /// CB_REFERENCE_CODE, CB_REAS_CODE and CB_AMOUNT.
    /// </summary>
    public class Get_InqueryDataForImagingFile_Result
    {
        public int TransactionID { get; set; }
        public string FullClaimDescription { get; set; }
        public string FullClaimDetail { get; set; }
        public Nullable<System.DateTime> DateCreditIssued { get; set; }
        public string ResonForPartialCredit { get; set; }
        public Nullable<decimal> ChargeBackAmount { get; set; }
        public string IsClaim { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
        public string Merchant_Industry_SE_Number { get; set; }
        public string ELVIBEX_Seller_ID { get; set; }
        public string CARDMEMBER_ACCOUNT_NUMBER { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string INQUIRY_REASON_CODE { get; set; }
        public string CASE_TYPE { get; set; }
        public string DISPUTED_AMOUNT { get; set; }
        public string SELLER_ID { get; set; }
    }

    public class Get_InqueryImagei2_Result
    {
        public string CASE_TYPE { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        public string DISPUTED_AMOUNT { get; set; }
        /// <summary>
        /// DATE_OF_CHARGE and DISPUTED_AMOUNT are text, while TransactionAmount is a nullable
        /// double. Any date or amount arithmetic must parse the strings first and handle a null
        /// amount.
        /// </summary>
        public string DATE_OF_CHARGE { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
    }

    public class Get_InqueryImagei3_Result
    {
        public string CASE_TYPE { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        public string DISPUTED_AMOUNT { get; set; }
        public string DATE_OF_CHARGE { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
    }

    public class Get_InqueryImageiComplite_Result
    {
        public string CASE_TYPE { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        public string DISPUTED_AMOUNT { get; set; }
        public string DATE_OF_CHARGE { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
    }

    public class Get_inqueryimagin1_Result
    {
        public string CASE_TYPE { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        public string DISPUTED_AMOUNT { get; set; }
        public string DATE_OF_CHARGE { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
    }

    public class Get_InqueryImagin_Result
    {
        public string CASE_TYPE { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        public string DISPUTED_AMOUNT { get; set; }
        public string DATE_OF_CHARGE { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
    }

    public class Get_SpecificMerchent_Result
    {
        public int TransactionID { get; set; }
        public string CASE_TYPE { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        public string DISPUTED_AMOUNT { get; set; }
        public string DATE_OF_CHARGE { get; set; }
        public Nullable<double> TransactionAmount { get; set; }
    }
}
