/*
 * Pairs one register's details with a list of FinalCashCountRequest counts.
 */
using System.Collections.Generic;

namespace MobileApp.Model.CashTrackingModel
{
    public class GetPastCountResponseData
    {
        public RegisterDetail registerDetails { get; set; }
        public List<FinalCashCountRequest> FinalCashCountDetail { get; set; }
    }
}
