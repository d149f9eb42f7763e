/*
 * Rebuilds the receipt data for a transaction that was already recorded, so that a duplicate
 * receipt can be printed. DuplicateReceiptDetail first finds a user joined to their transactions.
 * It then picks that user's newest transaction, matched by system trace number or, when no trace
 * is given, by CloverGeneratedId. Next it reads the linked IVULoto row for the lottery number, and
 * it copies everything into a TransactionJsonResponse that carries a success or failure response
 * code. On any exception it writes and clears the shared GenericHandler.TraceLog, logs the error
 * and rethrows.
 */
using CashService.Entities;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;
using CashService.Utility;
using CashService.TransactionEntities;

namespace CashService.Business
{
    public static partial class ParseXmlNAction
    {
        /// <summary>
        /// Returns the receipt fields with a success code, or an otherwise empty response whose
        /// ResponseCode is the failure value when no user or no matching transaction is found.
        /// </summary>
        public static TransactionJsonResponse DuplicateReceiptDetail(string UserName, string CloverGeneratedId, string SystemTrace)
        {

            TransactionJsonResponse objTrans = new TransactionJsonResponse();

            try
            {
                string strFunctionName = "DuplicateReceiptDetail";
                StringBuilder strParam = new StringBuilder();
                GenericHandler.CreateFunctionStartTrace(strFunctionName, strParam.ToString());

                using (CashServiceContext db = new CashServiceContext())
                {
                    // Zero stands for "no trace supplied" and sends the lookup below down the
                    // CloverGeneratedId branch. int.Parse throws on non-numeric or out-of-range
                    // text, and that exception ends in the catch block and is rethrown.
                    int objSystemTrace = 0;
                    if (!string.IsNullOrEmpty(SystemTrace))
                    {
                        objSystemTrace = int.Parse(SystemTrace);
                    }

                    // The conditions are joined by OR, so a row matching any one of user name,
                    // CloverGeneratedId or trace qualifies. With no ordering, FirstOrDefault takes
                    // whichever joined row comes first. An empty SystemTrace leaves objSystemTrace
                    // at 0, so transactions stored with trace 0 also match.
                    var userDetails = (from u in db.User
                                       join tri in db.TransactionInfo on u.UserId equals tri.UserId
                                       where u.UserName == UserName || tri.CloverGeneratedId == CloverGeneratedId || tri.SystemTrace == objSystemTrace
                                       select new
                                       {
                                           u.UserName,
                                           u.Address,
                                           u.MerchantZipCode,
                                           u.UserId,
                                           u.FirstName,
                                           u.LastName
                                       }).FirstOrDefault();

                    // Stays null when no user is found, which sends the response section to the
                    // failure branch.
                    var VIFLoTo = (dynamic)null;
                    var responseCode = string.Empty;
                    int TransactionID = 0;
                    int IvuLotoId = 0;
                    string IvuDrawInfo = string.Empty;
                    string VIFLoTonumber = string.Empty;
                    string Address = string.Empty;

                    if (userDetails != null)
                    {
                        #region Merchant

                        var address = string.Empty;

                        if (!string.IsNullOrEmpty(userDetails.Address))
                        {
                            // Commas become spaces and the zip code is added in parentheses, e.g.
                            // "12 Main St, Suite 4" with "00901" gives "12 Main St  Suite 4
                            // (00901)". A null zip yields a trailing " ()".
                            address = Convert.ToString(userDetails.Address.Replace(",", " ")) + " (" + Convert.ToString(userDetails.MerchantZipCode) + ")";
                        }
                        else if (!string.IsNullOrEmpty(userDetails.MerchantZipCode))
                        {
                            address = Convert.ToString(userDetails.MerchantZipCode);
                        }

                        Address = address;

                        // A trace number takes precedence over CloverGeneratedId. When several of
                        // the user's transactions match, the one with the latest
                        // TransactionDateTime wins.
                        if (objSystemTrace > 0)
                        {
                            VIFLoTo = db.TransactionInfo.Where(T => T.UserId == userDetails.UserId
                                                                    && T.SystemTrace == objSystemTrace
                                                               ).OrderByDescending(T => T.TransactionDateTime).FirstOrDefault();

                            if (VIFLoTo != null)
                            {
                                TransactionID = VIFLoTo.TransactionID;
                                // Going through a string lets a null IVULotoID produce an empty
                                // value, which leaves IvuLotoId at 0.
                                string ivuloto = Convert.ToString(VIFLoTo.IVULotoID);
                                if (!string.IsNullOrEmpty(ivuloto)) IvuLotoId = Convert.ToInt32(ivuloto);
                            }
                        }
                        else
                        {
                            VIFLoTo = db.TransactionInfo.Where(p => p.UserId == userDetails.UserId
                                                                    && p.CloverGeneratedId == CloverGeneratedId
                                                              ).OrderByDescending(p => p.TransactionDateTime).FirstOrDefault();

                            if (VIFLoTo != null)
                            {
                                TransactionID = VIFLoTo.TransactionID;
                                string ivuloto = Convert.ToString(VIFLoTo.IVULotoID);
                                if (!string.IsNullOrEmpty(ivuloto)) IvuLotoId = Convert.ToInt32(ivuloto);
                            }
                        }

                        // When IvuLotoId is still 0, this finds a row only if one has ID 0;
                        // otherwise VIFLoTonumber stays empty.
                        var ivUlotoDetails = db.IVULoto.Where(i => i.ID == IvuLotoId).FirstOrDefault();

                        if (ivUlotoDetails != null)
                        {
                            VIFLoTonumber = Convert.ToString(ivUlotoDetails.IVUNumber);
                            IvuDrawInfo = Convert.ToString(ivUlotoDetails.IVUDrawInfo);
                        }

                        #endregion

                        #region Response Code 

                        // A user with no matching transaction leaves responseCode empty here. The
                        // else branch below still sets the failure code on the returned object.
                        if (VIFLoTo != null)
                        {
                            responseCode = CashTransactionStaticValue.ResponseCodeSuccess;
                        }


                        #endregion
                    }
                    else
                    {
                        responseCode = CashTransactionStaticValue.ResponseCodeFailure;
                    }

                    #region Response

                    if (VIFLoTo != null)
                    {
                        // Replaces the object created at the top, so none of its earlier values
                        // carry over.
                        objTrans = new TransactionJsonResponse();
                        // The ControlPrint prefix is added only when an IVU number was found.
                        // ControlSignature below follows the same condition, so both are empty
                        // together.
                        objTrans.IVULottoNumber = string.IsNullOrEmpty(VIFLoTonumber) ? string.Empty : CashTransactionStaticValue.ControlPrint + VIFLoTonumber;
                        objTrans.IVUDrawInfo = string.Empty;
                        objTrans.MuncipalTax = Convert.ToDecimal(VIFLoTo.MuncipalTax);
                        objTrans.SalesTax = Convert.ToDecimal(VIFLoTo.SalesTax);
                        objTrans.SystemTrace = VIFLoTo.SystemTrace;
                        objTrans.Total = Convert.ToDecimal(VIFLoTo.Total);
                        objTrans.TransactionAmount = VIFLoTo.TaxableAmount;
                        objTrans.TransactionID = VIFLoTo.TransactionID;
                        objTrans.TransactionType = VIFLoTo.TransactionType;
                        objTrans.MerchantAddress = Address;
                        objTrans.ResponseCode = responseCode;
                        objTrans.CloverGeneratedId = VIFLoTo.CloverGeneratedId;
                        objTrans.ServiceTaxAmount = Convert.ToDecimal(VIFLoTo.ServiceTax);
                        objTrans.NonTaxableAmount = VIFLoTo.NonTaxableAmount;
                        objTrans.ControlSignature = string.IsNullOrEmpty(VIFLoTonumber) ? string.Empty : CashTransactionStaticValue.ControlSignature;

                        // userDetails is non-null here, because VIFLoTo can only be set inside the
                        // branch where a user was found.
                        objTrans.BusinessName = userDetails.FirstName + " " + userDetails.LastName;

                    }
                    else
                    {
                        // Reached when either the user or the transaction lookup came back empty.
                        objTrans.ResponseCode = CashTransactionStaticValue.ResponseCodeFailure;
                    }

                    #endregion

                }
            }
            catch (Exception ex)
            {
                //Log Error
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                // Clearing the shared trace log keeps these entries from being written again with
                // a later error.
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                // The inner exception is logged separately and may be null.
                ErrorLogging.LogError(ex.InnerException);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }

            // Returns a response with only ResponseCode set on the failure path.
            return objTrans;
        }
    }
}
