/*
 * Same sale history shape as usp_GetMobileSaleHistoryListByUserID_Result plus IsSplitPayment and
 * IsRefundable, with PascalCase names; all three bool members default to false when not set.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMobileSaleHistoryList_Result
    {
        
        public Nullable<double> TotalAmount { get; set; }

        public bool TotalAmountPaid { get; set; }

        public Nullable<System.DateTime> IssueDate { get; set; }

        public string InvoiceNumber { get; set; }

        public string RecieptNumber { get; set; }

        public string TenderType { get; set; }

        public string CardNumber { get; set; }

        public bool IsSplitPayment { get; set; }
        public bool IsRefundable { get; set; }
    }
}
