/*
 * Plain data classes describing invoices, their line items with modifiers, discounts and taxes,
 * payments, reminders, labels, menu entries and a login record, with no logic of their own.
 * Response types repeat the same Message, StatusCode and Status strings plus a ResponseData
 * payload, but share no base class, so code that checks status must handle each type separately.
 * Every collection property starts as null, because no constructor or initializer creates the
 * lists.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class InvoiceDetailResponse
    {
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// The payload is typed as CashReceiptResponse, not as an invoice-specific type, so callers
        /// read invoice details through that type's members.
        /// </summary>
        public CashReceiptResponse ResponseData { get; set; }
    }
    public class InvoiceItem
    {
        public int ItemId { get; set; }
        public string ItemName { get; set; }
        /// <summary>
        /// Quantity and Amount are nullable, so a missing value stays null rather than 0 and
        /// arithmetic on them yields null unless callers coalesce first.
        /// </summary>
        public Nullable<int> Quantity { get; set; }
        public Nullable<double> Amount { get; set; }
        public string Category { get; set; }
        public bool IsInventoryItem { get; set; }
        public int InventoryID { get; set; }
        /// <summary>
        /// Discount is decimal while Amount is double, and C# has no implicit conversion between
        /// them, so combining the two needs an explicit cast.
        /// </summary>
        public Nullable<decimal> Discount { get; set; }
        /// <summary>
        /// These three lists are null until assigned, so code that loops over them must check for
        /// null first.
        /// </summary>
        public List<ItemModifier> Modifiers { get; set; }
        public List<ItemDiscount> ItemDiscounts { get; set; }
        public List<ItemTax> ItemTax { get; set; }
        public bool IsSplitItemPayment { get; set; }
    }
    public class InvoiceNumberRequest
    {
        public string InvoiceNumber { get; set; }
    }
    public class InvoiceNumberResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public string InvoiceNumber { get; set; }
        public bool IsExists { get; set; }
        public string LoggedInUserName { get; set; }
    }
    public class InvoicePaymentList
    {
        public List<PaymentDetail> PaymentDetails { get; set; }
    }
    public class InvoicePaymentRequest
    {
        public string PaymentStatus { get; set; }
        public string TenderType { get; set; }
        public string InvoiceNumber { get; set; }
        public string CardNumber { get; set; }
        public string PaymentMethod { get; set; }
        public string TransactionId { get; set; }
        /// <summary>
        /// These amounts are non-nullable doubles, so an unset tip or surcharge is sent as 0, not
        /// left out.
        /// </summary>
        public double PaidAmount { get; set; }
        public double TipAmount { get; set; }
        public string ACHAccountType { get; set; }
        public string AppName { get; set; }
        public int CustomerId { get; set; }
        public bool IsSignupdiscountReedem { get; set; }
        public bool AllowAutomaticPayment { get; set; }
        public string COFType { get; set; }
        public int COFId { get; set; }
        public double SurchargeAmount {get;set;}
    }
    public class InvoiceReminderRequest
    {
        public string InvoiceNumber { get; set; }
        public string LoggedInUserName { get; set; }
        public string SendReminderMessage { get; set; }
        public string AppName { get; set; }
        public string SendVia { get; set; }
        public int ParentUserId { get; set; }
        public string CountryCodeKeyValue { get; set; }
        public string WhatsappNumber { get; set; }
    }
    public class ItemDiscount
    {
        /// <summary>
        /// IsCheck starts as true on every new instance, so an entry stays selected unless the
        /// caller or incoming data sets it false.
        /// </summary>
        public bool IsCheck { get; set; } = true;
        public int ID { get; set; }
        public string Discount { get; set; }
        public Nullable<decimal> Price { get; set; }
        public Nullable<decimal> Amount { get; set; }
        /// <summary>
        /// A single bool chooses between two discount modes, and nothing in this class records
        /// which value means which.
        /// </summary>
        public bool DollarOrPercent { get; set; }
        public bool CustomDiscount { get; set; }
        public int DiscountID { get; set; }
    }
    public class ItemModifier
    {
        public Nullable<int> ID { get; set; }
        public Nullable<int> ModifierID { get; set; }
        public string Modifier { get; set; }
        /// <summary>
        /// Price is nullable decimal and Quantity is a plain int that defaults to 0, so a modifier
        /// created without a quantity contributes nothing when price is multiplied by quantity.
        /// </summary>
        public Nullable<decimal> Price { get; set; }
        public Nullable<int> ModifierGroupID { get; set; }
        public int Quantity { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public string ModifierGroupName { get; set; }
    }    
    public class ItemTax
    {
        /// <summary>
        /// IsCheck defaults to true here as well, so new tax entries begin selected.
        /// </summary>
        public bool IsCheck { get; set; } = true;
        public int ID { get; set; }
        public Nullable<int> TaxId { get; set; }
        public string TaxName { get; set; }
        public bool IsActive { get; set; }
        public bool IsDefault { get; set; }
        public bool IsDeleated { get; set; }
        /// <summary>
        /// TaxValue is double while Percentage is decimal, so any calculation mixing the two needs
        /// an explicit conversion.
        /// </summary>
        public Nullable<double> TaxValue { get; set; }
        public Nullable<int> ItemId { get; set; }
        public Nullable<int> InvoiceId { get; set; }
        public Nullable<decimal> Percentage { get; set; }
        public bool IsGateWayTax { get; set; }   
        /// <summary>
        /// Dates in these classes are kept as strings and are never parsed here, so their format is
        /// whatever the producer sends.
        /// </summary>
        public string ModifiedDate { get; set; }
    }
    /// <summary>
    /// LabelRequest carries user, retail and parent fields that Label lacks, and Label has
    /// ItemCount instead, so copying between the two has to be done field by field.
    /// </summary>
    public class LabelRequest    
    {
        public int LabelID { get; set; }
        public string LabelName { get; set; }
        public bool IsActive { get; set; }
        public string LoggedInUserName { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public string ModifiedDate { get; set; }
        public string ColorCode { get; set; }
        public Nullable<int> OrderId { get; set; }
        public string StartDateTime { get; set; }
        public bool IsRetail { get; set; }
        public int ParentUserId { get; set; }
    }
    public class LabelResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public List<Label> ResponseData { get; set; }
    }

    public class JsonWords
    {
        /// <summary>
        /// The property names here are lowercase and kept exactly as they are, because renaming
        /// them changes the names a name-based mapper looks for.
        /// </summary>
        public List<Datum> data { get; set; }
    }
    public class Word
    {
        public string value { get; set; }
        public int numSyllables { get; set; }
    }
    public class Datum
    {
        public Word word { get; set; }
    }
    public class Label
    {
        public int ID { get; set; }
        public string LabelName { get; set; }
        public bool IsActive { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public string CreatedDate { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public string ModifiedDate { get; set; }
        public string ColorCode { get; set; }
        public Nullable<int> OrderId { get; set; }
        public Nullable<int> ItemCount { get; set; }
    }
    public class ListInvoiceDetailRequest
    {
        public string MerchantId { get; set; }
        public string PaymentStatus { get; set; }
        public string DueDate { get; set; }   
        public string InvoiceNumber { get; set; }
        public int RowCount { get; set; }
        /// <summary>
        /// RowCount and PacketCount are plain ints, so a request that never sets them sends 0.
        /// </summary>
        public int PacketCount { get; set; }
        public bool IsDraft { get; set; }
        public bool IsSubUser { get; set; }
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
    }
    public class LoginData
    {
        public int id { get; set; }
        public int merchants_table_id { get; set; }
        public string type { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string email { get; set; }
        public string password { get; set; }
        /// <summary>
        /// Unlike the string dates elsewhere, these are DateTime values, and an unset one holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime createdAt { get; set; }
        public DateTime updatedAt { get; set; }
        /// <summary>
        /// deletedAt is typed as object, so it keeps whatever value is assigned, including null,
        /// and readers must check its runtime type before using it.
        /// </summary>
        public object deletedAt { get; set; }
        public Merchant merchant { get; set; }
        public List<RoleData> roles { get; set; }
        public List<MerchantAccountDetail> merchantAccountDetails { get; set; }
    }

    #region MenuMaster
    public class MenuMaster
    {
        public Nullable<int> MenuID { get; set; }
        public string MenuName { get; set; }
        public string MenuUrl { get; set; }
        /// <summary>
        /// IsActive is nullable here, unlike the plain bool on Label, so null stands for a third
        /// state that callers have to handle apart from true and false.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public string CreatedOn { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public string ModifiedOn { get; set; }
    }

    public class MenuMasterResponse
    {
        public string Message { get; set; }
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public List<MenuMaster> ResponseData { get; set; }
    }
    #endregion
}
