/*
 * Defines the request shape for an e-commerce transaction. EcommerceRequest holds the function,
 * message and recurring codes, the request and debit types, and three nested parts for user,
 * payment and additional data. Every class here carries [Serializable], which runtime
 * serialization needs on each type in an object graph.
 */
using System;
using System.Xml.Serialization;

namespace ECommerce.TransactionEntities
{
    [Serializable]
    public class EcommerceRequest
    {
        public int FunctionCode { get; set; }
        public int MessageType { get; set; }
        public int RecurringType { get; set; }
        public string RequestType { get; set; }        
        public string DebitType { get; set; }
        /// <summary>
        /// The nested parts are null on a new EcommerceRequest, so a caller must assign each one
        /// before reading its members.
        /// </summary>
        public UserDetailsRequest UserDetails { get; set; }
        public PaymentDetailsRequest PaymentDetails { get; set; }
        public AdditionalDataRequest AdditionalData { get; set; }
    }

    [Serializable]
    public class UserDetailsRequest
    {
        public int UserID { get; set; }
        public int UserSystemTrace { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }        
        public string EMailId { get; set; }
        public string StreetAddress { get; set; }
        public string ZipCode { get; set; }              
        public string SMID { get; set; }      
        public string Description { get; set; }             
        public string CompanyName { get; set; }
        public string MID { get; set; }
        public string TID { get; set; }
        public string AID { get; set; }
        public string APPLabel { get; set; }
        public string IAD { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }
    }

    [Serializable]
    public class PaymentDetailsRequest
    {
        /// <summary>
        /// TransactionAmount and TransAmtWithoutTax are both stored, and nothing here derives one
        /// from the other or from the tax fields below.
        /// </summary>
        public decimal TransactionAmount { get; set; }
        public decimal TransAmtWithoutTax { get; set; }
        public decimal CashbackAmount { get; set; }
        public bool AllowLotoGeneration { get; set; }
        public bool ManualTaxType { get; set; }
        public bool AllowServiceTax { get; set; }
        /// <summary>
        /// The four tax values are independent decimals that read 0 when unset. ManualTaxType and
        /// AllowServiceTax have no effect inside this class.
        /// </summary>
        public decimal StateTax { get; set; }
        public decimal MunicipalTax { get; set; }
        public decimal ServiceTax { get; set; }
        public decimal ReducedStateTax { get; set; }
    }

    /// <summary>
    /// EcommerceRequest holds no property of this type, so it stands apart from that object graph.
    /// </summary>
    [Serializable]
    public class CardDetailsRequest
    {
        public string CardNumber { get; set; }
        public string ExpiryDate { get; set; }
        public string CardType { get; set; }
        public string CardCVV { get; set; }
        /// <summary>
        /// PinFlag is an int that reads 0 when unset, while EncryptedPIN is text.
        /// </summary>
        public int PinFlag { get; set; }
        public string EncryptedPIN { get; set; }

        public string ActualCardType { get; set; }
        public string ChipInfo { get; set; }
        public string ChipType { get; set; }

        public string TransactionCardType { get; set; }
    }

    [Serializable]
    public class AdditionalDataRequest
    {
        public string InvoiceNumber { get; set; }
        public string DeviceModel { get; set; }
        public string DeviceSerialNo { get; set; }
    }
}
