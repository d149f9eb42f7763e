/*
 * Holds one merchant's service application: nullable switches for check, ACH and card services,
 * integer option ids for gateway, scanner and presentment choices, settlement account numbers,
 * debit and credit velocity limits with percentages, and fixed slots for notification email
 * addresses. MerchantId is nullable, so a row can exist without a merchant link. Every bool,
 * number and date here is nullable, so each reader has to decide what null means for a given
 * setting.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class ApplicationInformation
    {
        public int ID { get; set; }
        public Nullable<long> MerchantId { get; set; }
        public string OpportunityName { get; set; }
        public Nullable<System.DateTime> CloseDate { get; set; }
        public string RecordType { get; set; }
        /// <summary>
        /// Null means no amount was given, which stays distinct from an amount of 0.
        /// </summary>
        public Nullable<decimal> Amount { get; set; }
        /// <summary>
        /// Each service switch has three states: true, false, or null when never set.
        /// </summary>
        public Nullable<bool> JHASmartPayExpressIntegrated { get; set; }
        public Nullable<bool> FedFileUpload { get; set; }
        public Nullable<bool> RemoteDepositCapture { get; set; }
        public Nullable<bool> MerchantCapture { get; set; }
        public Nullable<bool> ACH { get; set; }
        public Nullable<bool> RemitPlus { get; set; }
        public Nullable<bool> CreditCardProcessing { get; set; }
        public Nullable<int> CreditCardGatewayOptionId { get; set; }
        public Nullable<bool> RepresentedCheck { get; set; }
        public string CustomerData1Label { get; set; }
        public string CustomerData2Label { get; set; }
        public string CustomerData3Label { get; set; }
        public Nullable<bool> Check21 { get; set; }
        public Nullable<bool> ACHAccountsReceivableConversion { get; set; }
        public Nullable<bool> ACHBackOfficeConversion { get; set; }
        public Nullable<bool> ACHPointOfPurchaseConversion { get; set; }
        public Nullable<bool> ACHDebit { get; set; }
        public Nullable<bool> ACHCredit { get; set; }
        public Nullable<bool> ACHRefund { get; set; }
        public Nullable<bool> ScheduleRecurringACHDebits { get; set; }
        public Nullable<bool> ScheduleRecurringACHCredits { get; set; }
        public Nullable<bool> InternetWeb { get; set; }
        public Nullable<bool> TelephoneCheck { get; set; }
        public Nullable<int> ScannerMakeId { get; set; }
        public string ScannerSerialNumber { get; set; }
        public Nullable<int> FaceAmountRePresentmentsId { get; set; }
        public Nullable<int> TimingOfFirstPresentmentId { get; set; }
        public Nullable<int> TimeFinalPresentmentId { get; set; }
        /// <summary>
        /// Stored as a decimal, unlike the int TimeFinalPresentmentId and TimeFinalDays; the three
        /// are separate values and none is derived from another here.
        /// </summary>
        public Nullable<decimal> TimingOfFinalPresentment { get; set; }
        public Nullable<int> ReturnedCheckPresentmentsId { get; set; }
        public Nullable<decimal> ReturnedCheckFeeAmount { get; set; }
        public Nullable<int> FinancialInstitutionAccountId { get; set; }
        /// <summary>
        /// Settlement numbers are strings, so a routing number such as 012345678 keeps its leading
        /// zero and all nine characters.
        /// </summary>
        public string SettlementABA { get; set; }
        public string SettlementAccount { get; set; }
        public string NotesSpecialInstructions { get; set; }
        public Nullable<int> Check21FaceAmountRePresentmentsId { get; set; }
        public Nullable<int> Check21AutomatedRePresentmentId { get; set; }
        public Nullable<int> Check21TimeFinalPresentmentId { get; set; }
        public Nullable<int> Check21TimingOfFinalPresentmentId { get; set; }
        public Nullable<int> Check21FinancialInstitutionAccountId { get; set; }
        /// <summary>
        /// A decimal keeps no leading zeros, so 012345678 is held as 12345678 and comes back as
        /// eight digits when turned into text.
        /// </summary>
        public Nullable<decimal> Check21ABA { get; set; }
        /// <summary>
        /// Same decimal behaviour as Check21ABA: leading zeros in the account number are not kept.
        /// </summary>
        public Nullable<decimal> Check21Account { get; set; }
        public Nullable<decimal> MerchDebitSingleTransAmount { get; set; }
        /// <summary>
        /// Debit counts are long while the matching credit counts below are decimal, so comparing a
        /// debit count with a credit count needs a conversion on one side.
        /// </summary>
        public Nullable<long> MerchDebitSingleDayCount { get; set; }
        public Nullable<decimal> MerchDebitSingleDayAmount { get; set; }
        public Nullable<long> MerchDebitPeriodCount { get; set; }
        public Nullable<decimal> MerchDebitPeriodAmount { get; set; }
        public Nullable<decimal> MerchCreditSingleTransAmount { get; set; }
        public Nullable<decimal> MerchCreditSingleDayCount { get; set; }
        public Nullable<decimal> MerchCreditSingleDayAmount { get; set; }
        public Nullable<decimal> MerchCreditPeriodCount { get; set; }
        public Nullable<decimal> MerchCreditPeriodAmount { get; set; }
        /// <summary>
        /// No field states the scale of these percentages, so both 5 and 0.05 can be stored and
        /// mean whatever the code that fills them intends.
        /// </summary>
        public Nullable<decimal> SingleAmountPercentage { get; set; }
        public Nullable<decimal> DailyPercentage { get; set; }
        public Nullable<decimal> PeriodPercentage { get; set; }
        /// <summary>
        /// Addresses sit in fixed slots, five for velocity and four for FI recipients, so a further
        /// address has no field and any slot never set stays null.
        /// </summary>
        public string Recipient1VelocityEmailAddress { get; set; }
        public string Recipient2VelocityEmailAddress { get; set; }
        public string Recipient3VelocityEmailAddress { get; set; }
        public string Recipient4VelocityEmailAddress { get; set; }
        public string Recipient5VelocityEmailAddress { get; set; }
        public string Recipient1FIEmailAddress { get; set; }
        public string Recipient2FIEmailAddress { get; set; }
        public string Recipient3FIEmailAddress { get; set; }
        public string Recipient4FIEmailAddress { get; set; }
        /// <summary>
        /// Nullable, so an instance built in memory has no creation time until one is set.
        /// </summary>
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public Nullable<int> TimeFinalDays { get; set; }
    }
}
