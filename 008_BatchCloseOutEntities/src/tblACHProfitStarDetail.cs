/*
 * Stores one merchant's ACH boarding record: business identity, primary officer details, the
 * settlement bank account and debit limits, plus flags for whether processing is enabled and
 * whether the merchant is registered. BoardingRefId and UserId are strings, matching the
 * BoardingRefID and UserId strings on tblACHProfitStarPricing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BatchCloseOut.Entities
{
    [Table("tblACHProfitStarDetail")]
    public class tblACHProfitStarDetail
    {
        public int ID { get; set; }
        public string BoardingRefId { get; set; }
        public string UserId { get; set; }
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
        /// <summary>
        /// Percent, date of birth and the other officer fields are plain strings, so no format or
        /// range is checked here.
        /// </summary>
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
        /// The five MerchDebit limits are non-nullable, so an unset limit reads as 0 rather than
        /// null; the single-transaction, single-day and period limits are kept apart as amounts and
        /// counts.
        /// </summary>
        public decimal MerchDebitSingleTransAmount { get; set; }
        public decimal MerchDebitSingleDayAmount { get; set; }
        public int MerchDebitSingleDayCount { get; set; }
        public int MerchDebitPeriodCount { get; set; }
        public decimal MerchDebitPeriodAmount { get; set; }
        /// <summary>
        /// CreateDateTime is a non-nullable DateTime, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime CreateDateTime { get; set; }
        public string LegalName { get; set; }


    }
}
