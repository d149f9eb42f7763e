/*
 * Keeps one merchant's processing profile and pricing analysis as a single wide row. It includes
 * card acceptance answers, fee and savings figures, and per-brand volume, transaction, share and
 * refund values. It also holds payroll and gift-card figures, marketing package inputs and
 * results, and external listing plan details. Every value is stored, not computed, and the class
 * has no methods, so totals, shares and savings stay consistent only if the code writing them
 * keeps them so. Most numbers are nullable decimals, while several answers and amounts are
 * strings.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MerchantTransaction
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        /// <summary>
        /// These first members share names with MerchantLogHistory. AnnualVolume, however, is a
        /// string here and int? there, so moving a value between them needs a parse or ToString.
        /// </summary>
        public bool IsAcceptCard { get; set; }
        public string Last1MonthProcessingStatement { get; set; }
        public string AverageTransactionSize { get; set; }
        public bool IsCustomerPayFaceToFace { get; set; }
        public string ServiceCompletedTakenTime { get; set; }
        public bool IsRequireDeposite { get; set; }
        public Nullable<decimal> DepositePercent { get; set; }
        public string ExpectedMonthlyCardSale { get; set; }
        public string AnnualVolume { get; set; }
        public Nullable<int> AverageTicket { get; set; }
        public Nullable<int> HighestTicket { get; set; }
        public string SENumber { get; set; }
        /// <summary>
        /// The process flags are plain bools, and nothing here makes the new, under-45 and above-45
        /// flags exclusive, so more than one may be true.
        /// </summary>
        public bool IsAcceptPrireVia { get; set; }
        public bool IsNewMerchantBusinessProcess { get; set; }
        public bool IsUnder45TransBusinessProcess { get; set; }
        public bool IsAbove45TransBusinessProcess { get; set; }
        /// <summary>
        /// Fee and savings figures are stored as given. TotalFee and AnnualCost, for example, are
        /// not derived from MonthlyFee or TransactionFee in this class, so changing one leaves the
        /// others unchanged.
        /// </summary>
        public Nullable<decimal> TotalFee { get; set; }
        public Nullable<decimal> NewEffectiveRate { get; set; }
        public Nullable<decimal> MonthlyFee { get; set; }
        public Nullable<decimal> TransactionFee { get; set; }
        public Nullable<decimal> LeasePayment { get; set; }
        public Nullable<decimal> BundleRate { get; set; }
        public Nullable<decimal> TotalCardFee { get; set; }
        public Nullable<decimal> AnnualCost { get; set; }
        public Nullable<decimal> NewMonthlyFees { get; set; }
        public Nullable<decimal> MonthlyNetSavings { get; set; }
        public Nullable<decimal> EstimatedDebitSavings { get; set; }
        public Nullable<decimal> AnnualNetSavings { get; set; }
        public Nullable<decimal> GrossMonthlySavings { get; set; }
        /// <summary>
        /// Volume, transaction count and share form a grid with one row per brand plus card and
        /// total rows. TotalVolume is not summed from the brand volumes here, so with two brand
        /// volumes of 100 and 50 it may still read null or any other value.
        /// </summary>
        public Nullable<decimal> VisaVolume { get; set; }
        public Nullable<decimal> MasterCardVolume { get; set; }
        public Nullable<decimal> ElvibexOptBlueVolume { get; set; }
        public Nullable<decimal> Check21Volume { get; set; }
        public Nullable<decimal> CardVolume { get; set; }
        public Nullable<decimal> TotalVolume { get; set; }
        public Nullable<decimal> VisaTransaction { get; set; }
        public Nullable<decimal> MasterCardTransaction { get; set; }
        public Nullable<decimal> ElvibexOptBlueTransaction { get; set; }
        public Nullable<decimal> Check21Transaction { get; set; }
        public Nullable<decimal> CardTransaction { get; set; }
        public Nullable<decimal> TotalTransaction { get; set; }
        public Nullable<decimal> VisaShare { get; set; }
        public Nullable<decimal> MasterCardShare { get; set; }
        public Nullable<decimal> ElvibexOptBlueShare { get; set; }
        public Nullable<decimal> Check21Share { get; set; }
        public Nullable<decimal> CardShare { get; set; }
        public Nullable<decimal> TotalShare { get; set; }
        public Nullable<decimal> MonthlyPayrollSaving { get; set; }
        /// <summary>
        /// LocationNumber also appears on MerchantPaymentMode, MerchantProductOrService and
        /// MerchantSignature, and nothing in this class ties those values together.
        /// </summary>
        public Nullable<int> LocationNumber { get; set; }
        public Nullable<int> NumberOfEmployee { get; set; }
        /// <summary>
        /// MonthlyCCVolume is a string while the other volumes are decimals, so it cannot be added
        /// to them without a parse.
        /// </summary>
        public string MonthlyCCVolume { get; set; }
        public Nullable<decimal> FixedAverageTransaction { get; set; }
        public Nullable<decimal> FixedAnnualTransaction { get; set; }
        public bool IsAnalyzerPricingEnable { get; set; }
        public Nullable<decimal> VisaRefund { get; set; }
        public Nullable<decimal> MastercardRefund { get; set; }
        public Nullable<decimal> ElvibexRefund { get; set; }
        public Nullable<decimal> DiscoverVolume { get; set; }
        public Nullable<decimal> DiscoverFees { get; set; }
        /// <summary>
        /// discoverrefund is all lower case, and name lookups such as reflection's GetProperty,
        /// which is case-sensitive by default, must use this exact spelling.
        /// </summary>
        public Nullable<decimal> discoverrefund { get; set; }
        public Nullable<decimal> DiscoverTransactions { get; set; }
        public Nullable<decimal> Check21Fees { get; set; }
        public Nullable<decimal> Check21Refund { get; set; }
        /// <summary>
        /// Check21Transactions is a different member from Check21Transaction above, and a write to
        /// one leaves the other unchanged.
        /// </summary>
        public Nullable<decimal> Check21Transactions { get; set; }
        public Nullable<decimal> TotalRefund { get; set; }
        public Nullable<decimal> QuoteTotalRefund { get; set; }
        public Nullable<decimal> ProfitMargin { get; set; }
        public Nullable<decimal> GiftCardRefundedSalesPercentage { get; set; }
        public Nullable<decimal> TotalYearlyGiftCardsRefundedAmount { get; set; }
        public Nullable<decimal> CurrentMonthlyPayrollFees { get; set; }
        public Nullable<decimal> BelviriaMonthlyPayrollFees { get; set; }
        public Nullable<decimal> AnnualSaving { get; set; }
        public Nullable<decimal> PinDebitRefund { get; set; }
        public Nullable<decimal> TotalQuoteAnnualSaving { get; set; }
        public Nullable<decimal> AnnualNetSavedRefundonGiftCard { get; set; }
        public Nullable<decimal> PinDebitTransaction { get; set; }
        /// <summary>
        /// These nullable flags have three states, and null is not the same as false unless the
        /// reader treats it so.
        /// </summary>
        public Nullable<bool> IsGiftCardSaveMoney { get; set; }
        public Nullable<bool> IsPayrollSaveMoney { get; set; }
        /// <summary>
        /// The answers from here are strings, not bools, so their accepted values are whatever
        /// writers store, and comparisons should allow for null.
        /// </summary>
        public string Is_this_a_Table_service_Restaurant__c { get; set; }
        public string Do_You_Want_Payroll__c { get; set; }
        public string Do_They_Want_Listings__c { get; set; }
        public string Do_the_want_TAP_Text_restaurant_rewards__c { get; set; }
        public string Do_They_Want_Review_Generation__c { get; set; }
        public string Do_They_Want_Physical_Gift_Cards__c { get; set; }
        public string Do_They_Want_Digital_Ads__c { get; set; }
        /// <summary>
        /// The __c-suffixed amounts are nullable decimals. C# lifted arithmetic turns any product
        /// with a null input into null, so 100m multiplied by a null budget gives null, not 0.
        /// </summary>
        public Nullable<decimal> Monthly_Fee__c { get; set; }
        public Nullable<decimal> Gift_Card_Profit_Margin__c { get; set; }
        public Nullable<decimal> Number_of_Gift_Cards__c { get; set; }
        public Nullable<decimal> Cost_Per_Gift_Card__c { get; set; }
        public Nullable<decimal> GiftCard_Transaction_Fee__c { get; set; }
        public Nullable<decimal> GiftCard_Transactions_Per_Card__c { get; set; }
        public Nullable<decimal> Added_Value_to_Existing_Card__c { get; set; }
        public Nullable<decimal> Unredeemed_Card_Percentage__c { get; set; }
        public Nullable<decimal> Total_Number_of_Customers_Annualized__c { get; set; }
        public Nullable<decimal> Number_of_Customers_That_Will_Opt_In__c { get; set; }
        public Nullable<decimal> Opt_In_Customers__c { get; set; }
        public Nullable<decimal> IncreasedCustomerVisits__c { get; set; }
        public Nullable<decimal> Profit_Margin__c { get; set; }
        public Nullable<decimal> Facebook_Ad_Budget__c { get; set; }
        public Nullable<decimal> Audience_Reached__c { get; set; }
        public Nullable<decimal> Frequency__c { get; set; }
        public Nullable<decimal> FacebookConversion__c { get; set; }
        /// <summary>
        /// IsAllPackageEnable and IsAllInOnePricingEnable are non-nullable, so an unset row reads
        /// false, unlike the nullable flags around them.
        /// </summary>
        public bool IsAllPackageEnable { get; set; }
        public Nullable<decimal> Impressions__c { get; set; }
        public Nullable<decimal> Number_of_New_Customers_From_Ads__c { get; set; }
        public Nullable<decimal> Facebook_Estimated_Monthly_Revenue__c { get; set; }
        public Nullable<decimal> Facebook_Estimated_Yearly_Revenue__c { get; set; }
        public Nullable<decimal> GiftCard_Gross_Profit__c { get; set; }
        public Nullable<decimal> Gift_Card_Net_Profit__c { get; set; }
        public Nullable<decimal> Total_Value_of_Gift_Cards__c { get; set; }
        public Nullable<decimal> GiftCard_Total_Add_Value_Dollars__c { get; set; }
        public Nullable<decimal> Total_Gift_Card_Revenue__c { get; set; }
        public Nullable<decimal> GiftCard_Total_Profit_Margin__c { get; set; }
        public Nullable<decimal> GiftCard_Unredeemed_Value__c { get; set; }
        public bool IsAllInOnePricingEnable { get; set; }
        /// <summary>
        /// The statement month and the six-month consistency answer are free strings with no format
        /// enforced here.
        /// </summary>
        public string Month_of_Statement_Being_Evaluated { get; set; }
        public string Consistent_Processing_For_Last_6_Months { get; set; }
        public Nullable<decimal> Marketing_Estimated_Yearly_Revenue__c { get; set; }
        public Nullable<decimal> Annual_Profit_Margin { get; set; }
        public Nullable<decimal> Average_Ticket_Size__c { get; set; }
        public Nullable<decimal> CashAdvanceOffer { get; set; }
        /// <summary>
        /// The campaign member prefix is spelled Gotu_, GotU_ and Got_U_ in different places, so a
        /// search or mapping by prefix must cover all three.
        /// </summary>
        public string Gotu_startedAt { get; set; }
        public string GotU_Campaign_type { get; set; }
        public Nullable<decimal> GotU_Ad_Budget { get; set; }
        public Nullable<bool> IsStatementAvailable { get; set; }
        /// <summary>
        /// The external ids and plan name below are strings, and only the plan amount is numeric.
        /// </summary>
        public string YextUserId { get; set; }
        public string YextEntityId { get; set; }
        public string YextplanName { get; set; }
        public Nullable<decimal> YextplanAmount { get; set; }
        public Nullable<decimal> Got_U_Audience_Reached { get; set; }
        public Nullable<decimal> Got_U_Impression { get; set; }
        public Nullable<decimal> Got_U_Estimated_New_Customer { get; set; }
        public Nullable<decimal> Got_U_Frequency { get; set; }
        public Nullable<decimal> Got_U_Monthly_Revenue { get; set; }
        public Nullable<decimal> Got_U_Yearly_Revenue { get; set; }
        public Nullable<decimal> Got_U_Average_Ticket { get; set; }
        /// <summary>
        /// Got_U_Conversion is a string while the other Got_U_ figures are nullable decimals, so it
        /// needs parsing before any arithmetic.
        /// </summary>
        public string Got_U_Conversion { get; set; }
        /// <summary>
        /// PopupCount holds null, true or false, not a number.
        /// </summary>
        public Nullable<bool> PopupCount { get; set; }
        public Nullable<decimal> ReputationAmount { get; set; }
        public Nullable<bool> IsCaptureCardFuture { get; set; }
        public Nullable<decimal> AutoReviewResponseAmount { get; set; }
        public Nullable<decimal> BusinessWebsiteAmount { get; set; }
    
        /// <summary>
        /// The navigation property may be null on an instance where it was never assigned, and
        /// MerchantId can be read without it.
        /// </summary>
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
