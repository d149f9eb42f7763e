namespace ParadigmGateway.Utility
{
    /// <summary>
    /// Ticket-only (TalriVik) request types, as carried in the request's TalriVik type tag.
    /// OpenTicket and CloseTicket are the codes 501 and 502 that the ticket requests use. The codes
    /// of ServeLess, Tab, Total, Close, Item and Refund are not in the repository; they hold values
    /// no request carries, so they select nothing until their real codes are set here.
    /// </summary>
    public enum TalriVikEncodedFunction
    {
        OpenTicket = 501,
        CloseTicket = 502,
        ServeLess = -1,
        Tab = -2,
        Total = -3,
        Close = -4,
        Item = -5,
        Refund = -6
    }
}
