/*
 * Pairs an employee's name and id with a cash-sale total that starts at zero.
 */
namespace MobileApp.Model.CashTrackingModel
{
    public class HouseRegisterEmployee
    {
        public string EmployeeName { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeFirstName { get; set; }
        public double TotalCashSale { get; set; } = 0;
    }
}
