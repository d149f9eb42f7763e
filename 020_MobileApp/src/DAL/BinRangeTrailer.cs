namespace MobileApp.DAL
{
    using System;
    
    public partial class BinRangeTrailer
    {
        public int Id { get; set; }
        public int BinRangeHeaderId { get; set; }
        public string DF_TRL_RECORD_TYPE { get; set; }
        public string DF_TRL_RECORD_DATE { get; set; }
        public string DF_TRL_TIME { get; set; }
        public string DF_TRL_FILE_ID { get; set; }
        public string DF_TRL_FILE_NAME { get; set; }
        public string DF_TRL_RECIPIENT_KEY { get; set; }
        /// <summary>
        /// The record count is a string, so checking it against the number of detail rows needs
        /// parsing first, such as int.Parse("12") giving 12.
        /// </summary>
        public string DF_TRL_RECORD_COUNT { get; set; }
        public string FILLER { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public Nullable<System.DateTime> UpdatedOn { get; set; }
    
        public virtual BinRange BinRange { get; set; }
    }
}
