/*
 * Entity row tying a MerchantId to a HighestTicket string, with a virtual navigation that Entity
 * Framework can lazy-load.
 */
namespace ElvibexCertification.DAL
{
    using System;

    public partial class MerchantTransaction
    {
        public long ID { get; set; }

        public long MerchantId { get; set; }

        public string HighestTicket { get; set; }

        public virtual MerchantBasicInformation MerchantBasicInformation { get; set; }
    }
}
