/*
 * Stores and reads payment transaction records and per-request-type configuration rows, opening a
 * new entity context for each call and disposing it before returning. The usual flow starts with
 * saveRequest, which logs an outgoing request and returns the new row's Id. The caller then passes
 * that Id to saveResponse, UpdateTortaNorTransactionStatus or UpdateAccuResponseCode to fill in
 * later fields on the same row. The getters for the Pinless Debit, Initiate, IPD Authorize and
 * Reverse tables return the first row flagged active. Four write methods catch exceptions and
 * return 0, while PinLessCreditInfo logs and rethrows, and the read methods let exceptions
 * propagate.
 */
using SolbeLix;
using CalvoVia.DataAccessLayer;
using CalvoVia.Model;
using CalvoVia.Utility;
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;

namespace TortaNorDAL
{
    /// <summary>
    /// Holds no fields, so instances carry no state between calls. An instance can be reused freely
    /// or created per call, since each method builds and disposes its own context.
    /// </summary>
    public class TortaNorDL
    {
        /// <summary>
        /// Copies the request object field by field into a new TortaNorRequestResponse entity,
        /// inserts it, and returns the generated row Id. For example, if the new row gets Id 57,
        /// the caller receives 57 and later passes it to saveResponse. The result is 0 when the
        /// input is null or when the insert throws.
        /// </summary>
        public int saveRequest(saveTortanorRequest objSaveRequest)
        {
            int insertRecordId = 0;
            TortaNorRequestResponse objRequestResponse = new TortaNorRequestResponse();
            try
            {
                // The context lives only for this call. Once the using block ends, the inserted
                // entity is no longer tracked by anything.
                using (VelroTro_Retail_Latest_PRODEntitiesTortaNor db = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
                {
                    // With a null argument nothing is added and the initial 0 is returned.
                    if (objSaveRequest != null)
                    {
                        objRequestResponse.Amount = objSaveRequest.Amount;
                        objRequestResponse.CardDataType = objSaveRequest.CardDataType;
                        objRequestResponse.CardNumber = objSaveRequest.CardNumber;
                        objRequestResponse.CardNumberLastDigit = objSaveRequest.CardNumberLastDigit;
                        objRequestResponse.CreationDate = objSaveRequest.CreationDate;
                        objRequestResponse.FunctionName = objSaveRequest.FunctionName;
                        objRequestResponse.RequestData = objSaveRequest.RequestData; 
                        objRequestResponse.ResponseData = objSaveRequest.ResponseData;
                        // The source property is the lower-case status. Likewise UserId maps to
                        // UserID below, so renaming either side breaks only that pair.
                        objRequestResponse.Status = objSaveRequest.status;
                        objRequestResponse.MerchantId = objSaveRequest.MerchantId;
                        objRequestResponse.UserName = objSaveRequest.UserName;
                        objRequestResponse.MD_Address = objSaveRequest.MD_Address;
                        objRequestResponse.MD_City = objSaveRequest.MD_City;
                        objRequestResponse.MD_Country = objSaveRequest.MD_Country;
                        objRequestResponse.MD_CustomerServiceNumber = objSaveRequest.MD_CustomerServiceNumber;
                        objRequestResponse.MD_MCC = objSaveRequest.MD_MCC;
                        objRequestResponse.MD_Name = objSaveRequest.MD_Name;
                        objRequestResponse.MD_State = objSaveRequest.MD_State;
                        objRequestResponse.MD_Zip = objSaveRequest.MD_Zip;
                        objRequestResponse.ED_SI_Name = objSaveRequest.ED_SI_Name;
                        objRequestResponse.ED_SI_AccountNumber = objSaveRequest.ED_SI_AccountNumber;
                        objRequestResponse.ED_SI_Address = objSaveRequest.ED_SI_Address;
                        objRequestResponse.ED_SI_City = objSaveRequest.ED_SI_City;
                        objRequestResponse.ED_SI_Country = objSaveRequest.ED_SI_Country;
                        objRequestResponse.ED_SI_DateOfBirth = objSaveRequest.ED_SI_DateOfBirth;
                        objRequestResponse.ED_SI_FundingSource = objSaveRequest.ED_SI_FundingSource;
                        objRequestResponse.ED_SI_PhoneNumber = objSaveRequest.ED_SI_PhoneNumber;
                        objRequestResponse.ED_SI_ReferenceNumber = objSaveRequest.ED_SI_ReferenceNumber;
                        objRequestResponse.ED_SI_State = objSaveRequest.ED_SI_State;
                        objRequestResponse.ED_SI_Zip = objSaveRequest.ED_SI_Zip;
                        objRequestResponse.ED_RI_Name = objSaveRequest.ED_RI_Name;
                        objRequestResponse.ED_RI_AccountNumber = objSaveRequest.ED_RI_AccountNumber;
                        objRequestResponse.ED_RI_Address = objSaveRequest.ED_RI_Address;
                        objRequestResponse.ED_RI_City = objSaveRequest.ED_RI_City;
                        objRequestResponse.ED_RI_Country = objSaveRequest.ED_RI_Country;
                        objRequestResponse.ED_RI_Name = objSaveRequest.ED_RI_Name;
                        objRequestResponse.ED_RI_PhoneNumber = objSaveRequest.ED_RI_PhoneNumber;
                        objRequestResponse.ED_RI_ReferenceNumber = objSaveRequest.ED_RI_ReferenceNumber;
                        objRequestResponse.ED_RI_State = objSaveRequest.ED_RI_State;
                        objRequestResponse.ED_RI_Zip = objSaveRequest.ED_RI_Zip;
                        objRequestResponse.InvoiceNumber = objSaveRequest.InvoiceNumber;                      
                        objRequestResponse.UserID = objSaveRequest.UserId;
                        objRequestResponse.IndustryType = objSaveRequest.IndustryType;
                        objRequestResponse.ReferenceId = objSaveRequest.ReferenceId;
                        objRequestResponse.CardType = objSaveRequest.CardType;
                        objRequestResponse.CardIssuer = objSaveRequest.CardIssuer;
                        objRequestResponse.TranId = objSaveRequest.TranId;
                        // Add only marks the entity as Added; no row exists in the database until
                        // SaveChanges runs on the next line.
                        db.TortaNorRequestResponse.Add(objRequestResponse);
                        insertRecordId = db.SaveChanges();
                        // The Id is read after SaveChanges so the caller gets the row key, which
                        // the update methods look up by. The count returned by SaveChanges is
                        // replaced here.
                        insertRecordId = objRequestResponse.Id;
                    }
                }
            }
            catch (DbEntityValidationException ex)
            {
                foreach (var entityValidationErrors in ex.EntityValidationErrors)
                {
                    foreach (var validationError in entityValidationErrors.ValidationErrors)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // General failures are logged and swallowed. If SaveChanges threw, the Id
                // assignment never ran, so 0 is returned.
                ErrorLogging.LogError(ex);
            }
            return insertRecordId;
        }

        /// <summary>
        /// Loads the row saved earlier by saveRequest and overwrites its response-side fields. It
        /// returns the SaveChanges count: 1 when the single tracked row was written, and 0 when an
        /// exception was logged.
        /// </summary>
        public int saveResponse(saveTortanorResponse objSaveResponse, int id)
        {
            int updateRecord = 0;

            TortaNorRequestResponse objRequestResponse = new TortaNorRequestResponse();

            try
            {
                using (VelroTro_Retail_Latest_PRODEntitiesTortaNor db = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
                {
                    // The row is loaded through the same context that saves it, so change tracking
                    // sees the assignments below and issues an UPDATE for them.
                    TortaNorRequestResponse objSaveRequest = db.TortaNorRequestResponse.Where(P => P.Id == id).FirstOrDefault();
                    objSaveRequest.ResponseData = objSaveResponse.ResponseData;
                    objSaveRequest.Status = objSaveResponse.status;
                    objSaveRequest.ResponseCode = objSaveResponse.ResponseCode;
                    // TranId may already have been set at request time. This line replaces it with
                    // the value from the response.
                    objSaveRequest.TranId = objSaveResponse.TranId;
                    objSaveRequest.ApprovalCode = objSaveResponse.ApprovalCode;
                    objSaveRequest.Network = objSaveResponse.Network;
                    objSaveRequest.ErrorMessage = objSaveResponse.ErrorMessage;
                    updateRecord = db.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged rather than rethrown, so callers detect failure only
                // through the 0 return.
                ErrorLogging.LogError(ex);
            }
            return updateRecord;
        }

        /// <summary>
        /// Returns every logged request/response row, newest CreationDate first, loaded fully into
        /// memory. AsNoTracking skips change-tracking snapshots because the entities leave the
        /// context as soon as it is disposed.
        /// </summary>
        public List<TortaNorRequestResponse> GetTortaNorRequestResponse()
        {
            using (VelroTro_Retail_Latest_PRODEntitiesTortaNor db = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
            {
                List<TortaNorRequestResponse> PayPruchaseCategory = db.TortaNorRequestResponse.AsNoTracking().OrderByDescending(x => x.CreationDate).ToList(); 
                return PayPruchaseCategory;
            }
        }
        /// <summary>
        /// Returns the row with the given Id, or null when none matches. The returned entity is
        /// detached once the context is disposed, so edits made to it are not saved; use one of the
        /// update methods instead.
        /// </summary>
        public TortaNorRequestResponse GetTortaNorRequestResponseById(int id)
        {
            using (VelroTro_Retail_Latest_PRODEntitiesTortaNor db = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
            {
                TortaNorRequestResponse PayPruchaseCategory = db.TortaNorRequestResponse.Where(x => x.Id == id).FirstOrDefault(); 
                return PayPruchaseCategory;
            }
        }

        /// <summary>
        /// Returns the first row with IsActive true, or null if none is active. The query has no
        /// OrderBy, so if several rows are active the database decides which one comes back. The
        /// three getters that follow use the same rule on their own tables.
        /// </summary>
        public TortaNorPinLessDebitRequest GetTortaNorPinLessDebitRequest()
        {
            using (VelroTro_Retail_Latest_PRODEntitiesTortaNor db = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
            {
                TortaNorPinLessDebitRequest PayPruchaseCategory = db.TortaNorPinLessDebitRequest.Where(x => x.IsActive == true).FirstOrDefault(); 
                return PayPruchaseCategory;
            }
        }
        /// <summary>
        /// Same active-row lookup, on the TortaNorInitiateRequest table.
        /// </summary>
        public TortaNorInitiateRequest GetTortaNorInitiateRequest()
        {
            using (VelroTro_Retail_Latest_PRODEntitiesTortaNor db = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
            {
                TortaNorInitiateRequest PayPruchaseCategory = db.TortaNorInitiateRequest.Where(x => x.IsActive == true).FirstOrDefault();
                return PayPruchaseCategory;
            }
        }
        /// <summary>
        /// Same active-row lookup, on the TortaNorIPDAuthorizeRequest table.
        /// </summary>
        public TortaNorIPDAuthorizeRequest GetTortaNorIPDAuthorizeRequest()
        {
            using (VelroTro_Retail_Latest_PRODEntitiesTortaNor db = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
            {
                TortaNorIPDAuthorizeRequest PayPruchaseCategory = db.TortaNorIPDAuthorizeRequest.Where(x => x.IsActive == true).FirstOrDefault(); 
                return PayPruchaseCategory;
            }
        }
        /// <summary>
        /// Same active-row lookup, on the TortaNorReverseRequest table.
        /// </summary>
        public TortaNorReverseRequest GetTortaNorReverseRequest()
        {
            using (VelroTro_Retail_Latest_PRODEntitiesTortaNor db = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
            {
                TortaNorReverseRequest PayPruchaseCategory = db.TortaNorReverseRequest.Where(x => x.IsActive == true).FirstOrDefault(); 
                return PayPruchaseCategory;
            }
        }

        /// <summary>
        /// Sets TransactionStatus on the row with the given Id. It returns the number of entries
        /// SaveChanges wrote, or 0 when the Id matches no row or an exception is logged.
        /// </summary>
        public int UpdateTortaNorTransactionStatus(int id, string transactionStatus)
        {
            int updateRecord = 0;

            try
            {
                using (VelroTro_Retail_Latest_PRODEntitiesTortaNor db = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
                {
                    TortaNorRequestResponse objRequest = db.TortaNorRequestResponse.Where(x => x.Id == id).FirstOrDefault();
                    // When there is no matching row, SaveChanges is skipped entirely and 0 is
                    // returned without any error being logged.
                    if (objRequest != null)
                    {
                        objRequest.TransactionStatus = transactionStatus;
                        updateRecord = db.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return updateRecord;
        }

        /// <summary>
        /// Stores the given response code on the row with Id currentId. Unlike
        /// UpdateTortaNorTransactionStatus, this method returns the row's Id rather than a write
        /// count. For example, currentId 42 yields 42 on success, and 0 when the row is missing or
        /// an exception is logged.
        /// </summary>
        public int UpdateAccuResponseCode(int currentId, string accuResponseCode)
        {
            int updateRecord = 0;
            TortaNorRequestResponse objTransaction = new TortaNorRequestResponse();
            try
            {
                using (VelroTro_Retail_Latest_PRODEntitiesTortaNor db = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
                {
                    // Reassigning the variable to the loaded, tracked entity is what lets
                    // SaveChanges detect the AccuResponseCode change.
                    objTransaction = db.TortaNorRequestResponse.Where(x => x.Id == currentId).FirstOrDefault();
                    if (objTransaction != null)
                    {
                        objTransaction.AccuResponseCode = accuResponseCode;
                        db.SaveChanges();
                        // The Id is taken only after SaveChanges completes. If SaveChanges throws,
                        // this line is skipped and the result stays 0.
                        updateRecord = objTransaction.Id;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return updateRecord;
        }

        /// <summary>
        /// Copies a TortaNorTransaction into a new TortaNorPinLessCreditInfo entity, which carries
        /// both request and response fields, and inserts it. It returns the SaveChanges count
        /// rather than the new Id: 1 for this single insert, and 0 for null input.
        /// </summary>
        public int PinLessCreditInfo(TortaNorTransaction tortaNorTransaction)
        {
            TortaNorPinLessCreditInfo payPayPalDonationTransactions = new TortaNorPinLessCreditInfo();
            int insertRecordId = 0;

            try
            {
                using (VelroTro_Retail_Latest_PRODEntitiesTortaNor db = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
                {
                    // A null transaction inserts nothing and returns 0.
                    if (tortaNorTransaction != null)
                    {
                        payPayPalDonationTransactions.Amount = tortaNorTransaction.Amount;
                        payPayPalDonationTransactions.CardDataType = tortaNorTransaction.CardDataType;
                        payPayPalDonationTransactions.CardNumber = tortaNorTransaction.CardNumber;
                        payPayPalDonationTransactions.CardNumberLastDigit = tortaNorTransaction.CardNumberLastDigit;
                        payPayPalDonationTransactions.CreationDate = tortaNorTransaction.CreationDate;
                        payPayPalDonationTransactions.Status = tortaNorTransaction.Status;
                        payPayPalDonationTransactions.MerchantId = tortaNorTransaction.MerchantId;
                        payPayPalDonationTransactions.MD_Address = tortaNorTransaction.MD_Address;
                        payPayPalDonationTransactions.MD_City = tortaNorTransaction.MD_City;
                        payPayPalDonationTransactions.MD_Country = tortaNorTransaction.MD_Country;
                        payPayPalDonationTransactions.MD_CustomerServiceNumber = tortaNorTransaction.MD_CustomerServiceNumber;
                        payPayPalDonationTransactions.MD_MCC = tortaNorTransaction.MD_MCC;
                        payPayPalDonationTransactions.MD_Name = tortaNorTransaction.MD_Name;
                        payPayPalDonationTransactions.MD_State = tortaNorTransaction.MD_State;
                        payPayPalDonationTransactions.MD_Zip = tortaNorTransaction.MD_Zip;
                        payPayPalDonationTransactions.ED_SI_Name = tortaNorTransaction.ED_SI_Name;
                        payPayPalDonationTransactions.ED_SI_AccountNumber = tortaNorTransaction.ED_SI_AccountNumber;
                        payPayPalDonationTransactions.ED_SI_Address = tortaNorTransaction.ED_SI_Address;
                        payPayPalDonationTransactions.ED_SI_City = tortaNorTransaction.ED_SI_City;
                        payPayPalDonationTransactions.ED_SI_Country = tortaNorTransaction.ED_SI_Country;
                        payPayPalDonationTransactions.ED_SI_DateOfBirth = tortaNorTransaction.ED_SI_DateOfBirth;
                        payPayPalDonationTransactions.ED_SI_FundingSource = tortaNorTransaction.ED_SI_FundingSource;
                        payPayPalDonationTransactions.ED_SI_PhoneNumber = tortaNorTransaction.ED_SI_PhoneNumber;
                        payPayPalDonationTransactions.ED_SI_ReferenceNumber = tortaNorTransaction.ED_SI_ReferenceNumber;
                        payPayPalDonationTransactions.ED_SI_State = tortaNorTransaction.ED_SI_State;
                        payPayPalDonationTransactions.ED_SI_Zip = tortaNorTransaction.ED_SI_Zip;
                        payPayPalDonationTransactions.ED_RI_Name = tortaNorTransaction.ED_RI_Name;
                        payPayPalDonationTransactions.ED_RI_AccountNumber = tortaNorTransaction.ED_RI_AccountNumber;
                        payPayPalDonationTransactions.ED_RI_Address = tortaNorTransaction.ED_RI_Address;
                        payPayPalDonationTransactions.ED_RI_City = tortaNorTransaction.ED_RI_City;
                        payPayPalDonationTransactions.ED_RI_Country = tortaNorTransaction.ED_RI_Country;
                        payPayPalDonationTransactions.ED_RI_Name = tortaNorTransaction.ED_RI_Name;
                        payPayPalDonationTransactions.ED_RI_PhoneNumber = tortaNorTransaction.ED_RI_PhoneNumber;
                        payPayPalDonationTransactions.ED_RI_ReferenceNumber = tortaNorTransaction.ED_RI_ReferenceNumber;
                        payPayPalDonationTransactions.ED_RI_State = tortaNorTransaction.ED_RI_State;
                        payPayPalDonationTransactions.ED_RI_Zip = tortaNorTransaction.ED_RI_Zip;
                        payPayPalDonationTransactions.UserID = tortaNorTransaction.UserID; 
                        payPayPalDonationTransactions.IndustryType = tortaNorTransaction.IndustryType;
                        payPayPalDonationTransactions.CardType = tortaNorTransaction.CardType;
                        payPayPalDonationTransactions.CardIssuer = tortaNorTransaction.CardIssuer;
                        payPayPalDonationTransactions.Status = tortaNorTransaction.Status;
                        payPayPalDonationTransactions.ResponseCode = tortaNorTransaction.ResponseCode;
                        payPayPalDonationTransactions.TranId = tortaNorTransaction.TranId;
                        payPayPalDonationTransactions.ApprovalCode = tortaNorTransaction.ApprovalCode;
                        payPayPalDonationTransactions.Network = tortaNorTransaction.Network;
                        payPayPalDonationTransactions.ErrorMessage = tortaNorTransaction.ErrorMessage;
                        // This entity is the only one added to a fresh context, so a successful
                        // SaveChanges returns 1.
                        db.TortaNorPinLessCreditInfo.Add(payPayPalDonationTransactions);
                        insertRecordId = db.SaveChanges();
                    }
                }
            }
            catch (DbEntityValidationException ex)
            {
                foreach (var entityValidationErrors in ex.EntityValidationErrors)
                {
                    foreach (var validationError in entityValidationErrors.ValidationErrors)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other write methods, this one rethrows after logging, so callers must
                // handle the exception.
                ErrorLogging.LogError(ex);
                // Convert.ToString calls ex.ToString, so the new exception's message holds the
                // original type, message and stack trace as text. The original exception type and
                // InnerException are not kept, so callers that catch specific exception types will
                // not match it.
                throw new Exception(Convert.ToString(ex));
            }
            return insertRecordId;
        }
    }
}
