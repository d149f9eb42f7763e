/*
 * Holds one stored set of TortaNor pinless debit request values: card data type and key ID,
 * transaction type and currency, CVN, AVS and OTP fields, the MD fields, two custom strings, and
 * ED groups for bill pay, account updater, token request, CFI, WD and L2D data, shipment counts,
 * and the ED_SI and ED_RI parties. Every member is a public auto-property with no logic, and
 * IsActive is the only non-nullable flag.
 */
namespace BatchCloseOut.Entities
{
    using System;
    
    public partial class TortaNorPinLessDebitRequest
    {
        public int Id { get; set; }
        public string CNI_CardDataType { get; set; }
        public string CNI_KeyID { get; set; }
        public string TransType { get; set; }
        public string CurrencyCode { get; set; }
        public string CVN { get; set; }
        public string AVS_Address { get; set; }
        public string AVS_City { get; set; }
        public string AVS_State { get; set; }
        public string AVS_Zip { get; set; }
        public string AVS_Country { get; set; }
        /// <summary>
        /// AVS_email uses a lower-case e here, unlike AVS_Email in TortaNorIPDAuthorizeRequest, so
        /// a case-sensitive name match between the two does not pair them.
        /// </summary>
        public string AVS_email { get; set; }
        /// <summary>
        /// OTP and ED_OTPTranid are separate strings; nothing in this class links one to the other.
        /// </summary>
        public string OTP { get; set; }
        public string MD_Name { get; set; }
        public string MD_Address { get; set; }
        public string MD_City { get; set; }
        public string MD_State { get; set; }
        public string MD_Zip { get; set; }
        public string MD_Country { get; set; }
        public string MD_CustomerServiceNumber { get; set; }
        public string MD_MCC { get; set; }
        public string Custom1 { get; set; }
        public string Custom2 { get; set; }
        public string ED_BillPayGroup { get; set; }
        public string ED_CardAccountUpdater { get; set; }
        /// <summary>
        /// ED_IsTokenRequested is the only nullable flag among the ED members; every other ED value
        /// is a string.
        /// </summary>
        public Nullable<bool> ED_IsTokenRequested { get; set; }
        public string ED_CFI_CardonFile { get; set; }
        public string ED_CFI_StoredCredentialIndicator { get; set; }
        public string ED_CFI_TransactionInitiate { get; set; }
        public string ED_CFI_ScheduleIndicator { get; set; }
        /// <summary>
        /// The ED_WD members are all strings, including the encrypted data, signature, keys and
        /// hashes; this class neither encodes nor checks them.
        /// </summary>
        public string ED_WD_Type { get; set; }
        public string ED_WD_Data { get; set; }
        public string ED_WD_EncryptedData { get; set; }
        public string ED_WD_Signature { get; set; }
        public string ED_WD_ApplicationData { get; set; }
        public string ED_WD_Version { get; set; }
        public string ED_WD_ApplicationDataHash { get; set; }
        public string ED_WD_EphemeralPublicKey { get; set; }
        public string ED_WD_PublicKeyHash { get; set; }
        public string ED_WD_TransactionId { get; set; }
        public string ED_WD_MerchantIdentifier { get; set; }
        public string ED_WD_SpecialPayment { get; set; }
        public string ED_L2D_TaxIndicator { get; set; }
        public string ED_L2D_MerchantReferenceNumber { get; set; }
        public string ED_L2D_MerchantTaxId { get; set; }
        public string ED_L2D_OrderNumber { get; set; }
        /// <summary>
        /// ED_L2D_TaxAmount is a string, not a decimal, so it must be parsed before any arithmetic.
        /// </summary>
        public string ED_L2D_TaxAmount { get; set; }
        public string ED_L2D_DestinationPostalCode { get; set; }
        public string ED_L2D_ProductDescription { get; set; }
        public string ED_OTPTranid { get; set; }
        /// <summary>
        /// ED_CurrentShipment and ED_TotalShipments are strings, so compared as text 10 orders
        /// before 9.
        /// </summary>
        public string ED_CurrentShipment { get; set; }
        public string ED_TotalShipments { get; set; }
        /// <summary>
        /// The ED_SI and ED_RI groups mirror those in TortaNorPinLessCreditInfo, with DateOfBirth
        /// and FundingSource only in ED_SI.
        /// </summary>
        public string ED_SI_ReferenceNumber { get; set; }
        public string ED_SI_AccountNumber { get; set; }
        public string ED_SI_Name { get; set; }
        public string ED_SI_Address { get; set; }
        public string ED_SI_City { get; set; }
        public string ED_SI_State { get; set; }
        public string ED_SI_Zip { get; set; }
        public string ED_SI_Country { get; set; }
        public string ED_SI_DateOfBirth { get; set; }
        public string ED_SI_PhoneNumber { get; set; }
        public string ED_SI_FundingSource { get; set; }
        public string ED_RI_ReferenceNumber { get; set; }
        public string ED_RI_AccountNumber { get; set; }
        public string ED_RI_Name { get; set; }
        public string ED_RI_Address { get; set; }
        public string ED_RI_City { get; set; }
        public string ED_RI_State { get; set; }
        public string ED_RI_Zip { get; set; }
        public string ED_RI_Country { get; set; }
        public string ED_RI_PhoneNumber { get; set; }
        /// <summary>
        /// IsActive is a plain bool, so a new instance reads false until it is set.
        /// </summary>
        public bool IsActive { get; set; }
    }
}
