/*
 * Gathers the inputs of a gift card request: card and PIN, merchant and terminal, amount, tax
 * settings, order and device data. The properties are settable and unvalidated.
 */
using System;
using System.Web;

namespace MobileApp.Model
{
    public class GiftCardRequest
    {
        public int FunctionCode { get; set; }
        public int UserId { get; set; }
        public double Amount { get; set; }
        public string CardNumber { get; set; }
        public string MerchantId { get; set; }
        public string TerminalId { get; set; }
        public string Category { get; set; }
        public int MessageType { get; set; }
        public string PinNumber { get; set; }
        public bool IsAllowServiceTax { get; set; }
        /// <summary>
        /// A bool here, unlike the double of the same name in GiftCardDetails.
        /// </summary>
        public bool IsTaxEnable { get; set; }
        public double MunicipalTax { get; set; }
        public double SaleTax { get; set; }
        public string CalculationType { get; set; }
        public double TransactionAmount { get; set; }
        public double ServiceTax { get; set; }
        public int Type { get; set; }
        public string OrderId { get; set; }
        public string DeviceType { get; set; }
        /// <summary>
        /// Nullable, so it stays null rather than 0 when no employee is set.
        /// </summary>
        public Nullable<int> EmployeeId { get; set; }
    }
}
