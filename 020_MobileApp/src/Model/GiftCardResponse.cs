/*
 * Defines two result shapes: one for a gift card operation's status, message, available balance
 * and tax breakdown, and one row of gift card sale history.
 */
using System;
using System.Web;

namespace MobileApp.Model
{
    public class GiftCardResponse
    {
        public string StatusCode { get; set; }
        public string Status { get; set; }
        public string Message { get; set; }
        public double AmountAvailable { get; set; }
        public double ServiceTax { get; set; }
        public double MunicipalTax { get; set; }
        public double SaleTax { get; set; }
        public double TotalAmountIncludeTax { get; set; }
    }

    /// <summary>
    /// Amount, UserID and TransactionId are nullable, so an absent value stays null instead of 0;
    /// CreatedDateTime is a string, so no date format is enforced.
    /// </summary>
    public class GiftCardSaleDetailsResponse
    {
        public int ID { get; set; }
        public string GiftCardNumber { get; set; }
        public Nullable<double> Amount { get; set; }
        public string Type { get; set; }
        public string CreatedDateTime { get; set; }
        public Nullable<int> UserID { get; set; }
        public Nullable<int> TransactionId { get; set; }
        public string InvoiceNumber { get; set; }
    }
}
