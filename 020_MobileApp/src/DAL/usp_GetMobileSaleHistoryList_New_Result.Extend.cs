/*
 * Holds one sale history entry with most member names in lower case, and C# member names are
 * case-sensitive, so code referring to them must use this exact casing. Amounts mix types:
 * totalamount is double? while paidamount and the three Total...PaidAmount members are decimal?.
 * The three bool flags default to false; IssueDate and ConvertedIssueDate are separate nullable
 * dates.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetMobileSaleHistoryList_New_Result
    {
        public Nullable<double> totalamount { get; set; }

        public bool totalamountpaid { get; set; }

        public Nullable<System.DateTime> IssueDate { get; set; }

        public Nullable<System.DateTime> ConvertedIssueDate { get; set; }

        public string invoicenumber { get; set; }

        public string recieptnumber { get; set; }

        public string tendertype { get; set; }

        public string cardnumber { get; set; }

        public bool issplitpayment { get; set; }

        public bool isrefundable { get; set; }

        public Nullable<decimal> paidamount { get; set; }

        public string OrderStatus { get; set; }

        public Nullable<decimal> TotalPaidAmount { get; set; }

        public Nullable<decimal> TotalRefundPaidAmount { get; set; }

        public Nullable<decimal> TotalVoidedPaidAmount { get; set; }

        public string InvoicePaymentStatus { get; set; }
    }
}
