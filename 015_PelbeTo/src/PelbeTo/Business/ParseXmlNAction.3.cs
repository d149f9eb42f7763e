/*
 * Static helpers of this partial class turn database lookups into the tag-delimited response
 * strings or transaction entities the rest of the class sends back. GetBinRangeDetail reads one
 * card-range row through a stored procedure, works out a debit network code and PIN-less flag from
 * a packed indicator string, and hands the result to ResponseHandler for formatting.
 * GetSystemTraceList gathers up to five matching transactions into a coded response.
 * GetUserDetails maps user rows from a context the caller owns, and SetEntitiesForReversalRefund
 * copies original-transaction and response data onto an outgoing entity. Errors are logged rather
 * than thrown, so callers get an empty string or a partly filled entity instead of an exception.
 */
using EMVRestaurant.Business;
using EMVRestaurant.Entities;
using log4net;
using PelbeTo.Entities;
using PelbeTo.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using UserModel = EMVRetail.Business.UserModel;
using Iso8583TransactionEntities = ParadigmGateway.Entities.Iso8583TransactionEntities;

namespace PelbeTo.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// Returns the string built by FormatGlobalBinResponse, or an empty string if anything
        /// throws, since the catch below only logs.
        /// </summary>
        private static string GetBinRangeDetail(GlobalBinRequest objGlobalBinRequest)
        {
            string strResult = string.Empty;
            try
            {
                using (EMVRestParadigmDataContext context = new EMVRestParadigmDataContext())
                {
                    // Only the first row of the procedure's result is used; no rows leaves
                    // objGlobalBinResponse null, which selects the not-found formatting further
                    // down.
                    GlobalBinResponse objGlobalBinResponse = context.usp_CheckGlobalBinRange(objGlobalBinRequest.CardNumber).Select(x => new GlobalBinResponse { detailCardIndicator = x.detailCardIndicator, detailCardproduct = x.detailCardproduct, debitNetworkPinlessIndicator = x.debitNetworkPinlessIndicator, BankName = x.issuerBankName }).FirstOrDefault();
                    if (objGlobalBinResponse != null)
                    {
                        // The indicator is treated as packed three-character groups, a
                        // two-character network code then a one-character PIN-less flag; spaces
                        // and trailing zeros are stripped first, so "AB1 CD2 000" becomes
                        // "AB1CD2".
                        string _DebitNetworkPinlessIndicatorReplace = objGlobalBinResponse.debitNetworkPinlessIndicator.Replace(" ", "");
                        _DebitNetworkPinlessIndicatorReplace = _DebitNetworkPinlessIndicatorReplace.TrimEnd('0');

                        if (!string.IsNullOrEmpty(_DebitNetworkPinlessIndicatorReplace))
                        {
                            // The first group is the default; the loop then overwrites it with the
                            // last group whose code IfDebitNetwork accepts, so for "AB1CD2" with
                            // only "CD" accepted the result is "CD" and "2".
                            objGlobalBinResponse.DebitNetworkIndicator = _DebitNetworkPinlessIndicatorReplace.Substring(0, 2);
                            objGlobalBinResponse.PINlessIndicator = _DebitNetworkPinlessIndicatorReplace.Substring(2, 1);

                            // Substring(i, 3) needs the trimmed length to be a multiple of three;
                            // any other length throws, and the catch makes the method return an
                            // empty string.
                            for (int i = 0; i < _DebitNetworkPinlessIndicatorReplace.Length; i = i + 3)
                            {
                                string _d = _DebitNetworkPinlessIndicatorReplace.Substring(i, 3);
                                string _dn = _d.Substring(0, 2);
                                if (ParadigmStaticValue.IfDebitNetwork(_dn))
                                {
                                    objGlobalBinResponse.DebitNetworkIndicator = _d.Substring(0, 2);
                                    objGlobalBinResponse.PINlessIndicator = _d.Substring(2, 1);
                                }
                            }
                        }
                        else
                        {
                            // An indicator made only of spaces and zeros yields "@@" for both
                            // fields rather than leaving them unset.
                            objGlobalBinResponse.DebitNetworkIndicator = "@@";
                            objGlobalBinResponse.PINlessIndicator = "@@";
                        }

                    }
                    // The last argument picks the format: 1 when a range row was found, 2 when it
                    // was not, in which case the null response object is passed through.
                    ParadigmGateway.Business.ResponseHandler objResponseHandler = new ParadigmGateway.Business.ResponseHandler();
                    if (!Object.Equals(objGlobalBinResponse, null))
                        strResult = objResponseHandler.FormatGlobalBinResponse(objGlobalBinResponse, objGlobalBinRequest, 1);
                    else
                        strResult = objResponseHandler.FormatGlobalBinResponse(objGlobalBinResponse, objGlobalBinRequest, 2);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return strResult;
        }

        private static string GetSystemTraceList(SystemTraceListRequest objSystemTraceList)
        {
            GenericHandler.CreateFunctionStartTrace("GetSystemTraceList", "Entry");
            StringBuilder objStringBuildder = new StringBuilder();
            try
            {
                using (EMVRestParadigmDataContext context = new EMVRestParadigmDataContext())
                {
                    // Convert.ToInt32 gives 0 for a null userid and throws for non-numeric text; a
                    // throw is caught below and the method returns an empty string.
                    int userID = Convert.ToInt32(objSystemTraceList.userid);
                    // Take(5) has no ordering, so which five matching rows come back is left to
                    // the database.
                    List<TransactionInfo> objTransactions = context.TransactionInfo.Where(x => x.UserId == userID && x.MerchantID == objSystemTraceList.MerchantId && x.CardNumber == objSystemTraceList.CardNumber && x.TerminalID == objSystemTraceList.TerminalId).Take(5).ToList();
                    if (objTransactions.Any())
                    {
                        // Response layout is ResponseTag0 plus a status code, the splitand
                        // separator, ResponseTag1 plus a message, the separator again, then
                        // ResponseTag2 plus the payload.
                        objStringBuildder.Append(ParadigmStaticValue.ResponseTag0);
                        objStringBuildder.Append("00");
                        objStringBuildder.Append(ParadigmStaticValue.splitand.ToString());
                        objStringBuildder.Append(ParadigmStaticValue.ResponseTag1);
                        objStringBuildder.Append("System Trace List Found");
                        objStringBuildder.Append(ParadigmStaticValue.splitand.ToString());
                        int iList = 0;
                        objStringBuildder.Append(ParadigmStaticValue.ResponseTag2);
                        foreach (TransactionInfo objTransactionInfo in objTransactions)
                        {
                            // Entries are "trace|amount" joined by commas with no leading comma,
                            // e.g. traces 12 and 13 with amounts 5.00 and 7.50 give
                            // "12|5.00,13|7.50".
                            objStringBuildder.Append(iList == 0 ? objTransactionInfo.SystemTrace.ToString() + "|" + objTransactionInfo.TransactionAmount.ToString() : "," + objTransactionInfo.SystemTrace.ToString() + "|" + objTransactionInfo.TransactionAmount.ToString());
                            iList += 1;
                        }
                    }
                    else
                    {
                        // No matching transactions produces status "03" with an empty payload
                        // after ResponseTag2.
                        objStringBuildder.Append(ParadigmStaticValue.ResponseTag0);
                        objStringBuildder.Append("03");
                        objStringBuildder.Append(ParadigmStaticValue.splitand.ToString());
                        objStringBuildder.Append(ParadigmStaticValue.ResponseTag1);
                        objStringBuildder.Append("System Trace List Failed");
                        objStringBuildder.Append(ParadigmStaticValue.splitand.ToString());
                        objStringBuildder.Append(ParadigmStaticValue.ResponseTag2);
                        objStringBuildder.Append(string.Empty);
                    }
                }
            }
            catch (Exception ex)
            {
                // Whatever was appended before the exception is still returned.
                ErrorLogging.LogError(ex);
            }
            // The exit trace is written on both the success and the exception path.
            GenericHandler.CreateFunctionStartTrace("GetSystemTraceList", "Exit");
            return objStringBuildder.ToString();
        }

        /// <summary>
        /// Uses the caller's context and leaves disposing it to them; every row from GetUserDetails
        /// is copied field by field into a UserModel, so no rows gives an empty list.
        /// </summary>
        internal static List<UserModel> GetUserDetails(int userId, EMVRestParadigmDataContext db)
        {
            List<UserModel> objCandidate = new List<UserModel>();
            objCandidate = db.GetUserDetails(userId).Select(x => new UserModel { UserId = x.UserId, UserName = x.UserName, Password = x.Password, FirstName = x.FirstName, MiddleName = x.MiddleName, LastName = x.LastName, Address = x.Address, EmailId = x.EmailId, CreatedOn = x.CreatedOn, CreatedBy = x.CreatedBy, ModifiedOn = x.ModifiedOn, ModifiedBy = x.ModifiedBy, CreditMerchantID = x.CreditMerchantID, CreditTerminalID = x.CreditTerminalID, DebitMerchantID = x.DebitMerchantID, DebitTerminalID = x.DebitTerminalID, UserMerchantID = x.UserMerchantID, IsActive = x.IsActive, CustomerNumber = x.CustomerNumber, EcomUrl = x.EcomUrl, PhoneNumber = x.PhoneNumber, LaneNumber = x.LaneNumber, MerchantCategoryCode = x.MerchantCategoryCode, MerchantZipCode = x.MerchantZipCode, CountryCode = x.CountryCode, CurrencyCode = x.CurrencyCode, SystemTrace = x.SystemTrace, RetrievalRefNo = x.RetrievalRefNo, IsAdmin = x.IsAdmin, SellerID = x.SellerID, PasswordResetOn = x.PasswordResetOn, IsTaxesEnables = x.IsTaxesEnables, MunicipalTaxs = x.MunicipalTaxs, SaleTax = x.SaleTax, IsFirstTimeLogin = x.IsFirstTimeLogin, IsTaxAutoCalculate = x.IsTaxAutoCalculate, IsServiceTax = x.IsServiceTax, ServiceTax = x.ServiceTax, IsPartialAuth = x.IsPartialAuth, IsAllowLotoGeneration = x.IsAllowLotoGeneration, TokenStatus = x.TokenStatus, TokenCreatedDate = x.TokenCreatedDate, Token = x.Token, ReducedStateTax = x.ReducedStateTax, IsReducedStateTax = x.IsReducedStateTax, IsPFACId = x.IsPFACId, VISAMVV = x.VISAMVV, MasterCardAssignedID = x.MasterCardAssignedID }).ToList();
            return objCandidate;
        }

        /// <summary>
        /// Copies the original transaction's reference data onto the reversal/refund entity.
        /// Errors are logged and swallowed; callers always get objTransEntity back.
        /// </summary>
        private static Iso8583TransactionEntities SetEntitiesForReversalRefund(Iso8583TransactionEntities objTransEntity, dynamic transactionInfo, dynamic responseInfo)
        {
            // Builds a trace entry from the ToString text of the entity and both dynamic inputs
            // before any field is changed.
            StringBuilder strTrace = new StringBuilder();
            strTrace.Append("objTransEntity : ");
            strTrace.Append(objTransEntity);
            strTrace.Append(Environment.NewLine);
            strTrace.Append("transactionInfo : ");
            strTrace.Append(transactionInfo);
            strTrace.Append(Environment.NewLine);
            strTrace.Append("responseInfo : ");
            strTrace.Append(responseInfo);
            strTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SetEntitiesForReversalRefund", strTrace.ToString());
            try
            {
                // transactionInfo and responseInfo are dynamic, so member names are bound at run
                // time; a member that does not exist throws, and the catch keeps every assignment
                // made before that point.
                objTransEntity.AcquirerReference = Convert.ToString(transactionInfo.AcquirerRefData);
                objTransEntity.PosConditionCode = responseInfo.POSConditionCosde;
                // SystemTrace comes from the entity's own UserSystemTrace, left-padded to six
                // characters with ParadigmStaticValue.Zero; values six characters or longer are
                // kept as they are.
                objTransEntity.SystemTrace = objTransEntity.UserSystemTrace.ToString().PadLeft(6, ParadigmStaticValue.Zero);
                objTransEntity.AuthIdentificationResponse = responseInfo.AuthCode;
                objTransEntity.FirstName = transactionInfo.FirstName;
                objTransEntity.LastName = transactionInfo.LastName;
                objTransEntity.EMailId = transactionInfo.EMailId;
                objTransEntity.ServerId = transactionInfo.ServerId;
                objTransEntity.ResponseCode = responseInfo.ResponseCode;
                objTransEntity.ReversalBit63 = responseInfo.Bit63;
                objTransEntity.TotalAuthAmount = responseInfo.AmountOfTransaction.ToString();
                objTransEntity.PosEntryModePinCapability = Convert.ToString(transactionInfo.PosEntryPinCapabilityMode);

                //Settting the Card Number and CardExpirationDate from track2data
                if (!string.IsNullOrEmpty(objTransEntity.Track2Data))
                {
                    // Track 2 is split on split_equals: the part before is the account number and
                    // the first four characters after it the expiration, e.g. "1234=2512101" gives
                    // "1234" and "2512"; no separator or a short tail throws into the catch.
                    objTransEntity.PrimaryAccountNumber = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[0];
                    objTransEntity.CardExpirationDate = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[1].Substring(0, 4);
                }
                // The end trace is written only when every assignment succeeds.
                GenericHandler.CreateFunctionEndTrace("SetEntitiesForReversalRefund");
            }
            catch (Exception ex)
            {
                // The entity goes back to the caller with whatever fields were set before the
                // failure.
                ErrorLogging.LogError(ex);
            }
            return objTransEntity;
        }
    }
}
