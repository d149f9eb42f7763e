/*
 * Declares logic-free data holders for pinless debit extended data: ExtendedData nests
 * CardonFileIndicator, WalletData and Level2Data next to flat string fields, and unset
 * reference-typed properties stay null.
 */
using System;
using log4net;

namespace SolbeLix.PinlessDebit
{
    public class CardonFileIndicator
    {
        public string CardonFile { get; set; }
        public string StoredCredentialIndicator { get; set; }
        public string TransactionInitiate { get; set; }
        public string ScheduleIndicator { get; set; }
    }

    public class ExtendedData
    {
        public string BillPayGroup { get; set; }
        public string CardAccountUpdater { get; set; }
        /// <summary>
        /// A plain bool, so it reads false unless set.
        /// </summary>
        public Boolean IsTokenRequested { get; set; }
        public CardonFileIndicator CardonFileIndicator { get; set; }
        public WalletData WalletData { get; set; }
        public Level2Data Level2Data { get; set; }
        public string OTPTranid { get; set; }
        public string CurrentShipment { get; set; }
        public string TotalShipments { get; set; }
        public SenderInfo SenderInfo { get; set; }
        public Receiverinfo Receiverinfo { get; set; }
    }

    public class Level2Data
    {
        public string TaxIndicator { get; set; }
        public string MerchantReferenceNumber { get; set; }
        public string MerchantTaxId { get; set; }
        public string OrderNumber { get; set; }
        /// <summary>
        /// TaxAmount is an int here, while PreAuthCapture's Level2Data holds it as a string, so the
        /// two Level2Data types are not interchangeable.
        /// </summary>
        public int TaxAmount { get; set; }
        public string DestinationPostalCode { get; set; }
        public string ProductDescription { get; set; }
    }

    /// <summary>
    /// Has the same fields as SolbeLix.PreAuthorize.WalletData, but that type spells TransactionId
    /// as TransactioID, so values cannot pass between them without mapping.
    /// </summary>
    public class WalletData
    {
        public string Type { get; set; }
        public string Data { get; set; }
        public string EncryptedData { get; set; }
        public string Signature { get; set; }
        public string ApplicationData { get; set; }
        public string Version { get; set; }
        public string ApplicationDataHash { get; set; }
        public string EphemeralPublicKey { get; set; }
        public string PublicKeyHash { get; set; }
        public string TransactionId { get; set; }
        public string MerchantIdentifier { get; set; }
        public string SpecialPayment { get; set; }
    }
}
