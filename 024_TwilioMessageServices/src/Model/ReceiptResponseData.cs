/*
 * Collects the data for a receipt of one transaction: amounts, customer and invoice fields,
 * payment details, and nested merchant, transaction and item objects. Most string setters replace
 * null or empty input with the text "N/A". The backing fields start as String.Empty, so a property
 * never assigned reads "" and one assigned an empty value reads "N/A". Numeric setters keep the
 * value they are given, except that a negative zero becomes 0. The nested objects, Items,
 * RFNNumber and Discount are plain auto-properties with no defaults, so they read null or zero
 * until a caller fills them.
 */
using System;
using System.Collections.Generic;

namespace TwilioMessageServices.Model
{
    public class ReceiptResponseData
    {
        /// <summary>
        /// Backing fields: strings begin as String.Empty and numbers as zero, and these are what
        /// the getters return before any set.
        /// </summary>
        private Int32 _Id = 0;
        private Double _TaxPercentage = 0.00;
        private Double _TaxAmount = 0.00;
        private Double _TotalAmount = 0.00;
        private Double _SubTotalAmount = 0.00;
        private String _MerchantId = String.Empty;
        private String _CustomerFirstName = String.Empty;
        private String _CustomerLastName = String.Empty;
        private String _MobileNumber = String.Empty;
        private String _CustomerEmailId = String.Empty;
        private String _SendVia = String.Empty;
        private String _InvoiceNumber = String.Empty;
        private String _PaymentStatus = String.Empty;
        private Int32 _UserId = 0;
        private String _IssueDate = String.Empty;
        private String _DueDate = String.Empty;
        private String _CompanyName = String.Empty;
        private String _CountryCode = String.Empty;
        private String _M_Language = String.Empty;
        private String _TenderType = String.Empty;
        private String _PaymentMode = String.Empty;
        private Double _TipAmount = 0.00;
        private String _ReceiptNumber = String.Empty;
        private String _Latitude = String.Empty;
        private String _Longitude = String.Empty;
        private String _CardNumber = String.Empty;
        private Double _AmountTender = 0.00;
        private Double _AmountChanges = 0.00;
        private String _Reason = String.Empty;
        private String _Account_Number = String.Empty;
        private String _AuthCode = String.Empty;

        public Int32 Id
        {
            get { return _Id; }
            // The conditional returns value in both branches (0 when value is 0), so any int,
            // negatives included, is stored unchanged.
            set { _Id = (value == 0 ? 0 : value); }
        }
        public Double TaxPercentage
        {
            get { return _TaxPercentage; }
            // For doubles, -0.0 == 0.00 is true, so a negative zero is stored as 0.00; every other
            // value, NaN included, is kept as given.
            set { _TaxPercentage = (value == 0.00 ? 0.00 : value); }
        }
        public Double TaxAmount
        {
            get { return _TaxAmount; }
            set { _TaxAmount = (value == 0.00 ? 0.00 : value); }
        }

        public String MerchantId
        {
            get { return _MerchantId; }
            // Unlike the other string properties, only null is replaced, and by String.Empty
            // rather than "N/A"; an empty string is stored as is.
            set { _MerchantId = (value == null ? String.Empty : value); }
        }
        /// <summary>
        /// No backing field or default: reads null until assigned, so code that reads
        /// MerchantInfo.MerchantId must assign it first.
        /// </summary>
        public TwilioMerchantInfo MerchantInfo
        {
            get;
            set;
        }
        /// <summary>
        /// Auto-property with no initial list; it stays null, not empty, until a caller assigns
        /// one.
        /// </summary>
        public List<ItemList> Items
        {
            get;
            set;
        }

        public String CustomerFirstName
        {
            get { return _CustomerFirstName; }
            // String.IsNullOrEmpty catches both null and "", so either becomes "N/A"; a whitespace
            // value such as " " is not empty and is stored unchanged.
            set { _CustomerFirstName = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }

        public String CustomerLastName
        {
            get { return _CustomerLastName; }
            set { _CustomerLastName = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }
        public String MobileNumber
        {
            get { return _MobileNumber; }
            set { _MobileNumber = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }
        public String CustomerEmailId
        {
            get { return _CustomerEmailId; }
            set { _CustomerEmailId = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }
        public String SendVia
        {
            get { return _SendVia; }
            set { _SendVia = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }

        /// <summary>
        /// Amounts are doubles, so 0.1 + 0.2 gives 0.30000000000000004; no rounding is applied
        /// here.
        /// </summary>
        public Double TotalAmount
        {
            get { return _TotalAmount; }
            set { _TotalAmount = (value == 0.00 ? 0.00 : value); }
        }
        public Double SubTotalAmount
        {
            get { return _SubTotalAmount; }
            set { _SubTotalAmount = (value == 0.00 ? 0.00 : value); }
        }
        public String InvoiceNumber
        {
            get { return _InvoiceNumber; }
            set { _InvoiceNumber = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }
        public String PaymentStatus
        {
            get { return _PaymentStatus; }
            set { _PaymentStatus = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }
        public Int32 UserId
        {
            get { return _UserId; }
            set { _UserId = (value == 0 ? 0 : value); }
        }
        public String IssueDate
        {
            get { return _IssueDate; }
            set { _IssueDate = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }
        public String DueDate
        {
            get { return _DueDate; }
            set { _DueDate = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }
        public String CompanyName
        {
            get { return _CompanyName; }
            set { _CompanyName = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }
        public String CountryCode
        {
            get { return _CountryCode; }
            set { _CountryCode = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }
        public String M_Language
        {
            get { return _M_Language; }
            set { _M_Language = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }
        public String TenderType
        {
            get { return _TenderType; }
            set { _TenderType = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }
        public String PaymentMode
        {
            get { return _PaymentMode; }
            set { _PaymentMode = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }
        public TwilioTransactionInfo TransactionInfo
        {
            get;
            set;
        }
        /// <summary>
        /// Holds a TransactionResponse; null until assigned, like TransactionInfo above.
        /// </summary>
        public TransactionResponse TransactionResponseModel
        {
            get;
            set;
        }
        public Double TipAmount
        {
            get { return _TipAmount; }
            set { _TipAmount = (value == 0.00 ? 0.00 : value); }
        }
        public String ReceiptNumber
        {
            get { return _ReceiptNumber; }
            set { _ReceiptNumber = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }
        /// <summary>
        /// Coordinates are strings here, so an empty value reads "N/A" rather than a number.
        /// </summary>
        public String Latitude
        {
            get { return _Latitude; }
            set { _Latitude = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }
        public String Longitude
        {
            get { return _Longitude; }
            set { _Longitude = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }
        /// <summary>
        /// Any non-empty string is kept as given, and null or empty becomes "N/A"; the setter does
        /// no other formatting.
        /// </summary>
        public String CardNumber
        {
            get { return _CardNumber; }
            set { _CardNumber = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }
        public Double AmountTender
        {
            get { return _AmountTender; }
            set { _AmountTender = value == 0.00 ? 0.00 : value; }
        }
        public Double AmountChanges
        {
            get { return _AmountChanges; }
            set { _AmountChanges = value == 0.00 ? 0.00 : value; }
        }
        public String Reason
        {
            get { return _Reason; }
            set { _Reason = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }

        /// <summary>
        /// Plain bools default to false when not set.
        /// </summary>
        public bool IsRefundable { get; set; }
        public bool IsRefundedTip { get; set; }

        /// <summary>
        /// The property name differs in case from its backing field _Account_Number, but it follows
        /// the same "N/A" rule as the other strings.
        /// </summary>
        public String ACCOUNT_NUMBER
        {
            get { return _Account_Number; }
            set { _Account_Number = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }

        public bool IsSubUser { get; set; }

        /// <summary>
        /// Plain auto-property without a backing field; reads 0 until set.
        /// </summary>
        public Double Discount { get; set; }
        public String AuthCode
        {
            get { return _AuthCode; }
            set { _AuthCode = (String.IsNullOrEmpty(value) == true ? "N/A" : value); }
        }
        /// <summary>
        /// Plain auto-property; unlike the neighbouring strings it keeps null and empty values as
        /// given.
        /// </summary>
        public string RFNNumber { get; set; }
    }
}
