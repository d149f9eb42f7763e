namespace BatchCloseOut.Entities
{
    public partial class Officer
    {
        /// <summary>
        /// Officer tied to one MerchantProductOrService through ProductorServiceId.
        /// </summary>
        public long ID { get; set; }
        public long ProductorServiceId { get; set; }
        public string OfficersName { get; set; }
        public string OfficersStreetAddress { get; set; }
        public string OfficersMailingAddress { get; set; }
    
        /// <summary>
        /// Navigation property matching ProductorServiceId.
        /// </summary>
        public virtual MerchantProductOrService MerchantProductOrService { get; set; }
    }
}
