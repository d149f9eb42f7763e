namespace CalvoVia.Utility
{
    /// <summary>
    /// Transaction kinds; compared by name against TransactionResponseModel.TransactionType.
    /// </summary>
    public enum MessageType
    {
        CreditSale,
        CreditReversalRequest,
        CreditRefundRequest,
        DebitSale,
        DebitReversalRequest,
        CreditCashback,
        DebitCashBack,
        Cash,
        ReferralSale,
        CashReversalRequest,
        CashRefundRequest
    }
}
