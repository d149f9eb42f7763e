/*
 * Carries the input for recording a transaction. It holds user and trace data, the amount and its
 * tax breakdown, and customer details. Boolean flags cover lotto generation, service tax and tax
 * splitting. A second set of camel-cased payment fields, such as paymentMethod, authCode and
 * referenceNumber, sits alongside them. Value fields are non-nullable, so anything the caller
 * omits stays at 0, false or DateTime.MinValue.
 */
using System;

namespace CashService.TransactionEntities
{
    public class TransactionRequest
    {
        public int UserID { get; set; }
        public string CloverGeneratedId { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// TransactionAmount and the later amount field are separate decimals; nothing here keeps
        /// them equal.
        /// </summary>
        public decimal TransactionAmount { get; set; }
        public int UserSystemTrace { get; set; }
        public int MessageType { get; set; }
        public string InvoiceNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMailId { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public bool AllowLotoGeneration { get; set; }
        public decimal StateTax { get; set; }
        public decimal MunicipalTax { get; set; }
        /// <summary>
        /// TransAmtWithoutTax is stored alongside the taxes; nothing here ties it to
        /// TransactionAmount.
        /// </summary>
        public decimal TransAmtWithoutTax { get; set; }
        public string ManualTaxType { get; set; }
        public bool AllowServiceTax { get; set; }
        public decimal ServiceTax { get; set; }
        public bool SplitingTax { get; set; }
        public string AppVersionName { get; set; }
        public string AppVersionNumber { get; set; }
        public string Token { get; set; }
        public string paymentMethod { get; set; }
        public string authorizationType { get; set; }
        /// <summary>
        /// transactionDate is non-nullable, so an omitted date defaults to DateTime.MinValue.
        /// </summary>
        public DateTime transactionDate { get; set; }
        public decimal amount { get; set; }
        public decimal salesAmount { get; set; }
        public decimal cityTax { get; set; }
        public decimal otherAmount { get; set; }
        public string otherAmountType { get; set; }
        public string authCode { get; set; }
        public string transactionType { get; set; }
        public string referenceNumber { get; set; }
        public string extData { get; set; }
        public decimal ReducedStateTax { get; set; }
        public decimal FoodTransactionAmount { get; set; }
        public string TenderType { get; set; }
    }
}
