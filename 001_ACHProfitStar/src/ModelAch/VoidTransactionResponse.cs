/*
 * Reports a void's outcome with Success and Error flags, a response code and message, a reference
 * number, ActualDate and OriginatedAs.
 */
using System;
using System.Runtime.Serialization;

namespace ACHProfitStar.ModelAch
{
    /// <summary>
    /// DataContractSerializer writes only members marked DataMember, so a new property added
    /// without the attribute is left out.
    /// </summary>
    [DataContract]
    public class VoidTransactionResponse
    {
        [DataMember]
        public string ReferenceNumber { get; set; }

        [DataMember]
        public bool Success { get; set; }

        [DataMember]
        public bool Error { get; set; }

        [DataMember]
        public string ResponseCode { get; set; }

        [DataMember]
        public DateTime ActualDate { get; set; }

        [DataMember]
        public string ResponseMessage { get; set; }

        [DataMember]
        public string OriginatedAs { get; set; }

    }
}
