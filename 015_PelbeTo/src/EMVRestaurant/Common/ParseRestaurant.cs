namespace EMVRestaurant.Common
{
    using EMVRestaurant.Business;

    /// <summary>
    /// Holds the transaction request parsed from a restaurant sale message (function codes 102 etc.).
    /// </summary>
    public class TransactionParseRestaurant
    {
        public ParadigmGateway.Entities.TransactionRequest objTransactionRequest { get; set; }
    }

    /// <summary>
    /// Holds the card bin request parsed from a sale completion message.
    /// </summary>
    public class SaleCompProcessParseRestaurant
    {
        public GlobalBinRequest objGlobalBinRequest { get; set; }
    }

    /// <summary>
    /// Holds the system trace list request parsed from its message.
    /// </summary>
    public class SysTraceListParseRestaurant
    {
        public SystemTraceListRequest objSystemTraceList { get; set; }
    }

    /// <summary>
    /// Merchant and terminal of a settlement request.
    /// </summary>
    public class SettlementRequest
    {
        public string MID { get; set; }
        public string TID { get; set; }
    }

    /// <summary>
    /// Merchant and terminal of a report request.
    /// </summary>
    public class DateTimeParameter
    {
        public string MID { get; set; }
        public string TID { get; set; }
    }
}
