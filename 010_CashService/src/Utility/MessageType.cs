namespace CashService.Utility
{
    /// <summary>
    /// Cash message types as the terminals send them: 1 sale, 2 void, 3 refund; 4 marks a request
    /// whose sale was already voided or refunded.
    /// </summary>
    public enum MessageType
    {
        Cash = 1,
        CashReversalRequest = 2,
        CashRefundRequest = 3,
        CashRefundResponse = 4
    }
}
