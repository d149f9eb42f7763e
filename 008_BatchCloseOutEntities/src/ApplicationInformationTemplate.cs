/*
 * Holds a service application with the same field names and types as ApplicationInformation except
 * MerchantId, so a row is tied to no merchant, plus PricingTypeID and an AverageTransaction
 * string. Nearly every switch, amount, id and date is nullable, so a row can leave any setting
 * unspecified and each reader must decide what null means.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class ApplicationInformationTemplate
    {
        public int ID { get; set; }
        public string OpportunityName { get; set; }
        public Nullable<System.DateTime> CloseDate { get; set; }
        public string RecordType { get; set; }
        public Nullable<decimal> Amount { get; set; }
        /// <summary>
        /// Each service switch has three states: true, false, or null when never set, so a row can
        /// leave a choice open.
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
        /// <summary>
        /// The presentment ids are ints while TimingOfFinalPresentment is a decimal and
        /// TimeFinalDays an int; they are separate values and none is derived from another here.
        /// </summary>
        public Nullable<int> TimingOfFirstPresentmentId { get; set; }
        public Nullable<int> TimeFinalPresentmentId { get; set; }
        public Nullable<decimal> TimingOfFinalPresentment { get; set; }
        public Nullable<int> ReturnedCheckPresentmentsId { get; set; }
        public Nullable<decimal> ReturnedCheckFeeAmount { get; set; }
        public Nullable<int> FinancialInstitutionAccountId { get; set; }
        /// <summary>
        /// Settlement numbers are strings, so a routing number such as 012345678 keeps its leading
        /// zero.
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
        /// Check21ABA and Check21Account are decimals, so 012345678 is held as 12345678 and loses
        /// its leading zero when turned back into text.
        /// </summary>
        public Nullable<decimal> Check21ABA { get; set; }
        public Nullable<decimal> Check21Account { get; set; }
        public Nullable<decimal> MerchDebitSingleTransAmount { get; set; }
        /// <summary>
        /// Debit counts are long but the credit counts below are decimal, so comparing a debit
        /// count with a credit count needs a conversion.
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
        /// mean whatever the filling code intends.
        /// </summary>
        public Nullable<decimal> SingleAmountPercentage { get; set; }
        public Nullable<decimal> DailyPercentage { get; set; }
        public Nullable<decimal> PeriodPercentage { get; set; }
        /// <summary>
        /// Fixed slots: five velocity and four FI addresses; any address beyond that has no field,
        /// and a slot never set stays null.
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
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public Nullable<int> TimeFinalDays { get; set; }
        /// <summary>
        /// Unlike the int option ids above, PricingTypeID is a nullable long.
        /// </summary>
        public Nullable<long> PricingTypeID { get; set; }
        /// <summary>
        /// Kept as text unlike the decimal Amount, so a value such as "125.50" needs parsing before
        /// any arithmetic.
        /// </summary>
        public string AverageTransaction { get; set; }
    }
}
