using System;
using System.Linq;

namespace WCFGlobalBinAPI.Utility
{
    /// <summary>
    /// Order-number formatting for responses.
    /// </summary>
    public static class ParadigmCRC
    {
        /// <summary>
        /// The order number prefixed with the terminal's product code, i.e. the letters that lead
        /// the terminal ID ("RT0042" gives "RT" + order number); a terminal ID without leading
        /// letters leaves the order number as it is.
        /// </summary>
        public static string GetFormattedOrderNumberfromProductCode(string terminalId, string orderNumber)
        {
            string productCode = new string((terminalId ?? string.Empty).TakeWhile(char.IsLetter).ToArray()).ToUpperInvariant();
            return productCode + (orderNumber ?? string.Empty);
        }
    }
}
