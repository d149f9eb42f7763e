/*
 * Maps one ACH boarding row for a user. It holds reference, entity, location, application and
 * transaction IDs, the business tax ID, phones and structure, one primary officer's identity and
 * address, bank account details, and per-transaction, daily and period debit limits. Most fields
 * are strings; the flags, limits and create time are value types.
 */
namespace EMVRestaurant.Entities_Retail
{
    using System;
    
    public partial class tblACHProfitStarDetail
    {
        public int ID { get; set; }
        public string BoardingRefId { get; set; }
        public string UserId { get; set; }
        /// <summary>
        /// Non-nullable bools default to false, so a new row counts as disabled and unregistered
        /// until these are set.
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
        /// <summary>
        /// The ownership percent and birth date are text, so any numeric or date check needs
        /// parsing first.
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
        /// <summary>
        /// Routing and account numbers are strings, which keeps their leading zeros.
        /// </summary>
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        public string AccountType { get; set; }
        public bool IsMerchantRegister { get; set; }
        public string ApplicationName { get; set; }
        public string Re_Presentments { get; set; }
        /// <summary>
        /// Debit limits are non-nullable, so an unset limit reads as 0, not null.
        /// </summary>
        public decimal MerchDebitSingleTransAmount { get; set; }
        public decimal MerchDebitSingleDayAmount { get; set; }
        public int MerchDebitSingleDayCount { get; set; }
        public int MerchDebitPeriodCount { get; set; }
        public decimal MerchDebitPeriodAmount { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so it holds DateTime.MinValue if never set.
        /// </summary>
        public System.DateTime CreateDateTime { get; set; }
        public string LegalName { get; set; }
    }
}
