/*
 * Flat request model for a PIN-less debit call, with fields grouped by prefix: CNI_ for card
 * input, AVS_ for billing address, MD_ for merchant details and ED_ for extended data with its own
 * sub-prefixes. Every field is a string except ED_IsTokenRequested and IsActive, so no format or
 * range is enforced here. The sender and recipient groups use the same ED_SI_ and ED_RI_ names as
 * the columns of TortaNorTransaction.
 */
namespace CalvoVia.Model.TortaNorPinLessDebitRequestModel
{
    public class TortaNorPinLessDebitRequestModel
    {
        /// <summary>
        /// These four match the text fields of InitiateRequestModel; its IsActive counterpart sits
        /// at the end of this class.
        /// </summary>
        public string CNI_CardDataType { get; set; }
        public string CNI_KeyID { get; set; }
        public string TransType { get; set; }
        public string CurrencyCode { get; set; }

        /// <summary>
        /// CVN plus the billing address; note AVS_email with a lowercase e, unlike AVS_Email in
        /// IPDAuthorizeRequestModel.
        /// </summary>
        public string CVN { get; set; }
        public string AVS_Address { get; set; }
        public string AVS_City { get; set; }
        public string AVS_State { get; set; }
        public string AVS_Zip { get; set; }
        public string AVS_Country { get; set; }
        public string AVS_email { get; set; }

        //One Time Password...
        public string OTP { get; set; }


        /// <summary>
        /// Merchant fields and custom slots carry the same names as in IPDAuthorizeRequestModel and
        /// ReverseRequestModel.
        /// </summary>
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
        /// ED_IsTokenRequested is the only ED_ field that is not a string, so it defaults to false.
        /// </summary>
        public bool ED_IsTokenRequested { get; set; }
        
        /// <summary>
        /// The ED_CFI_ group holds the card-on-file settings as free text, with no allowed values
        /// defined in this model.
        /// </summary>
        public string ED_CFI_CardonFile { get; set; }
        public string ED_CFI_StoredCredentialIndicator { get; set; }
        public string ED_CFI_TransactionInitiate { get; set; }
        public string ED_CFI_ScheduleIndicator { get; set; }


        //Apple pay, Google Pay and Visa checkout parameters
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


        //The standard L2 data parameters
        public string ED_L2D_TaxIndicator { get; set; }
        public string ED_L2D_MerchantReferenceNumber { get; set; }
        public string ED_L2D_MerchantTaxId { get; set; }
        public string ED_L2D_OrderNumber { get; set; }
        /// <summary>
        /// The tax amount is text, not a number, so its format is left to whoever fills it.
        /// </summary>
        public string ED_L2D_TaxAmount { get; set; }
        public string ED_L2D_DestinationPostalCode { get; set; }
        public string ED_L2D_ProductDescription { get; set; }
        

        //Common Data Element for OTP and Payment Sessions
        public string ED_OTPTranid { get; set; }


        /// <summary>
        /// Current and total shipment counts are both kept as text.
        /// </summary>
        public string ED_CurrentShipment { get; set; }
        public string ED_TotalShipments { get; set; }


        //Sender Information
        public string ED_SI_ReferenceNumber { get; set; }
        public string ED_SI_AccountNumber { get; set; }
        public string ED_SI_Name { get; set; }
        public string ED_SI_Address { get; set; }
        public string ED_SI_City { get; set; }
        public string ED_SI_State { get; set; }
        public string ED_SI_Zip { get; set; }
        public string ED_SI_Country { get; set; }
        /// <summary>
        /// Date of birth is a string with no date format fixed by this model.
        /// </summary>
        public string ED_SI_DateOfBirth { get; set; }
        public string ED_SI_PhoneNumber { get; set; }
        public string ED_SI_FundingSource { get; set; }


        //Reciepient Information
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
        /// A plain bool, so IsActive is false unless set.
        /// </summary>
        public bool IsActive { get; set; }
    }
}
