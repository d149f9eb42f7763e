/*
 * Describes one submitted transaction for a register: user and parent ids, created and invoice
 * times held as strings, amounts, receipt and invoice numbers, tender type and employee name.
 */
namespace MobileApp.Model.CashTrackingModel
{
    public class SubmittedTransactionResponse
    {
        public int RegisterId { get; set; }
        public int ParentUserId { get; set; }
        public int UserId { get; set; }
        public bool IsSubUser { get; set; }
        public string CreatedDateTime { get; set; }
        public string InvoiceUTCDateTime { get; set; }
        /// <summary>
        /// Both amounts start at zero, so an unset amount reads as 0.
        /// </summary>
        public double PaidAmount { get; set; } = 0;
        public double TotalTipOnCard { get; set; } = 0;
        public string ReceiptNumber { get; set; }
        public string InvoiceNumber { get; set; }
        public string TenderType { get; set; }
        public string EmployeeName { get; set; }
    }
}
