namespace MobileApp.DAL
{
    using System;

    /// <summary>
    ///     Defines Entity Frameworks version of the GiftCardSaleDetails class
    /// </summary>
    public class GiftCardSaleDetails
    {
        /// <summary>
        /// Property ID
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Property InvoiceID
        /// </summary>
        public Nullable<int> InvoiceID { get; set; }

        /// <summary>
        /// Property InvoiceNumber
        /// </summary>
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Property GiftCardNumber
        /// </summary>
        public string GiftCardNumber { get; set; }

        /// <summary>
        /// Property Amount
        /// </summary>
        public Nullable<double> Amount { get; set; }

        /// <summary>
        /// Property Type
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Property CreatedDateTime
        /// </summary>
        public Nullable<System.DateTime> CreatedDateTime { get; set; }

        /// <summary>
        /// Property UserID
        /// </summary>
        public Nullable<int> UserID { get; set; }

        /// <summary>
        /// Property TransactionId
        /// </summary>
        public Nullable<int> TransactionId { get; set; }

        /// <summary>
        /// Property InvoiceDetails
        /// </summary>
        public virtual InvoiceDetails InvoiceDetails { get; set; }
    }
}
