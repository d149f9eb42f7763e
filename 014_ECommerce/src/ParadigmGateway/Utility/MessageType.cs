using System;

namespace ParadigmGateway.Utility
{
    /// <summary>
    /// None is 0, the default for an unset field. Later members take implicit values by position,
    /// so add new ones only at the end.
    /// </summary>
    public enum MessageType
    {
        None,
        CreditSale,              //Normal Transaction
        CreditReversalRequest,   //Void request
        CreditRefundRequest,     //Refund Request
        CreditReversalResponse,  //Void response
        CreditResponse,          //Response message
        DebitSale,              //Normal Transaction
        DebitReversalRequest,   //Void request
        DebitrefundRequest,     //Refund Request
        DebitSaleResponse,//Response message
        DebitReversalResponse,  //Void response
        CreditCashback,  //Cashback Credit
        DebitCashBack,   //Cashback Debit
        Cash,   //    CashTransaction
        ReferralSale, //Referral transaction
        CreditTORRequest,    //TOR Credit Request
        CreditTORResponse,    //TOR Credit Response
        DebitTORRequest,    //TOR Debit Request 
        DebitTORResponse,     //TOR Debit Response
        CreditBillInstallment,    //Bill Pay Installment
        CreditBillRecurring,      //Bill  Pay Recurring
        CreditInitialInstallment,  //Initial Installment Plan
        CreditInitialRecurring,    //Initial Recurring
        CashReversalRequest,
        CashRefundRequest ,
        DuplicateRefundorVoid,
        DebitSaleCompletion,
        /// <summary>
        /// Shares the value of CashReversalRequest, so the two compare equal and ToString may
        /// return either name.
        /// </summary>
        Duplicatetransaction=CashReversalRequest   
    }
}
