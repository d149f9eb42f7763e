namespace ElvibexCertification.DAL
{
    using System;

    /// <summary>
    /// Columns of TransactionInfo that the restaurant and ticket databases carry besides the ones the certification service reads.
    /// </summary>
    public partial class TransactionInfo
    {
        public string AcquirerRefData { get; set; }
        public Nullable<decimal> TipAmount { get; set; }
        public string RequestFrom { get; set; }
        public string ICCData { get; set; }
        public Nullable<bool> IsNlga { get; set; }
    }
}
