/*
 * Receipt fields, mostly strings, including the date. SystemTrace is a plain int, while IVULotoID
 * and Amount are nullable, so either one may be absent.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class IxdaraReciptInfo
    {
        public string date { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public int SystemTrace { get; set; }
        public Nullable<int> IVULotoID { get; set; }
        public string RecieptNumber { get; set; }
        public string ControlNumber { get; set; }
        public string ItemName { get; set; }
        public Nullable<double> Amount { get; set; }
    }
}
