/*
 * Request body for an ACH payment: terminal, account and routing data, check amount and number,
 * and the payer's name, address, phone, company and driver licence fields.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    /// <summary>
    /// Every member is a string except UserID.
    /// </summary>
    public class ACHRequest
    {
        public int UserID { get; set; }
        public string TERMINAL_ID { get; set; }
        public string ACCOUNT_TYPE { get; set; }
        public string ACCOUNT_NUMBER { get; set; }
        public string IDENTIFIER { get; set; }
        public string SEC_CODE { get; set; }
        /// <summary>
        /// CHECK_AMOUNT is a string, unlike AchTransactionRequest.ChequeAmount, which is a double,
        /// so an amount moving between the two needs conversion.
        /// </summary>
        public string CHECK_AMOUNT { get; set; }
        public string CHECK_NUMBER { get; set; }
        public string ROUTING_NUMBER { get; set; }
        public string CITY { get; set; }
        public string STATE { get; set; }
        public string FIRST_NAME { get; set; }
        public string LAST_NAME { get; set; }
        public string PHONE_NUMBER { get; set; }
        public string ZIP { get; set; }
        public string COURTESY_CARD_ID { get; set; }
        public string COMPANY_NAME { get; set; }
        public string ADDRESS1 { get; set; }
        public string ADDRESS2 { get; set; }
        /// <summary>
        /// DL_NUMBER is a plain string like the other payer fields.
        /// </summary>
        public string DL_NUMBER { get; set; }
    }
}
