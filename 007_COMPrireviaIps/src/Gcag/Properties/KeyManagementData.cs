/*
 * Auto-properties for the key management block that AuthorizationRequestProperties creates; all
 * values, Ids included, are settable and start null.
 */
namespace Com.Prirevia.Ips.Gcag.Properties
{
    public class KeyManagementData
    {

        public string VLI { get; set; }

        public string PrimaryId { get; set; }

        public string SecondaryId { get; set; }


        public string SessionPINKeyCheckValue { get; set; }

        public string SessionMACKeyCheckValue { get; set; }

        public string SessionDATAKeyCheckValue { get; set; }


    }
}
