/*
 * One report line: a nullable double amount, an int trace number and a type string.
 */
using System.Web;

namespace CashService.TransactionEntities
{
    public class DetailReportResponse
    { 
        public double? TotalAmount { get; set; }
        public int SystemTrace { get; set; }
        public string TransactionType { get; set; }


    }
}
