/*
 * Holds table 66 as pipe-prefixed strings: a fixed table ID and a debit network ID that starts
 * with a preset value and can be replaced.
 */
using System;
using ParadigmGateway.Utility;

namespace EMVRetail.TransactionEntities.Bit63_Tables
{
    public class Table66
    {
        const string tblId = "|36|36";

        public String TableID { get { return tblId; } }
        private string defaultDebitNetworkID = "|30|30|30|30|30|30";
        public String DebitNetworkID { get { return defaultDebitNetworkID; } set { defaultDebitNetworkID = value; } }
    }
}
