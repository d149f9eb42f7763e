/*
 * Holds one response record that ties a merchant to a location and entity, with Code, Message and
 * Result kept as text.
 */
namespace ECommerce.Entities
{
    using System;

    public class GetProfitStarAPIResponse_Result
    {
        /// <summary>
        /// MerchantId is a nullable long here, so a response row may carry no merchant at all.
        /// </summary>
        public Nullable<long> MerchantId { get; set; }
        public string LocationId { get; set; }
        public string LocationName { get; set; }
        public string EntityId { get; set; }
        public string Application_Id { get; set; }
        /// <summary>
        /// Code, Message and Result are free strings, so any success test is a text comparison done
        /// by the reader.
        /// </summary>
        public string Code { get; set; }
        public string Message { get; set; }
        public string Transaction_Id { get; set; }
        public string Result { get; set; }
        public string CustServProviderId { get; set; }
    }
}
