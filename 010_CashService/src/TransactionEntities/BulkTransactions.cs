/*
 * Shapes for a bulk void-and-refund request and for refund records with the references they carry.
 * BulkVoidRefundRequest stands alone. RefundElement holds a list of Refundelements, each pointing
 * at an OrderRef and a Payment that nest further link objects. All members are auto-properties
 * with no logic.
 */
using System.Collections.Generic;
using System.Web;

namespace CashService.TransactionEntities
{
    /// <summary>
    /// Payment ids appear twice: as the arrays voided_payments and refunded_payments, and as the
    /// strings voided_transactions and refunded_transactions. Nothing here keeps the array and
    /// string forms in step.
    /// </summary>
    public class BulkVoidRefundRequest
    {
        public string AppVersionName { get; set; }
        public string AppVersionNumber { get; set; }
        public string[] voided_payments { get; set; } 
        public string[] refunded_payments { get; set; }
        public string ResponseCode { get; set; }

        public string voided_transactions { get; set; }
        public string refunded_transactions { get; set; }
        public string UserName { get; set; }
    }
    /// <summary>
    /// The list stays null until assigned, so a missing list and an empty one are distinct states.
    /// </summary>
    public class RefundElement
    {

        public List<Refundelements> elements { get; set; }
    }


    /// <summary>
    /// Orders, Employee and Device are link objects holding an href, and all but Orders also hold
    /// an id.
    /// </summary>
    public class Orders
    {
        public string href { get; set; }
    }

    public class Employee
    {
        public string href { get; set; }
        public string id { get; set; }
        public Orders orders { get; set; }
    }

    public class Device
    {
        public string href { get; set; }
        public string id { get; set; }
    }

    /// <summary>
    /// total is an int and the three time fields are longs, with no unit fixed here. state and
    /// payType are free strings.
    /// </summary>
    public class OrderRef
    {
        public string href { get; set; }
        public string id { get; set; }
        public string currency { get; set; }
        public Employee employee { get; set; }
        public int total { get; set; }
        public string note { get; set; }
        public bool taxRemoved { get; set; }
        public bool isVat { get; set; }
        public string state { get; set; }
        public bool manualTransaction { get; set; }
        public bool groupLineItems { get; set; }
        public bool testMode { get; set; }
        public string payType { get; set; }
        public long createdTime { get; set; }
        public long clientCreatedTime { get; set; }
        public long modifiedTime { get; set; }
        public Device device { get; set; }
    }

    /// <summary>
    /// Device2 has only an id, while Device3 also has an href. They are unrelated types, so one
    /// cannot be assigned to a property typed as the other; the same holds for Employee, Employee2
    /// and Employee3.
    /// </summary>
    public class Device2
    {
        public string id { get; set; }
    }

    public class Order
    {
        public string id { get; set; }
    }

    public class Device3
    {
        public string href { get; set; }
        public string id { get; set; }
    }

    public class Tender
    {
        public string href { get; set; }
        public string id { get; set; }
    }

    public class Orders2
    {
        public string href { get; set; }
    }

    public class Employee2
    {
        public string href { get; set; }
        public string id { get; set; }
        public Orders2 orders { get; set; }
    }

    /// <summary>
    /// The five amount fields are separate ints, and nothing here derives one from another. result
    /// is a free string.
    /// </summary>
    public class Payment
    {
        public string id { get; set; }
        public Order order { get; set; }
        public Device3 device { get; set; }
        public Tender tender { get; set; }
        public int amount { get; set; }
        public int tipAmount { get; set; }
        public int taxAmount { get; set; }
        public int cashbackAmount { get; set; }
        public int cashTendered { get; set; }
        public Employee2 employee { get; set; }
        public long createdTime { get; set; }
        public long clientCreatedTime { get; set; }
        public long modifiedTime { get; set; }
        public bool offline { get; set; }
        public string result { get; set; }
    }

    public class Employee3
    {
        public string id { get; set; }
    }

    public class OverrideMerchantTender
    {
        public string href { get; set; }
        public string id { get; set; }
    }

    /// <summary>
    /// amount, taxAmount and tipAmount are stored apart from the linked Payment's amounts. voided
    /// is a bool that defaults to false.
    /// </summary>
    public class Refundelements
    {
        public string id { get; set; }
        public OrderRef orderRef { get; set; }
        public Device2 device { get; set; }
        public int amount { get; set; }
        public int taxAmount { get; set; }
        public int tipAmount { get; set; }
        public long createdTime { get; set; }
        public long clientCreatedTime { get; set; }
        public Payment payment { get; set; }
        public Employee3 employee { get; set; }
        public OverrideMerchantTender overrideMerchantTender { get; set; }
        public bool voided { get; set; }
    }




}
