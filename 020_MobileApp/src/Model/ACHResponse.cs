/*
 * Result of an ACH request. The result, the transaction info id, the result id and the error are
 * all strings.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ACHResponse
    {
        public string Result { get; set; }
        public string ACHTransactionInfoID { get; set; }
        public string ResultId { get; set; }
        public string Error { get; set; }
    }
}
