/*
 * Saved push-token record with a long Id, the RequestId, and nullable creation date and deleted
 * flag.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ApplePushTokenDetailsResponseData
    {
        public long Id { get; set; }
        public DateTime? CreatedDate { get; set; }
        public bool? IsDeleted { get; set; }
        public string RequestId { get; set; }
    }
}
