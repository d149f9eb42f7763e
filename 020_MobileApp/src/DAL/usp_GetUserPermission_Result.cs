/*
 * Permission and limit record: identifiers, a card type, a flag and several maximum amounts. All
 * limits are decimal except MaxAmount, which is a double?, so comparing it with the others needs
 * both a cast and a null check.
 */
using System;

namespace MobileApp.DAL
{
    public class usp_GetUserPermission_Result
    {
        public string Merchantid { get; set; }
        public Nullable<int> CardType { get; set; }
        /// <summary>
        /// A plain bool here, while other results carry IsBelviriaGo as nullable.
        /// </summary>
        public bool IsBelviriaGo { get; set; }
        public decimal ACHMaxAmount { get; set; }
        public decimal Discount { get; set; }
        public decimal VMDMaxAmount { get; set; }
        public string TerminalId { get; set; }
        public Nullable<double> MaxAmount { get; set; }
        public decimal ELVIBEXOptblueMaxAmount { get; set; }
        public decimal PinDebitMaxAmount { get; set; }
        public decimal ACHCreditMaxAmount { get; set; }
        public decimal PushToCardMaxAmount { get; set; }
    }
}
