/*
 * Describes one stored card for a customer: holder, address, expiry, number fields and flags for
 * default, deleted and surcharge.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class Cardonfileinfodetail
    {
        public string Address { get; set; }
        public int COFId { get; set; }
        public string CardExpiryDate { get; set; }
        public string MerchantId { get; set; }
        public string PostalCode { get; set; }
        public string CardHolderName { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// CustomerID is nullable while UserId is a plain int, so a card can exist without a
        /// customer id.
        /// </summary>
        public int? CustomerID { get; set; }
        /// <summary>
        /// CardNumber and PrimaryAccountNumber are separate strings.
        /// </summary>
        public string CardNumber { get; set; }
        /// <summary>
        /// IsDefaultCard is nullable, while IsDeleted and IsApplySurcharge default to false.
        /// </summary>
        public bool? IsDefaultCard { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsApplySurcharge { get; set; }
        public string PrimaryAccountNumber { get; set; }
        public int UserId { get; set; }
    }
}
