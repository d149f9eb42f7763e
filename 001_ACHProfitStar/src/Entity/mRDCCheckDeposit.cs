/*
 * Records one check deposit request and its processing results. It holds the request ids and
 * token, the amount, front and rear images, status fields at item, processing and batch level, and
 * details of the device and app that sent it.
 */
namespace ACHProfitStar.Entity
{
    using System;
    
public class mRDCCheckDeposit
{
    public long ID { get; set; }
    public Nullable<int> UserID { get; set; }
    public string RequestId { get; set; }
    public string PhoneKey { get; set; }
    public string SecurityToken { get; set; }
    /// <summary>
    /// Amount and MRDCCheckAmount are both text and are separate columns. Nothing here parses them
    /// or keeps them equal.
    /// </summary>
    public string Amount { get; set; }
    public string BatchReference { get; set; }
    public string CustomerReference { get; set; }
    /// <summary>
    /// FrontImage and RearImage are strings, so each image must be held in a text form that the
    /// caller chooses.
    /// </summary>
    public string FrontImage { get; set; }
    public string LocationReference { get; set; }
    public string RearImage { get; set; }
    public Nullable<System.DateTime> RequestDate { get; set; }
    public string IQAStatus { get; set; }
    public string ItemReference { get; set; }
    public string Description { get; set; }
    public string ProcessingStatus { get; set; }
    public string ProcessingStatusDescription { get; set; }
    public string Status { get; set; }
    public string StatusDescription { get; set; }
    public string TransactionReferenceNumber { get; set; }
    public string BatchStatus { get; set; }
    public string BatchSDescription { get; set; }
    public string MRDCCheckAmount { get; set; }
    public string AppBundleId { get; set; }
    public string AppVersion { get; set; }
    public string DeviceModel { get; set; }
    public string DeviceSystemName { get; set; }
    public string DeviceSystemVersion { get; set; }
    public string Vendor { get; set; }
    public Nullable<System.DateTime> UTCTransactionDateTime { get; set; }
    public int EmployeeId { get; set; }
}
}
