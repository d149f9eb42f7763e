using System;

namespace COFandRecurringShedule.Models
{
    /// <summary>
    /// Card to charge and keep on file. CardType and CardBrand are filled in by the BIN lookup.
    /// </summary>
    public class CardInfo
    {
        public string CardHolderName { get; set; }
        public string CardNumber { get; set; }
        /// <summary>
        /// Sent as ExpYear followed by ExpMonth (S04), e.g. "26" + "12".
        /// </summary>
        public string ExpMonth { get; set; }
        public string ExpYear { get; set; }
        public string CVV { get; set; }
        public string CardType { get; set; }
        public string CardBrand { get; set; }
    }
}
