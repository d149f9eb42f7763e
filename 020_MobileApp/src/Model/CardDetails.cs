/*
 * Card data for a payment: number, track and chip data, expiry, CVV, ZIP, country, PIN fields,
 * entry mode and a Level 2 flag.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class CardDetails
    {
        public string CardNumber { get; set; }
        /// <summary>
        /// Type is an int and CardType is a string, so the two are distinct members.
        /// </summary>
        public int Type { get; set; }
        public string Track2Data { get; set; }
        /// <summary>
        /// The expiry is kept as a string, so its format is whatever the caller supplies.
        /// </summary>
        public string ExpiryDate { get; set; }
        public string CardType { get; set; }
        public string ICData { get; set; }
        public string PinKSN { get; set; }
        public string CVV { get; set; }
        public string ZipCode { get; set; }
        public string CardCountry { get; set; }
        public string Pin { get; set; }
        public string ChipType { get; set; }
        /// <summary>
        /// A plain bool, so it reads as false when unset.
        /// </summary>
        public bool IsLevel2 { get; set; }
        public string CardEntryMode { get; set; }
    }
}
