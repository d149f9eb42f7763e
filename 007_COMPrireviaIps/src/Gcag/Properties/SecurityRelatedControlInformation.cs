/*
 * Holds security-related control fields as five auto-implemented string properties, including
 * KeySerialNumber and a separate VLI_KSN value.
 */
using Com.Prirevia.Ips.Messageformatter;
using static Com.Prirevia.Ips.Messageformatter.Constants;

namespace Com.Prirevia.Ips.Gcag.Properties
{
    public class SecurityRelatedControlInformation 
    {
        public string VLI { get; set; }

        public string PrimaryId { get; set; }

        public string SecondaryId { get; set; }

        public string VLI_KSN { get; set; }

        public string KeySerialNumber { get; set; }
        
    }
}
