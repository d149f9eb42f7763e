/*
 * Holds the card, PIN, merchant, terminal, amount and tax values for a gift card operation in
 * settable properties with no logic of its own, so an unset number stays 0 and an unset string
 * stays null.
 */
using System;
using System.Web;

namespace MobileApp.Model
{
    public class GiftCardDetails
    {
        public string CardNumber { get; set; }
        public string PinNumber { get; set; }
        public int Type { get; set; }
        public string Category { get; set; }
        public string DeviceId { get; set; }
        public int FunctionCode { get; set; }
        public int UserId { get; set; }
        public double Amount { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public int MessageType { get; set; }
        public bool IsAllowServiceTax { get; set; }
        /// <summary>
        /// Declared double here, while GiftCardRequest declares IsTaxEnable as bool, so copying it
        /// between the two types needs an explicit conversion.
        /// </summary>
        public double IsTaxEnable { get; set; }
        public double MunicipalTax { get; set; }
        public double SaleTax { get; set; }
        public string CalculationType { get; set; }
        public double TransactionAmount { get; set; }
        public double ServiceTax { get; set; }
    }
}
