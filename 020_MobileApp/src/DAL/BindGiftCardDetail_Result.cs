namespace MobileApp.DAL
{
    using System;
    
    public partial class BindGiftCardDetail_Result
    {
        public long ID { get; set; }
        public long UserID { get; set; }
        public string GiftCardNumber { get; set; }
        /// <summary>
        /// Held as an int, a PIN loses leading zeros, so "0123" comes back as 123.
        /// </summary>
        public Nullable<int> GiftCardPin { get; set; }
        public Nullable<decimal> AssignedAmount { get; set; }
        public Nullable<bool> IsAssigned { get; set; }
    }
}
