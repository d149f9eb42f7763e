using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ParadigmGateway.Entities
{
    /// <summary>
    /// The Datawire session values of one merchant terminal; stored as XML in
    /// DatawireInfo.DatwireXml.
    /// </summary>
    [Serializable]
    public class DatawireEntities
    {
        public DatawireEntities()
        {
            DiscoveryUrls = new List<string>();
            ServiceProviderUrls = new Collection<DatawireServiceUrls>();
        }

        public string AppID { get; set; }
        public string MID { get; set; }
        public string TID { get; set; }
        public string ServiceId { get; set; }
        public string ClientRefId { get; set; }
        public string FirstdataId { get; set; }
        public string DID { get; set; }
        public DateTime TransactionTime { get; set; }
        public DateTime SystemLastUsed { get; set; }
        public string ActiveUrl { get; set; }
        public int MaxNumberOfTransaction { get; set; }
        public int TransactionCount { get; set; }
        public List<string> DiscoveryUrls { get; set; }

        /// <summary>
        /// Service provider endpoints found by service discovery, fastest first once sorted.
        /// </summary>
        public Collection<DatawireServiceUrls> ServiceProviderUrls { get; private set; }

        /// <summary>
        /// Replaces the service provider endpoints.
        /// </summary>
        public void AssignServiceUrl(Collection<DatawireServiceUrls> serviceUrls)
        {
            ServiceProviderUrls = serviceUrls;
        }
    }
}
