/*
 * Plain record for one report line with a nullable timestamp, transaction type, card issuer and
 * number, a required int trace number and a nullable double amount.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
    public class usp_voidFromDigitsReportRetail_Result
    {
        public Nullable<System.DateTime> TransactionDateTime { get; set; }
        public string TransactionType { get; set; }
        public string CardIssuer { get; set; }
        public string CardNumber { get; set; }
        public int SystemTrace { get; set; }
        public Nullable<double> AmountOfTransaction { get; set; }
    }
}
