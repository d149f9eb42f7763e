/*
 * One check within a cash count; its amount is kept as text, not as a number.
 */
namespace MobileApp.Model.CashTrackingModel
{
    public class CheckDetails
    {
        public int CheckId { get; set; }
        public int CashCountId { get; set; }
        public string CheckNumber { get; set; }
        public string CheckAmount { get; set; }
    }
}
