/*
 * Values for a pinless debit request, grouped by name prefix: CNI_ settings, AVS_ fields, OTP, the
 * MD_ group, custom strings, and ED_ extras covering bill pay, ED_CFI_, ED_WD_, ED_L2D_, shipments
 * and the ED_SI_ and ED_RI_ groups. Apart from Id, ED_IsTokenRequested and IsActive, every field
 * is a string, so values keep whatever text they were given and need parsing before any numeric or
 * date use.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace MobileApp.DAL
{
    public class TortaNorPinLessDebitRequest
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
        /// Code that copies AVS_ fields by name must treat this one apart, since its casing differs
        /// from the IPD authorize request.
        /// </summary>
        public string AVS_email { get; set; }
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
        /// Nullable, so it has three states; ED_IsTokenRequested == true treats not given as false.
        /// </summary>
        public bool? ED_IsTokenRequested { get; set; }
        public string ED_CFI_CardonFile { get; set; }
        public string ED_CFI_StoredCredentialIndicator { get; set; }
        public string ED_CFI_TransactionInitiate { get; set; }
        public string ED_CFI_ScheduleIndicator { get; set; }
        /// <summary>
        /// The ED_WD_ group holds data, encrypted data, signature, keys and hashes as plain
        /// strings; their encoding is whatever the caller put in.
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
        /// Tax amount is text; decimal.Parse throws ArgumentNullException on null and
        /// FormatException on an empty string.
        /// </summary>
        public string ED_L2D_TaxAmount { get; set; }
        public string ED_L2D_DestinationPostalCode { get; set; }
        public string ED_L2D_ProductDescription { get; set; }
        public string ED_OTPTranid { get; set; }
        /// <summary>
        /// Both shipment counts are strings, so comparing them as text puts "10" before "9".
        /// </summary>
        public string ED_CurrentShipment { get; set; }
        public string ED_TotalShipments { get; set; }

        /// <summary>
        /// Same ED_SI_ and ED_RI_ names as in TortaNorPinLessCreditInfo and
        /// TortaNorRequestResponse, so values can be copied across by matching names.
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
        /// Plain bool, so a new object is inactive until IsActive is set.
        /// </summary>
        public bool IsActive { get; set; }
    }
}
