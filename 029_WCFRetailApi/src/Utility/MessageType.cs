/*
 * Lists transaction message kinds with None pinned at 0, which is also default(MessageType), and
 * the rest numbered implicitly upward in declaration order.
 */
namespace WCFRetailApi.Utility
{
    public enum MessageType
    {
        None = 0,

        /// <summary>
        /// Counting on from None, CreditSale is 1, CreditReversalRequest 2 and DebitSale 6;
        /// inserting a member anywhere shifts all later values.
        /// </summary>
        CreditSale,
        
        CreditReversalRequest,
        
        CreditRefundRequest,
        
        CreditReversalResponse,
        
        CreditResponse,
        
        DebitSale,
        
        DebitReversalRequest,
        
        DebitrefundRequest,
        
        DebitSaleResponse,
        
        DebitReversalResponse,
        
        CreditCashback,
        
        DebitCashBack,
        
        Cash,
        
        ReferralSale,
        
        CreditTORRequest,
        
        CreditTORResponse,
        
        DebitTORRequest,
        
        DebitTORResponse,
        
        CreditBillInstallment,
        
        CreditBillRecurring,
        
        CreditInitialInstallment,
        
        CreditInitialRecurring,
        
        CashReversalRequest,
        
        CashRefundRequest,
        
        DuplicateRefundorVoid,
        
        /// <summary>
        /// Last member, value 26; new kinds appended after it keep all earlier numbers.
        /// </summary>
        CreditSaleWithTip
    }
}
