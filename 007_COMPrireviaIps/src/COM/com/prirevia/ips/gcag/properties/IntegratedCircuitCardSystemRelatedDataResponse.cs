using System;
using System.Xml.Serialization;

namespace COM.com.prirevia.ips.gcag.properties {
    ///<summary>
    /// This class was intended as a wrapper/utility class to parse ICC system related data
    /// which is an optional data element for the Authorization Response Message.
    /// </summary>
    public class IntegratedCircuitCardSystemRelatedDataResponse {

        // 82A714-82A713-82A709-9F36
        public String IssuerAuthenticationData { get; set; }

        // 82A0D2
        public String IccHeaderVersionName {get;set;}

        // 82A0D2
        public String IccHeaderVersionNumber {get;set;}

        // 71
        public String IssuerScriptData {get;set;}

        // 8A
        public String AuthorizationResponseCode {get;set;}

        // 91
        public String AuthorizationResponseCryptogram {get;set;}
    }
}
