namespace EMVTalrivik.Business
{
    /// <summary>
    /// Card number whose bin range is looked up for a ticket-only request.
    /// </summary>
    public class GlobalBinRequest
    {
        public string CardNumber { get; set; }
    }
}
