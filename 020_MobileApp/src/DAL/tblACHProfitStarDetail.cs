/*
 * Holds one merchant's ACH setup record: reference, entity, location and application ids, business
 * and industry details, the primary officer's identity and address fields, bank name, routing and
 * account numbers, and merchant debit amounts and counts. UserId here is a string, while the
 * ProfitStar report tables use a nullable int, so matching rows across them needs a conversion.
 */
using System;

namespace MobileApp.DAL
{
    public class tblACHProfitStarDetail
    {
        public int ID { get; set; }
        public string BoardingRefId { get; set; }
        public string UserId { get; set; }
        /// <summary>
        /// Flag kept apart from IsMerchantRegister; the two are independent columns.
        /// </summary>
        public bool IsACHProcessingEnabled { get; set; }
        public string EntityId { get; set; }
        public string LocationId { get; set; }
        public string ApplicationId { get; set; }
        public string TransactionId { get; set; }
        public string FederalTaxId { get; set; }
        public string PhoneNumber { get; set; }
        public string CustomerServicePhoneNumber { get; set; }
        public string BusinessStructure { get; set; }
        public string HowAreSalesGenerated { get; set; }
        public string NAICSIndustry { get; set; }
        public string ClassificationCode { get; set; }
        public string PrimaryOfficerName { get; set; }
        public string PrimaryOfficerTitle { get; set; }
        public string PrimaryOfficerRole { get; set; }
        public string PrimaryOfficerEmailAddress { get; set; }
        public string PrimaryOfficerPercent { get; set; }
        public string PrimaryOfficerDOB { get; set; }
        public string PrimaryOfficerSSN { get; set; }
        public string PrimaryOfficerHomeAddress { get; set; }
        public string PrimaryOfficerCity { get; set; }
        public string PrimaryOfficerState { get; set; }
        public string PrimaryOfficerZip { get; set; }
        public string PrimaryOfficerDL { get; set; }
        public string PrimaryOfficerDLState { get; set; }
        public string BankName { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string AccountType { get; set; }
        public bool IsMerchantRegister { get; set; }
        public string ApplicationName { get; set; }
        public string Re_Presentments { get; set; }
        /// <summary>
        /// The five MerchDebit members pair amounts with counts: single-transaction and single-day
        /// amounts, a single-day count, and a per-period count and amount. The amounts are decimal
        /// and the counts are int, so none of them can be null.
        /// </summary>
        public decimal MerchDebitSingleTransAmount { get; set; }
        public decimal MerchDebitSingleDayAmount { get; set; }
        public int MerchDebitSingleDayCount { get; set; }
        public int MerchDebitPeriodCount { get; set; }
        public decimal MerchDebitPeriodAmount { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime CreateDateTime { get; set; }
        public string LegalName { get; set; }
    }
}
