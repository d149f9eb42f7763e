/*
 * Returns a result and response code as strings, together with the order id and two remaining
 * amounts that read 0 when unset.
 */
namespace EMVRestaurant.Business
{
    public class SaveOrderIdResponseRest
    {
        public string Result { get; set; }
        public string ResponseCode { get; set; }
        public string OrderId { get; set; }
        public decimal RemainingAmount { get; set; }
        public decimal RemainingAmountNT { get; set; }
    }
}
