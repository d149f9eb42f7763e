/*
 * Holds one invoice's customer, amount, tax, payment, refund, bank and location values as a plain
 * data object with no methods. Most string properties turn a null assignment into an empty string,
 * and most nullable number properties turn null into 0, so reading them never gives null. The
 * collections and nested objects are bare auto-properties and stay null until something assigns
 * them. No property is computed from another: totals, tax, paid and remaining amounts are each
 * stored exactly as given, so whoever fills the object must keep them consistent.
 */
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ACHInvoiceResponseData
    {
        /// <summary>
        /// Starts at 0, and the setter's zero branch stores the same 0 the else branch would, so
        /// every int, negatives included, is kept exactly as given.
        /// </summary>
        private int _Id = 0;
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (value == 0)
                {
                    _Id = 0;
                }
                else
                {
                    _Id = value;
                }
            }
        }
        /// <summary>
        /// Null becomes an empty string, so callers can compare or concatenate without a null
        /// check; an unset value and an explicit null both read back as "" and cannot be told
        /// apart.
        /// </summary>
        private string _OpenOrderID = string.Empty;
        public string OpenOrderID
        {
            get
            {
                return _OpenOrderID;
            }
            set
            {
                if (value == null)
                {
                    _OpenOrderID = string.Empty;
                }
                else
                {
                    _OpenOrderID = value;
                }
            }
        }
        /// <summary>
        /// Null becomes 0, so HasValue is true from construction on and reading .Value never
        /// throws; for example, TaxPercentage = null followed by TaxPercentage.Value gives 0.0.
        /// </summary>
        private double? _TaxPercentage = 0;
        public double? TaxPercentage
        {
            get
            {
                return _TaxPercentage;
            }
            set
            {
                if (value == null)
                {
                    _TaxPercentage = 0;
                }
                else
                {
                    _TaxPercentage = value;
                }
            }
        }
        /// <summary>
        /// Same null-to-zero rule; nothing here multiplies TaxPercentage by SubTotalAmount, so a
        /// TaxAmount of 0 may mean no tax or simply never set.
        /// </summary>
        private double? _TaxAmount = 0;
        public double? TaxAmount
        {
            get
            {
                return _TaxAmount;
            }
            set
            {
                if (value == null)
                {
                    _TaxAmount = 0;
                }
                else
                {
                    _TaxAmount = value;
                }
            }
        }
        /// <summary>
        /// Text identifier kept apart from the MerchantInfo object below, which has no default and
        /// is not filled from this value.
        /// </summary>
        private string _MerchantId = string.Empty;
        public string MerchantId
        {
            get
            {
                return _MerchantId;
            }
            set
            {
                if (value == null)
                {
                    _MerchantId = string.Empty;
                }
                else
                {
                    _MerchantId = value;
                }
            }
        }
        /// <summary>
        /// Each name part is normalized on its own; joining first and last name with a space gives
        /// a lone " " when both are unset.
        /// </summary>
        private string _CustomerFirstName = string.Empty;
        public string CustomerFirstName
        {
            get
            {
                return _CustomerFirstName;
            }
            set
            {
                if (value == null)
                {
                    _CustomerFirstName = string.Empty;
                }
                else
                {
                    _CustomerFirstName = value;
                }
            }
        }
        private string _CustomerLastName = string.Empty;
        public string CustomerLastName
        {
            get
            {
                return _CustomerLastName;
            }
            set
            {
                if (value == null)
                {
                    _CustomerLastName = string.Empty;
                }
                else
                {
                    _CustomerLastName = value;
                }
            }
        }
        /// <summary>
        /// Stored as given with no format check; null reads back as "".
        /// </summary>
        private string _CustomerMobileNumber = string.Empty;
        public string CustomerMobileNumber
        {
            get
            {
                return _CustomerMobileNumber;
            }
            set
            {
                if (value == null)
                {
                    _CustomerMobileNumber = string.Empty;
                }
                else
                {
                    _CustomerMobileNumber = value;
                }
            }
        }
        private string _CustomerEmailId = string.Empty;
        public string CustomerEmailId
        {
            get
            {
                return _CustomerEmailId;
            }
            set
            {
                if (value == null)
                {
                    _CustomerEmailId = string.Empty;
                }
                else
                {
                    _CustomerEmailId = value;
                }
            }
        }
        /// <summary>
        /// Accepts any text; nothing in this class restricts it to known values.
        /// </summary>
        private string _SendVia = string.Empty;
        public string SendVia
        {
            get
            {
                return _SendVia;
            }
            set
            {
                if (value == null)
                {
                    _SendVia = string.Empty;
                }
                else
                {
                    _SendVia = value;
                }
            }
        }
        /// <summary>
        /// TotalAmount, ActualTotalAmount and SubTotalAmount are independent; setting
        /// SubTotalAmount to 100 and TaxAmount to 7 leaves TotalAmount at 0 until it is assigned
        /// itself.
        /// </summary>
        private double? _TotalAmount = 0;
        public double? TotalAmount
        {
            get
            {
                return _TotalAmount;
            }
            set
            {
                if (value == null)
                {
                    _TotalAmount = 0;
                }
                else
                {
                    _TotalAmount = value;
                }
            }
        }
        /// <summary>
        /// Same null-to-zero rule as TotalAmount and never derived from it.
        /// </summary>
        private double? _ActualTotalAmount = 0;
        public double? ActualTotalAmount
        {
            get
            {
                return _ActualTotalAmount;
            }
            set
            {
                if (value == null)
                {
                    _ActualTotalAmount = 0;
                }
                else
                {
                    _ActualTotalAmount = value;
                }
            }
        }
        /// <summary>
        /// Same null-to-zero rule; no sum of Items updates it.
        /// </summary>
        private double? _SubTotalAmount = 0;
        public double? SubTotalAmount
        {

            get
            {
                return _SubTotalAmount;
            }
            set
            {
                if (value == null)
                {
                    _SubTotalAmount = 0;
                }
                else
                {
                    _SubTotalAmount = value;
                }
            }
        }
        /// <summary>
        /// Plain text; Parent_InvoiceNumber further down refers to another invoice only by matching
        /// this value.
        /// </summary>
        private string _InvoiceNumber = string.Empty;
        public string InvoiceNumber
        {
            get
            {
                return _InvoiceNumber;
            }
            set
            {
                if (value == null)
                {
                    _InvoiceNumber = string.Empty;
                }
                else
                {
                    _InvoiceNumber = value;
                }
            }
        }
        /// <summary>
        /// Free text, so any status check elsewhere depends on exact string matching.
        /// </summary>
        private string _PaymentStatus = string.Empty;
        public string PaymentStatus
        {
            get
            {
                return _PaymentStatus;
            }
            set
            {
                if (value == null)
                {
                    _PaymentStatus = string.Empty;
                }
                else
                {
                    _PaymentStatus = value;
                }
            }
        }
        /// <summary>
        /// Null becomes 0, so 0 doubles as "no user" and HasValue is always true.
        /// </summary>
        private int? _UserId = 0;
        public int? UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                if (value == null)
                {
                    _UserId = 0;
                }
                else
                {
                    _UserId = value;
                }
            }
        }
        /// <summary>
        /// Kept as text with no parsing; an unset date reads as "" rather than a DateTime default,
        /// and comparing IssueDate with DueDate here would compare strings, not dates.
        /// </summary>
        private string _IssueDate = string.Empty;
        public string IssueDate
        {
            get
            {
                return _IssueDate;
            }
            set
            {
                if (value == null)
                {
                    _IssueDate = string.Empty;
                }
                else
                {
                    _IssueDate = value;
                }
            }
        }
        private string _DueDate = string.Empty;
        public string DueDate
        {
            get
            {
                return _DueDate;
            }
            set
            {
                if (value == null)
                {
                    _DueDate = string.Empty;
                }
                else
                {
                    _DueDate = value;
                }
            }
        }

        /// <summary>
        /// Plain bools that default to false.
        /// </summary>
        public bool IsRefundable { get; set; }
        public bool IsRecurringPayment { get; set; }
        /// <summary>
        /// Like the other text fields, null is stored as "".
        /// </summary>
        private string _CompanyName = string.Empty;
        public string CompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                if (value == null)
                {
                    _CompanyName = string.Empty;
                }
                else
                {
                    _CompanyName = value;
                }
            }
        }
        private string _CountryCode = string.Empty;
        public string CountryCode
        {
            get
            {
                return _CountryCode;
            }
            set
            {
                if (value == null)
                {
                    _CountryCode = string.Empty;
                }
                else
                {
                    _CountryCode = value;
                }
            }
        }
        /// <summary>
        /// Null becomes ""; the value is stored without any check.
        /// </summary>
        private string _M_Language = string.Empty;
        public string M_Language
        {
            get
            {
                return _M_Language;
            }
            set
            {
                if (value == null)
                {
                    _M_Language = string.Empty;
                }
                else
                {
                    _M_Language = value;
                }
            }
        }
        /// <summary>
        /// MerchantInfo, Items and SplitItems have no initializer, so on a fresh instance they are
        /// null, and iterating Items before it is assigned throws NullReferenceException.
        /// </summary>
        public MerchantInfo MerchantInfo { get; set; }
        public List<Items> Items { get; set; }
        public List<SplitItems> SplitItems { get; set; }
        /// <summary>
        /// TenderType and PaymentMode are separate free-text values and neither is derived from the
        /// other.
        /// </summary>
        private string _TenderType = string.Empty;
        public string TenderType
        {
            get
            {
                return _TenderType;
            }
            set
            {
                if (value == null)
                {
                    _TenderType = string.Empty;
                }
                else
                {
                    _TenderType = value;
                }
            }
        }
        private string _PaymentMode = string.Empty;
        public string PaymentMode
        {
            get
            {
                return _PaymentMode;
            }
            set
            {
                if (value == null)
                {
                    _PaymentMode = string.Empty;
                }
                else
                {
                    _PaymentMode = value;
                }
            }
        }
        /// <summary>
        /// Null becomes 0; the tip is not added into TotalAmount here.
        /// </summary>
        private double? _TipAmount = 0;
        public double? TipAmount
        {
            get
            {
                return _TipAmount;
            }
            set
            {
                if (value == null)
                {
                    _TipAmount = 0;
                }
                else
                {
                    _TipAmount = value;
                }
            }
        }


        /// <summary>
        /// Null becomes ""; separate from InvoiceNumber.
        /// </summary>
        private string _ReceiptNumber = string.Empty;
        public string ReceiptNumber
        {
            get
            {
                return _ReceiptNumber;
            }
            set
            {
                if (value == null)
                {
                    _ReceiptNumber = string.Empty;
                }
                else
                {
                    _ReceiptNumber = value;
                }
            }
        }
        /// <summary>
        /// Coordinates are held as strings with no numeric range check; unset reads as "" rather
        /// than 0.
        /// </summary>
        private string _Latitude = string.Empty;
        public string Latitude
        {
            get
            {
                return _Latitude;
            }
            set
            {
                if (value == null)
                {
                    _Latitude = string.Empty;
                }
                else
                {
                    _Latitude = value;
                }
            }
        }
        private string _Longitude = string.Empty;
        public string Longitude
        {
            get
            {
                return _Longitude;
            }
            set
            {
                if (value == null)
                {
                    _Longitude = string.Empty;
                }
                else
                {
                    _Longitude = value;
                }
            }
        }
        /// <summary>
        /// AmountTender and AmountChanges are stored independently; the class never computes change
        /// as tendered minus total, so tendering 50 on a 42 total leaves AmountChanges at 0 unless
        /// it is set to 8.
        /// </summary>
        private double? _AmountTender = 0;

        public double? AmountTender
        {
            get
            {
                return _AmountTender;
            }
            set
            {
                if (value == null)
                {
                    _AmountTender = 0;
                }
                else
                {
                    _AmountTender = value;
                }
            }
        }
        private double? _AmountChanges = 0;
        public double? AmountChanges
        {
            get
            {
                return _AmountChanges;
            }
            set
            {
                if (value == null)
                {
                    _AmountChanges = 0;
                }
                else
                {
                    _AmountChanges = value;
                }
            }
        }
        /// <summary>
        /// Both branches store the incoming value, so this behaves as a plain bool property
        /// defaulting to false.
        /// </summary>
        private bool _IsRefundedTip = false;
        public bool IsRefundedTip
        {
            get
            {
                return _IsRefundedTip;
            }
            set
            {
                if (!value)
                {
                    _IsRefundedTip = false;
                }
                else
                {
                    _IsRefundedTip = value;
                }
            }
        }

        private string _Parent_InvoiceNumber = string.Empty;
        public string Parent_InvoiceNumber
        {
            get
            {
                return _Parent_InvoiceNumber;
            }
            set
            {
                if (value == null)
                {
                    _Parent_InvoiceNumber = string.Empty;
                }
                else
                {
                    _Parent_InvoiceNumber = value;
                }
            }
        }
        /// <summary>
        /// Reason and RefundedItemId each hold one string, not a list; null becomes "".
        /// </summary>
        private string _Reason = string.Empty;
        public string Reason
        {
            get
            {
                return _Reason;
            }
            set
            {
                if (value == null)
                {
                    _Reason = string.Empty;
                }
                else
                {
                    _Reason = value;
                }
            }
        }
        private string _RefundedItemId = string.Empty;
        public string RefundedItemId
        {
            get
            {
                return _RefundedItemId;
            }
            set
            {
                if (value == null)
                {
                    _RefundedItemId = string.Empty;
                }
                else
                {
                    _RefundedItemId = value;
                }
            }
        }
        /// <summary>
        /// No initializer, so null until assigned, unlike the string properties.
        /// </summary>
        public List<PaymentDetail> PaymentDetails { get; set; }
        /// <summary>
        /// Account and routing numbers are strings, so leading zeros are kept; null becomes "".
        /// </summary>
        private string _ACCOUNT_NUMBER = string.Empty;
        public string ACCOUNT_NUMBER
        {
            get
            {
                return _ACCOUNT_NUMBER;
            }
            set
            {
                if (value == null)
                {
                    _ACCOUNT_NUMBER = string.Empty;
                }
                else
                {
                    _ACCOUNT_NUMBER = value;
                }
            }
        }
        private string _ROUTING_NUMBER = string.Empty;
        public string ROUTING_NUMBER
        {
            get
            {
                return _ROUTING_NUMBER;
            }
            set
            {
                if (value == null)
                {
                    _ROUTING_NUMBER = string.Empty;
                }
                else
                {
                    _ROUTING_NUMBER = value;
                }
            }
        }
        /// <summary>
        /// Nullable and normalized to 0; nothing here keeps it in step with the non-nullable
        /// ChequeAmount further down.
        /// </summary>
        private double? _CHECK_AMOUNT = 0;
        public double? CHECK_AMOUNT
        {
            get
            {
                return _CHECK_AMOUNT;
            }
            set
            {
                if (value == null)
                {
                    _CHECK_AMOUNT = 0;
                }
                else
                {
                    _CHECK_AMOUNT = value;
                }
            }
        }
        /// <summary>
        /// Null becomes ""; stored without any check.
        /// </summary>
        private string _LoggedInUserName = string.Empty;
        public string LoggedInUserName
        {
            get
            {
                return _LoggedInUserName;
            }
            set
            {
                if (value == null)
                {
                    _LoggedInUserName = string.Empty;
                }
                else
                {
                    _LoggedInUserName = value;
                }
            }
        }

        /// <summary>
        /// Plain auto-properties: IsSubUser defaults to false and Discount to 0, and Discount
        /// cannot hold null.
        /// </summary>
        public bool IsSubUser { get; set; }
        public double Discount { get; set; }
        /// <summary>
        /// Non-nullable, so no null case exists; the zero branch stores the same value as the else
        /// branch, and negative or NaN values are kept as given.
        /// </summary>
        private double _PaidAmount = 0;
        public double PaidAmount
        {
            get
            {
                return _PaidAmount;
            }
            set
            {
                if (value == 0)
                {
                    _PaidAmount = 0;
                }
                else
                {
                    _PaidAmount = value;
                }
            }
        }
        /// <summary>
        /// Not recomputed when PaidAmount or TotalAmount changes; paying 40 on a 100 total leaves
        /// RemainingAmount at whatever was last assigned, not 60.
        /// </summary>
        private double _RemainingAmount = 0;
        public double RemainingAmount
        {
            get
            {
                return _RemainingAmount;
            }
            set
            {
                if (value == 0)
                {
                    _RemainingAmount = 0;
                }
                else
                {
                    _RemainingAmount = value;
                }
            }
        }
        /// <summary>
        /// Same as-given rule as RemainingAmount; not derived from Discount.
        /// </summary>
        private double _RemainingDiscount = 0;
        public double RemainingDiscount
        {
            get
            {
                return _RemainingDiscount;
            }
            set
            {
                if (value == 0)
                {
                    _RemainingDiscount = 0;
                }
                else
                {
                    _RemainingDiscount = value;
                }
            }
        }
        /// <summary>
        /// Same as-given rule; not derived from TaxAmount or PaidTaxAmount.
        /// </summary>
        private double _RemainingTaxAmount = 0;
        public double RemainingTaxAmount
        {
            get
            {
                return _RemainingTaxAmount;
            }
            set
            {
                if (value == 0)
                {
                    _RemainingTaxAmount = 0;
                }
                else
                {
                    _RemainingTaxAmount = value;
                }
            }
        }

        /// <summary>
        /// Separate flag, not worked out from PaidAmount or RemainingAmount.
        /// </summary>
        public bool TotalAmountPaid { get; set; }

        /// <summary>
        /// Set independently of whether SplitItems holds anything.
        /// </summary>
        public bool IsSplitPayment { get; set; }

        /// <summary>
        /// OrderDiscounts, TransactionInfo and TransactionResponseModel are null until assigned.
        /// </summary>
        public List<OrderDiscount> OrderDiscounts { get; set; }
        public TransactionInfoStatus TransactionInfo { get; set; }
        public TransactionResponseModel TransactionResponseModel { get; set; }
        public double ChequeAmount { get; set; }
        /// <summary>
        /// Plain doubles defaulting to 0; nothing checks that they add up to PaidAmount.
        /// </summary>
        public double PaidSubtotalAmount { get; set; }
        public double PaidODAmount { get; set; }
        public double PaidTaxAmount { get; set; }
        public double PaidItemAmount { get; set; }
        public double RemainingSplitItemAmount { get; set; }
    }

}
