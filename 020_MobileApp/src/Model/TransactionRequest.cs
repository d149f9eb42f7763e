/*
 * Collects the inputs for one card transaction in a flat object: caller ids, card and cardholder
 * data, tip and tax amounts, device and EMV chip values, and request flags. Every member is a
 * settable auto-property with no logic, so values pass through exactly as assigned. The regions
 * only group fields by topic.
 */
namespace MobileApp.Model
{
    using System;

    public partial class TransactionRequest
    {
        #region Core
        /// <summary>
        /// FunctionCode and the other int codes in this class accept any integer; no values are
        /// checked here.
        /// </summary>
        public int FunctionCode { get; set; }
        public int UserID { get; set; }
        public int EmployeeId { get; set; }
        #endregion


        #region Card
        /// <summary>
        /// TransactionAmount and CashbackAmount are separate values; nothing here adds them
        /// together or checks their sign.
        /// </summary>
        public double TransactionAmount { get; set; }
        public double CashbackAmount { get; set; }
        public string CardNumber { get; set; }
        public string CardType { get; set; }
        public string ExpiryDate { get; set; }
        public string CardCVV { get; set; }
        public string Track1Data { get; set; }
        public string Track2Data { get; set; }
        public int UserSystemTrace { get; set; }
        public int MessageType { get; set; }
        public string ZipCode { get; set; }
        public string CardCountry { get; set; }
        public string StreetAddress { get; set; }
        public string EncryptedPIN { get; set; }
        public string SMID { get; set; }
        public string AuthCode { get; set; }
        public string InvoiceNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EMailId { get; set; }
        public string Description { get; set; }
        public string CompanyName { get; set; }
        public bool AllowLotoGeneration { get; set; }
        public int RestSaleCompletion { get; set; }
        #endregion


        #region TIP
        public double TipAmount { get; set; }
        #endregion


        #region TAX
        /// <summary>
        /// The explicit 0 initializers match the default for double, so an unset tax field reads as
        /// 0.
        /// </summary>
        public double StateTax { get; set; } = 0;
        public double MunicipalTax { get; set; } = 0;
        public double ServiceTax { get; set; } = 0;
        public double ReduceStateTax { get; set; } = 0;
        /// <summary>
        /// TransAmtWithoutTax has no initializer and is not derived from TransactionAmount or the
        /// tax fields; the caller must fill it.
        /// </summary>
        public double TransAmtWithoutTax { get; set; }
        public string ManualTaxType { get; set; }
        public bool AllowServiceTax { get; set; }
        /// <summary>
        /// AllowServiceTax and IsTaxesEnables are plain flags; the tax amounts above are not zeroed
        /// or checked against them here.
        /// </summary>
        public bool IsTaxesEnables { get; set; }
        #endregion


        #region Device
        public string MID { get; set; }
        public string TID { get; set; }
        public string DeviceSerialNo { get; set; }
        public string DeviceModel { get; set; }
        public string ChipInfo { get; set; }
        public string ChipType { get; set; }
        public string ActualCardType { get; set; }
        #endregion


        #region EMV
        public string AID { get; set; }
        public string APPLabel { get; set; }
        public string IAD { get; set; }
        public string TVR { get; set; }
        public string TSI { get; set; }
        /// <summary>
        /// PinFlag is an int rather than a bool, so any integer can be stored.
        /// </summary>
        public int PinFlag { get; set; }
        #endregion


        #region Raw message
        public string TransactionCardType { get; set; }
        public string RequestType { get; set; }
        #endregion


        #region Misc
        public string Category { get; set; }
        #endregion


        #region Enums
        /// <summary>
        /// Although this region is named Enums, Type and DeviceType are ints, so any integer is
        /// accepted.
        /// </summary>
        public int Type { get; set; }
        public int DeviceType { get; set; }
        #endregion
        public bool IsIVULotoIDGenerate { get; set; }

        public bool IsTipAdjusted { get; set; }

        public bool IsRetail { get; set; }

        public string CardEntryMode { get; set; }

        public bool IsLevel2 { get; set; }

        /// <summary>
        /// Parent_UserID is separate from UserID, and each is set on its own.
        /// </summary>
        public int Parent_UserID { get; set; }

        public bool IsRefundRequest { get; set; }

        public string ServerId { get; set; }

    }
}
