/*
 * Builds receipt details for an IVU Loto sale made on a Clover or Dejavoo device. It first finds a
 * user through a join with their Clover transactions, then picks one of that user's transactions
 * and the IVULoto row linked to it. It maps the user, transaction and IVU fields onto a
 * TransactionJsonResponse. Any exception is logged together with GenericHandler.TraceLog and then
 * rethrown to the caller.
 */
using CashService.Entities;
using CashService.Utility;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using CashService.TransactionEntities;
using CashService;
using System.Text;
using System.Data.SqlTypes;
using System.Runtime.Serialization.Json;
using System.Data.Entity;
using System.Net.NetworkInformation;
using System.Dynamic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using log4net;

namespace CashService.Business
{
    public static partial class ParseXmlNAction
    {
        /// <summary>
        /// The ResponseCode is the failure code when no matching user is found, or when no
        /// transaction matches the given Clover id. It is the success code once a transaction is
        /// found.
        /// </summary>
        public static TransactionJsonResponse IVULottoReceiptDetail(string UserName, string CloverGeneratedId, string SystemTrace)
        {
            try
            {

                string URL_NAME = "IVULottoReceiptDetail";
                StringBuilder sb = new StringBuilder();
                GenericHandler.CreateFunctionStartTrace(URL_NAME, sb.ToString());
                TransactionJsonResponse objResponse = new TransactionJsonResponse();
                using (var objCSEntity = new CashServiceContext())
                {

                    // The timeout is in seconds and applies to every query run on this context
                    // below.
                    objCSEntity.Database.CommandTimeout = 180;
                    dynamic userTransactionDetails = null;
                    int TransactionId = 0, IvuLotoId = 0;
                    string IVUNumber = string.Empty, IVUDrawInfo = string.Empty, merchantAddress = string.Empty;
                    int objSystemTrace = 0;
                    // A null or empty SystemTrace leaves the value at 0. Non-numeric text makes
                    // int.Parse throw, which the catch block logs and rethrows.
                    if (!string.IsNullOrEmpty(SystemTrace))
                    {
                        objSystemTrace = int.Parse(SystemTrace);
                    }


                    // Any one of the three criteria is enough, but the row must also be a Clover
                    // transaction from a CLOVER or DEJAVOO device, compared in upper case after
                    // trimming. FirstOrDefault has no ordering, so when several rows match, which
                    // user wins is not fixed. Only user columns are kept from this query.
                    var userDetails = (from u in objCSEntity.User
                                       join tri in objCSEntity.TransactionInfo on u.UserId equals tri.UserId
                                       where (u.UserName == UserName || tri.CloverGeneratedId == CloverGeneratedId || tri.SystemTrace == objSystemTrace) && tri.IsClover == true && (u.DeviceType.ToUpper().Trim() == "CLOVER" || u.DeviceType.ToUpper().Trim() == "DEJAVOO")
                                       select new
                                       {
                                           u.UserName,
                                           u.Address,
                                           u.MerchantZipCode,
                                           u.UserId,
                                           u.FirstName,
                                           u.LastName
                                       }).FirstOrDefault();

                    string TransactionType = string.Empty;
                    if (userDetails != null)
                    {
                        if (!string.IsNullOrEmpty(userDetails.Address))
                        {
                            // Commas become spaces and the zip code is added in parentheses. For
                            // example, "12 Main St, Apt 4" with zip "00901" gives "12 Main St  Apt
                            // 4 (00901)".
                            merchantAddress = Convert.ToString(userDetails.Address.Replace(",", " ")) + " (" + Convert.ToString(userDetails.MerchantZipCode) + ")";
                        }
                        else if (!string.IsNullOrEmpty(userDetails.MerchantZipCode))
                        {
                            merchantAddress = Convert.ToString(userDetails.MerchantZipCode);

                        }
                        if (!string.IsNullOrEmpty(CloverGeneratedId))
                        {
                            // Takes this user's most recent transaction, by TransactionDateTime,
                            // that carries the given Clover id.
                            var GetTransactionDetailOnCloverGenID = objCSEntity.TransactionInfo.Where(T => T.UserId == userDetails.UserId && T.CloverGeneratedId == CloverGeneratedId).OrderByDescending(T => T.TransactionDateTime).FirstOrDefault();
                            if (GetTransactionDetailOnCloverGenID != null)
                            {
                                TransactionId = GetTransactionDetailOnCloverGenID.TransactionID;
                                // The id goes through Convert.ToString so that a null IVULotoID
                                // becomes an empty string. IvuLotoId then stays 0.
                                var ivuloCheck = Convert.ToString(GetTransactionDetailOnCloverGenID.IVULotoID);
                                if (!string.IsNullOrEmpty(ivuloCheck))
                                    IvuLotoId = Convert.ToInt32(ivuloCheck);
                            }
                            else
                            {
                                // objResponse is not rebuilt later in this case, so this failure
                                // code is what the caller gets back.
                                TransactionType = CashTransactionStaticValue.ResponseCodeFailure;
                                objResponse.ResponseCode = CashTransactionStaticValue.ResponseCodeFailure;
                            }
                            userTransactionDetails = GetTransactionDetailOnCloverGenID;
                        }
                        else
                        {
                            // Without a Clover id, the fallback is the user's latest transaction
                            // of any kind, because IsClover is not filtered here.
                            var GetTransactionDetailOnCloverGenID = objCSEntity.TransactionInfo.Where(p => p.UserId == userDetails.UserId).OrderByDescending(p => p.TransactionDateTime).FirstOrDefault();
                            if (GetTransactionDetailOnCloverGenID != null)
                            {
                                TransactionId = GetTransactionDetailOnCloverGenID.TransactionID;
                                var ivuloCheck = Convert.ToString(GetTransactionDetailOnCloverGenID.IVULotoID);
                                if (!string.IsNullOrEmpty(ivuloCheck))
                                    IvuLotoId = Convert.ToInt32(ivuloCheck);
                            }
                            userTransactionDetails = GetTransactionDetailOnCloverGenID;
                        }

                        // When IvuLotoId is still 0, this looks up ID 0. If no row matches,
                        // IVUNumber and IVUDrawInfo stay empty.
                        var IvuDetail = (from i in objCSEntity.IVULoto
                                         where i.ID == IvuLotoId
                                         select i).FirstOrDefault();
                        if (IvuDetail != null)
                        {
                            IVUNumber = Convert.ToString(IvuDetail.IVUNumber);
                            IVUDrawInfo = Convert.ToString(IvuDetail.IVUDrawInfo);
                        }

                        // Success depends only on finding a transaction. A missing IVULoto row
                        // does not change it.
                        if (userTransactionDetails != null)
                        {
                            TransactionType = CashTransactionStaticValue.ResponseCodeSuccess;
                        }
                    }
                    else
                    {
                        TransactionType = CashTransactionStaticValue.ResponseCodeFailure;
                        objResponse.ResponseCode = CashTransactionStaticValue.ResponseCodeFailure;
                    }

                    // Builds a new object in place of the earlier one, so ResponseCode comes from
                    // TransactionType. userTransactionDetails is dynamic, so its members are bound
                    // at run time. The IVU number gets the ControlPrint prefix, and
                    // ControlSignature is filled only when an IVU number exists.
                    if (userTransactionDetails != null)
                    {
                        objResponse = new TransactionJsonResponse()
                        {
                            IVULottoNumber = string.IsNullOrEmpty(IVUNumber) ? string.Empty : CashTransactionStaticValue.ControlPrint + IVUNumber,
                            IVUDrawInfo = string.Empty,
                            MuncipalTax = Convert.ToDecimal(userTransactionDetails.MuncipalTax),
                            SalesTax = Convert.ToDecimal(userTransactionDetails.SalesTax),
                            SystemTrace = userTransactionDetails.SystemTrace,
                            Total = Convert.ToDecimal(userTransactionDetails.Total),
                            TransactionAmount = userTransactionDetails.TaxableAmount,
                            TransactionID = userTransactionDetails.TransactionID,
                            TransactionType = userTransactionDetails.TransactionType,
                            MerchantAddress = merchantAddress,
                            ResponseCode = TransactionType,
                            CloverGeneratedId = userTransactionDetails.CloverGeneratedId,
                            ServiceTaxAmount = Convert.ToDecimal(userTransactionDetails.ServiceTax),
                            NonTaxableAmount = userTransactionDetails.NonTaxableAmount,
                            ControlSignature = string.IsNullOrEmpty(IVUNumber) ? string.Empty : CashTransactionStaticValue.ControlSignature,
                            BusinessName = userDetails.FirstName + " " + userDetails.LastName,
                            AppVersionName = userTransactionDetails.AppVersionName,
                            AppVersionNumber = userTransactionDetails.AppVersionNumber,
                            ReducedStateTax = userTransactionDetails.ReducedStateTax

                        };
                    }
                }
                // When no user matched, this object carries only the failure ResponseCode.
                return objResponse;
            }
            catch (Exception ex)
            {
                // The trace is written before it is cleared, so the failing call's trace is kept.
                // `throw;` rethrows with the original stack trace.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }

        }
    }
}
