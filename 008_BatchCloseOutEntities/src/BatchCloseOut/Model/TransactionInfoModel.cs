using System;

namespace BatchCloseOut.Model
{
    /// <summary>
    /// Flat record of one card transaction together with its batch, EMV and claim fields. Money
    /// amounts mix double and decimal types, so convert them explicitly before comparing.
    /// </summary>
    public class TransactionInfoModel
    {
        /// <summary>
        /// Transaction info unique ID 
        /// </summary>	
        public int TransactionID { get; set; }

        /// <summary>
        /// user unique ID 
        /// </summary>	
        public int UserId { get; set; }

        /// <summary>
        /// Date of transaction e.g 5/6/2012 12:17:26 PM
        /// </summary>	
        public string Date { get; set; }

        /// <summary>
        /// Time of transaction e.m 12:17:26 
        /// </summary>	
        public string Time { get; set; }

        /// <summary>
        /// Host by which transaction is requested 
        /// </summary>	
        public string Host { get; set; }

        /// <summary>
        /// MerchantID is the username for user login.
        /// </summary>	
        public string MerchantID { get; set; }

        /// <summary>
        /// TerminalID is the terminalID of the system. A user can have multiple terminals.
        /// </summary>	
        public string TerminalID { get; set; }

        /// <summary>
        /// AuthCode is received from bank 
        /// </summary>	
        public string AuthCode { get; set; }

        /// <summary>
        /// Transaction Amont e.g 1,2,34, 1000 $ 
        /// </summary>	
        public double? TransactionAmount { get; set; }

        /// <summary>
        /// SalesTax Amount in % e.g 1,2,4,8,10,15 
        /// </summary>	
        public double? SalesTax { get; set; }

        /// <summary>
        /// Municipal tax amount 
        /// </summary>	
        public double? MuncipalTax { get; set; }

        /// <summary>
        /// service tax amount 
        /// </summary>	
        public double? ServiceTax { get; set; }

        /// <summary>
        /// Total amount paid by user 
        /// </summary>	
        public double? Total { get; set; }

        /// <summary>
        /// user unique number for sale 
        /// </summary>	
        public string OrderNumber { get; set; }

        /// <summary>
        /// e.g Approved,DECLINE 
        /// </summary>	
        public string ApprovedOrDeclinedMessage { get; set; }

        /// <summary>
        /// Id of Ivu LOTO 
        /// </summary>	
        public int? IVULotoID { get; set; }

        /// <summary>
        /// Trace number of the system 
        /// </summary>	
        public int SystemTrace { get; set; }

        /// <summary>
        /// e.g SALE,REFUND or MERCHANDISE RETURN 
        /// </summary>	
        public string TransactionType { get; set; }

        /// <summary>
        /// e.g Debit network or Credit network 
        /// </summary>	
        public string NetworkLabel { get; set; }

        /// <summary>
        /// e.g DEBIT,CREDIT,CASH,CHECK etc 
        /// </summary>	
        public string PaymentMode { get; set; }

        /// <summary>
        /// encrypted pin capability, should be 2 (00000000000000000010) or 0 (00000000000000000000) 
        /// </summary>	
        public string PosEntryPinCapabilityMode { get; set; }

        /// <summary>
        /// Additional amount per SKU 
        /// </summary>	
        public double AdditionalAmount { get; set; }

        /// <summary>
        /// Date and time when last transaction was being processed. 
        /// </summary>	
        public DateTime? TransactionDateTime { get; set; }

        public string InvoiceNumber { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string EMailId { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Name of Company for which Invoice is send 
        /// </summary>	
        public string CompanyName { get; set; }

        /// <summary>
        /// Issuer of card like VISA,DISCOVER,MASTERCARD 
        /// </summary>	
        public string CardIssuer { get; set; }

        /// <summary>
        /// Number of card 
        /// </summary>	
        public string CardNumber { get; set; }

        /// <summary>
        /// State tax percentage 
        /// </summary>	
        public decimal? StateTaxPercent { get; set; }

        /// <summary>
        /// Municipal tax percentage 
        /// </summary>	
        public decimal? MunicipalTaxPercent { get; set; }

        /// <summary>
        /// Servicee tax percentage 
        /// </summary>	
        public decimal ServiceTaxPercent { get; set; }

        /// <summary>
        /// Non Taxable Amount 
        /// </summary>	
        public double? NonTaxableTransAmount { get; set; }

        /// <summary>
        /// Is order closed 
        /// </summary>	
        public bool? IsSettled { get; set; }

        /// <summary>
        /// Serial number of device 
        /// </summary>	
        public string DeviceSerialNo { get; set; }

        /// <summary>
        /// Model number of device 
        /// </summary>	
        public string DeviceModel { get; set; }

        /// <summary>
        /// Type of card e.g DEBIT,CREDIT,LOYALTY 
        /// </summary>	
        public string ActualCardType { get; set; }

        /// <summary>
        /// Issuer of card like MASTER,VISA,VSIC3 
        /// </summary>	
        public string ActualCardIssuer { get; set; }

        /// <summary>
        /// Account number of the card holder 
        /// </summary>	
        public string AccountNumber { get; set; }

        /// <summary>
        /// Expiry date of the card 
        /// </summary>	
        public string CardExpiryDate { get; set; }

        /// <summary>
        /// Entry mode of the card like 901,902 etc. e.g M(manual),S(Swiped),C(),Card Account Track2 Data
        /// </summary>	
        public string CardEntryMode { get; set; }

        /// <summary>
        /// AID of the card of the last transaction 
        /// </summary>	
        public string AID { get; set; }

        /// <summary>
        /// AppLabel of the last transaction 
        /// </summary>	
        public string APPLabel { get; set; }

        /// <summary>
        /// IAD of the last transation 
        /// </summary>	
        public string IAD { get; set; }

        public string TVR { get; set; }

        public string TSI { get; set; }

        /// <summary>
        /// PIN number 0 or 1 
        /// </summary>	
        public int? PinFlag { get; set; }

        /// <summary>
        /// VIS(Visa),MCD(Mastercard),DFS(Discover) etc. 
        /// </summary>	
        public string ApplicationType { get; set; }

        /// <summary>
        /// DEBIT,SIGININGCREDIT,PLCC etc 
        /// </summary>	
        public string DebitType { get; set; }

        /// <summary>
        /// Card bin range Id. 
        /// </summary>	
        public int? CardBinRange { get; set; }

        /// <summary>
        /// MerchantType of a merchant 
        /// </summary>	
        public int? MerchantTypeId { get; set; }

        public string IPAddress { get; set; }

        /// <summary>
        /// Last batch number of a merchant. 
        /// </summary>	
        public int? BatchNo { get; set; }

        /// <summary>
        /// Date of last batch generated 
        /// </summary>	
        public DateTime? BatchDate { get; set; }

        public string CountryCode { get; set; }

        public string ElvibexTranscionId { get; set; }

        /// <summary>
        /// approval code if approved 
        /// </summary>	
        public string ApprovalCode { get; set; }

        /// <summary>
        /// Pos entry mode. 
        /// </summary>	
        public string Posdata { get; set; }

        /// <summary>
        /// Validation code 
        /// </summary>	
        public string AdditionalResponseData { get; set; }

        /// <summary>
        /// Transaction type received from host. 
        /// </summary>	
        public string ProcessingCode { get; set; }

        /// <summary>
        /// Message type id of the last message received. 
        /// </summary>	
        public string MessageTypeID { get; set; }

        /// <summary>
        /// Date on local(system time generated) 
        /// </summary>	
        public DateTime? DateLocalTransaction { get; set; }

        /// <summary>
        /// UniqueNumber for the last transaction. 
        /// </summary>	
        public string RetrievalReferenceNumber { get; set; }

        /// <summary>
        /// EMV data of the last transaction. 
        /// </summary>	
        public string EmvData { get; set; }

        /// <summary>
        /// Claim informaion 
        /// </summary>	
        public string FullClaimDetail { get; set; }

        /// <summary>
        /// Is Elvibex transaction 
        /// </summary>	
        public bool? IsElvibex { get; set; }

        public string FullClaimDescription { get; set; }

        /// <summary>
        /// Address of Claim document path 
        /// </summary>	
        public string TransactionClaimDocPath { get; set; }

        public bool? IsClaim { get; set; }

        /// <summary>
        /// Date of credit issued 
        /// </summary>	
        public DateTime? DateCreditIssued { get; set; }

        public decimal? ChargeBackAmount { get; set; }

        public string ResonForPartialCredit { get; set; }

        /// <summary>
        /// Is refunded 
        /// </summary>	
        public bool IsRefunded { get; set; }

        public decimal? ReducedStateTax { get; set; }

        public decimal FoodTransactionAmount { get; set; }

        public bool IsManualTransaction { get; set; }

        public DateTime? ManualTransactionDate { get; set; }

        public bool? IsEcom { get; set; }

        /// <summary>
        /// Is Synced with the bank 
        /// </summary>	
        public bool IsSynced { get; set; }

        /// <summary>
        /// Is Merchant Synced 
        /// </summary>	
        public bool IsMerchantSynced { get; set; }

        /// <summary>
        /// Settlement Date 
        /// </summary>	
        public DateTime? SettlementTime { get; set; }

        public string RequestFrom { get; set; }

        public string Server { get; set; }

        public string ICCData { get; set; }

        public string Track2Data { get; set; }

        /// <summary>
        /// Encrypted pin of Card holder. 
        /// </summary>	
        public string EncryptedPin { get; set; }

        public string SMID { get; set; }

        public decimal? TipAmount { get; set; }

        public string AcquirerRefData { get; set; }

        public bool? IsRetail { get; set; }

        public string Level2ReferanceNumber { get; set; }

        public bool? Is3DSecure { get; set; }

        /// <summary>
        /// Plain int with no defined set of values shown here.
        /// </summary>
        public int TxnStatus { get; set; }
    }
}
