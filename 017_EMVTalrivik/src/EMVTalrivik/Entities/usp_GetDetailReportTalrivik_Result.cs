/*
 * One detail-report line: transaction type, optional date and time, trace number, issuer name,
 * card-number digits and amount. SystemTrace and Amount read 0 when unset.
 */
namespace EMVTalrivik.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class usp_GetDetailReportTalrivik_Result
    {
        public string TransactionType { get; set; }
        public Nullable<System.DateTime> TranDatetime { get; set; }
        public int SystemTrace { get; set; }
        public string CardIssuerName { get; set; }
        public string CardNumberDigits { get; set; }
        public double Amount { get; set; }
    }
}
