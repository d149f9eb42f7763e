/*
 * Minimal ACH transaction input: account number, routing number, account type and a double cheque
 * amount.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class AchTransactionRequest
    {
        public string AccountNumber { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountType { get; set; }
        /// <summary>
        /// A double, whereas ACHRequest keeps its check amount as a string.
        /// </summary>
        public double ChequeAmount { get; set; }
    }
}
