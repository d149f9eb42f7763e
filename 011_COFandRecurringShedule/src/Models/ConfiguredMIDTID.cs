using System;

namespace COFandRecurringShedule.Models
{
    /// <summary>
    /// Merchant/terminal taken from the settings, and the merchant's user id found for them.
    /// </summary>
    public class ConfiguredMIDTID
    {
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public int Userid { get; set; }
    }
}
