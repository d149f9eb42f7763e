/*
 * Holds one account's business profile as a plain property bag that the Entity Framework context
 * maps to a table. It covers identity and tax fields, physical and billing addresses, phone
 * numbers and classification ids. It has no behavior of its own: values pass only through its
 * properties and are saved through the context's AccountInformation set.
 */
namespace ACHProfitStar.Entity
{
    using System;
    
public class AccountInformation
{
    public long ID { get; set; }
    public Nullable<long> MerchantID { get; set; }
    public Nullable<int> CustServProviderId { get; set; }
    public string CustomerName { get; set; }
    public string RequestEmail { get; set; }
    public string FederalTaxID { get; set; }
    public string BoardingRefID { get; set; }
    public string PhysicalAddress1 { get; set; }
    public string DBAName { get; set; }
    public string PhysicalCity { get; set; }
    public string PhysicalState { get; set; }
    public string PhysicalZip { get; set; }
    public string PhysicalCountry { get; set; }
    public string PhoneNumber { get; set; }
    public string PhoneNumberExt { get; set; }
    public string FaxNumber { get; set; }
    public string CustomerServicePhoneNumber { get; set; }
    /// <summary>
    /// Unlike PhoneNumberExt, which is text, this extension is numeric. A value such as "12a"
    /// cannot be held here, and leading zeros are lost, so 0042 becomes 42.
    /// </summary>
    public Nullable<int> CustomerServicePhoneNumberExt { get; set; }
    public string WebsiteURL { get; set; }
    public string BillingAddress1 { get; set; }
    public string BillingCity { get; set; }
    public string BillingState { get; set; }
    public string BillingZip { get; set; }
    public string BillingCountry { get; set; }
    public Nullable<int> BusinessStructureId { get; set; }
    public string StockSymbol { get; set; }
    public Nullable<System.DateTime> DateFormed { get; set; }
    public Nullable<int> HowAreSalesGeneratedId { get; set; }
    public Nullable<int> NAICSIndustryId { get; set; }
    public Nullable<long> ClassificationCode { get; set; }
    public Nullable<int> LocationNumber { get; set; }
    public string BusinessStructure { get; set; }
}
}
