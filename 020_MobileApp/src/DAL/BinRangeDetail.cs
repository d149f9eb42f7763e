namespace MobileApp.DAL
{
    using System;
    
    public partial class BinRangeDetail
    {
        public int Id { get; set; }
        /// <summary>
        /// BinHeaderId is the foreign key to the parent BinRange header.
        /// </summary>
        public int BinHeaderId { get; set; }
        /// <summary>
        /// The range value is a string, so comparisons are textual and leading zeros are kept.
        /// </summary>
        public string ELVIBEX_CM_BIN { get; set; }
        public string ELVIBEX_PRODUCT_CODE { get; set; }
        public string FILLERDetail { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
    
        public virtual BinRange BinRange { get; set; }
    }
}
