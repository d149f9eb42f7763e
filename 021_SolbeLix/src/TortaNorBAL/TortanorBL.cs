/*
 * Sends card payment operations to a remote payment service through
 * HttpWebRequests.WebRequestsHelper and records their outcomes in the database, either through
 * TortaNorDL or through a VelroTro_Retail_Latest_PRODEntitiesTortaNor context. The sender methods
 * share one path. They turn the decimal TransactionAmount into an integer count of hundredths,
 * fill Credentials from web.config AppSettings or from the AppSetting table, and build a
 * time-based ReferenceKey. Most of them also sign '&'-joined fields with HMACSHA1. Each then posts
 * the JSON up to four times until a reply carries an ErrorMessage, stores a row, and returns the
 * response with StatusResponse set. The reader methods load stored template rows or stored
 * transaction rows and copy them field by field into model types. The class has no fields, and
 * methods that touch the database create a TortaNorDL or an entity context per call.
 */
using SolbeLix;
using SolbeLix.TransactionStatus;
using TortaNorDAL;
using CalvoVia.BusinessLayer;
using CalvoVia.DataAccessLayer;
using CalvoVia.Model;
using CalvoVia.Model.IPDAuthorize;
using CalvoVia.Model.Initiate;
using TortaNorRequestResponse = CalvoVia.Model.TortaNorRequestResponse.TortaNorRequestResponse;
using DataAccessLayer = CalvoVia.DataAccessLayer;
using CalvoVia.Utility;
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Configuration;
using System.Web.Script.Serialization;
using System.Security.Cryptography;
using CalvoVia.Model.Reverse;
using CalvoVia.Model.TortaNorPinLessDebitRequestModel;
using CalvoVia.Model.TransactionEntities;

namespace TortaNorBAL
{
    /// <summary>
    /// Holds no instance state, so any instance behaves the same as any other; TransactionStatus
    /// creates fresh instances of this class just to reach saveRequest and saveResponse.
    /// </summary>
    public class TortanorBL
    {
        #region Save Data

        /// <summary>
        /// Hands the request record straight to the data layer and returns its int result.
        /// TransactionStatus treats that result as the id it later passes to saveResponse. There is
        /// no try block here, so a data-layer exception reaches the caller unchanged.
        /// </summary>
        public int saveRequest(saveTortanorRequest objSaveRequest)
        {
            TortaNorDL objTortaNorDL = new TortaNorDL();
            return objTortaNorDL.saveRequest(objSaveRequest);
        }

        /// <summary>
        /// Hands the response record and the id from an earlier saveRequest call to the data layer,
        /// so the response is written against that request's id. Exceptions are not caught here and
        /// reach the caller.
        /// </summary>
        public int saveResponse(saveTortanorResponse objSaveResponse, int id)
        {
            TortaNorDL objTortaNorDL = new TortaNorDL();
            return objTortaNorDL.saveResponse(objSaveResponse, id);
        }

        #endregion Save Data

        /// <summary>
        /// Lists completed sale transactions. A stored row is kept only if its TranId is not blank,
        /// its Status equals Success in any letter case, and its FunctionName is IPDAuthorizeApi or
        /// PinlessDebitApi, the names that IPDAuthorize and PinlessDebit write. Rows written by
        /// Initiate carry InitiateApi and are left out. Any exception is logged and the empty list
        /// created first is returned, because the result is assigned only by the final ToList.
        /// </summary>
        public List<TortaNorRequestResponse> GetTortaNorRequestResponse()
        {
            List<TortaNorRequestResponse> lstTortaNorRequestResponse = new List<TortaNorRequestResponse>();
            try
            {
                TortaNorDL objTortaNorDL = new TortaNorDL();
                // Filtering happens in memory on whatever collection the data layer returns, so
                // every row it hands back is walked once by the loop below.
                List<DataAccessLayer.TortaNorRequestResponse> lstTransactionModel = objTortaNorDL.GetTortaNorRequestResponse();
                List<DataAccessLayer.TortaNorRequestResponse> lstTransactionModel1 = new List<DataAccessLayer.TortaNorRequestResponse>();
                foreach (DataAccessLayer.TortaNorRequestResponse reqResponce in lstTransactionModel)
                {
                    // Both tests ignore case. For example, a row with Status SUCCESS and
                    // FunctionName pinlessdebitapi passes. A row with Status Failure, or one whose
                    // TranId is only spaces, is skipped.
                    if (!string.IsNullOrWhiteSpace(reqResponce.TranId) && string.Equals(reqResponce.Status, "Success", StringComparison.OrdinalIgnoreCase))
                    {
                        if (string.Equals(reqResponce.FunctionName, "IPDAuthorizeApi", StringComparison.OrdinalIgnoreCase)
                            || string.Equals(reqResponce.FunctionName, "PinlessDebitApi", StringComparison.OrdinalIgnoreCase))
                        {
                            lstTransactionModel1.Add(reqResponce);
                        }
                    }
                }
                if (lstTransactionModel1 != null)
                {
                    // The projection copies only the listed columns. Amount, InvoiceNumber,
                    // UserID, TerminalId, CardType, CardIssuer and the other extra fields keep
                    // their model defaults in list entries; only GetTortaNorRequestResponseById
                    // fills them.
                    lstTortaNorRequestResponse = lstTransactionModel1.Select(x => new TortaNorRequestResponse
                    {
                        AccuResponseCode = x.AccuResponseCode,
                        ApprovalCode = x.ApprovalCode,
                        CardDataType = x.CardDataType,
                        CardNumber = x.CardNumber,
                        CardNumberLastDigit = x.CardNumberLastDigit,
                        CreationDate = x.CreationDate,
                        FunctionName = x.FunctionName,
                        Id = x.Id,
                        MerchantId = x.MerchantId,
                        Network = x.Network,
                        ResponseCode = x.ResponseCode,
                        Status = x.Status,
                        TranId = x.TranId,
                        UserName = x.UserName
                    }).ToList();
                }
            }
            catch (Exception exp)
            {
                // The error is logged and not rethrown, so a caller receives an empty list for
                // both a read failure and a table with no matching rows.
                ErrorLogging.LogError(exp);
            }
            return lstTortaNorRequestResponse;
        }

        /// <summary>
        /// Loads one stored row by Id and copies it into the API model, returning a new model with
        /// default values when no row matches or the read throws, never null. The Convert calls map
        /// null columns to fixed values: a null Amount becomes 0, a null UserID becomes 0 and a
        /// null AllowLotoGeneration becomes false.
        /// </summary>
        public TortaNorRequestResponse GetTortaNorRequestResponseById(int id)
        {
            TortaNorRequestResponse objTortaNorRequestResponse = new TortaNorRequestResponse();
            try
            {
                TortaNorDL objTortaNorDL = new TortaNorDL();
                // A null result means no row has this id; the block below is then skipped and the
                // default model goes back to the caller.
                DataAccessLayer.TortaNorRequestResponse objTransactionModel = objTortaNorDL.GetTortaNorRequestResponseById(id);
                if (objTransactionModel != null)
                {
                    objTortaNorRequestResponse.AccuResponseCode = objTransactionModel.AccuResponseCode;
                    // Amount is converted to double for the model, so a stored value of 12.50
                    // comes back as 12.5, and a null amount as 0.
                    objTortaNorRequestResponse.Amount = Convert.ToDouble(objTransactionModel.Amount);
                    objTortaNorRequestResponse.ApprovalCode = objTransactionModel.ApprovalCode;
                    objTortaNorRequestResponse.CardDataType = objTransactionModel.CardDataType;
                    objTortaNorRequestResponse.CardNumber = objTransactionModel.CardNumber;
                    objTortaNorRequestResponse.CardNumberLastDigit = objTransactionModel.CardNumberLastDigit;
                    objTortaNorRequestResponse.CreationDate = objTransactionModel.CreationDate;
                    objTortaNorRequestResponse.FunctionName = objTransactionModel.FunctionName;
                    objTortaNorRequestResponse.Id = objTransactionModel.Id;
                    objTortaNorRequestResponse.MerchantId = objTransactionModel.MerchantId;
                    objTortaNorRequestResponse.Network = objTransactionModel.Network;
                    objTortaNorRequestResponse.ResponseCode = objTransactionModel.ResponseCode;
                    objTortaNorRequestResponse.Status = objTransactionModel.Status;
                    objTortaNorRequestResponse.TranId = objTransactionModel.TranId;
                    objTortaNorRequestResponse.UserName = objTransactionModel.UserName;
                    objTortaNorRequestResponse.InvoiceNumber = objTransactionModel.InvoiceNumber;
                    // Convert.ToInt32 lets a null UserID through as 0 instead of throwing.
                    objTortaNorRequestResponse.UserID = Convert.ToInt32(objTransactionModel.UserID);
                    objTortaNorRequestResponse.IndustryType = objTransactionModel.IndustryType;
                    objTortaNorRequestResponse.TransactionStatus = objTransactionModel.TransactionStatus;
                    objTortaNorRequestResponse.CardType = objTransactionModel.CardType;
                    objTortaNorRequestResponse.CardIssuer = objTransactionModel.CardIssuer;
                    objTortaNorRequestResponse.MerchantId = objTransactionModel.MerchantId;
                    objTortaNorRequestResponse.TerminalId = objTransactionModel.TerminalId;
                    // Convert.ToBoolean turns a null AllowLotoGeneration into false, so rows with
                    // no stored flag read as not allowing loto generation.
                    objTortaNorRequestResponse.AllowLotoGeneration = Convert.ToBoolean(objTransactionModel.AllowLotoGeneration);
                }
            }
            catch (Exception exp)
            {
                // Errors are logged only. A failure part-way through the copy returns a model with
                // the fields set so far, while the rest keep their defaults.
                ErrorLogging.LogError(exp);
            }
            return objTortaNorRequestResponse;
        }

        /// <summary>
        /// Reads the stored pinless-debit request template through the data layer and maps it with
        /// MappingTortanorPinLessDebitRequest. If the template is missing, the mapper returns an
        /// empty model. If the read throws, the error is logged and the empty model created first
        /// is returned.
        /// </summary>
        public TortaNorPinLessDebitRequestModel GetTortaNorPinLessDebitRequest()
        {
            TortaNorPinLessDebitRequestModel objDTortaNorPinLessDebitRequestModel = new TortaNorPinLessDebitRequestModel();
            try
            {
                TortaNorDL objTortaNorDL = new TortaNorDL();
                DataAccessLayer.TortaNorPinLessDebitRequest objTortaNorPinLessDebitRequest = objTortaNorDL.GetTortaNorPinLessDebitRequest();
                objDTortaNorPinLessDebitRequestModel = MappingTortanorPinLessDebitRequest(objTortaNorPinLessDebitRequest);
            }
            catch (Exception exp)
            {
                ErrorLogging.LogError(exp);
            }
            return objDTortaNorPinLessDebitRequestModel;
        }

        /// <summary>
        /// Copies a pinless-debit template entity into the model one field at a time. A null entity
        /// gives a new empty model rather than null. ED_IsTokenRequested is the only field passed
        /// through Convert, so a null value there becomes false, while every other field, IsActive
        /// included, is copied as is.
        /// </summary>
        public TortaNorPinLessDebitRequestModel MappingTortanorPinLessDebitRequest(DataAccessLayer.TortaNorPinLessDebitRequest tortaNorPinLessDebitRequest)
        {
            TortaNorPinLessDebitRequestModel objDTortaNorPinLessDebitRequestModel = new TortaNorPinLessDebitRequestModel();
            if (tortaNorPinLessDebitRequest != null)
            {
                objDTortaNorPinLessDebitRequestModel.AVS_Address = tortaNorPinLessDebitRequest.AVS_Address;
                objDTortaNorPinLessDebitRequestModel.AVS_City = tortaNorPinLessDebitRequest.AVS_City;
                objDTortaNorPinLessDebitRequestModel.AVS_Country = tortaNorPinLessDebitRequest.AVS_Country;
                objDTortaNorPinLessDebitRequestModel.AVS_email = tortaNorPinLessDebitRequest.AVS_email;
                objDTortaNorPinLessDebitRequestModel.AVS_State = tortaNorPinLessDebitRequest.AVS_State;
                objDTortaNorPinLessDebitRequestModel.AVS_Zip = tortaNorPinLessDebitRequest.AVS_Zip;
                objDTortaNorPinLessDebitRequestModel.CNI_CardDataType = tortaNorPinLessDebitRequest.CNI_CardDataType;
                objDTortaNorPinLessDebitRequestModel.CNI_KeyID = tortaNorPinLessDebitRequest.CNI_KeyID;
                objDTortaNorPinLessDebitRequestModel.CurrencyCode = tortaNorPinLessDebitRequest.CurrencyCode;
                objDTortaNorPinLessDebitRequestModel.Custom1 = tortaNorPinLessDebitRequest.Custom1;
                objDTortaNorPinLessDebitRequestModel.Custom2 = tortaNorPinLessDebitRequest.Custom2;
                objDTortaNorPinLessDebitRequestModel.CVN = tortaNorPinLessDebitRequest.CVN;
                objDTortaNorPinLessDebitRequestModel.ED_BillPayGroup = tortaNorPinLessDebitRequest.ED_BillPayGroup;
                objDTortaNorPinLessDebitRequestModel.ED_CardAccountUpdater = tortaNorPinLessDebitRequest.ED_CardAccountUpdater;
                objDTortaNorPinLessDebitRequestModel.ED_CFI_CardonFile = tortaNorPinLessDebitRequest.ED_CFI_CardonFile;
                objDTortaNorPinLessDebitRequestModel.ED_CFI_ScheduleIndicator = tortaNorPinLessDebitRequest.ED_CFI_ScheduleIndicator;
                objDTortaNorPinLessDebitRequestModel.ED_CFI_StoredCredentialIndicator = tortaNorPinLessDebitRequest.ED_CFI_StoredCredentialIndicator;
                objDTortaNorPinLessDebitRequestModel.ED_CFI_TransactionInitiate = tortaNorPinLessDebitRequest.ED_CFI_TransactionInitiate;
                objDTortaNorPinLessDebitRequestModel.ED_CurrentShipment = tortaNorPinLessDebitRequest.ED_CurrentShipment;
                objDTortaNorPinLessDebitRequestModel.ED_IsTokenRequested = Convert.ToBoolean(tortaNorPinLessDebitRequest.ED_IsTokenRequested);
                objDTortaNorPinLessDebitRequestModel.ED_L2D_DestinationPostalCode = tortaNorPinLessDebitRequest.ED_L2D_DestinationPostalCode;
                objDTortaNorPinLessDebitRequestModel.ED_L2D_MerchantReferenceNumber = tortaNorPinLessDebitRequest.ED_L2D_MerchantReferenceNumber;
                objDTortaNorPinLessDebitRequestModel.ED_L2D_MerchantTaxId = tortaNorPinLessDebitRequest.ED_L2D_MerchantTaxId;
                objDTortaNorPinLessDebitRequestModel.ED_L2D_OrderNumber = tortaNorPinLessDebitRequest.ED_L2D_OrderNumber;
                objDTortaNorPinLessDebitRequestModel.ED_L2D_ProductDescription = tortaNorPinLessDebitRequest.ED_L2D_ProductDescription;
                objDTortaNorPinLessDebitRequestModel.ED_L2D_TaxAmount = tortaNorPinLessDebitRequest.ED_L2D_TaxAmount;
                objDTortaNorPinLessDebitRequestModel.ED_L2D_TaxIndicator = tortaNorPinLessDebitRequest.ED_L2D_TaxIndicator;
                objDTortaNorPinLessDebitRequestModel.ED_OTPTranid = tortaNorPinLessDebitRequest.ED_OTPTranid;
                objDTortaNorPinLessDebitRequestModel.ED_RI_AccountNumber = tortaNorPinLessDebitRequest.ED_RI_AccountNumber;
                objDTortaNorPinLessDebitRequestModel.ED_RI_Address = tortaNorPinLessDebitRequest.ED_RI_Address;
                objDTortaNorPinLessDebitRequestModel.ED_RI_City = tortaNorPinLessDebitRequest.ED_RI_City;
                objDTortaNorPinLessDebitRequestModel.ED_RI_Country = tortaNorPinLessDebitRequest.ED_RI_Country;
                objDTortaNorPinLessDebitRequestModel.ED_RI_Name = tortaNorPinLessDebitRequest.ED_RI_Name;
                objDTortaNorPinLessDebitRequestModel.ED_RI_PhoneNumber = tortaNorPinLessDebitRequest.ED_RI_PhoneNumber;
                objDTortaNorPinLessDebitRequestModel.ED_RI_ReferenceNumber = tortaNorPinLessDebitRequest.ED_RI_ReferenceNumber;
                objDTortaNorPinLessDebitRequestModel.ED_RI_State = tortaNorPinLessDebitRequest.ED_RI_State;
                objDTortaNorPinLessDebitRequestModel.ED_RI_Zip = tortaNorPinLessDebitRequest.ED_RI_Zip;
                objDTortaNorPinLessDebitRequestModel.ED_SI_AccountNumber = tortaNorPinLessDebitRequest.ED_SI_AccountNumber;
                objDTortaNorPinLessDebitRequestModel.ED_SI_Address = tortaNorPinLessDebitRequest.ED_SI_Address;
                objDTortaNorPinLessDebitRequestModel.ED_SI_City = tortaNorPinLessDebitRequest.ED_SI_City;
                objDTortaNorPinLessDebitRequestModel.ED_SI_Country = tortaNorPinLessDebitRequest.ED_SI_Country;
                objDTortaNorPinLessDebitRequestModel.ED_SI_DateOfBirth = tortaNorPinLessDebitRequest.ED_SI_DateOfBirth;
                objDTortaNorPinLessDebitRequestModel.ED_SI_FundingSource = tortaNorPinLessDebitRequest.ED_SI_FundingSource;
                objDTortaNorPinLessDebitRequestModel.ED_SI_Name = tortaNorPinLessDebitRequest.ED_SI_Name;
                objDTortaNorPinLessDebitRequestModel.ED_SI_PhoneNumber = tortaNorPinLessDebitRequest.ED_SI_PhoneNumber;
                objDTortaNorPinLessDebitRequestModel.ED_SI_ReferenceNumber = tortaNorPinLessDebitRequest.ED_SI_ReferenceNumber;
                objDTortaNorPinLessDebitRequestModel.ED_SI_State = tortaNorPinLessDebitRequest.ED_SI_State;
                objDTortaNorPinLessDebitRequestModel.ED_SI_Zip = tortaNorPinLessDebitRequest.ED_SI_Zip;
                objDTortaNorPinLessDebitRequestModel.ED_TotalShipments = tortaNorPinLessDebitRequest.ED_TotalShipments;
                objDTortaNorPinLessDebitRequestModel.ED_WD_ApplicationData = tortaNorPinLessDebitRequest.ED_WD_ApplicationData;
                objDTortaNorPinLessDebitRequestModel.ED_WD_ApplicationDataHash = tortaNorPinLessDebitRequest.ED_WD_ApplicationDataHash;
                objDTortaNorPinLessDebitRequestModel.ED_WD_Data = tortaNorPinLessDebitRequest.ED_WD_Data;
                objDTortaNorPinLessDebitRequestModel.ED_WD_EncryptedData = tortaNorPinLessDebitRequest.ED_WD_EncryptedData;
                objDTortaNorPinLessDebitRequestModel.ED_WD_EphemeralPublicKey = tortaNorPinLessDebitRequest.ED_WD_EphemeralPublicKey;
                objDTortaNorPinLessDebitRequestModel.ED_WD_MerchantIdentifier = tortaNorPinLessDebitRequest.ED_WD_MerchantIdentifier;
                objDTortaNorPinLessDebitRequestModel.ED_WD_PublicKeyHash = tortaNorPinLessDebitRequest.ED_WD_PublicKeyHash;
                objDTortaNorPinLessDebitRequestModel.ED_WD_Signature = tortaNorPinLessDebitRequest.ED_WD_Signature;
                objDTortaNorPinLessDebitRequestModel.ED_WD_SpecialPayment = tortaNorPinLessDebitRequest.ED_WD_SpecialPayment;
                objDTortaNorPinLessDebitRequestModel.ED_WD_TransactionId = tortaNorPinLessDebitRequest.ED_WD_TransactionId;
                objDTortaNorPinLessDebitRequestModel.ED_WD_Type = tortaNorPinLessDebitRequest.ED_WD_Type;
                objDTortaNorPinLessDebitRequestModel.ED_WD_Version = tortaNorPinLessDebitRequest.ED_WD_Version;
                // IsActive is copied without conversion here, while the initiate, authorize and
                // reverse template getters below pass IsActive through Convert.ToBoolean.
                objDTortaNorPinLessDebitRequestModel.IsActive = tortaNorPinLessDebitRequest.IsActive;
                objDTortaNorPinLessDebitRequestModel.MD_Address = tortaNorPinLessDebitRequest.MD_Address;
                objDTortaNorPinLessDebitRequestModel.MD_City = tortaNorPinLessDebitRequest.MD_City;
                objDTortaNorPinLessDebitRequestModel.MD_Country = tortaNorPinLessDebitRequest.MD_Country;
                objDTortaNorPinLessDebitRequestModel.MD_CustomerServiceNumber = tortaNorPinLessDebitRequest.MD_CustomerServiceNumber;
                objDTortaNorPinLessDebitRequestModel.MD_MCC = tortaNorPinLessDebitRequest.MD_MCC;
                objDTortaNorPinLessDebitRequestModel.MD_Name = tortaNorPinLessDebitRequest.MD_Name;
                objDTortaNorPinLessDebitRequestModel.MD_State = tortaNorPinLessDebitRequest.MD_State;
                objDTortaNorPinLessDebitRequestModel.MD_Zip = tortaNorPinLessDebitRequest.MD_Zip;
                objDTortaNorPinLessDebitRequestModel.OTP = tortaNorPinLessDebitRequest.OTP;
                objDTortaNorPinLessDebitRequestModel.TransType = tortaNorPinLessDebitRequest.TransType;
            }

            return objDTortaNorPinLessDebitRequestModel;
        }

        /// <summary>
        /// Returns the data layer's result for setting the TransactionStatus text on the row with
        /// this id. If an exception is caught, it is logged and 0 is returned, so callers see 0 for
        /// failures.
        /// </summary>
        public int UpdateTortaNorTransactionStatus(int id, string transactionStatus)
        {
            int result = 0;
            try
            {
                TortaNorDL objTortaNorDL = new TortaNorDL();
                 result = objTortaNorDL.UpdateTortaNorTransactionStatus(id, transactionStatus);
            }
            catch (Exception exp)
            {
                ErrorLogging.LogError(exp);
            }
            return result;
        }

        /// <summary>
        /// Reads the initiate template. Only card data type, currency code, key id, trans type and
        /// IsActive are copied, and a null IsActive becomes false. A missing template or a logged
        /// read error yields the empty model created first.
        /// </summary>
        public InitiateRequestModel GetTortaNorInitiateRequest()
        {
            InitiateRequestModel objInitiateRequestModel = new InitiateRequestModel();

            try
            {
                TortaNorDL objTortaNorDL = new TortaNorDL();
                DataAccessLayer.TortaNorInitiateRequest objTortaNorInitiateRequest = objTortaNorDL.GetTortaNorInitiateRequest();
                if (objTortaNorInitiateRequest != null)
                {
                    objInitiateRequestModel.CNI_CardDataType = objTortaNorInitiateRequest.CNI_CardDataType;
                    objInitiateRequestModel.CurrencyCode = objTortaNorInitiateRequest.CurrencyCode;
                    objInitiateRequestModel.CNI_KeyID = objTortaNorInitiateRequest.CNI_KeyID;
                    objInitiateRequestModel.TransType = objTortaNorInitiateRequest.TransType;
                    objInitiateRequestModel.IsActive = Convert.ToBoolean(objTortaNorInitiateRequest.IsActive);
                }
            }
            catch (Exception exp)
            {
                ErrorLogging.LogError(exp);
            }
            return objInitiateRequestModel;
        }

        /// <summary>
        /// Reads the authorize template, including its Id and ReferenceKey, the AVS address fields,
        /// the merchant detail fields and the two custom fields. A null IsActive becomes false. A
        /// missing template or a logged read error returns an empty model.
        /// </summary>
        public IPDAuthorizeRequestModel GetTortaNorIPDAuthorizeRequest()
        {
            IPDAuthorizeRequestModel objIPDAuthorizeRequestModel = new IPDAuthorizeRequestModel();
            try
            {
                TortaNorDL objTortaNorDL = new TortaNorDL();
                DataAccessLayer.TortaNorIPDAuthorizeRequest objTortaNorIPDAuthorizeRequest = objTortaNorDL.GetTortaNorIPDAuthorizeRequest();

                if (objTortaNorIPDAuthorizeRequest != null)
                {
                    objIPDAuthorizeRequestModel.Id = objTortaNorIPDAuthorizeRequest.Id;
                    objIPDAuthorizeRequestModel.CurrencyCode = objTortaNorIPDAuthorizeRequest.CurrencyCode;
                    objIPDAuthorizeRequestModel.ReferenceKey = objTortaNorIPDAuthorizeRequest.ReferenceKey;
                    objIPDAuthorizeRequestModel.CVN = objTortaNorIPDAuthorizeRequest.CVN;
                    objIPDAuthorizeRequestModel.AVS_Address = objTortaNorIPDAuthorizeRequest.AVS_Address;
                    objIPDAuthorizeRequestModel.AVS_City = objTortaNorIPDAuthorizeRequest.AVS_City;
                    objIPDAuthorizeRequestModel.AVS_State = objTortaNorIPDAuthorizeRequest.AVS_State;
                    objIPDAuthorizeRequestModel.AVS_Zip = objTortaNorIPDAuthorizeRequest.AVS_Zip;
                    objIPDAuthorizeRequestModel.AVS_Country = objTortaNorIPDAuthorizeRequest.AVS_Country;
                    objIPDAuthorizeRequestModel.AVS_Email = objTortaNorIPDAuthorizeRequest.AVS_Email;
                    objIPDAuthorizeRequestModel.MD_Name = objTortaNorIPDAuthorizeRequest.MD_Name;
                    objIPDAuthorizeRequestModel.MD_Address = objTortaNorIPDAuthorizeRequest.MD_Address;
                    objIPDAuthorizeRequestModel.MD_City = objTortaNorIPDAuthorizeRequest.MD_City;
                    objIPDAuthorizeRequestModel.MD_State = objTortaNorIPDAuthorizeRequest.MD_State;
                    objIPDAuthorizeRequestModel.MD_Zip = objTortaNorIPDAuthorizeRequest.MD_Zip;
                    objIPDAuthorizeRequestModel.MD_Country = objTortaNorIPDAuthorizeRequest.MD_Country;
                    objIPDAuthorizeRequestModel.MD_CustomerServiceNumber = objTortaNorIPDAuthorizeRequest.MD_CustomerServiceNumber;
                    objIPDAuthorizeRequestModel.MD_MCC = objTortaNorIPDAuthorizeRequest.MD_MCC;
                    objIPDAuthorizeRequestModel.Custom1 = objTortaNorIPDAuthorizeRequest.Custom1;
                    objIPDAuthorizeRequestModel.Custom2 = objTortaNorIPDAuthorizeRequest.Custom2;
                    objIPDAuthorizeRequestModel.IsActive = Convert.ToBoolean(objTortaNorIPDAuthorizeRequest.IsActive);
                }
            }
            catch (Exception exp)
            {
                ErrorLogging.LogError(exp);
            }
            return objIPDAuthorizeRequestModel;
        }

        /// <summary>
        /// Reads the reverse template: its Id, original identifier type, reason, custom fields and
        /// merchant details, with a null IsActive mapped to false. A missing template or a logged
        /// read error returns an empty model.
        /// </summary>
        public ReverseRequestModel GetTortaNorReverseRequest()
        {
            ReverseRequestModel objReverseRequestModel = new ReverseRequestModel();
            try
            {
                TortaNorDL objTortaNorDL = new TortaNorDL();
                DataAccessLayer.TortaNorReverseRequest objTortaNorReverseRequest = objTortaNorDL.GetTortaNorReverseRequest();
                if (objTortaNorReverseRequest != null)
                {
                    objReverseRequestModel.Id = objTortaNorReverseRequest.Id;
                    objReverseRequestModel.OD_OriginalIdentifierType = objTortaNorReverseRequest.OD_OriginalIdentifierType;
                    objReverseRequestModel.Reason = objTortaNorReverseRequest.Reason;
                    objReverseRequestModel.Custom1 = objTortaNorReverseRequest.Custom1;
                    objReverseRequestModel.Custom2 = objTortaNorReverseRequest.Custom2;
                    objReverseRequestModel.MD_Name = objTortaNorReverseRequest.MD_Name;
                    objReverseRequestModel.MD_Address = objTortaNorReverseRequest.MD_Address;
                    objReverseRequestModel.MD_City = objTortaNorReverseRequest.MD_City;
                    objReverseRequestModel.MD_State = objTortaNorReverseRequest.MD_State;
                    objReverseRequestModel.MD_Zip = objTortaNorReverseRequest.MD_Zip;
                    objReverseRequestModel.MD_Country = objTortaNorReverseRequest.MD_Country;
                    objReverseRequestModel.MD_CustomerServiceNumber = objTortaNorReverseRequest.MD_CustomerServiceNumber;
                    objReverseRequestModel.MD_MCC = objTortaNorReverseRequest.MD_MCC;
                    objReverseRequestModel.IsActive = Convert.ToBoolean(objTortaNorReverseRequest.IsActive);
                }
            }
            catch (Exception exp)
            {
                ErrorLogging.LogError(exp);
            }
            return objReverseRequestModel;
        }

        /// <summary>
        /// Thin pass-through with no error handling. The public signature takes the code first and
        /// the id second, but the data layer receives currentId first and the code second, so
        /// callers must not reorder these when editing either side.
        /// </summary>
        public int UpdateAccuResponseCode(string accuResponseCode, int currentId)
        {
            TortaNorDL objTortaNorDL = new TortaNorDL();
            return objTortaNorDL.UpdateAccuResponseCode(currentId, accuResponseCode);
        }

        /// <summary>
        /// Computes an HMAC-SHA1 of dataToSign keyed with key, with both strings encoded as ASCII,
        /// and returns the 20-byte digest as Base64. That is always 28 characters ending in one
        /// '='. ASCIIEncoding replaces any non-ASCII character with '?', so accented input is
        /// signed in that replaced form. A null key or null data makes GetBytes throw
        /// ArgumentNullException. The sender methods use the result as SignatureHash.
        /// </summary>
        public static string HMACSHA1(string key, string dataToSign)
        {
            ASCIIEncoding encoding = new ASCIIEncoding();
            HMACSHA1 hmacsha1 = new HMACSHA1(encoding.GetBytes(key));
            byte[] dataBuffer = encoding.GetBytes(dataToSign);
            return Convert.ToBase64String(hmacsha1.ComputeHash(dataBuffer));
        }

        /// <summary>
        /// Replaces the value of each "Password" JSON property with four asterisks before text goes
        /// to the log. The pattern accepts backslash-escaped characters inside the value, so an
        /// embedded \" does not end the match early. Example: {"UserName":"a","Password":"p\"w"}
        /// becomes {"UserName":"a","Password":"****"}. It only matches the compact form
        /// JavaScriptSerializer writes, with no space around the colon. Null input returns null.
        /// </summary>
        private static string MaskPassword(string json)
        {
            return json == null ? null : Regex.Replace(json, "\"Password\":\"(?:[^\"\\\\]|\\\\.)*\"", "\"Password\":\"****\"");
        }

        /// <summary>
        /// Sends a pinless credit. The amount conversion, validation, configuration reads and
        /// signing all run before the try block. An exception there, such as a missing app setting
        /// or an amount that will not convert, therefore reaches the caller instead of becoming a
        /// failed status. After the retry loop, the transaction is stored through
        /// PinLessCreditInfo, and the final status requires ErrorCode 00.
        /// </summary>
        public PinlessCreditResponse PinlessCredit(PinlessCreditRequest objPinlessCreditRequest)
        {
            PinlessCreditResponse objPinlessCreditResponse = new PinlessCreditResponse();
            ValidateRequest validateRequest = new ValidateRequest();
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            TortaNorDL objTortaNorDL = new TortaNorDL();
            TortaNorTransaction transactionModel = new TortaNorTransaction();
            // Turns TransactionAmount into an integer count of hundredths by editing its text.
            // With one decimal digit a 0 is appended, so 12.5 becomes 12.50 and then 1250. With
            // two digits the dot is removed, so 12.34 becomes 1234. With no dot, .00 is appended
            // first, so 12 becomes 12.00 and then 1200. Only a period counts as the separator.
            // Convert.ToInt32 throws OverflowException above 2147483647, that is, for amounts over
            // 21474836.47.
            if (objPinlessCreditRequest.TransactionAmount.ToString().Contains('.'))
            {
                if (objPinlessCreditRequest.TransactionAmount.ToString().Split(new string[] { "." }, StringSplitOptions.None)[1].Length < 2)
                {
                    objPinlessCreditRequest.Amount = Convert.ToInt32((objPinlessCreditRequest.TransactionAmount.ToString() + "0").Replace(".", ""));
                }
                else
                {
                    objPinlessCreditRequest.Amount = Convert.ToInt32(objPinlessCreditRequest.TransactionAmount.ToString().Replace(".", ""));
                }
            }
            else
            {
                objPinlessCreditRequest.Amount = Convert.ToInt32((objPinlessCreditRequest.TransactionAmount.ToString() + ".00").Replace(".", ""));
            }
            // Validation sees the request with Amount already converted. A failed result is
            // returned at once, before credentials are filled, so nothing is sent or stored for an
            // invalid request.
            StatusResponse validateRequestResponse = validateRequest.ValidatePinlessCreditRequest(objPinlessCreditRequest);
            if (validateRequestResponse.StatusCode == SolbeLixStaticValue.statusCodeFailed)
            {
                objPinlessCreditResponse.StatusResponse = validateRequestResponse;
                return objPinlessCreditResponse;
            }

            // Service credentials always come from web.config and overwrite anything the caller
            // sent. A missing key makes the ToString call throw NullReferenceException, and since
            // this is outside the try block, the caller receives it.
            objPinlessCreditRequest.Credentials.MerchantId = WebConfigurationManager.AppSettings["TortaNorMerchantId"].ToString();
            objPinlessCreditRequest.Credentials.UserName = WebConfigurationManager.AppSettings["TortaNorUserName"].ToString();
            objPinlessCreditRequest.Credentials.Password = WebConfigurationManager.AppSettings["TortaNorPassword"].ToString();
            objPinlessCreditRequest.Credentials.Version = WebConfigurationManager.AppSettings["TortaNorVersion"].ToString();
            // ReferenceKey is local time in the pattern yyMMddHHmmssff, fourteen digits down to
            // hundredths of a second. Two requests built in the same hundredth therefore get the
            // same key.
            string referenceKey = DateTime.Now.ToString("yyMMddHHmmssff");
            objPinlessCreditRequest.ReferenceKey = referenceKey;
            // The signed text joins merchant id, user name, raw card number data, the integer
            // Amount and the ReferenceKey with '&', for example merchant&user&card&1250&key, keyed
            // with the SolbeLixKey setting. Amount and ReferenceKey must already hold their final
            // values here, because any later change would not be reflected in the signature.
            objPinlessCreditRequest.SignatureHash = HMACSHA1(WebConfigurationManager.AppSettings["SolbeLixKey"].ToString(), objPinlessCreditRequest.Credentials.MerchantId + "&" + objPinlessCreditRequest.Credentials.UserName + "&" + objPinlessCreditRequest.CardNumberInfo.CardNumberData + "&" + objPinlessCreditRequest.Amount.ToString() + "&" + objPinlessCreditRequest.ReferenceKey);
            try
            {
                HttpWebRequests httpWebRequest = new HttpWebRequests();
                int retryAttemptCount = 0;
                // Retry loop, repeated in every sender method except TransactionStatus. Each pass
                // stamps the attempt number, 0 to 3, into the request, posts it, and deserializes
                // the reply, using an empty response when the result is null. A reply whose
                // ErrorMessage is null is retried. After the fourth such reply, the status becomes
                // failed with Status ERROR. Any non-null ErrorMessage, even an empty string, ends
                // the loop with success status. At most four posts are made.
                do
                {
                    objPinlessCreditRequest.RetryAttemptCount = retryAttemptCount;
                    // The request is logged with the Password value masked. A separate serializer
                    // instance is used here, which produces the same JSON that is posted on the
                    // next line.
                    ErrorLogging.LogTrace("Tortanor PinlessCreditApi Request : " + MaskPassword((new JavaScriptSerializer()).Serialize(objPinlessCreditRequest)));
                    var responseData = httpWebRequest.WebRequestsHelper("PinlessCredit", serializer.Serialize(objPinlessCreditRequest));
                    objPinlessCreditResponse = serializer.Deserialize<PinlessCreditResponse>(responseData) ?? new PinlessCreditResponse();
                    ErrorLogging.LogInfo("retry= " + retryAttemptCount.ToString() + "  objPinlessCreditResponse : " + serializer.Serialize(objPinlessCreditResponse));
                    if (object.Equals(objPinlessCreditResponse.ErrorMessage, null))
                    {
                        retryAttemptCount++;
                        // continue in a do-while jumps to the while test, which holds for counts
                        // 1, 2 and 3, so the request is posted again. At count 4 control falls
                        // through to the failure assignment and break instead.
                        if (retryAttemptCount != 4)
                        {
                            continue;
                        }

                        objPinlessCreditResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                        objPinlessCreditResponse.StatusResponse.Status = "ERROR";
                        break;
                    }
                    else
                    {
                        objPinlessCreditResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeSuccess;
                        objPinlessCreditResponse.StatusResponse.Status = SolbeLixStaticValue.Success;
                        break;
                    }
                } while (retryAttemptCount <= 3);

                // The stored record is built from the request after the loop. Card slicing in
                // InitializePinlessCreditRequest can throw for short card data; the catch below
                // then reports failure even though the service was already called.
                transactionModel = InitializePinlessCreditRequest(objPinlessCreditRequest);
                // The stored Status depends only on ErrorCode being 00, not on how the retry loop
                // ended.
                transactionModel.Status = objPinlessCreditResponse.ErrorCode == "00" ? "Success" : "Failure";
                transactionModel.ResponseCode = objPinlessCreditResponse.ResponseCode;
                transactionModel.TranId = objPinlessCreditResponse.TranId;
                transactionModel.ApprovalCode = objPinlessCreditResponse.ApprovalCode;
                transactionModel.Network = objPinlessCreditResponse.Network;
                transactionModel.ErrorMessage = objPinlessCreditResponse.ErrorMessage;
                // The credit is stored whether it was approved or not. The write happens before
                // the final status check, so a declined credit is still recorded.
                objTortaNorDL.PinLessCreditInfo(transactionModel);

                // Any ErrorCode other than 00, including the null code of an empty reply,
                // overrides the loop's status with failed, ERROR and the service's ErrorMessage. A
                // success result therefore needs a non-null ErrorMessage in the loop and ErrorCode
                // 00 here.
                if (objPinlessCreditResponse.ErrorCode != "00")
                {
                    objPinlessCreditResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                    objPinlessCreditResponse.StatusResponse.Status = "ERROR";
                    objPinlessCreditResponse.StatusResponse.Message = objPinlessCreditResponse.ErrorMessage;
                }
            }
            catch (Exception exp)
            {
                // The response object may already hold the service's reply, so its fields go back
                // to the caller alongside the failed status.
                ErrorLogging.LogError(exp);
                objPinlessCreditResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                objPinlessCreditResponse.StatusResponse.Status = SolbeLixStaticValue.Failed;
            }

            return objPinlessCreditResponse;
        }

        /// <summary>
        /// Builds the record stored for a pinless credit. Card data is trimmed, and only its first
        /// six and last four characters are kept; trimmed data shorter than six characters makes
        /// Substring throw ArgumentOutOfRangeException. MerchantDetails, ExtendedData, SenderInfo
        /// and Receiverinfo must be non-null. Null merchant, sender and receiver fields become
        /// empty strings, except the sender and receiver names, which are copied as they are.
        /// MerchantId comes from the request's MID, not from the service credentials, and
        /// CreationDate is UTC.
        /// </summary>
        public TortaNorTransaction InitializePinlessCreditRequest(PinlessCreditRequest objPinlessCreditRequest)
        {
            return new TortaNorTransaction
            {
                Amount = objPinlessCreditRequest.TransactionAmount,
                CardDataType = objPinlessCreditRequest.CardNumberInfo.CardDataType,
                CardNumber = objPinlessCreditRequest.CardNumberInfo.CardNumberData.Trim().Substring(0, 6),
                CardNumberLastDigit = objPinlessCreditRequest.CardNumberInfo.CardNumberData.Trim().Substring(objPinlessCreditRequest.CardNumberInfo.CardNumberData.Trim().Length - 4, 4),
                CreationDate = DateTime.UtcNow,
                MerchantId = objPinlessCreditRequest.MID,
                MD_Address = objPinlessCreditRequest.MerchantDetails.Address == null ? string.Empty : objPinlessCreditRequest.MerchantDetails.Address,
                MD_City = objPinlessCreditRequest.MerchantDetails.City == null ? string.Empty : objPinlessCreditRequest.MerchantDetails.City,
                MD_Country = objPinlessCreditRequest.MerchantDetails.Country == null ? string.Empty : objPinlessCreditRequest.MerchantDetails.Country,
                MD_CustomerServiceNumber = objPinlessCreditRequest.MerchantDetails.CustomerServiceNumber == null ? string.Empty : objPinlessCreditRequest.MerchantDetails.CustomerServiceNumber,
                MD_MCC = objPinlessCreditRequest.MerchantDetails.MCC == null ? string.Empty : objPinlessCreditRequest.MerchantDetails.MCC,
                MD_Name = objPinlessCreditRequest.MerchantDetails.Name == null ? string.Empty : objPinlessCreditRequest.MerchantDetails.Name,
                MD_State = objPinlessCreditRequest.MerchantDetails.State == null ? string.Empty : objPinlessCreditRequest.MerchantDetails.State,
                MD_Zip = objPinlessCreditRequest.MerchantDetails.Zip == null ? string.Empty : objPinlessCreditRequest.MerchantDetails.Zip,
                ED_SI_Name = objPinlessCreditRequest.ExtendedData.SenderInfo.Name,
                ED_SI_AccountNumber = objPinlessCreditRequest.ExtendedData.SenderInfo.AccountNumber == null ? string.Empty : objPinlessCreditRequest.ExtendedData.SenderInfo.AccountNumber,
                ED_SI_Address = objPinlessCreditRequest.ExtendedData.SenderInfo.Address == null ? string.Empty : objPinlessCreditRequest.ExtendedData.SenderInfo.Address,
                ED_SI_City = objPinlessCreditRequest.ExtendedData.SenderInfo.City == null ? string.Empty : objPinlessCreditRequest.ExtendedData.SenderInfo.City,
                ED_SI_Country = objPinlessCreditRequest.ExtendedData.SenderInfo.Country == null ? string.Empty : objPinlessCreditRequest.ExtendedData.SenderInfo.Country,
                ED_SI_DateOfBirth = objPinlessCreditRequest.ExtendedData.SenderInfo.DateOfBirth == null ? string.Empty : objPinlessCreditRequest.ExtendedData.SenderInfo.DateOfBirth,
                ED_SI_FundingSource = objPinlessCreditRequest.ExtendedData.SenderInfo.FundingSource == null ? string.Empty : objPinlessCreditRequest.ExtendedData.SenderInfo.FundingSource,
                ED_SI_PhoneNumber = objPinlessCreditRequest.ExtendedData.SenderInfo.PhoneNumber == null ? string.Empty : objPinlessCreditRequest.ExtendedData.SenderInfo.PhoneNumber,
                ED_SI_ReferenceNumber = objPinlessCreditRequest.ExtendedData.SenderInfo.ReferenceNumber == null ? string.Empty : objPinlessCreditRequest.ExtendedData.SenderInfo.ReferenceNumber,
                ED_SI_State = objPinlessCreditRequest.ExtendedData.SenderInfo.State == null ? string.Empty : objPinlessCreditRequest.ExtendedData.SenderInfo.State,
                ED_SI_Zip = objPinlessCreditRequest.ExtendedData.SenderInfo.Zip == null ? string.Empty : objPinlessCreditRequest.ExtendedData.SenderInfo.Zip,
                ED_RI_Name = objPinlessCreditRequest.ExtendedData.Receiverinfo.Name,
                ED_RI_AccountNumber = objPinlessCreditRequest.ExtendedData.Receiverinfo.AccountNumber == null ? string.Empty : objPinlessCreditRequest.ExtendedData.Receiverinfo.AccountNumber,
                ED_RI_Address = objPinlessCreditRequest.ExtendedData.Receiverinfo.Address == null ? string.Empty : objPinlessCreditRequest.ExtendedData.Receiverinfo.Address,
                ED_RI_City = objPinlessCreditRequest.ExtendedData.Receiverinfo.City == null ? string.Empty : objPinlessCreditRequest.ExtendedData.Receiverinfo.City,
                ED_RI_Country = objPinlessCreditRequest.ExtendedData.Receiverinfo.Country == null ? string.Empty : objPinlessCreditRequest.ExtendedData.Receiverinfo.Country,
                ED_RI_PhoneNumber = objPinlessCreditRequest.ExtendedData.Receiverinfo.PhoneNumber == null ? string.Empty : objPinlessCreditRequest.ExtendedData.Receiverinfo.PhoneNumber,
                ED_RI_ReferenceNumber = objPinlessCreditRequest.ExtendedData.Receiverinfo.ReferenceNumber == null ? string.Empty : objPinlessCreditRequest.ExtendedData.Receiverinfo.ReferenceNumber,
                ED_RI_State = objPinlessCreditRequest.ExtendedData.Receiverinfo.State == null ? string.Empty : objPinlessCreditRequest.ExtendedData.Receiverinfo.State,
                ED_RI_Zip = objPinlessCreditRequest.ExtendedData.Receiverinfo.Zip == null ? string.Empty : objPinlessCreditRequest.ExtendedData.Receiverinfo.Zip,
                UserID = objPinlessCreditRequest.UserId,
                IndustryType = objPinlessCreditRequest.IndustryType,
                CardType = objPinlessCreditRequest.CardType,
                CardIssuer = objPinlessCreditRequest.CardIssuer
            };
        }

        /// <summary>
        /// Checks a card BIN with the service, using credentials from the AppSetting table under
        /// keys prefixed ZDA instead of web.config. Unlike the other senders, it sets no
        /// ReferenceKey or SignatureHash on the request. The same four-attempt retry loop decides
        /// the returned status. Any exception, such as a BIN shorter than six characters, is logged
        /// and reported as failed.
        /// </summary>
        public PSBINCheckResponse PSBINCheck(PSBINCheckRequest objPSBINCheckRequest)
        {
            int id = 0;
            TortaNorDL objTortaNorDL = new TortaNorDL();
            PSBINCheckResponse objPSBINCheckResponse = new PSBINCheckResponse();
            var retMessage = string.Empty;

            try
            {
                using (VelroTro_Retail_Latest_PRODEntitiesTortaNor context = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
                {
                    // The whole AppSetting table is read into memory, and each key is picked with
                    // FirstOrDefault, so a missing key leaves that credential null rather than
                    // throwing. Duplicate keys resolve to whichever row comes first.
                    var appSettingData = context.AppSetting.ToList();
                    objPSBINCheckRequest.Credentials.MerchantId = appSettingData.Where(x => x.Key == "ZDAMerchantId").Select(x => x.Value).FirstOrDefault();
                    objPSBINCheckRequest.Credentials.UserName = appSettingData.Where(x => x.Key == "ZDAUserName").Select(x => x.Value).FirstOrDefault();
                    objPSBINCheckRequest.Credentials.Password = appSettingData.Where(x => x.Key == "ZDAPassword").Select(x => x.Value).FirstOrDefault();
                    objPSBINCheckRequest.Credentials.Version = appSettingData.Where(x => x.Key == "ZDAVersion").Select(x => x.Value).FirstOrDefault();
                    var SolbeLixKey = appSettingData.Where(x => x.Key == "ZDASolbeLixKey").Select(x => x.Value).FirstOrDefault();
                }
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var requestData = serializer.Serialize(objPSBINCheckRequest);

                saveTortanorRequest objSaveRequest = new saveTortanorRequest();
                objSaveRequest.Amount = 0;
                // BIN needs at least six characters, or Substring throws before any request is
                // posted. Amount is 0 because a BIN check moves no money.
                objSaveRequest.CardNumber = objPSBINCheckRequest.BIN.Substring(0, 6);
                objSaveRequest.CreationDate = DateTime.Now;
                objSaveRequest.FunctionName = "PSBINCheckApi";
                objSaveRequest.RequestData = requestData;

                HttpWebRequests httpWebRequest = new HttpWebRequests();
                // Same retry rule as PinlessCredit: up to four posts, repeated while ErrorMessage
                // is null. The request's RetryAttemptCount shows the service which attempt it is.
                int retryAttemptCount = 0;
                do
                {
                    objPSBINCheckRequest.RetryAttemptCount = retryAttemptCount;
                    var responseData = httpWebRequest.WebRequestsHelper("PSBINCheck", serializer.Serialize(objPSBINCheckRequest));
                    objPSBINCheckResponse = serializer.Deserialize<PSBINCheckResponse>(responseData) ?? new PSBINCheckResponse();
                    ErrorLogging.LogInfo("retry= " + retryAttemptCount.ToString() + "  objPSBINCheckResponse : " + serializer.Serialize(objPSBINCheckResponse));
                    if (object.Equals(objPSBINCheckResponse.ErrorMessage, null))
                    {
                        retryAttemptCount++;
                        if (retryAttemptCount != 4)
                        {
                            continue;
                        }

                        objPSBINCheckResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                        objPSBINCheckResponse.StatusResponse.Status = "ERROR";
                        break;
                    }
                    else
                    {
                        objPSBINCheckResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeSuccess;
                        objPSBINCheckResponse.StatusResponse.Status = SolbeLixStaticValue.Success;
                        break;
                    }
                } while (retryAttemptCount <= 3);

                saveTortanorResponse objSaveResponse = new saveTortanorResponse();
                var content = serializer.Serialize(objPSBINCheckResponse);
                objSaveResponse.ResponseData = content;
                // Success here depends on ErrorCode 00, while the returned StatusResponse reflects
                // only whether ErrorMessage came back non-null.
                objSaveResponse.status = objPSBINCheckResponse.ErrorCode == "00" ? "Success" : "Failure";
                objPSBINCheckResponse.CurrentId = id;
            }
            catch (Exception exp)
            {
                ErrorLogging.LogError(exp);
                objPSBINCheckResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                objPSBINCheckResponse.StatusResponse.Status = SolbeLixStaticValue.Failed;
            }
            return objPSBINCheckResponse;
        }

        /// <summary>
        /// Starts a transaction with the service. The whole method runs inside the try block, so
        /// conversion and configuration errors come back as a failed status instead of an
        /// exception. No signature or ReferenceKey is set. After the loop, one
        /// TortaNorRequestResponse row with FunctionName InitiateApi is stored, and its generated
        /// Id is returned as CurrentId.
        /// </summary>
        public InitiateResponse Initiate(InitiateRequest objInitiateRequest)
        {
            InitiateResponse objInitiateResponse = new InitiateResponse();
            TortaNorDL objTortaNorDL = new TortaNorDL();
            try
            {
                // Same text-based amount conversion as PinlessCredit: 12.5 becomes 1250, 12.34
                // becomes 1234, and 12 becomes 1200.
                if (objInitiateRequest.TransactionAmount.ToString().Contains('.'))
                {
                    if (objInitiateRequest.TransactionAmount.ToString().Split(new string[] { "." }, StringSplitOptions.None)[1].Length < 2)
                    {
                        objInitiateRequest.Amount = Convert.ToInt32((objInitiateRequest.TransactionAmount.ToString() + "0").Replace(".", ""));
                    }
                    else
                    {
                        objInitiateRequest.Amount = Convert.ToInt32(objInitiateRequest.TransactionAmount.ToString().Replace(".", ""));
                    }
                }
                else
                {
                    objInitiateRequest.Amount = Convert.ToInt32((objInitiateRequest.TransactionAmount.ToString() + ".00").Replace(".", ""));
                }

                // Credentials come from web.config; a missing key throws inside the try block and
                // is reported as a failed status.
                objInitiateRequest.Credentials.MerchantId = WebConfigurationManager.AppSettings["TortaNorMerchantId"].ToString();
                objInitiateRequest.Credentials.UserName = WebConfigurationManager.AppSettings["TortaNorUserName"].ToString();
                objInitiateRequest.Credentials.Password = WebConfigurationManager.AppSettings["TortaNorPassword"].ToString();
                objInitiateRequest.Credentials.Version = WebConfigurationManager.AppSettings["TortaNorVersion"].ToString();

                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var requestData = serializer.Serialize(objInitiateRequest);

                HttpWebRequests httpWebRequest = new HttpWebRequests();
                int retryAttemptCount = 0;
                do
                {
                    objInitiateRequest.RetryAttemptCount = retryAttemptCount;
                    var responseData = httpWebRequest.WebRequestsHelper("Initiate", serializer.Serialize(objInitiateRequest));
                    objInitiateResponse = serializer.Deserialize<InitiateResponse>(responseData) ?? new InitiateResponse();
                    ErrorLogging.LogInfo("retry= " + retryAttemptCount.ToString() + "  objInitiateResponse : " + serializer.Serialize(objInitiateResponse));
                    if (object.Equals(objInitiateResponse.ErrorMessage, null))
                    {
                        retryAttemptCount++;
                        if (retryAttemptCount != 4)
                        {
                            continue;
                        }

                        objInitiateResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                        objInitiateResponse.StatusResponse.Status = "ERROR";
                        break;
                    }
                    else
                    {
                        objInitiateResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeSuccess;
                        objInitiateResponse.StatusResponse.Status = SolbeLixStaticValue.Success;
                        break;
                    }
                } while (retryAttemptCount <= 3);

                // Request and response are serialized after the loop, so the stored request shows
                // the last RetryAttemptCount that was sent.
                var oStringRq = serializer.Serialize(objInitiateRequest);
                var oStringRs = serializer.Serialize(objInitiateResponse);
                using (VelroTro_Retail_Latest_PRODEntitiesTortaNor context = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
                {
                    // Only request-side fields are stored for an initiate. Approval code, network,
                    // response code, transaction status and all merchant, sender and receiver
                    // detail columns are empty strings, while IVULotoId and SystemTrace are 0. The
                    // card number is stored as its first six and last four trimmed characters, and
                    // Status is Success only for ErrorCode 00.
                    DataAccessLayer.TortaNorRequestResponse objTortaNorRequestResponse = new DataAccessLayer.TortaNorRequestResponse
                    {
                        AccuResponseCode = string.Empty,
                        Amount = objInitiateRequest.TransactionAmount,
                        ApprovalCode = string.Empty,
                        CardDataType = objInitiateRequest.CardNumberInfo.CardDataType,
                        CardIssuer = objInitiateRequest.CardIssuer,
                        CardNumber = objInitiateRequest.CardNumberInfo.CardNumberData.Trim().Substring(0, 6),
                        CardNumberLastDigit = objInitiateRequest.CardNumberInfo.CardNumberData.Trim().Substring(objInitiateRequest.CardNumberInfo.CardNumberData.Trim().Length - 4, 4),
                        CardType = objInitiateRequest.CardType,
                        CreationDate = DateTime.UtcNow,
                        ED_RI_AccountNumber = string.Empty,
                        ED_RI_Address = string.Empty,
                        ED_RI_City = string.Empty,
                        ED_RI_Country = string.Empty,
                        ED_RI_Name = string.Empty,
                        ED_RI_PhoneNumber = string.Empty,
                        ED_RI_ReferenceNumber = string.Empty,
                        ED_RI_State = string.Empty,
                        ED_RI_Zip = string.Empty,
                        ED_SI_AccountNumber = string.Empty,
                        ED_SI_Address = string.Empty,
                        ED_SI_City = string.Empty,
                        ED_SI_Country = string.Empty,
                        ED_SI_DateOfBirth = string.Empty,
                        ED_SI_FundingSource = string.Empty,
                        ED_SI_Name = string.Empty,
                        ED_SI_PhoneNumber = string.Empty,
                        ED_SI_ReferenceNumber = string.Empty,
                        ED_SI_State = string.Empty,
                        ED_SI_Zip = string.Empty,
                        ErrorMessage = objInitiateResponse.ErrorMessage,
                        FunctionName = "InitiateApi",
                        IndustryType = objInitiateRequest.IndustryType,
                        InvoiceNumber = objInitiateRequest.InvoiceNumber,
                        MD_Address = string.Empty,
                        MD_City = string.Empty,
                        MD_Country = string.Empty,
                        MD_CustomerServiceNumber = string.Empty,
                        MD_MCC = string.Empty,
                        MD_Name = string.Empty,
                        MD_State = string.Empty,
                        MD_Zip = string.Empty,
                        MerchantId = objInitiateRequest.MID,
                        TerminalId = objInitiateRequest.TID,
                        Network = string.Empty,
                        ReferenceId = objInitiateRequest.ReferenceId,
                        RequestData = oStringRq,
                        ResponseCode = string.Empty,
                        ResponseData = oStringRs,
                        Status = objInitiateResponse.ErrorCode == "00" ? "Success" : "Failure",
                        TranId = objInitiateResponse.TranId,
                        TransactionStatus = string.Empty,
                        UserID = objInitiateRequest.UserId,
                        UserName = objInitiateRequest.Credentials.UserName,
                        IVULotoId = 0,
                        SystemTrace = 0,
                        AllowLotoGeneration = objInitiateRequest.AllowLotoGeneration
                    };
                    context.TortaNorRequestResponse.Add(objTortaNorRequestResponse);
                    // SaveChanges writes the row, and Entity Framework then places the generated
                    // key in the entity's Id. That is why CurrentId is read after this call and
                    // not before it.
                    context.SaveChanges();
                    objInitiateResponse.CurrentId = objTortaNorRequestResponse.Id;
                }
            }
            catch (Exception exp)
            {
                // A failure in the loop or in the save lands here. If the service answered but the
                // save failed, the returned response still holds the service fields while the
                // status reads failed.
                ErrorLogging.LogError(exp);
                objInitiateResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                objInitiateResponse.StatusResponse.Status = SolbeLixStaticValue.Failed;
            }
            return objInitiateResponse;
        }

        /// <summary>
        /// Sends a pinless debit sale. Amount conversion, credentials and signing run before the
        /// try block, so errors there reach the caller. Inside the try block, the user is checked,
        /// the trace numbers are read and the request is posted with retries. A lottery record is
        /// then assigned through UpdateTransactionNAssignLotto, and a PinlessDebitApi row is stored
        /// with the generated Id returned as CurrentId.
        /// </summary>
        public PinlessDebitResponse PinlessDebit(PinlessDebitRequest objPinlessDebitRequest)
        {
            PinlessDebitResponse objPinlessDebitResponse = new PinlessDebitResponse();
            var transResponseModel = new TransactionResponseModel();
            TortaNorDL objTortaNorDL = new TortaNorDL();
            if (objPinlessDebitRequest.TransactionAmount.ToString().Contains('.'))
            {
                if (objPinlessDebitRequest.TransactionAmount.ToString().Split(new string[] { "." }, StringSplitOptions.None)[1].Length < 2)
                {
                    objPinlessDebitRequest.Amount = Convert.ToInt32((objPinlessDebitRequest.TransactionAmount.ToString() + "0").Replace(".", ""));
                }
                else
                {
                    objPinlessDebitRequest.Amount = Convert.ToInt32(objPinlessDebitRequest.TransactionAmount.ToString().Replace(".", ""));
                }
            }
            else
            {
                objPinlessDebitRequest.Amount = Convert.ToInt32((objPinlessDebitRequest.TransactionAmount.ToString() + ".00").Replace(".", ""));
            }
            objPinlessDebitRequest.Credentials.MerchantId = WebConfigurationManager.AppSettings["TortaNorMerchantId"].ToString();
            objPinlessDebitRequest.Credentials.UserName = WebConfigurationManager.AppSettings["TortaNorUserName"].ToString();
            objPinlessDebitRequest.Credentials.Password = WebConfigurationManager.AppSettings["TortaNorPassword"].ToString();
            objPinlessDebitRequest.Credentials.Version = WebConfigurationManager.AppSettings["TortaNorVersion"].ToString();
            string referenceKey = DateTime.Now.ToString("yyMMddHHmmssff");
            objPinlessDebitRequest.ReferenceKey = referenceKey;
            // Signed text is merchant id, user name, card number data, integer Amount and
            // ReferenceKey joined with '&', keyed with the SolbeLixKey app setting.
            objPinlessDebitRequest.SignatureHash = HMACSHA1(WebConfigurationManager.AppSettings["SolbeLixKey"].ToString(), objPinlessDebitRequest.Credentials.MerchantId + "&" + objPinlessDebitRequest.Credentials.UserName + "&" + objPinlessDebitRequest.CardNumberInfo.CardNumberData + "&" + objPinlessDebitRequest.Amount.ToString() + "&" + objPinlessDebitRequest.ReferenceKey);
            try
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var requestData = serializer.Serialize(objPinlessDebitRequest);
                User objUser = new User();
                MobileUserDetails objMobileUserDetails = new MobileUserDetails();

                // The user check runs only when both MID and TID are present. Otherwise objUser
                // keeps the new User instance created above, which is not null, so the next block
                // calls GetUserDetails with the request's UserId without any match check.
                if (!string.IsNullOrEmpty(objPinlessDebitRequest.MID) && !string.IsNullOrEmpty(objPinlessDebitRequest.TID))
                {
                    using (VelroTro_Retail_Latest_PRODEntitiesTortaNor context = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
                    {
                        // A match needs an active user with the request's UserId whose credit MID
                        // and TID pair, or whose debit pair, equals the request's MID and TID. The
                        // && binds tighter than ||, giving exactly those two pairings.
                        objUser = context.User.Where(p => p.UserId == objPinlessDebitRequest.UserId && p.IsActive && (p.CreditMerchantID == objPinlessDebitRequest.MID && p.CreditTerminalID == objPinlessDebitRequest.TID ||
                        p.DebitMerchantID == objPinlessDebitRequest.MID && p.DebitTerminalID == objPinlessDebitRequest.TID)).FirstOrDefault();
                        if (object.Equals(objUser, null))
                        {
                            // With no matching user, a mobile sub-user whose SubUserId equals the
                            // request's UserId is accepted instead. Its Parent_UserId is used in
                            // the next block.
                            objMobileUserDetails = context.MobileUserDetails.Where(x => x.SubUserId == objPinlessDebitRequest.UserId).FirstOrDefault();
                        }
                        // If neither lookup found a record, the method returns failed with Status
                        // ERROR before anything is posted or stored.
                        if (object.Equals(objUser, null) && object.Equals(objMobileUserDetails, null))
                        {
                            objPinlessDebitResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                            objPinlessDebitResponse.StatusResponse.Status = "ERROR";
                            objPinlessDebitResponse.StatusResponse.Message = "Invliad User";
                            return objPinlessDebitResponse;
                        }
                    }
                }


                // Reads the system trace and retrieval reference numbers from GetUserDetails,
                // either for the request's user or for the active parent of a mobile sub-user. If
                // that parent is not found as active, user is null and the call throws; the catch
                // then reports failure and nothing is posted. The lock object is created per call.
                using (VelroTro_Retail_Latest_PRODEntitiesTortaNor context = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
                {
                    Object thisLocks = new Object();
                    lock (thisLocks)
                    {
                        List<GetUserDetails_Result> objgetUserData = null;
                        if (!object.Equals(objUser, null))
                        {
                            objgetUserData = context.GetUserDetails(objPinlessDebitRequest.UserId).ToList();
                        }
                        else
                        {
                            var user = context.User.Where(x => x.UserId == objMobileUserDetails.Parent_UserId && x.IsActive).FirstOrDefault();
                            objgetUserData = context.GetUserDetails(user.UserId).ToList();
                        }
                        if (objgetUserData != null)
                        {
                            // The first result row supplies the numbers. An empty result leaves
                            // userData null, and reading SystemTrace then throws, which is also
                            // caught below as a failure before sending.
                            var userData = objgetUserData.FirstOrDefault();
                            var d1 = DateTime.UtcNow;
                            int retrivalrefno = 0;
                            int readSystemTrace = 0;
                            readSystemTrace = userData.SystemTrace;
                            string strSystemTrace = readSystemTrace.ToString().PadLeft(6, '0');
                            retrivalrefno = userData.RetrievalRefNo;

                            // These two values reach UpdateTransactionNAssignLotto through
                            // transResponseModel after the service call.
                            transResponseModel.SystemTrace = readSystemTrace;
                            transResponseModel.RetrievalRefNo = Convert.ToString(retrivalrefno);
                        }
                    }
                }

                HttpWebRequests httpWebRequest = new HttpWebRequests();
                int retryAttemptCount = 0;
                // Same retry rule: up to four posts while the reply's ErrorMessage is null. A
                // non-null ErrorMessage ends the loop with success status, whatever the ErrorCode.
                do
                {
                    objPinlessDebitRequest.RetryAttemptCount = retryAttemptCount;
                    var responseData = httpWebRequest.WebRequestsHelper("PinlessDebit", serializer.Serialize(objPinlessDebitRequest));
                    objPinlessDebitResponse = serializer.Deserialize<PinlessDebitResponse>(responseData) ?? new PinlessDebitResponse();
                    ErrorLogging.LogInfo("retry= " + retryAttemptCount.ToString() + "  objPinlessCreditResponse : " + serializer.Serialize(objPinlessDebitResponse));
                    if (object.Equals(objPinlessDebitResponse.ErrorMessage, null))
                    {
                        retryAttemptCount++;
                        if (retryAttemptCount != 4)
                        {
                            continue;
                        }

                        objPinlessDebitResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                        objPinlessDebitResponse.StatusResponse.Status = "ERROR";
                        break;
                    }
                    else
                    {
                        objPinlessDebitResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeSuccess;
                        objPinlessDebitResponse.StatusResponse.Status = SolbeLixStaticValue.Success;
                        break;
                    }
                } while (retryAttemptCount <= 3);


                // transResponseModel describes the finished sale for
                // UpdateTransactionNAssignLotto. Card digits are the first six trimmed characters
                // of the card data, Date is UTC text, and ResponseCode holds the service ErrorCode
                // rather than its ResponseCode.
                transResponseModel.AllowLotoGeneration = objPinlessDebitRequest.AllowLotoGeneration;
                transResponseModel.CardDigits = objPinlessDebitRequest.CardNumberInfo.CardNumberData.Trim().Substring(0, 6);
                transResponseModel.CardIssuer = objPinlessDebitRequest.CardIssuer;
                transResponseModel.CountryCode = objPinlessDebitRequest.CurrencyCode;
                transResponseModel.Date = DateTime.UtcNow.ToString();
                transResponseModel.ExpiryDate = objPinlessDebitRequest.ExpirationDate;
                transResponseModel.InvoiceNumber = objPinlessDebitRequest.InvoiceNumber;
                transResponseModel.MerchantID = objPinlessDebitRequest.MID;
                transResponseModel.UserID = objPinlessDebitRequest.UserId;
                // TransactionType is CreditSale when CardType is credit in any letter case, and
                // DebitSale for any other non-empty value. A null or empty CardType leaves it
                // unset.
                if (!string.IsNullOrEmpty(objPinlessDebitRequest.CardType))
                {
                    if (objPinlessDebitRequest.CardType.ToLower().Equals("credit"))
                    {
                        transResponseModel.TransactionType = MessageType.CreditSale.ToString();
                    }
                    else
                    {
                        transResponseModel.TransactionType = MessageType.DebitSale.ToString();
                    }
                }
                transResponseModel.ResponseCode = objPinlessDebitResponse.ErrorCode;
                transResponseModel.FunctionName = "PinlessDebitApi";
                GenerateLotoUpdateTransaction objLotoUpdateTransaction = new GenerateLotoUpdateTransaction();
                // The lottery assignment runs after every completed send, approved or declined.
                // The IVULotoID and SystemTrace it returns are stored in the row below.
                var iVULotoId = objLotoUpdateTransaction.UpdateTransactionNAssignLotto(transResponseModel);

                var oStringRq = serializer.Serialize(objPinlessDebitRequest);
                var oStringRs = serializer.Serialize(objPinlessDebitResponse);
                // The stored row uses FunctionName PinlessDebitApi. Together with Status Success
                // and a non-blank TranId, that makes it appear in GetTortaNorRequestResponse.
                // Merchant, sender and receiver detail columns are stored as empty strings.
                using (VelroTro_Retail_Latest_PRODEntitiesTortaNor context = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
                {
                    DataAccessLayer.TortaNorRequestResponse objTortaNorRequestResponse = new DataAccessLayer.TortaNorRequestResponse
                    {
                        AccuResponseCode = string.Empty,
                        AllowLotoGeneration = objPinlessDebitRequest.AllowLotoGeneration,
                        Amount = objPinlessDebitRequest.TransactionAmount,
                        ApprovalCode = objPinlessDebitResponse.ApprovalCode,
                        CardDataType = objPinlessDebitRequest.CardNumberInfo.CardDataType,
                        CardIssuer = objPinlessDebitRequest.CardIssuer,
                        CardNumber = objPinlessDebitRequest.CardNumberInfo.CardNumberData.Trim().Substring(0, 6),
                        CardNumberLastDigit = objPinlessDebitRequest.CardNumberInfo.CardNumberData.Trim().Substring(objPinlessDebitRequest.CardNumberInfo.CardNumberData.Trim().Length - 4, 4),
                        CardType = objPinlessDebitRequest.CardType,
                        CreationDate = DateTime.UtcNow,
                        ED_RI_AccountNumber = string.Empty,
                        ED_RI_Address = string.Empty,
                        ED_RI_City = string.Empty,
                        ED_RI_Country = string.Empty,
                        ED_RI_Name = string.Empty,
                        ED_RI_PhoneNumber = string.Empty,
                        ED_RI_ReferenceNumber = string.Empty,
                        ED_RI_State = string.Empty,
                        ED_RI_Zip = string.Empty,
                        ED_SI_AccountNumber = string.Empty,
                        ED_SI_Address = string.Empty,
                        ED_SI_City = string.Empty,
                        ED_SI_Country = string.Empty,
                        ED_SI_DateOfBirth = string.Empty,
                        ED_SI_FundingSource = string.Empty,
                        ED_SI_Name = string.Empty,
                        ED_SI_PhoneNumber = string.Empty,
                        ED_SI_ReferenceNumber = string.Empty,
                        ED_SI_State = string.Empty,
                        ED_SI_Zip = string.Empty,
                        ErrorMessage = objPinlessDebitResponse.ErrorMessage,
                        FunctionName = "PinlessDebitApi",
                        IndustryType = objPinlessDebitRequest.IndustryType,
                        InvoiceNumber = objPinlessDebitRequest.InvoiceNumber,
                        MD_Address = string.Empty,
                        MD_City = string.Empty,
                        MD_Country = string.Empty,
                        MD_CustomerServiceNumber = string.Empty,
                        MD_MCC = string.Empty,
                        MD_Name = string.Empty,
                        MD_State = string.Empty,
                        MD_Zip = string.Empty,
                        MerchantId = objPinlessDebitRequest.MID,
                        TerminalId = objPinlessDebitRequest.TID,
                        Network = objPinlessDebitResponse.Network,
                        ReferenceId = objPinlessDebitRequest.ReferenceId,
                        RequestData = oStringRq,
                        ResponseCode = objPinlessDebitResponse.ResponseCode,
                        ResponseData = oStringRs,
                        Status = objPinlessDebitResponse.ErrorCode == "00" ? "Success" : "Failure",
                        TranId = objPinlessDebitResponse.TranId,
                        TransactionStatus = string.Empty,
                        UserID = objPinlessDebitRequest.UserId,
                        UserName = objPinlessDebitRequest.Credentials.UserName,
                        IVULotoId = iVULotoId.IVULotoID,
                        SystemTrace = iVULotoId.SystemTrace
                    };
                    context.TortaNorRequestResponse.Add(objTortaNorRequestResponse);
                    context.SaveChanges();
                    // CurrentId is the key Entity Framework filled in during SaveChanges,
                    // identifying the stored row for later lookups such as
                    // GetTortaNorRequestResponseById.
                    objPinlessDebitResponse.CurrentId = objTortaNorRequestResponse.Id;
                }
            }
            catch (Exception exp)
            {
                // If the lottery assignment or the save throws after the service answered, the
                // caller gets the service's fields with a failed status, and no row is stored.
                ErrorLogging.LogError(exp);
                objPinlessDebitResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                objPinlessDebitResponse.StatusResponse.Status = SolbeLixStaticValue.Failed;
            }
            return objPinlessDebitResponse;
        }

        /// <summary>
        /// Authorizes a payment identified by a TranId. Credentials are filled outside the try
        /// block and everything else runs inside it. The method follows the same user check, trace
        /// read, retry, lottery assignment and storage sequence as PinlessDebit, storing an
        /// IPDAuthorizeApi row and returning its Id as CurrentId.
        /// </summary>
        public IPDAuthorizeResponse IPDAuthorize(IPDAuthorizeRequest objIPDAuthorizeRequest)
        {
            IPDAuthorizeResponse objIPDAuthorizeResponse = new IPDAuthorizeResponse();
            TortaNorDL objTortaNorDL = new TortaNorDL();
            var transResponseModel = new TransactionResponseModel();

            objIPDAuthorizeRequest.Credentials.MerchantId = WebConfigurationManager.AppSettings["TortaNorMerchantId"].ToString();
            objIPDAuthorizeRequest.Credentials.UserName = WebConfigurationManager.AppSettings["TortaNorUserName"].ToString();
            objIPDAuthorizeRequest.Credentials.Password = WebConfigurationManager.AppSettings["TortaNorPassword"].ToString();
            objIPDAuthorizeRequest.Credentials.Version = WebConfigurationManager.AppSettings["TortaNorVersion"].ToString();
            try
            {
                // Same text-based conversion to hundredths: 12.5 becomes 1250, 12.34 becomes 1234,
                // and 12 becomes 1200. Here the conversion runs inside the try block, so a bad
                // amount gives a failed status.
                if (objIPDAuthorizeRequest.TransactionAmount.ToString().Contains('.'))
                {
                    if (objIPDAuthorizeRequest.TransactionAmount.ToString().Split(new string[] { "." }, StringSplitOptions.None)[1].Length < 2)
                    {
                        objIPDAuthorizeRequest.Amount = Convert.ToInt32((objIPDAuthorizeRequest.TransactionAmount.ToString() + "0").Replace(".", ""));
                    }
                    else
                    {
                        objIPDAuthorizeRequest.Amount = Convert.ToInt32(objIPDAuthorizeRequest.TransactionAmount.ToString().Replace(".", ""));
                    }
                }
                else
                {
                    objIPDAuthorizeRequest.Amount = Convert.ToInt32((objIPDAuthorizeRequest.TransactionAmount.ToString() + ".00").Replace(".", ""));
                }
                string referenceKey = DateTime.Now.ToString("yyMMddHHmmssff");
                objIPDAuthorizeRequest.ReferenceKey = referenceKey;
                // The signature uses the TranId where the sale methods use card data: merchant id,
                // user name, TranId, integer Amount and ReferenceKey joined with '&'. Amount must
                // be converted first, as it is above.
                objIPDAuthorizeRequest.SignatureHash = HMACSHA1(WebConfigurationManager.AppSettings["SolbeLixKey"].ToString(), objIPDAuthorizeRequest.Credentials.MerchantId + "&" + objIPDAuthorizeRequest.Credentials.UserName + "&" + objIPDAuthorizeRequest.TranId + "&" + objIPDAuthorizeRequest.Amount.ToString() + "&" + objIPDAuthorizeRequest.ReferenceKey);
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                User objUser = new User();
                MobileUserDetails objMobileUserDetails = new MobileUserDetails();

                // Same user check as PinlessDebit: a MID and TID match for an active user, or a
                // mobile sub-user, must exist when both are given. With either one empty, the
                // check is skipped and the request's UserId is used directly.
                if (!string.IsNullOrEmpty(objIPDAuthorizeRequest.MID) && !string.IsNullOrEmpty(objIPDAuthorizeRequest.TID))
                {
                    using (VelroTro_Retail_Latest_PRODEntitiesTortaNor context = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
                    {
                        objUser = context.User.Where(p => p.UserId == objIPDAuthorizeRequest.UserId && p.IsActive && (p.CreditMerchantID == objIPDAuthorizeRequest.MID && p.CreditTerminalID == objIPDAuthorizeRequest.TID ||
                        p.DebitMerchantID == objIPDAuthorizeRequest.MID && p.DebitTerminalID == objIPDAuthorizeRequest.TID)).FirstOrDefault();
                        if (object.Equals(objUser, null))
                        {
                            objMobileUserDetails = context.MobileUserDetails.Where(x => x.SubUserId == objIPDAuthorizeRequest.UserId).FirstOrDefault();
                        }
                        if (object.Equals(objUser, null) && object.Equals(objMobileUserDetails, null))
                        {
                            objIPDAuthorizeResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                            objIPDAuthorizeResponse.StatusResponse.Status = "ERROR";
                            objIPDAuthorizeResponse.StatusResponse.Message = "Invliad User";
                            return objIPDAuthorizeResponse;
                        }
                    }
                }


                // Reads the trace and retrieval numbers for the user or for a mobile sub-user's
                // active parent. A missing parent or an empty result throws, and the catch reports
                // failure before anything is posted.
                using (VelroTro_Retail_Latest_PRODEntitiesTortaNor context = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
                {
                    Object thisLocks = new Object();
                    lock (thisLocks)
                    {
                        List<GetUserDetails_Result> objgetUserData = null;
                        if (!object.Equals(objUser, null))
                        {
                            objgetUserData = context.GetUserDetails(objIPDAuthorizeRequest.UserId).ToList();
                        }
                        else
                        {
                            var user = context.User.Where(x => x.UserId == objMobileUserDetails.Parent_UserId && x.IsActive).FirstOrDefault();
                            objgetUserData = context.GetUserDetails(user.UserId).ToList();
                        }

                        if (objgetUserData != null)
                        {
                            var userData = objgetUserData.FirstOrDefault();
                            var d1 = DateTime.UtcNow;
                            int retrivalrefno = 0;
                            int readSystemTrace = 0;
                            readSystemTrace = userData.SystemTrace;
                            string strSystemTrace = readSystemTrace.ToString().PadLeft(6, '0');
                            retrivalrefno = userData.RetrievalRefNo;

                            transResponseModel.SystemTrace = readSystemTrace;
                            transResponseModel.RetrievalRefNo = Convert.ToString(retrivalrefno);
                        }
                    }
                }

                HttpWebRequests httpWebRequest = new HttpWebRequests();
                int retryAttemptCount = 0;
                do
                {
                    objIPDAuthorizeRequest.RetryAttemptCount = retryAttemptCount;
                    var responseData = httpWebRequest.WebRequestsHelper("IPDAuthorize", serializer.Serialize(objIPDAuthorizeRequest));

                    objIPDAuthorizeResponse = serializer.Deserialize<IPDAuthorizeResponse>(responseData) ?? new IPDAuthorizeResponse();

                    // This loop logs the masked request rather than the response. The posted JSON
                    // contains the password, so only this masked form should reach the log.
                    ErrorLogging.LogInfo("retry= " + retryAttemptCount.ToString() + "  objIPDAuthorizeRequest : " + MaskPassword(serializer.Serialize(objIPDAuthorizeRequest)));
                    if (object.Equals(objIPDAuthorizeResponse.ErrorMessage, null))
                    {
                        retryAttemptCount++;
                        if (retryAttemptCount != 4)
                        {
                            continue;
                        }
                        objIPDAuthorizeResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                        objIPDAuthorizeResponse.StatusResponse.Status = "ERROR";
                        break;
                    }
                    else
                    {
                        objIPDAuthorizeResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeSuccess;
                        objIPDAuthorizeResponse.StatusResponse.Status = SolbeLixStaticValue.Success;
                        break;
                    }
                } while (retryAttemptCount <= 3);

                transResponseModel.AllowLotoGeneration = objIPDAuthorizeRequest.AllowLotoGeneration;
                // CardNumber is length-checked before trimming. A value of six characters or fewer
                // is used whole, while a longer one is trimmed and cut to its first six, so a card
                // number of six digits followed by a space becomes those six digits. A null
                // CardNumber throws and is reported as failure.
                transResponseModel.CardDigits = objIPDAuthorizeRequest.CardNumber.Length > 6 ? objIPDAuthorizeRequest.CardNumber.Trim().Substring(0, 6) : objIPDAuthorizeRequest.CardNumber;
                transResponseModel.CardIssuer = objIPDAuthorizeRequest.CardIssuer;
                transResponseModel.CountryCode = objIPDAuthorizeRequest.CurrencyCode;
                transResponseModel.Date = DateTime.UtcNow.ToString();
                transResponseModel.InvoiceNumber = objIPDAuthorizeRequest.InvoiceNumber;
                transResponseModel.MerchantID = objIPDAuthorizeRequest.MID;
                transResponseModel.UserID = objIPDAuthorizeRequest.UserId;
                if (!string.IsNullOrEmpty(objIPDAuthorizeRequest.CardType))
                {
                    if (objIPDAuthorizeRequest.CardType.ToLower().Equals("credit"))
                    {
                        transResponseModel.TransactionType = MessageType.CreditSale.ToString();
                    }
                    else
                    {
                        transResponseModel.TransactionType = MessageType.DebitSale.ToString();
                    }
                }
                // ResponseCode passed to the lottery step is the service ErrorCode, as in
                // PinlessDebit.
                transResponseModel.ResponseCode = objIPDAuthorizeResponse.ErrorCode;
                GenerateLotoUpdateTransaction objLotoUpdateTransaction = new GenerateLotoUpdateTransaction();
                var iVULotoId = objLotoUpdateTransaction.UpdateTransactionNAssignLotto(transResponseModel);

                var oStringRq = serializer.Serialize(objIPDAuthorizeRequest);
                var oStringRs = serializer.Serialize(objIPDAuthorizeResponse);
                using (VelroTro_Retail_Latest_PRODEntitiesTortaNor context = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
                {
                    // Unlike PinlessDebit, the last-four field comes straight from the request's
                    // CardNumberLastDigit, and CardDataType from the request rather than from card
                    // number info. Detail columns are empty strings.
                    DataAccessLayer.TortaNorRequestResponse objTortaNorRequestResponse = new DataAccessLayer.TortaNorRequestResponse
                    {
                        AccuResponseCode = string.Empty,
                        AllowLotoGeneration = objIPDAuthorizeRequest.AllowLotoGeneration,
                        Amount = objIPDAuthorizeRequest.TransactionAmount,
                        ApprovalCode = objIPDAuthorizeResponse.ApprovalCode,
                        CardDataType = objIPDAuthorizeRequest.CardDataType,
                        CardIssuer = objIPDAuthorizeRequest.CardIssuer,
                        CardNumber = objIPDAuthorizeRequest.CardNumber.Length > 6 ? objIPDAuthorizeRequest.CardNumber.Trim().Substring(0, 6) : objIPDAuthorizeRequest.CardNumber,
                        CardNumberLastDigit = objIPDAuthorizeRequest.CardNumberLastDigit,
                        CardType = objIPDAuthorizeRequest.CardType,
                        CreationDate = DateTime.UtcNow,
                        ED_RI_AccountNumber = string.Empty,
                        ED_RI_Address = string.Empty,
                        ED_RI_City = string.Empty,
                        ED_RI_Country = string.Empty,
                        ED_RI_Name = string.Empty,
                        ED_RI_PhoneNumber = string.Empty,
                        ED_RI_ReferenceNumber = string.Empty,
                        ED_RI_State = string.Empty,
                        ED_RI_Zip = string.Empty,
                        ED_SI_AccountNumber = string.Empty,
                        ED_SI_Address = string.Empty,
                        ED_SI_City = string.Empty,
                        ED_SI_Country = string.Empty,
                        ED_SI_DateOfBirth = string.Empty,
                        ED_SI_FundingSource = string.Empty,
                        ED_SI_Name = string.Empty,
                        ED_SI_PhoneNumber = string.Empty,
                        ED_SI_ReferenceNumber = string.Empty,
                        ED_SI_State = string.Empty,
                        ED_SI_Zip = string.Empty,
                        ErrorMessage = objIPDAuthorizeResponse.ErrorMessage,
                        FunctionName = "IPDAuthorizeApi",
                        IndustryType = objIPDAuthorizeRequest.IndustryType,
                        InvoiceNumber = objIPDAuthorizeRequest.InvoiceNumber,
                        MD_Address = string.Empty,
                        MD_City = string.Empty,
                        MD_Country = string.Empty,
                        MD_CustomerServiceNumber = string.Empty,
                        MD_MCC = string.Empty,
                        MD_Name = string.Empty,
                        MD_State = string.Empty,
                        MD_Zip = string.Empty,
                        MerchantId = objIPDAuthorizeRequest.MID,
                        TerminalId = objIPDAuthorizeRequest.TID,
                        Network = objIPDAuthorizeResponse.Network,
                        ReferenceId = objIPDAuthorizeRequest.ReferenceId,
                        RequestData = oStringRq,
                        ResponseCode = objIPDAuthorizeResponse.ResponseCode,
                        ResponseData = oStringRs,
                        Status = objIPDAuthorizeResponse.ErrorCode == "00" ? "Success" : "Failure",
                        TranId = objIPDAuthorizeResponse.TranId,
                        TransactionStatus = string.Empty,
                        UserID = objIPDAuthorizeRequest.UserId,
                        UserName = objIPDAuthorizeRequest.Credentials.UserName,
                        IVULotoId = iVULotoId.IVULotoID,
                        SystemTrace = iVULotoId.SystemTrace
                    };
                    context.TortaNorRequestResponse.Add(objTortaNorRequestResponse);
                    context.SaveChanges();
                    // CurrentId is the new row's key, filled by Entity Framework during
                    // SaveChanges.
                    objIPDAuthorizeResponse.CurrentId = objTortaNorRequestResponse.Id;
                }
            }
            catch (Exception exp)
            {
                ErrorLogging.LogError(exp);
                objIPDAuthorizeResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                objIPDAuthorizeResponse.StatusResponse.Status = SolbeLixStaticValue.Failed;
            }
            return objIPDAuthorizeResponse;
        }

        /// <summary>
        /// Refunds an earlier transaction by TranId. Credentials, ReferenceKey and signature are
        /// set outside the try block, and the signature omits the amount. After the retry loop, a
        /// TortaNorRefundedInfo row is stored. The returned status is success whenever that save
        /// completes, and failed only on an exception.
        /// </summary>
        public RefundResponse Refund(RefundRequest objRefundRequest)
        {
            RefundResponse objRefundResponse = new RefundResponse();
            objRefundRequest.Credentials.MerchantId = WebConfigurationManager.AppSettings["TortaNorMerchantId"].ToString();
            objRefundRequest.Credentials.UserName = WebConfigurationManager.AppSettings["TortaNorUserName"].ToString();
            objRefundRequest.Credentials.Password = WebConfigurationManager.AppSettings["TortaNorPassword"].ToString();
            objRefundRequest.Credentials.Version = WebConfigurationManager.AppSettings["TortaNorVersion"].ToString();
            string referenceKey = DateTime.Now.ToString("yyMMddHHmmssff");
            objRefundRequest.ReferenceKey = referenceKey;
            // Signed text is merchant id, user name, TranId and ReferenceKey joined with '&'.
            // Because Amount is not part of it, converting Amount afterwards does not affect the
            // signature.
            objRefundRequest.SignatureHash = HMACSHA1(WebConfigurationManager.AppSettings["SolbeLixKey"].ToString(), objRefundRequest.Credentials.MerchantId + "&" + objRefundRequest.Credentials.UserName + "&" + objRefundRequest.TranId + "&" + objRefundRequest.ReferenceKey);

            try
            {
                // Amount in hundredths via the same text rule: 12.5 becomes 1250, 12.34 becomes
                // 1234, and 12 becomes 1200.
                if (objRefundRequest.TransactionAmount.ToString().Contains('.'))
                {
                    if (objRefundRequest.TransactionAmount.ToString().Split(new string[] { "." }, StringSplitOptions.None)[1].Length < 2)
                    {
                        objRefundRequest.Amount = Convert.ToInt32((objRefundRequest.TransactionAmount.ToString() + "0").Replace(".", ""));
                    }
                    else
                    {
                        objRefundRequest.Amount = Convert.ToInt32(objRefundRequest.TransactionAmount.ToString().Replace(".", ""));
                    }
                }
                else
                {
                    objRefundRequest.Amount = Convert.ToInt32((objRefundRequest.TransactionAmount.ToString() + ".00").Replace(".", ""));
                }

                JavaScriptSerializer serializer = new JavaScriptSerializer();
                HttpWebRequests httpWebRequest = new HttpWebRequests();

                // Up to four posts while ErrorMessage is null. The status set inside the loop is
                // later replaced once the row is saved.
                int retryAttemptCount = 0;
                do
                {
                    objRefundRequest.RetryAttemptCount = retryAttemptCount;
                    var responseData = httpWebRequest.WebRequestsHelper("Refund", serializer.Serialize(objRefundRequest));
                    objRefundResponse = serializer.Deserialize<RefundResponse>(responseData) ?? new RefundResponse();
                    ErrorLogging.LogInfo("retry= " + retryAttemptCount.ToString() + "  objRefundRequest : " + MaskPassword(serializer.Serialize(objRefundRequest)));
                    if (object.Equals(objRefundResponse.ErrorMessage, null))
                    {
                        retryAttemptCount++;
                        if (retryAttemptCount != 4)
                        {
                            continue;
                        }
                        objRefundResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                        objRefundResponse.StatusResponse.Status = "ERROR";
                        break;
                    }
                    else
                    {
                        objRefundResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeSuccess;
                        objRefundResponse.StatusResponse.Status = SolbeLixStaticValue.Success;
                        break;
                    }
                } while (retryAttemptCount <= 3);

                // Merchant details are copied without null handling, so MerchantDetails must be
                // non-null, or the access throws and the refund is reported as failed after the
                // service was already called.
                using (VelroTro_Retail_Latest_PRODEntitiesTortaNor context = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
                {
                    TortaNorRefundedInfo objTortaNorRefundedInfo = new TortaNorRefundedInfo
                    {
                        Amount = objRefundRequest.TransactionAmount,
                        ApprovalCode = objRefundResponse.ApprovalCode,
                        CreationDate = DateTime.UtcNow,
                        ErrorMessage = objRefundResponse.ErrorMessage,
                        MD_Address = objRefundRequest.MerchantDetails.Address,
                        MD_City = objRefundRequest.MerchantDetails.City,
                        MD_Country = objRefundRequest.MerchantDetails.Country,
                        MD_CustomerServiceNumber = objRefundRequest.MerchantDetails.CustomerServiceNumber,
                        MD_MCC = objRefundRequest.MerchantDetails.MCC,
                        MD_Name = objRefundRequest.MerchantDetails.Name,
                        MD_State = objRefundRequest.MerchantDetails.State,
                        MD_Zip = objRefundRequest.MerchantDetails.Zip,
                        ReferenceId = objRefundRequest.ReferenceId,
                        ResponseCode = objRefundResponse.ResponseCode,
                        Status = objRefundResponse.ErrorCode == "00" ? "Success" : "Failure",
                        TranId = objRefundResponse.TranId
                    };
                    context.TortaNorRefundedInfo.Add(objTortaNorRefundedInfo);
                    context.SaveChanges();
                    objRefundResponse.CurrentId = objTortaNorRefundedInfo.Id;
                }
                // After a successful save, the status is set to success whatever the loop set. The
                // service verdict is kept in the stored Status column, Success only for ErrorCode
                // 00, and in the returned ErrorCode.
                objRefundResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeSuccess;
                objRefundResponse.StatusResponse.Status = SolbeLixStaticValue.Success;
            }
            catch (Exception exp)
            {
                ErrorLogging.LogError(exp);
                objRefundResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                objRefundResponse.StatusResponse.Status = SolbeLixStaticValue.Failed;
            }
            return objRefundResponse;
        }

        /// <summary>
        /// Reverses an earlier transaction identified by OriginalData. Credentials, ReferenceKey
        /// and signature are built outside the try block, so a null OriginalData throws to the
        /// caller. After the retry loop, a TortaNorReversedInfo row is stored, and the loop's
        /// status is returned unchanged.
        /// </summary>
        public ReverseResponse Reverse(ReverseRequest objReverseRequest)
        {
            ReverseResponse objReverseResponse = new ReverseResponse();
            objReverseRequest.Credentials.MerchantId = WebConfigurationManager.AppSettings["TortaNorMerchantId"].ToString();
            objReverseRequest.Credentials.UserName = WebConfigurationManager.AppSettings["TortaNorUserName"].ToString();
            objReverseRequest.Credentials.Password = WebConfigurationManager.AppSettings["TortaNorPassword"].ToString();
            objReverseRequest.Credentials.Version = WebConfigurationManager.AppSettings["TortaNorVersion"].ToString();
            string referenceKey = DateTime.Now.ToString("yyMMddHHmmssff");
            objReverseRequest.ReferenceKey = referenceKey;
            // Signed text is merchant id, user name, OriginalDataIdentifier and ReferenceKey
            // joined with '&'. No amount is involved in a reversal.
            objReverseRequest.SignatureHash = HMACSHA1(WebConfigurationManager.AppSettings["SolbeLixKey"].ToString(), objReverseRequest.Credentials.MerchantId + "&" + objReverseRequest.Credentials.UserName + "&" + objReverseRequest.OriginalData.OriginalDataIdentifier + "&" + objReverseRequest.ReferenceKey);

            try
            {
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                HttpWebRequests httpWebRequest = new HttpWebRequests();

                int retryAttemptCount = 0;
                // Up to four posts while the reply's ErrorMessage is null. The fourth null reply
                // leaves a failed status with Status ERROR, and any non-null ErrorMessage leaves
                // success.
                do
                {
                    objReverseRequest.RetryAttemptCount = retryAttemptCount;
                    var responseData = httpWebRequest.WebRequestsHelper("Reverse", serializer.Serialize(objReverseRequest));
                    objReverseResponse = serializer.Deserialize<ReverseResponse>(responseData) ?? new ReverseResponse();
                    ErrorLogging.LogInfo("retry= " + retryAttemptCount.ToString() + "  objRefundRequest : " + MaskPassword(serializer.Serialize(objReverseRequest)));
                    if (object.Equals(objReverseResponse.ErrorMessage, null))
                    {
                        retryAttemptCount++;
                        if (retryAttemptCount != 4)
                        {
                            continue;
                        }
                        objReverseResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                        objReverseResponse.StatusResponse.Status = "ERROR";
                        break;
                    }
                    else
                    {
                        objReverseResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeSuccess;
                        objReverseResponse.StatusResponse.Status = SolbeLixStaticValue.Success;
                        break;
                    }
                } while (retryAttemptCount <= 3);

                // The stored row records both the original identifier and its type, plus merchant
                // details copied without null handling, so MerchantDetails must be non-null.
                using (VelroTro_Retail_Latest_PRODEntitiesTortaNor context = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
                {
                    TortaNorReversedInfo objTortaNorReversedInfo = new TortaNorReversedInfo
                    {
                        OriginalDataIdentifier = objReverseRequest.OriginalData.OriginalDataIdentifier,
                        OriginalIdentifierType = objReverseRequest.OriginalData.OriginalIdentifierType,
                        CreationDate = DateTime.UtcNow,
                        ErrorMessage = objReverseResponse.ErrorMessage,
                        MD_Address = objReverseRequest.MerchantDetails.Address,
                        MD_City = objReverseRequest.MerchantDetails.City,
                        MD_Country = objReverseRequest.MerchantDetails.Country,
                        MD_CustomerServiceNumber = objReverseRequest.MerchantDetails.CustomerServiceNumber,
                        MD_MCC = objReverseRequest.MerchantDetails.MCC,
                        MD_Name = objReverseRequest.MerchantDetails.Name,
                        MD_State = objReverseRequest.MerchantDetails.State,
                        MD_Zip = objReverseRequest.MerchantDetails.Zip,
                        ReferenceId = objReverseRequest.ReferenceId,
                        ResponseCode = objReverseResponse.ResponseCode,
                        Status = objReverseResponse.ErrorCode == "00" ? "Success" : "Failure",
                        TranId = objReverseResponse.TranId
                    };
                    context.TortaNorReversedInfo.Add(objTortaNorReversedInfo);
                    context.SaveChanges();
                    // CurrentId is the reversal row's key, filled in by SaveChanges.
                    objReverseResponse.CurrentId = objTortaNorReversedInfo.Id;
                }
            }
            catch (Exception exp)
            {
                ErrorLogging.LogError(exp);
                objReverseResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                objReverseResponse.StatusResponse.Status = SolbeLixStaticValue.Failed;
            }
            return objReverseResponse;
        }

        /// <summary>
        /// Queries the status of an earlier transaction with a single post and no retries. The
        /// request is stored first through saveRequest to obtain an id, and the response is then
        /// stored against that id through saveResponse. Only WebException is caught; any other
        /// exception leaves the method and reaches the caller.
        /// </summary>
        public TransactionStatusResponse TransactionStatus(TransactionStatusRequest objTransactionStatusRequest)
        {
            int id = 0;
            TransactionStatusResponse objTransactionStatusResponse = new TransactionStatusResponse();
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            HttpWebRequests httpWebRequest = new HttpWebRequests();

            objTransactionStatusRequest.Credentials.MerchantId = WebConfigurationManager.AppSettings["TortaNorMerchantId"].ToString();
            objTransactionStatusRequest.Credentials.UserName = WebConfigurationManager.AppSettings["TortaNorUserName"].ToString();
            objTransactionStatusRequest.Credentials.Password = WebConfigurationManager.AppSettings["TortaNorPassword"].ToString();
            objTransactionStatusRequest.Credentials.Version = WebConfigurationManager.AppSettings["TortaNorVersion"].ToString();
            try
            {
                // Credentials are already filled, so the stored RequestData includes them as
                // serialized here.
                var requestData = serializer.Serialize(objTransactionStatusRequest);
                TortanorBL objTortanorBL = new TortanorBL();
                saveTortanorRequest objSaveRequest = new saveTortanorRequest();
                objSaveRequest.CreationDate = DateTime.UtcNow;
                objSaveRequest.FunctionName = "TransactionStatusApi";
                objSaveRequest.RequestData = requestData;
                objSaveRequest.MerchantId = objTransactionStatusRequest.Credentials.MerchantId;
                objSaveRequest.UserName = objTransactionStatusRequest.Credentials.UserName;
                objSaveRequest.InvoiceNumber = objTransactionStatusRequest.InvoiceNumber;
                objSaveRequest.UserId = objTransactionStatusRequest.UserId;
                objSaveRequest.IndustryType = objTransactionStatusRequest.IndustryType;
                objSaveRequest.ReferenceId = objTransactionStatusRequest.ReferenceId;
                objSaveRequest.CardType = objTransactionStatusRequest.CardType;
                objSaveRequest.CardIssuer = objTransactionStatusRequest.CardIssuer;
                // This id links the request row to the response row written by saveResponse below.
                // Storing the request first means a failed service call still leaves a request row
                // behind.
                id = objTortanorBL.saveRequest(objSaveRequest);

                var responseData = httpWebRequest.WebRequestsHelper("TransactionStatus", serializer.Serialize(objTransactionStatusRequest));
                // The deserialized result is used directly without an empty-response fallback, so
                // reading it below assumes the service returned a JSON body.
                objTransactionStatusResponse = serializer.Deserialize<TransactionStatusResponse>(responseData);

                TortanorBL objTortanorBL1 = new TortanorBL();
                saveTortanorResponse objSaveResponse = new saveTortanorResponse();
                objSaveResponse.ResponseData = responseData;
                // The stored status is Success only for ErrorCode 00. History holds the looked-up
                // transaction's codes.
                objSaveResponse.status = objTransactionStatusResponse.ErrorCode == "00" ? "Success" : "Failure";
                // When History is null, response code, TranId, approval code and network are all
                // stored as null.
                objSaveResponse.ResponseCode = objTransactionStatusResponse.History == null ? null : objTransactionStatusResponse.History.ResponseCode;
                objSaveResponse.TranId = objTransactionStatusResponse.History == null ? null : objTransactionStatusResponse.History.TranId;
                objSaveResponse.ApprovalCode = objTransactionStatusResponse.History == null ? null : objTransactionStatusResponse.History.ApprovalCode;
                objSaveResponse.Network = objTransactionStatusResponse.History == null ? null : objTransactionStatusResponse.History.Network;
                objSaveResponse.ErrorMessage = objTransactionStatusResponse.ErrorMessage;
                // id is replaced by saveResponse's return value, which this method does not use
                // after this line.
                id = objTortanorBL1.saveResponse(objSaveResponse, id);

                // Success here means the query completed and both rows were saved. Whether the
                // transaction itself succeeded is only in ErrorCode, History and the stored
                // status.
                objTransactionStatusResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeSuccess;
                objTransactionStatusResponse.StatusResponse.Status = SolbeLixStaticValue.Success;
                objTransactionStatusResponse.StatusResponse.Message = "";
            }
            catch (System.Net.WebException exp)
            {
                // The WebException message is returned as the status message. A request row saved
                // before the call stays without a response row.
                ErrorLogging.LogError(exp);
                objTransactionStatusResponse.StatusResponse.StatusCode = SolbeLixStaticValue.statusCodeFailed;
                objTransactionStatusResponse.StatusResponse.Status = "ERROR";
                objTransactionStatusResponse.StatusResponse.Message = Convert.ToString(exp.Message);
            }
            return objTransactionStatusResponse;
        }

        /// <summary>
        /// Verifies a card with a zero amount, using credentials and the signing key from the
        /// AppSetting table under ZDA keys. The returned StatusResponse mirrors the service's
        /// ErrorCode and ErrorMessage instead of fixed success or failed values. A summary row is
        /// stored through TortaNorDL.saveRequest after the retry loop.
        /// </summary>
        public VerifyCardResponse verifyCard(VerifyCardRequest objVerifyCardRequest)
        {
            string tortanorKey = string.Empty;
            TortaNorDL objTortaNorDL = new TortaNorDL();
            VerifyCardResponse objVerifyCardResponse = new VerifyCardResponse();
            try
            {
                using (VelroTro_Retail_Latest_PRODEntitiesTortaNor context = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
                {
                    // The whole AppSetting table is loaded and each key is read with
                    // FirstOrDefault, so missing keys yield null values rather than exceptions at
                    // this point.
                    var appSettingData = context.AppSetting.ToList();
                    objVerifyCardRequest.Credentials.MerchantId = appSettingData.Where(x => x.Key == "ZDAMerchantId").Select(x => x.Value).FirstOrDefault();
                    objVerifyCardRequest.Credentials.UserName = appSettingData.Where(x => x.Key == "ZDAUserName").Select(x => x.Value).FirstOrDefault();
                    objVerifyCardRequest.Credentials.Password = appSettingData.Where(x => x.Key == "ZDAPassword").Select(x => x.Value).FirstOrDefault();
                    objVerifyCardRequest.Credentials.Version = appSettingData.Where(x => x.Key == "ZDAVersion").Select(x => x.Value).FirstOrDefault();
                    // A missing signing key stays null, and HMACSHA1 then throws
                    // ArgumentNullException when encoding it, which the catch below turns into the
                    // mirrored status.
                    tortanorKey = appSettingData.Where(x => x.Key == "ZDASolbeLixKey").Select(x => x.Value).FirstOrDefault();
                }

                // Amount is forced to 0, and the signature leaves it out: merchant id, user name,
                // card number data and ReferenceKey joined with '&'.
                objVerifyCardRequest.Amount = 0;
                var referenceKey = DateTime.Now.ToString("yyMMddHHmmssff");
                objVerifyCardRequest.ReferenceKey = referenceKey;
                objVerifyCardRequest.SignatureHash = HMACSHA1(tortanorKey, objVerifyCardRequest.Credentials.MerchantId + "&" + objVerifyCardRequest.Credentials.UserName + "&" + objVerifyCardRequest.CardNumberInfo.CardNumberData + "&" + objVerifyCardRequest.ReferenceKey);

                JavaScriptSerializer serializer = new JavaScriptSerializer();
                var oStringRq = serializer.Serialize(objVerifyCardRequest);

                // Only the masked form of the request is logged, because the serialized request
                // contains the password.
                ErrorLogging.LogInfo("VerifyCard Request : " + MaskPassword(oStringRq));
                HttpWebRequests httpWebRequest = new HttpWebRequests();
                int retryAttemptCount = 0;
                do
                {
                    objVerifyCardRequest.RetryAttemptCount = retryAttemptCount;
                    var responseData = httpWebRequest.WebRequestsHelper("VerifyCard", serializer.Serialize(objVerifyCardRequest));
                    objVerifyCardResponse = serializer.Deserialize<VerifyCardResponse>(responseData) ?? new VerifyCardResponse();
                    ErrorLogging.LogInfo("retry= " + retryAttemptCount.ToString() + "  objVerifyCardResponse : " + serializer.Serialize(objVerifyCardResponse));
                    // Up to four posts while ErrorMessage is null. Both branches copy ErrorCode
                    // into StatusCode and ErrorMessage into Status, so after four null replies
                    // Status ends null and StatusCode holds whatever ErrorCode the last reply had.
                    if (object.Equals(objVerifyCardResponse.ErrorMessage, null))
                    {
                        retryAttemptCount++;
                        if (retryAttemptCount != 4)
                        {
                            continue;
                        }
                        objVerifyCardResponse.StatusResponse.StatusCode = objVerifyCardResponse.ErrorCode;
                        objVerifyCardResponse.StatusResponse.Status = objVerifyCardResponse.ErrorMessage;
                        break;
                    }
                    else
                    {
                        objVerifyCardResponse.StatusResponse.StatusCode = objVerifyCardResponse.ErrorCode;
                        objVerifyCardResponse.StatusResponse.Status = objVerifyCardResponse.ErrorMessage;
                        break;
                    }
                } while (retryAttemptCount <= 3);

                // The summary row carries only merchant, user, a zero amount, TranId, a Status of
                // Success for ErrorCode 00, FunctionName verifyCard and a local-time CreationDate;
                // the other methods use UtcNow. No request or response JSON is stored.
                saveTortanorRequest objSaveRequest = new saveTortanorRequest();
                objSaveRequest.MerchantId = objVerifyCardRequest.Credentials.MerchantId;
                objSaveRequest.UserName = objVerifyCardRequest.Credentials.UserName;
                objSaveRequest.Amount = 0;
                objSaveRequest.TranId = objVerifyCardResponse.TranId;
                objSaveRequest.status = objVerifyCardResponse.ErrorCode == "00" ? "Success" : "Failure";
                objSaveRequest.CreationDate = DateTime.Now;
                objSaveRequest.FunctionName = "verifyCard";
                objTortaNorDL.saveRequest(objSaveRequest);
            }
            catch (Exception exp)
            {
                ErrorLogging.LogError(exp);
                // The catch copies whatever codes the response object holds. If the failure came
                // before any reply, these come from the empty response created at the start, so
                // both are null or default.
                objVerifyCardResponse.StatusResponse.StatusCode = objVerifyCardResponse.ErrorCode;
                objVerifyCardResponse.StatusResponse.Status = objVerifyCardResponse.ErrorMessage;
            }
            return objVerifyCardResponse;
        }
    }
}
