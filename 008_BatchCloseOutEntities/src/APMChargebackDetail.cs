/*
 * Holds one chargeback detail record, with every field except Id and CreatedOn stored as a string.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public class APMChargebackDetail
    {
        public int Id { get; set; }
        public string RecordType { get; set; }
        public string HierarchyID { get; set; }
        public string HierarchyLevelNo { get; set; }
        public string MerchantID { get; set; }
        public string PaymentScheme { get; set; }
        public string ReceivedDate { get; set; }
        public string SpecialReferenceNumber { get; set; }
        public string ChargebackID { get; set; }
        /// <summary>
        /// The chargeback and the external fee each store their sign and amount as separate
        /// strings, so each signed value needs both parts parsed and combined.
        /// </summary>
        public string ChargebackSign { get; set; }
        public string ChargebackAmount { get; set; }
        public string ChargebackReasonCode { get; set; }
        public string ExternalChargebackFeeSign { get; set; }
        public string ExternalChargebackFeeAmount { get; set; }
        public string Filler { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
