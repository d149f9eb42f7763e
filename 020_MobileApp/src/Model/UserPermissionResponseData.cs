/*
 * Permission limits: MaxAmount, ACHMaxAmount and Discount are doubles while the other maximum
 * amounts are decimals, so comparing across them needs a conversion; CardType and IsBelviriaGo are
 * nullable.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class UserPermissionResponseData
    {
        public int? CardType { get; set; }
        public bool? IsBelviriaGo { get; set; }
        public double MaxAmount { get; set; }
        public string Merchantid { get; set; }
        public double ACHMaxAmount { get; set; }
        public double Discount { get; set; }
        public decimal ELVIBEXOptblueMaxAmount { get; set; }
        public decimal PinDebitMaxAmount { get; set; }
        public decimal VMDMaxAmount { get; set; }
        public decimal ACHCreditMaxAmount { get; set; }
        public decimal PushToCardMaxAmount { get; set; }
        public string TerminalId { get; set; }
    }
}
