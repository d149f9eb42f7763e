/*
 * Rebuilds the data for a duplicate receipt. It loads the user, picks one of their transactions,
 * looks up the IVU loto record linked to that transaction and copies all of these into a
 * TransactionJsonResponse. When a positive system trace is given, the newest transaction with that
 * trace is used. Otherwise the user's newest transaction of any trace is used. Errors are logged
 * together with the accumulated GenericHandler trace log, which is then cleared, and the error is
 * rethrown.
 */
using System;
using System.Linq;
using System.Text;
using CashService.Entities;
using CashService.TransactionEntities;
using CashService.Utility;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using System.Web.Script.Serialization;
using System.Security.Cryptography;
using System.Net.Security;
using System.Runtime.Serialization.Json;
using System.Data.SqlTypes;

namespace CashService.Business
{
    public static partial class ParseXmlNAction
    {
        /// <summary>
        /// The failure code is set only when the user id is unknown. A known user with no matching
        /// transaction gets a response whose ResponseCode stays empty and whose other fields are
        /// left unset.
        /// </summary>
        public static TransactionJsonResponse DuplicateReceiptDetailIxdara(int UserID, int systemTrace)
        {

            TransactionJsonResponse response = new TransactionJsonResponse();
            try
            {

                string className = "DuplicateReceiptDetailIxdara";
                StringBuilder result = new StringBuilder();
                GenericHandler.CreateFunctionStartTrace(className, result.ToString());


                using (CashServiceContext db = new CashServiceContext())
                {
                    // Declared as dynamic so both branches below can assign it. Its members are
                    // bound at run time, so a mismatched TransactionInfo property only fails when
                    // the response is built.
                    dynamic trans = null;
                    int transactionID = 0;
                    int IvuLotoId = 0;
                    string ivlottoNumber = string.Empty;
                    string ivldrawinfo = string.Empty;
                    string businessAddress = string.Empty;

                    var user = db.User.Where(x => x.UserId == UserID).FirstOrDefault();
                    string responseMessage = string.Empty;
                    if (user != null)
                    {
                        string addressWithZip = string.Empty;
                        if (!string.IsNullOrEmpty(user.Address))
                        {
                            // Commas become spaces and the zip is appended in parentheses. For
                            // example, "12 Main St, Apt 4" with zip 00901 gives "12 Main St  Apt 4
                            // (00901)", with a double space. With no address, only the zip is
                            // used. With neither, the address stays empty.
                            addressWithZip = Convert.ToString(user.Address.Replace(",", " ")) + " (" + Convert.ToString(user.MerchantZipCode) + ")";
                        }
                        else if (!string.IsNullOrEmpty(user.MerchantZipCode))
                        {
                            addressWithZip = Convert.ToString(user.MerchantZipCode);
                        }

                        businessAddress = addressWithZip;

                        if (systemTrace > 0)
                        {
                            // Sorting newest first makes the latest row win when the same system
                            // trace occurs more than once for this user.
                            var transMaster = db.TransactionInfo.Where(T => T.UserId == user.UserId && T.SystemTrace == systemTrace).OrderByDescending(T => T.TransactionDateTime).FirstOrDefault();
                            if (transMaster != null)
                            {
                                transactionID = transMaster.TransactionID;
                                // Convert.ToString turns a null id into an empty string, which
                                // leaves IvuLotoId at 0. A non-numeric value makes Convert.ToInt32
                                // throw, and that exception ends up in the catch block.
                                var inVaLottoIdWithspace = Convert.ToString(transMaster.IVULotoID);
                                if (!string.IsNullOrEmpty(inVaLottoIdWithspace))
                                    IvuLotoId = Convert.ToInt32(inVaLottoIdWithspace);
                            }

                            trans = transMaster;

                        }
                        else
                        {
                            var transMaster = db.TransactionInfo.Where(p => p.UserId == user.UserId).OrderByDescending(p => p.TransactionDateTime).FirstOrDefault();
                            if (transMaster != null)
                            {
                                transactionID = transMaster.TransactionID;
                                var inVaLottoIdWithspace2 = Convert.ToString(transMaster.IVULotoID);
                                if (!string.IsNullOrEmpty(inVaLottoIdWithspace2))
                                    IvuLotoId = Convert.ToInt32(inVaLottoIdWithspace2);
                            }
                            trans = transMaster;
                        }



                        // This lookup runs even when no transaction was found, with IvuLotoId
                        // still 0. The number and draw info stay empty if no row matches.
                        var ivulotoDetail = db.IVULoto.Where(i => i.ID == IvuLotoId).FirstOrDefault();
                        if (ivulotoDetail != null)
                        {
                            ivlottoNumber = Convert.ToString(ivulotoDetail.IVUNumber);
                            ivldrawinfo = Convert.ToString(ivulotoDetail.IVUDrawInfo);
                        }



                        if (trans != null)
                        {
                            responseMessage = CashTransactionStaticValue.ResponseCodeSuccess;
                        }
                    }
                    else
                    {
                        responseMessage = CashTransactionStaticValue.ResponseCodeFailure;
                    }

                    // Reached both for an unknown user, which carries the failure code, and for a
                    // known user without a matching transaction.
                    if (trans == null)
                    {
                        response = new TransactionJsonResponse() { ResponseCode = responseMessage };
                    }
                    else
                    {
                        // The ControlPrint prefix and the ControlSignature are added only when an
                        // IVU loto number was found, so receipts without one carry neither.
                        response = new TransactionJsonResponse()
                        {
                            IVULottoNumber = string.IsNullOrEmpty(ivlottoNumber) ? string.Empty : CashTransactionStaticValue.ControlPrint + ivlottoNumber,
                            IVUDrawInfo = string.Empty,
                            MuncipalTax = Convert.ToDecimal(trans.MuncipalTax),
                            SalesTax = Convert.ToDecimal(trans.SalesTax),
                            SystemTrace = trans.SystemTrace,
                            Total = Convert.ToDecimal(trans.Total),
                            TransactionAmount = trans.TaxableAmount,
                            TransactionID = trans.TransactionID,
                            TransactionType = trans.TransactionType,
                            MerchantAddress = businessAddress,
                            ResponseCode = responseMessage,
                            CloverGeneratedId = trans.CloverGeneratedId,
                            ServiceTaxAmount = Convert.ToDecimal(trans.ServiceTax),
                            NonTaxableAmount = trans.NonTaxableAmount,
                            ControlSignature = string.IsNullOrEmpty(ivlottoNumber) ? string.Empty : CashTransactionStaticValue.ControlSignature,
                            BusinessName = user.FirstName + " " + user.LastName
                        };
                    }



                }




            }
            catch (Exception ex)
            {
                // The trace log is written out before it is cleared, so the steps leading to the
                // error are kept. Clearing it empties the GenericHandler log for every later
                // reader.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                // A bare throw keeps the original stack trace for the caller, after both the
                // exception and its inner exception have been logged.
                throw;
            }
            return response;

        }
    }

}
