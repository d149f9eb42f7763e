/*
 * Saves merchant settings through a caller-supplied data context and defines MerchantInfromation,
 * the serializable object that carries merchant registration, tax, terminal and limit data.
 * SaveUserPermissionSetting keys its row on the credit merchant and terminal IDs, and SaveMCCInfo
 * keys its row on the user's active record. Both copy fields from a MerchantInfromation into an
 * existing row, or into a new entity they add to the context, and then call SaveChanges once. Any
 * exception is logged and swallowed, so callers get no return value or exception that shows a
 * failed save.
 */
using PelbeTo.Entities;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using EMVRetail.Entities;
using System.Data.Entity;


namespace PelbeTo.Business
{
    public partial class LoginNRegistration
    {
        /// <summary>
        /// Method to function save user permission setting
        /// </summary>
        /// <param name="db"></param>
        /// <param name="objMerchant"></param>
        /// <param name="CreditMerchantID"></param>
        /// <param name="CreditTerminalID"></param>
        internal void SaveUserPermissionSetting(EMVRetailParadigmDataContext db, MerchantInfromation objMerchant, string CreditMerchantID, string CreditTerminalID)
        {
            // Exceptions from the query, from a null objMerchant or from SaveChanges are caught
            // below and logged, not rethrown.
            try
            {
                // The match needs both MerchantId and TerminalId. If duplicates exist,
                // FirstOrDefault updates only the first one returned and leaves the rest
                // unchanged.
                UserPermissionSetting objUserPermission = db.UserPermissionSetting.Where(x => x.MerchantId == CreditMerchantID && x.TerminalId == CreditTerminalID).FirstOrDefault();
                // The entity returned by the query is tracked by the context, so the assignments
                // below are written by SaveChanges without calling Add again.
                if (objUserPermission != null)
                {
                    // Only the limit, card and discount fields are overwritten. MerchantId,
                    // TerminalId, UserId, IsActive, CreatedDate and CreatedBy keep the values
                    // stored when the row was created.
                    objUserPermission.MaxAmount = objMerchant.MaxAmount;
                    objUserPermission.ACHMaxAmount = objMerchant.ACHMaxAmount;
                    objUserPermission.IsBelviriaGo = objMerchant.IsBelviriaGo;
                    objUserPermission.CardType = objMerchant.CardType;
                    objUserPermission.Discount = objMerchant.Discount;
                    objUserPermission.VMDMaxAmount = objMerchant.VMDMaxAmount;
                    objUserPermission.ELVIBEXOptblueMaxAmount = objMerchant.ELVIBEXOptblueMaxAmount;
                    objUserPermission.PinDebitMaxAmount = objMerchant.PinDebitMaxAmount;
                    objUserPermission.ACHCreditMaxAmount = objMerchant.ACHCreditMaxAmount;
                    objUserPermission.PushToCardMaxAmount = objMerchant.PushToCardMaxAmount; 
                }
                else
                {
                    // A new row is created active, with both UserId and CreatedBy taken from
                    // objMerchant.UserID and CreatedDate set to local server time.
                    UserPermissionSetting objtmpUserPermissionSetting = new UserPermissionSetting
                    {
                        MaxAmount = objMerchant.MaxAmount,
                        ACHMaxAmount = objMerchant.ACHMaxAmount,
                        IsBelviriaGo = objMerchant.IsBelviriaGo,
                        CardType = objMerchant.CardType,
                        Discount = objMerchant.Discount,
                        VMDMaxAmount = objMerchant.VMDMaxAmount,
                        ELVIBEXOptblueMaxAmount=objMerchant.ELVIBEXOptblueMaxAmount,
                        PinDebitMaxAmount=objMerchant.PinDebitMaxAmount,
                        ACHCreditMaxAmount=objMerchant.ACHCreditMaxAmount,
                        PushToCardMaxAmount=objMerchant.PushToCardMaxAmount,
                        MerchantId = CreditMerchantID,
                        TerminalId= CreditTerminalID,
                        IsActive = true,
                        UserId = objMerchant.UserID,
                        CreatedDate = DateTime.Now,
                        CreatedBy = objMerchant.UserID
                    };
                    // Add only marks the entity for insert; the row is not written until
                    // SaveChanges below.
                    db.UserPermissionSetting.Add(objtmpUserPermissionSetting);
                }
                // One SaveChanges covers either branch. Because the context belongs to the caller,
                // a failed save leaves the pending change in that context.
                db.SaveChanges();
            }
            catch (Exception ex)
            {
                // The method returns normally after logging, so a caller cannot tell a failed save
                // from a successful one.
                PelbeTo.Utility.ErrorLogging.LogError(ex);
            }
        }

        /// <summary>
        /// save mcc info
        /// </summary>
        /// <param name="db"></param>
        /// <param name="objMerchant"></param>
        internal void SaveMCCInfo(EMVRetailParadigmDataContext db, MerchantInfromation objMerchant)
        {
            // Failures are logged and swallowed here in the same way as in
            // SaveUserPermissionSetting.
            try
            {
                PelbeTo.Utility.ErrorLogging.LogInfo("Enter SaveMCCInfo");
                // Only active records for the user are considered. If a user has only inactive MCC
                // rows, the else branch inserts a new active one.
                MCCInfo objMCCInfoExist = db.MCCInfo.Where(E => E.UserId == objMerchant.UserID && E.IsActive == true).FirstOrDefault();
                if (objMCCInfoExist != null)
                {
                    // Updating changes only the type, category code and modification fields;
                    // UserId and IsActive stay as stored.
                    objMCCInfoExist.MerchantTypeId = objMerchant.MerchantTypeId;
                    objMCCInfoExist.MerchantCategoryCode = objMerchant.MerchantCategoryCode;
                    objMCCInfoExist.ModifiedOn = DateTime.Now;
                    // ModifiedBy is an int on MerchantInfromation but stored as text here; for
                    // example, 42 becomes "42".
                    objMCCInfoExist.ModifiedBy = Convert.ToString(objMerchant.ModifiedBy);
                }
                else
                {
                    // New MCC rows set no creation fields; ModifiedOn and ModifiedBy serve as the
                    // only timestamp and author.
                    MCCInfo objNewMcc = new MCCInfo();
                    objNewMcc.UserId = objMerchant.UserID;
                    objNewMcc.MerchantTypeId = objMerchant.MerchantTypeId;
                    objNewMcc.MerchantCategoryCode = objMerchant.MerchantCategoryCode;
                    objNewMcc.ModifiedOn = DateTime.Now;
                    objNewMcc.IsActive = true;
                    objNewMcc.ModifiedBy = Convert.ToString(objMerchant.ModifiedBy);

                    // Add only queues the insert; SaveChanges below writes it.
                    db.MCCInfo.Add(objNewMcc);
                }
                db.SaveChanges();
            }
            catch (Exception ex)
            {
                PelbeTo.Utility.ErrorLogging.LogError(ex);
            }
            // This runs after the try/catch, so the exit message is logged on both success and
            // failure.
            PelbeTo.Utility.ErrorLogging.LogInfo("Exit SaveMCCInfo");
        }

    }

    /// <summary>
    /// Class to get merchant information
    /// </summary> 
    [Serializable()]
    public class MerchantInfromation
    {
        /// <summary>
        /// Creates both nested objects so that code reading them right after construction gets an
        /// instance rather than null; their setters can still replace them with null.
        /// </summary>
        public MerchantInfromation()
        {
            ProfitStarModel = new ProfitStarModel();
            VelteLioMerchantRegistration = new ParadigmGateway.Business.VelteLioMerchantRegistration();
        }

        public int FunctionCode { get; set; }
        public string Address { get; set; }
        public string Action { get; set; }
        public DateTime CreatedOn { get; set; }
        public int CreatedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// SaveMCCInfo converts this value to a string for the MCC row's ModifiedBy.
        /// </summary>
        public int ModifiedBy { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// SaveMCCInfo copies this value and MerchantTypeId onto the user's active MCC row.
        /// </summary>
        public string MerchantCategoryCode { get; set; }
        public int MerchantTypeId { get; set; }
        public string MerchantZipCode { get; set; }
        public string CountryCode { get; set; }
        public string CurrencyCode { get; set; }
        public string CustomerNumber { get; set; }
        public string EcomUrl { get; set; }
        public int LaneNumber { get; set; }
        /// <summary>
        /// Used as the lookup key for the MCC record and as UserId and CreatedBy when a new
        /// permission row is inserted.
        /// </summary>
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string CMerchantId { get; set; }
        public string CTerminalId { get; set; }
        public string DMerchantId { get; set; }
        public string DTerminalId { get; set; }
        public string EmailID { get; set; }
        public string MerachantName { get; set; }
        public string MerachantCity { get; set; }
        public string Merachantstate { get; set; }
        public string MerachantTaxId { get; set; }
        public string MerachantNumber { get; set; }
        public string PayMentMode { get; set; }
        public string SystemTrace { get; set; }
        public string PostEntryMode { get; set; }
        public string InstitutionNumber { get; set; }
        public string ControlNumber { get; set; }
        public bool IsTaxesEnable { get; set; }
        public double SaleTax { get; set; }
        public double MunicipalTax { get; set; }
        public bool IsReducedStateTax { get; set; }
        public decimal ReducedStateTax { get; set; }
        /// <summary>
        /// A nullable flag, so it can be unset as well as true or false.
        /// </summary>
        public bool? IsTaxAutoCalculate { get; set; }
        public bool IsServiceTax { get; set; }
        public double ServiceTax { get; set; }
        public bool IspartialAuth { get; set; }
        public bool UseSameMIDTID { get; set; }
        public bool? IsAllowLotoGeneration { get; set; }
        public string WebTID { get; set; }
        public string WebTIDIdent { get; set; }
        public string PPDTID { get; set; }
        public string PPDTIDIdent { get; set; }
        public string CCDTID { get; set; }
        public string CCDTIDIdent { get; set; }
        public string TELTID { get; set; }
        public string TELTIDIdent { get; set; }
        public bool IsACH { get; set; }
        public string Giftcardmerchant { get; set; }
        /// <summary>
        /// XmlSerializer writes this property under the element name "Accountid".
        /// </summary>
        [System.Xml.Serialization.XmlElement("Accountid")]
        public int Accountid { get; set; }
        /// <summary>
        /// XmlSerializer writes this property under the element name "MID".
        /// </summary>
        [System.Xml.Serialization.XmlElement("MID")]
        public string MID { get; set; }
        public bool IsBelviriaGo { get; set; }
        /// <summary>
        /// Nullable, and copied unchanged, null included, into UserPermissionSetting.CardType.
        /// </summary>
        public int? CardType { get; set; }
        public string Phonenumber { get; set; }
        /// <summary>
        /// Unlike the other limits, this one is a double; it is copied directly to
        /// UserPermissionSetting.MaxAmount.
        /// </summary>
        public double MaxAmount { get; set; }
        public decimal ACHMaxAmount { get; set; }
        public string ELVIBEXMerchantCategoryCode { get; set; }
        public string ELVIBEXMerchantCategoryIndustry { get; set; }
        public bool Is_ELVIBEX_Processor { get; set; }
        public string Merchant_SE_Number { get; set; }
        public decimal ELVIBEXDirectTransactionAmount { get; set; }
        public bool Is_ELVIBEX_OptBlue { get; set; }
        public string ELVIBEX_OptBlue_Region { get; set; }
        public string ELVIBEX_Seller_ID { get; set; }
        public string Merchant_Industry_SE_Number { get; set; }
        public string PFAC_MID { get; set; }
        public string FormatCode { get; set; }
        /// <summary>
        /// This limit and the ones through PushToCardMaxAmount are copied one-to-one into
        /// UserPermissionSetting on both insert and update.
        /// </summary>
        public decimal VMDMaxAmount { get; set; }
        public decimal ELVIBEXOptblueMaxAmount { get; set; }
        public decimal PinDebitMaxAmount { get; set; }
        public decimal ACHCreditMaxAmount { get; set; }
        public decimal PushToCardMaxAmount { get; set; }
        /// <summary>
        /// Copied to UserPermissionSetting.Discount together with the limits.
        /// </summary>
        public decimal Discount { get; set; }
        public bool IsBarred { get; set; }
        public ProfitStarModel ProfitStarModel { get; set; }
        public ParadigmGateway.Business.VelteLioMerchantRegistration VelteLioMerchantRegistration { get; set; }
        public string Base64BackgroundImage { get; set; }
        public DateTime? PrimaryOfficerDOB { get; set; }

    }
}
