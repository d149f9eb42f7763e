/*
 * Stores one verification response as short string fields, together with contact, document,
 * merchant and timing data and an optional score-card id with its navigation reference. Most
 * values are nullable, but LocationNumber and SchedulerRunDate are not, so an unassigned instance
 * reads 0 and DateTime.MinValue.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class ConsumerKYCResponse
    {
        public long ID { get; set; }
        public string user { get; set; }
        public string upr { get; set; }
        public Nullable<long> EdnaScoreCardID { get; set; }
        public string frn { get; set; }
        public string frp { get; set; }
        public string frd { get; set; }
        public string arpr { get; set; }
        public string mtid { get; set; }
        public string state { get; set; }
        public string tid { get; set; }
        public string erd { get; set; }
        public string res { get; set; }
        public string rcd { get; set; }
        public string EmailAddress { get; set; }
        public string MerchantPhone { get; set; }
        public string KYCType { get; set; }
        public Nullable<int> OwnershipCount { get; set; }
        public Nullable<System.DateTime> LastVerificationDate { get; set; }
        public string DocumentType { get; set; }
        public Nullable<long> MerchantId { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public int LocationNumber { get; set; }
        public System.DateTime SchedulerRunDate { get; set; }
        public Nullable<bool> IsManualKYC { get; set; }
    
        /// <summary>
        /// The score-card id and this reference are separate properties, so assigning one does not
        /// update the other within this class.
        /// </summary>
        public virtual EdnaScoreCard EdnaScoreCard { get; set; }
    }
}
