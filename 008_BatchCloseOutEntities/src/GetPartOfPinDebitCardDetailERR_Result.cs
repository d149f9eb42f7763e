/*
 * Holds a fee-type label and a nullable total for each of three PIN debit fee kinds, so an unset
 * total reads null rather than 0.
 */
using System;


namespace BatchCloseOut.Entities
{
    public class GetPartOfPinDebitCardDetailERR_Result
    {
        public string ATMDebitPinLess_TypeOfFee { get; set; }
        public Nullable<decimal> ATMDebitPinLess_TotalFee { get; set; }
        public string ATMDebitPinSignature_TypeOfFee { get; set; }
        public Nullable<decimal> ATMDebitPinSignature_TotalFee { get; set; }
        public string ATMDebitPinNetworkFee_TypeOfFee { get; set; }
        public Nullable<decimal> ATMDebitPinNetworkFee_TotalFee { get; set; }
    }
}
