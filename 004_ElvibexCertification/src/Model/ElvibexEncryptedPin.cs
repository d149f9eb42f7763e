namespace ElvibexCertification.Model
{
    using System;

    /// <summary>
    /// The PIN block re-encrypted under the session PIN key (ZPK) with the key-management data to send.
    /// </summary>
    public class ElvibexEncryptedPin
    {
        public string SessionPINKey { get; set; }
        public string Pindata { get; set; }
        public Com.Prirevia.Ips.Gcag.Properties.KeyManagementData KeyManagementData { get; set; }
    }
}
