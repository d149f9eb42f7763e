    /*
     * Holds one merchant's ACH processing setup in a single row. The row covers boarding and
     * application ids, business classification, the primary officer's identity and address data,
     * bank account details, debit limits and a creation time. UserId, EntityId and LocationId are
     * stored here as text, while other entities hold values of the same names as numbers.
     */
    namespace ACHProfitStar.Entity
{
    using System;
    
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
    /// The five MerchDebit limits are non-nullable, so an unset limit reads as 0 rather than as
    /// missing. The class does not check that the single-transaction amount fits within the daily
    /// or period amounts.
    /// </summary>
    public decimal MerchDebitSingleTransAmount { get; set; }
    public decimal MerchDebitSingleDayAmount { get; set; }
    public int MerchDebitSingleDayCount { get; set; }
    public int MerchDebitPeriodCount { get; set; }
    public decimal MerchDebitPeriodAmount { get; set; }
    /// <summary>
    /// CreateDateTime is not nullable and this class never sets it, so a new instance holds
    /// DateTime.MinValue until it is assigned.
    /// </summary>
    public System.DateTime CreateDateTime { get; set; }
    public string LegalName { get; set; }
}
}
