/*
 * Plain property bags for a batch record and a flattened report row, with no logic of their own.
 * Any checks or arithmetic happen where they are filled or read. RootObject wraps a status,
 * merchant strings and one BatchModel. BatchModel nests BatchDetails, which holds per-category
 * totals, per-employee Element rows and per-card Element2 rows. BatchResponse repeats the wrapper
 * and batch fields on one level and adds scalar slots for the same totals, so each instance
 * carries only one employee row and one card row.
 */
using System.Collections.Generic;
using System.Web;

namespace CashService.TransactionEntities
{
    /// <summary>
    /// firstGatewayTxId and lastGatewayTxId are separate ints with nothing tying them together.
    /// totalBatchAmount and txCount are ints too, so a value that is never set reads as 0 rather
    /// than null.
    /// </summary>
    public class BatchModel
    {
        public string id { get; set; }
        public int lastGatewayTxId { get; set; }
        public int accountId { get; set; }
        public int firstGatewayTxId { get; set; }
        public string batchType { get; set; }
        public string state { get; set; }
        public BatchDetails batchDetails { get; set; }
        public int merchantId { get; set; }
        public int totalBatchAmount { get; set; }
        public int txCount { get; set; }
    }
    /// <summary>
    /// Refunds, GiftCardCashOuts, Tips, Net, GiftCardLoads, Tax and Sales are identical count/total
    /// int pairs. They are kept as separate classes so each BatchTotals property has its own type,
    /// and changing one leaves the others as they are.
    /// </summary>
    public class Refunds
    {
        public int count { get; set; }
        public int total { get; set; }
    }

    public class GiftCardCashOuts
    {
        public int count { get; set; }
        public int total { get; set; }
    }

    public class Tips
    {
        public int count { get; set; }
        public int total { get; set; }
    }

    public class Net
    {
        public int count { get; set; }
        public int total { get; set; }
    }

    public class GiftCardLoads
    {
        public int count { get; set; }
        public int total { get; set; }
    }

    public class Tax
    {
        public int count { get; set; }
        public int total { get; set; }
    }

    public class Sales
    {
        public int count { get; set; }
        public int total { get; set; }
    }


    /// <summary>
    /// Each of the seven category properties is a reference that stays null until assigned, so a
    /// reader has to check it before touching count or total.
    /// </summary>
    public class BatchTotals
    {
        public Refunds refunds { get; set; }
        public GiftCardCashOuts giftCardCashOuts { get; set; }
        public Tips tips { get; set; }
        public Net net { get; set; }
        public GiftCardLoads giftCardLoads { get; set; }
        public Tax tax { get; set; }
        public Sales sales { get; set; }
    }

    /// <summary>
    /// The numbered twins used under Element differ from the batch-level pairs only in total being
    /// a nullable decimal. An unset total is null here, while the int total in BatchTotals would
    /// read as 0.
    /// </summary>
    public class GiftCardCashOuts2
    {
        public int count { get; set; }
        public decimal? total { get; set; }
    }

    public class GiftCardLoads2
    {
        public int count { get; set; }
        public decimal? total { get; set; }
    }



    public class Tax2
    {
        public int count { get; set; }
        public decimal? total { get; set; }
    }

    public class Sales2
    {
        public int count { get; set; }
        public decimal? total { get; set; }
    }

    public class Refunds2
    {
        public int count { get; set; }
        public decimal? total { get; set; }
    }

    public class Tips2
    {
        public int count { get; set; }
        public decimal? total { get; set; }
    }

    public class Net2
    {
        public int count { get; set; }
        public decimal? total { get; set; }
    }
    /// <summary>
    /// One employee's row: employeeId and employeeName sit beside seven category pairs that use the
    /// nullable-decimal types.
    /// </summary>
    public class Element
    {
        public string employeeId { get; set; }
        public GiftCardCashOuts2 giftCardCashOuts { get; set; }
        public GiftCardLoads2 giftCardLoads { get; set; }
        public Tax2 tax { get; set; }
        public Sales2 sales { get; set; }
        public Refunds2 refunds { get; set; }
        public Tips2 tips { get; set; }
        public Net2 net { get; set; }
        public string employeeName { get; set; }
    }

    public class ServerTotals
    {
        public List<Element> elements { get; set; }
    }
    /// <summary>
    /// One card row with its own count and nullable total. Nothing in these classes keeps cardType
    /// values unique across a CardTotals list.
    /// </summary>
    public class Element2
    {
        public int count { get; set; }
        public decimal? total { get; set; }
        public string cardType { get; set; }
    }
    public class CardTotals
    {
        public List<Element2> elements { get; set; }
    }

    /// <summary>
    /// serverTotals and cardTotals wrap lists that may be null or empty. openTabs and openTips are
    /// plain ints that default to 0.
    /// </summary>
    public class BatchDetails
    {
        public BatchTotals batchTotals { get; set; }
        public ServerTotals serverTotals { get; set; }
        public int openTabs { get; set; }
        public CardTotals cardTotals { get; set; }
        public int openTips { get; set; }
    }
    /// <summary>
    /// message and result are typed object, so they can hold any value, while BatchResponse types
    /// the same names as string. Copying from one to the other therefore needs a conversion.
    /// </summary>
    public class RootObject
    {
        public object message { get; set; }
        public object result { get; set; }
        public bool success { get; set; }
        public string reason { get; set; }
        public string Clover_MerchantID { get; set; }
        public string Merchant_Name { get; set; }
        public string Merchant_Address { get; set; }
        public string Merchant_PhoneNumber { get; set; }
        public BatchModel batch { get; set; }
        public string app_type { get; set; }
        public string MerchantID { get; set; }
    }

    /// <summary>
    /// Flattens RootObject, BatchModel and BatchDetails into one level. The batch-level totals are
    /// decimal?, while the server totals and cardTotals are int, so moving an Element value into a
    /// server slot needs an explicit cast and a choice for null. For example, a null sales total
    /// has no int form without a default.
    /// </summary>
    public class BatchResponse
    {
        public string message { get; set; }
        public string result { get; set; }
        public bool success { get; set; }
        public string MerchantID { get; set; }
        public string reason { get; set; }
        public string Clover_MerchantID { get; set; }
        public string Merchant_Name { get; set; }
        public string Merchant_Address { get; set; }
        public string Merchant_PhoneNumber { get; set; }
        public string app_type { get; set; }
        public string id { get; set; }
        public int lastGatewayTxId { get; set; }
        public int accountId { get; set; }
        public int firstGatewayTxId { get; set; }
        public string batchType { get; set; }
        public string state { get; set; }
        public int merchantId { get; set; }
        public decimal? totalBatchAmount { get; set; }
        public int txCount { get; set; }
        public int batchrefundsCount { get; set; }
        public decimal? batchrefundstotal { get; set; }
        public int batchrgiftCardCashOutsCount { get; set; }
        public decimal? batchgiftCardCashOutstotal { get; set; }
        public int batchtipsCount { get; set; }
        public decimal? batchtipstotal { get; set; }
        public int batchnetundsCount { get; set; }
        public decimal? batchnetundstotal { get; set; }

        public int batchrgiftCardLoadsCount { get; set; }
        public decimal? batchgiftCardLoadstotal { get; set; }
        public int batchtaxCount { get; set; }
        public decimal? batchtaxtotal { get; set; }
        public int batchsalesCount { get; set; }
        public decimal? batchsalesundstotal { get; set; }

        /// <summary>
        /// These employee fields, together with the server fields below, have room for only one
        /// Element's values per instance.
        /// </summary>
        public string employeeId { get; set; }
        public string employeeName { get; set; }

        //ServerTotal -Elements
        public int serverrefundsCount { get; set; }
        public int serverrefundstotal { get; set; }
        public int serverrgiftCardCashOutsCount { get; set; }
        public int servergiftCardCashOutstotal { get; set; }
        public int servertipsCount { get; set; }
        public int servertipstotal { get; set; }
        public int servernetundsCount { get; set; }
        public int servernetundstotal { get; set; }

        public int serverrgiftCardLoadsCount { get; set; }
        public int servergiftCardLoadstotal { get; set; }
        public int servertaxCount { get; set; }
        public int servertaxtotal { get; set; }
        public int serversalesCount { get; set; }
        public int serversalesundstotal { get; set; }

        //CardTotal Elements
        public int cardCount { get; set; }
        /// <summary>
        /// cardCount, cardTotals and cardType likewise hold one Element2 at a time. This cardTotals
        /// is an int, unlike the CardTotals class of the same name.
        /// </summary>
        public int cardTotals { get; set; }
        public string cardType { get; set; }

        public int openTabs { get; set; }

        public int openTips { get; set; }
    }
}
