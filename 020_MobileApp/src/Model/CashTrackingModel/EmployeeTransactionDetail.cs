/*
 * Employee totals held as strings: the three money fields start at "0.00", while the check count
 * and last submitted date start null.
 */
namespace MobileApp.Model.CashTrackingModel
{
    public class EmployeeTransactionDetail
    {
        public string TotalCashSale { get; set; } = "0.00";
        public string TotalCheckSale { get; set; } = "0.00";
        public string TotalTipOnCard { get; set; } = "0.00";
        public string NoOfChecks { get; set; }
        public string LastSubmittedDate { get; set; }
    }
}
