/*
 * Names one transaction by id, merchant and terminal, and adds an app name, a SendVia string and a
 * mobile number.
 */
using System;
using System.Collections.Generic;

namespace DraviVex.Models
{
    public class IxdaraReciptRequest
    {
        public int TransactionID { get; set; }
        public string AppName { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string SendVia { get; set; }
        public string MobileNumber { get; set; }
    }
}
