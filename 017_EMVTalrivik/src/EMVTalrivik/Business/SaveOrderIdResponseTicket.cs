/*
 * Plain settable data: a result text, a response code, an order id, and two remaining amounts that
 * default to 0.
 */
namespace EMVTalrivik.Business
{
    public class SaveOrderIdResponseTicket
    {
        public string Result { get; set; }
        public string ResponseCode { get; set; }
        public string OrderId { get; set; }
        public decimal RemainingAmount { get; set; }
        public decimal RemainingAmountNT { get; set; }
    }
}
