/*
 * Records one API response per merchant and location, with result, code and message kept as text.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class SalesforceAPIResponse
    {
        public long ID { get; set; }
        public long? MerchantId { get; set; }
        public string Result { get; set; }
        public string Transaction_Id { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
        public string Application_Id { get; set; }
        public DateTime? CreatedDate { get; set; }
        public bool IsActive { get; set; }

        public int? LocationNumber { get; set; }

        /// <summary>
        /// Held beside the nullable MerchantId; this class does not set either one from the other.
        /// </summary>
        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
