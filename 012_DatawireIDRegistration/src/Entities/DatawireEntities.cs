/*
 * Holds the Datawire session values of one terminal as a plain serializable class.
 * GenericHandler.AddUpdateDatawireValues turns it into XML with XmlSerializer, and
 * GenerateDataWireXml reads AppID, MID, TID, ClientRefId, DID and ServiceId from it to build
 * requests.
 */
using System;
using System.Collections.Generic;

namespace DatawireIDRegistration.Entities
{
    /// <summary>
    /// The Datawire session values of one merchant terminal; stored as XML in DatawireInfo.DatwireXml.
    /// </summary>
    [Serializable]
    public class DatawireEntities
    {
        public DatawireEntities()
        {
            // The list starts empty rather than null, so callers can add URLs without a null
            // check.
            DiscoveryUrls = new List<string>();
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
        public List<string> DiscoveryUrls { get; set; }
    }
}
