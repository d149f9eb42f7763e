/*
 * Captures one merchant's signed agreement (signature and initial values, signer name, IP address,
 * timestamp, agreement flag and submission date), linked to MerchantBasicInformation.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class MerchantSignature
    {
        public long ID { get; set; }
        public long MerchantId { get; set; }
        public string MerchantSign { get; set; }
        public string Initial { get; set; }
        public string Name { get; set; }
        public string MerchantInitialSign { get; set; }
        public string IPAddress { get; set; }
        /// <summary>
        /// Timestamp is a nullable long kept separate from SubmittedDate. This class neither
        /// converts between them nor defines the unit.
        /// </summary>
        public Nullable<long> Timestamp { get; set; }
        public bool IsAgreed { get; set; }
        public Nullable<int> LocationNumber { get; set; }
        public Nullable<System.DateTime> SubmittedDate { get; set; }
        public bool IsSignatureCroped { get; set; }
        public string MerchantLastSign { get; set; }
    
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
