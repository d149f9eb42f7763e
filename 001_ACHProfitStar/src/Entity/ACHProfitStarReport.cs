    /*
     * Holds one ACH transaction as a flat reporting row: owner ids, store and location keys, payer
     * account, status values, amount and event times. It has no navigation properties, so related
     * users or stores must be queried separately by their ids.
     */
    namespace ACHProfitStar.Entity
{
    using System;
    
public class ACHProfitStarReport
{
    public int ID { get; set; }
    public int UserId { get; set; }
    public Nullable<long> StoreId { get; set; }
    public string storeKey { get; set; }
    public Nullable<int> EntityId { get; set; }
    /// <summary>
    /// locationIds is a single string, while StoreId and EntityId are numeric, so callers must
    /// split any list of locations it carries.
    /// </summary>
    public string locationIds { get; set; }
    public string AccountNumber { get; set; }
    public string AuditUserName { get; set; }
    public string AuthResponse { get; set; }
    public string CheckNumber { get; set; }
    public string CustField1 { get; set; }
    public string CustField2 { get; set; }
    public string CustField3 { get; set; }
    public string CustomerNumber { get; set; }
    public string Field1 { get; set; }
    public string Field2 { get; set; }
    public string Field3 { get; set; }
    public string LocationName { get; set; }
    public string NameOnAccount { get; set; }
    public string OperationType { get; set; }
    public Nullable<long> OwnerAppReferenceId { get; set; }
    public string OwnerApplication { get; set; }
    public string PaymentOrigin { get; set; }
    public string PaymentType { get; set; }
    public string ReceivingApplication { get; set; }
    public string ReferenceNumber { get; set; }
    public string SettlementStatus { get; set; }
    public string ThirdPartyReferenceNumber { get; set; }
    /// <summary>
    /// TotalAmount is decimal?, so null means no amount was recorded, which is different from 0.
    /// </summary>
    public Nullable<decimal> TotalAmount { get; set; }
    public Nullable<System.DateTime> TransactionDateTime { get; set; }
    public string TransactionNumber { get; set; }
    public string TransactionStatus { get; set; }
    public Nullable<System.DateTime> EventDateTime { get; set; }
    public string EventType { get; set; }
}
}
