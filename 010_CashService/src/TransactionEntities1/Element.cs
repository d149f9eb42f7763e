/*
 * Plain data classes for serializer mapping of a payment-list payload. RootObject holds a list of
 * elements entries, each describing one payment with its order, device, tender, employee, amounts,
 * refunds and optional card transaction. Element wraps an array of the same entry type, and
 * StatusResponse carries a status code, status and message. The classes hold no logic; the
 * lowercase property names are what a name-based serializer would bind to, so renaming them
 * changes the mapping.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using static System.Net.WebRequestMethods;

namespace CashService.TransactionEntities1
{
    public class Element
    {
        /// <summary>
        /// An array here, while RootObject.elements is a List; both hold the same elements entry
        /// type.
        /// </summary>
        public elements[] elements { get; set; }
    }

    public class Employee
    {
        public string id { get; set; }
    }

    public class Device
    {
        public string id { get; set; }
    }

    public class Element2
    {
        public string href { get; set; }
        public string id { get; set; }
    }

    public class Customers
    {
        public List<Element2> elements{ get; set; }
    }

    public class Order
    {
        public string href { get; set; }
        public string id { get; set; }
        public string currency { get; set; }
        public Employee employee { get; set; }
        /// <summary>
        /// Nullable, so an order without a total can be told apart from a total of 0.
        /// </summary>
        public decimal? total { get; set; }
        public string note { get; set; }
        public bool taxRemoved { get; set; }
        public bool isVat { get; set; }
        public string state { get; set; }
        public bool manualTransaction { get; set; }
        public bool groupLineItems { get; set; }
        public bool testMode { get; set; }
        public string payType { get; set; }
        /// <summary>
        /// The three order timestamps are typed as object and accept any value shape, while the
        /// matching timestamps on elements are strings.
        /// </summary>
        public object createdTime { get; set; }
        public object clientCreatedTime { get; set; }
        public object modifiedTime { get; set; }
        public Device device { get; set; }
        public Customers customers { get; set; }
    }
    /// <summary>
    /// No other class in this file refers to Note; its amounts are decimals and Trace is an int.
    /// </summary>
    public class Note
    {
        public decimal Subtotal { get; set; }
        public decimal NonTaxable { get; set; }
        public int Trace { get; set; }
        public decimal StateTax { get; set; }
        public decimal MunTax { get; set; }
    }
    public class Device2
    {
        public string id { get; set; }
    }

    public class Tender
    {
        public string href { get; set; }
        public string id { get; set; }
        public bool editable { get; set; }
        public string labelKey { get; set; }
        public string label { get; set; }
        public bool opensCashDrawer { get; set; }
        public bool enabled { get; set; }
        public bool visible { get; set; }
    }

    public class Employee2
    {
        public string id { get; set; }
    }
    
    public class Refunds
    {
        /// <summary>
        /// Refund entries are untyped objects, so callers must inspect their shape themselves.
        /// </summary>
        public List<object> elements { get; set; }
    }
    public class PaymentRef
    {
        public string id { get; set; }
    }

    public class Extra
    {
        public string common { get; set; }
        public string func { get; set; }
        public string authorizingNetworkName { get; set; }
        public string athNtwkId { get; set; }
        public string cvmResult { get; set; }
        public string card { get; set; }
        public string tkntype { get; set; }
        public string exp { get; set; }
        public string verification { get; set; }
    }
    public class CardTransaction
    {
        public PaymentRef paymentRef { get; set; }
        public string cardType { get; set; }
        public string entryType { get; set; }
        public string first6 { get; set; }
        public string last4 { get; set; }
        public string type { get; set; }
        public string authCode { get; set; }
        public string referenceId { get; set; }
        public string transactionNo { get; set; }
        public string state { get; set; }
        public Extra extra { get; set; }
        public string cardholderName { get; set; }
    }

    /// <summary>
    /// One payment entry; this lowercase class is the element type of both Element.elements and
    /// RootObject.elements.
    /// </summary>
    public class elements
    {
        public string id { get; set; }
        public Order order { get; set; }
        public Device2 device { get; set; }
        public Tender tender { get; set; }
        public decimal? amount { get; set; }
        public decimal? taxAmount { get; set; }
        /// <summary>
        /// A plain int, so it is 0 when unset, unlike the nullable amount, taxAmount and tipAmount
        /// decimals and the nullable cashbackAmount.
        /// </summary>
        public int cashTendered { get; set; }
        public Employee2 employee { get; set; }
        public string createdTime { get; set; }
        public string clientCreatedTime { get; set; }
        public string modifiedTime { get; set; }
        public string result { get; set; }
        public Refunds refunds { get; set; }
        public decimal? tipAmount { get; set; }
        public int? cashbackAmount { get; set; }
        public bool? offline { get; set; }
        /// <summary>
        /// Reference type, so it stays null for an entry without card details.
        /// </summary>
        public CardTransaction cardTransaction { get; set; }
    }

    public class RootObject
    {
        public List<elements> elements { get; set; }
        public string href { get; set; }
    }
    
    /// <summary>
    /// All three members are strings, so codes are carried as text.
    /// </summary>
    public class StatusResponse
    {
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public string Message { get; set; }
    }


}
