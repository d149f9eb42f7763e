/*
 * Builds the reply to a cash tag request by loading the merchant's row through
 * USP_GetUserDetailsForCash and then branching on the message type. Refund and reversal requests
 * are matched to the original cash transaction and its history, and the amounts are copied from
 * that original. Every other type splits the submitted total into a taxable base, per-rate taxes
 * and a non-taxable rest, using the merchant's rates. Both success paths then go through
 * GenerateLotoUpdateTransaction, get the reduced state tax added to Total, and have the address,
 * business name and success code filled in. Any exception sets a failure code and writes the
 * shared GenericHandler.TraceLog to the error log before clearing it.
 */
using CashService.TransactionEntities;
using CashService.Utility;
using log4net;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text;
using CashService.Entities;

namespace CashService.Business
{
    /// <summary>
    /// Algorithm to Build Response message.
    /// </summary>
    public static partial class ParseXmlNAction
    {
        /// <summary>
        /// Returns a populated response or one carrying only a response code. As a side effect it
        /// overwrites objTagRequest.UserID with the id found for objTagRequest.UserName, and every
        /// later query filters on that id.
        /// </summary>
        public static TransactionResponseModel TagRequest(TransactionEntities.TagRequest objTagRequest)
        {
            TransactionResponseModel response = new TransactionResponseModel();
            // Labels the start and end trace entries written through GenericHandler.
            string CurrentAction = "TagRequest";
            try
            {
                // Nothing is ever appended to this builder, so the start trace receives an empty
                // string.
                StringBuilder GETString = new StringBuilder();
                GenericHandler.CreateFunctionStartTrace(CurrentAction, GETString.ToString());
                using (CashServiceContext objCashServiceContext = new CashServiceContext())
                {
                    object lockObj = new object();
                    List<USP_GetUserDetailsForCash_Result> lstUserTaxes = null;
                    lock (lockObj)
                    {
                        // ToList runs the stored procedure once, so the Count and FirstOrDefault
                        // below read the same materialized rows.
                        lstUserTaxes = objCashServiceContext.USP_GetUserDetailsForCash(objTagRequest.UserName).ToList();
                    }

                    // Stays 0 only when the user is not found, and that path returns InvalidUser
                    // without using it.
                    int SystemTrace = 0;

                    // Only the first row of the procedure result is used; any further rows are
                    // ignored.
                    if (lstUserTaxes.Count() > 0)
                    {
                        USP_GetUserDetailsForCash_Result objUSP_GetUserTaxByUserName_Result = lstUserTaxes.FirstOrDefault();
                        int ID = 0;
                        SystemTrace = objUSP_GetUserTaxByUserName_Result.SystemTrace;
                        objTagRequest.UserID = objUSP_GetUserTaxByUserName_Result.UserId;
                        // Pads the trace to six digits, e.g. 42 becomes "000042"; values with more
                        // than six digits are kept unchanged.
                        string str = SystemTrace.ToString().PadLeft(6, '0');
                        // The duplicate check runs only for plain cash messages that carry a
                        // non-empty CloverGeneratedId.
                        if (objTagRequest.MessageType == (int)MessageType.Cash && !string.IsNullOrEmpty(objTagRequest.CloverGeneratedId))
                        {
                            // Takes the newest (highest TransactionID) cash transaction for this
                            // user with the same CloverGeneratedId.
                            TransactionInfo duplicatecloverId = objCashServiceContext.TransactionInfo.Where(x => x.CloverGeneratedId == objTagRequest.CloverGeneratedId && x.UserId == objTagRequest.UserID && x.TransactionType.Equals(MessageType.Cash.ToString())).OrderByDescending(x => x.TransactionID).FirstOrDefault();

                            if (duplicatecloverId != null)
                            {
                                // A repeated id is accepted only when the earlier transaction's
                                // SystemTrace has a reversal entry in TransactionHistory;
                                // otherwise the request fails with CloverGeneratedId set to
                                // "DuplicateID".
                                var reverse = objCashServiceContext.TransactionHistory.Where(x => x.UserId == objTagRequest.UserID && x.SystemTrace == duplicatecloverId.SystemTrace && x.TransactionType.Equals(MessageType.CashReversalRequest.ToString())).FirstOrDefault();
                                if (reverse == null)
                                {
                                    response = new TransactionResponseModel();
                                    response.ResponseCode = CashTransactionStaticValue.ResponseCodeFailure;
                                    response.CloverGeneratedId = "DuplicateID";
                                    return response;
                                }
                            }
                        }

                        // In this branch, objTagRequest.UserSystemTrace identifies the original
                        // cash transaction that the refund or reversal targets.
                        if (objTagRequest.MessageType == (int)MessageType.CashRefundRequest || objTagRequest.MessageType == (int)MessageType.CashReversalRequest)
                        {
                            // The inner join drops originals that have no TransactionDetail row,
                            // and the descending date order makes each FirstOrDefault below read
                            // the latest matching original.
                            var result = (from tinfo in objCashServiceContext.TransactionInfo
                                          join tdetail in objCashServiceContext.TransactionDetail on tinfo.TransactionID equals tdetail.TransactionID
                                          where tinfo.SystemTrace == objTagRequest.UserSystemTrace && tinfo.UserId == objTagRequest.UserID && tinfo.TransactionType.Equals(MessageType.Cash.ToString())
                                          orderby tinfo.TransactionDateTime descending
                                          select new
                                          {
                                              tinfo.TransactionType,
                                              TotalAmount = tinfo.Total,
                                              tinfo.TaxableAmount,
                                              tinfo.NonTaxableAmount,
                                              tdetail.InvoiceNumber,
                                              tinfo.CloverGeneratedId,
                                              tinfo.SalesTax,
                                              tinfo.MuncipalTax,
                                              tinfo.ServiceTax,
                                              tinfo.AppVersionName,
                                              tinfo.AppVersionNumber,
                                              tinfo.ReducedStateTax
                                          }).ToList();


                            // When no original cash transaction matches, the else branch returns
                            // ResponseCodeFailure.
                            if (result.Count() > 0)
                            {
                                // TransHistory is an unexecuted query, so each Where, Count and
                                // Sum applied to it below sends its own database query.
                                var TransHistory = objCashServiceContext.TransactionHistory.Where(x => x.UserId == objTagRequest.UserID && x.SystemTrace == objTagRequest.UserSystemTrace);
                                // Reversal is checked before refund, so a trace that has both in
                                // its history reports AlreadyRefundorVoid.
                                if (TransHistory.Where(E => E.TransactionType.Equals(MessageType.CashReversalRequest.ToString())).Count() > 0)
                                {
                                    response = new TransactionResponseModel();
                                    response.ResponseCode = CashTransactionStaticValue.ResponseCodeAlreadyRefundorVoid;
                                    return response;
                                }
                                // Any existing refund for this trace blocks a further refund or
                                // reversal, which allows at most one refund per original
                                // transaction.
                                if (TransHistory.Where(E => E.TransactionType.Equals(MessageType.CashRefundRequest.ToString())).Count() > 0)
                                {
                                    response = new TransactionResponseModel();
                                    response.ResponseCode = CashTransactionStaticValue.ResponseCodeAlreadyRefund;
                                    return response;
                                }
                                else
                                {
                                    // The stored procedure runs twice here, once for Count and
                                    // once for FirstOrDefault. If rows exist but the first one is
                                    // neither a refund nor a reversal, no branch returns, and the
                                    // response from the start of the method continues to the lotto
                                    // step without the original's amounts.
                                    if (objCashServiceContext.GetTransactionHistoryByID(objTagRequest.UserID, objTagRequest.UserSystemTrace).Count() > 0)
                                    {
                                        GetTransactionHistoryByID_Result objGetTrHist = objCashServiceContext.GetTransactionHistoryByID(objTagRequest.UserID, objTagRequest.UserSystemTrace).FirstOrDefault();
                                        if (objGetTrHist.TransactionType == MessageType.CashRefundRequest.ToString())
                                        {
                                            response = new TransactionResponseModel();
                                            response.ResponseCode = CashTransactionStaticValue.ResponseCodeAlreadyRefund;
                                            return response;
                                        }
                                        else if (objGetTrHist.TransactionType == MessageType.CashReversalRequest.ToString())
                                        {
                                            response = new TransactionResponseModel();
                                            response.ResponseCode = CashTransactionStaticValue.ResponseCodeAlreadyRefundorVoid;
                                            return response;
                                        }
                                    }
                                    else
                                    {
                                        // Refunds are limited by amount; reversals skip that limit
                                        // and go straight to copying the original.
                                        if (objTagRequest.MessageType == (int)MessageType.CashRefundRequest)
                                        {

                                            // Throws if the original's Total is null; the catch
                                            // block then turns that into ResponseCodeFailure.
                                            double totalBalance = Convert.ToDouble(result.Where(x => x.TransactionType.Equals(MessageType.Cash.ToString())).FirstOrDefault().TotalAmount.Value);
                                            // Example: with an original total of 50.00, a history
                                            // sum of 0 and a refund of 20.00, CalculatedAmt is
                                            // 20.00 and the refund passes; a refund of 60.00
                                            // exceeds 50.00 and is rejected.
                                            double CalculatedAmt = Convert.ToDouble(TransHistory.Sum(x => x.Amount));
                                            CalculatedAmt = CalculatedAmt + Convert.ToDouble(objTagRequest.TotalAmount);
                                            if (CalculatedAmt > totalBalance)
                                            {
                                                response = new TransactionResponseModel();
                                                response.ResponseCode = CashTransactionStaticValue.ResponseCodeAlreadyRefundorVoid;
                                                return response;
                                            }

                                            // The amounts come from the original transaction, not
                                            // from the request. objTagRequest.TotalAmount only
                                            // feeds the limit check above, and ServiceTaxPercent
                                            // is always zero here.
                                            response = new TransactionResponseModel()
                                            {
                                                UserID = objTagRequest.UserID,
                                                TransactionAmount = result.FirstOrDefault().TaxableAmount.Value,
                                                SalesTax = (decimal)result.FirstOrDefault().SalesTax.Value,
                                                ReducedStateTax = result.FirstOrDefault().ReducedStateTax.Value,
                                                MuncipalTax= (decimal)result.FirstOrDefault().MuncipalTax,
                                                ServiceTaxAmount = (decimal)result.FirstOrDefault().ServiceTax.Value,
                                                ServiceTaxPercent = Convert.ToDecimal("0.00"),
                                                UserSystemTrace = objTagRequest.UserSystemTrace,
                                                SystemTrace = SystemTrace,
                                                TransactionType = MessageType.CashRefundRequest.ToString(),
                                                InvoiceNumber = Convert.ToString(result.FirstOrDefault().InvoiceNumber),
                                                NonTaxableAmount = result.FirstOrDefault().NonTaxableAmount.Value,
                                                Total = Convert.ToDouble(result.FirstOrDefault().TotalAmount.Value),
                                                AppVersionName = Convert.ToString(result.FirstOrDefault().AppVersionName),
                                                AppVersionNumber = Convert.ToString(result.FirstOrDefault().AppVersionNumber)
                                            };
                                        }
                                        else
                                        {
                                            // Same field mapping as the refund case, differing
                                            // only in TransactionType.
                                            response = new TransactionResponseModel()
                                            {
                                                UserID = objTagRequest.UserID,
                                                TransactionAmount = result.FirstOrDefault().TaxableAmount.Value,
                                                SalesTax = (decimal)result.FirstOrDefault().SalesTax.Value,
                                                ReducedStateTax = result.FirstOrDefault().ReducedStateTax.Value,
                                                MuncipalTax = (decimal)result.FirstOrDefault().MuncipalTax,
                                                ServiceTaxAmount = (decimal)result.FirstOrDefault().ServiceTax.Value,
                                                ServiceTaxPercent = Convert.ToDecimal("0.00"),
                                                UserSystemTrace = objTagRequest.UserSystemTrace,
                                                SystemTrace = SystemTrace,
                                                TransactionType = MessageType.CashReversalRequest.ToString(),
                                                InvoiceNumber = Convert.ToString(result.FirstOrDefault().InvoiceNumber),
                                                NonTaxableAmount = result.FirstOrDefault().NonTaxableAmount.Value,
                                                Total = Convert.ToDouble(result.FirstOrDefault().TotalAmount.Value),
                                                AppVersionName = Convert.ToString(result.FirstOrDefault().AppVersionName),
                                                AppVersionNumber = Convert.ToString(result.FirstOrDefault().AppVersionNumber)
                                            };
                                        }
                                        // Echoes the original transaction's CloverGeneratedId
                                        // instead of the one in the request.
                                        response.CloverGeneratedId = result.FirstOrDefault().CloverGeneratedId;
                                    }
                                }
                            }
                            else
                            {
                                response = new TransactionResponseModel();
                                response.ResponseCode = CashTransactionStaticValue.ResponseCodeFailure;
                                return response;
                            }
                        }
                        else
                        {
                            
                            // Sale path: the amounts are derived from the request's TaxAmount and
                            // TotalAmount together with the merchant's configured percentages.
                            decimal flSaleTax = new decimal();
                            decimal fltaxablebaseamount = new decimal();
                            // Base = TaxAmount / (combined rate / 100); service tax counts only
                            // when IsServiceTax is set. Example: SaleTax 6 and MunicipalTaxs 1
                            // give 7%, so a TaxAmount of 7.00 gives a base of 100.00, and a
                            // TotalAmount of 110.00 leaves a non-taxable 3.00. A combined rate of
                            // zero makes this decimal division throw, and the catch returns
                            // ResponseCodeFailure.
                            fltaxablebaseamount = (objTagRequest.TaxAmount / (((Convert.ToDecimal(objUSP_GetUserTaxByUserName_Result.SaleTax) + Convert.ToDecimal(objUSP_GetUserTaxByUserName_Result.MunicipalTaxs) + (objUSP_GetUserTaxByUserName_Result.IsServiceTax ? Convert.ToDecimal(objUSP_GetUserTaxByUserName_Result.ServiceTax) : 0)) / 100)));
                            flSaleTax = objTagRequest.TotalAmount - (objTagRequest.TaxAmount + fltaxablebaseamount);

                            // A base larger than the total would make the non-taxable part
                            // negative; such requests return the literal code "Invalid Input".
                            if (fltaxablebaseamount > objTagRequest.TotalAmount)
                            {
                                response = new TransactionResponseModel();
                                response.ResponseCode = "Invalid Input";
                                return response;
                            }

                            decimal TaxesAmount = new decimal();
                            decimal MuncipleTaxesAmount = new decimal();
                            decimal flStateTaxPercent = new decimal();
                            decimal flMuncipalTaxPercent = new decimal();
                            decimal flServiceTaxAmount = new decimal();
                            decimal flServiceTaxPercent = new decimal();

                            // With a zero or negative TaxAmount, every tax amount and percent
                            // stays zero and the whole total is reported as non-taxable.
                            if (objTagRequest.TaxAmount > decimal.Zero)
                            {
                                TaxesAmount = CalculateTaxes(fltaxablebaseamount, Convert.ToDecimal(objUSP_GetUserTaxByUserName_Result.SaleTax));
                                flStateTaxPercent = Convert.ToDecimal(objUSP_GetUserTaxByUserName_Result.SaleTax);
                                MuncipleTaxesAmount = CalculateTaxes(fltaxablebaseamount, Convert.ToDecimal(objUSP_GetUserTaxByUserName_Result.MunicipalTaxs));
                                flMuncipalTaxPercent = Convert.ToDecimal(objUSP_GetUserTaxByUserName_Result.MunicipalTaxs);

                                // The service tax amount and percent stay zero unless the merchant
                                // has IsServiceTax set, which matches its inclusion in the
                                // combined rate above.
                                if(objUSP_GetUserTaxByUserName_Result.IsServiceTax)
                                {
                                    flServiceTaxAmount = CalculateTaxes(fltaxablebaseamount, Convert.ToDecimal(objUSP_GetUserTaxByUserName_Result.ServiceTax));
                                    flServiceTaxPercent = Convert.ToDecimal(objUSP_GetUserTaxByUserName_Result.ServiceTax);
                                }
                            }

                            // ID is still 0 at this point, so the order number depends only on the
                            // padded trace string and the default trace constant passed to
                            // SetRetrievalRefNumber.
                            response = new TransactionResponseModel()
                            {
                                UserID = objTagRequest.UserID,
                                TransactionAmount = fltaxablebaseamount,
                                SalesTax = TaxesAmount,
                                MuncipalTax = MuncipleTaxesAmount,
                                SystemTrace = SystemTrace,
                                OrderNumber = SetRetrievalRefNumber(ID, str, CashTransactionStaticValue.DefaultSystemTrace),
                                TransactionType = CashTransactionStaticValue.TansactionType,
                                StateTaxPercent = flStateTaxPercent,
                                MuncipalTaxPercent = flMuncipalTaxPercent,
                                NonTaxableAmount = flSaleTax,
                                ServiceTaxPercent = flServiceTaxPercent,
                                ServiceTaxAmount = flServiceTaxAmount

                            };
                            // The sale path echoes the caller's own CloverGeneratedId.
                            response.CloverGeneratedId = objTagRequest.CloverGeneratedId;
                        }
                        // The flag follows the request's TaxAmount on every path, including
                        // refunds and reversals.
                        response.AllowLotoGeneration = false;
                        if (objTagRequest.TaxAmount > decimal.Zero)
                            response.AllowLotoGeneration = true;
                            
                        response.Transactionfrom = 3;
                        GenerateLotoUpdateTransaction oGenerateLotoUpdateTransaction = new GenerateLotoUpdateTransaction();
                        // The response is replaced by the object returned from
                        // UpdateTransactionNAssignLotto, so the fields set after this line are
                        // written to that returned object.
                        response = oGenerateLotoUpdateTransaction.UpdateTransactionNAssignLotto(response);

                        // On the refund and reversal paths, Total already holds the original
                        // total, and this adds the original reduced state tax on top of it.
                        response.Total = response.Total + Convert.ToDouble(response.ReducedStateTax);
                        string UserAddress = string.Empty;
                        if (!string.IsNullOrEmpty(objUSP_GetUserTaxByUserName_Result.Address))
                        {
                            // Commas become spaces and the zip is added in brackets, e.g. "12 Main
                            // St, Springfield" with zip "12345" gives "12 Main St  Springfield
                            // (12345)".
                            UserAddress = string.Concat(Convert.ToString(objUSP_GetUserTaxByUserName_Result.Address.Replace(",", " ")), " (", Convert.ToString(objUSP_GetUserTaxByUserName_Result.MerchantZipCode), ")");
                        }
                        else if (!string.IsNullOrEmpty(objUSP_GetUserTaxByUserName_Result.MerchantZipCode))
                        {
                            // The zip code alone is used only when the address is empty; when both
                            // are empty, UserAddress stays empty.
                            UserAddress = Convert.ToString(objUSP_GetUserTaxByUserName_Result.MerchantZipCode);
                        }

                        response.UserAddress = UserAddress;
                        response.ResponseCode = CashTransactionStaticValue.ResponseCodeSuccess;
                        // Built from the merchant's first and last names joined by a single space.
                        response.BusinessName = objUSP_GetUserTaxByUserName_Result.FirstName +" "+ objUSP_GetUserTaxByUserName_Result.LastName;
                    }
                    else
                    {
                        // An unknown user name leaves every other field of the initial response
                        // unset.
                        response.ResponseCode = CashTransactionStaticValue.InvalidUser;
                    }
                    // The early returns above leave the method before this call, so only the full
                    // success path and the unknown-user path write an end trace.
                    GenericHandler.CreateFunctionEndTrace(CurrentAction);
                }
            }
            catch (Exception ex)
            {
                // Only ResponseCode is overwritten, so fields set before the exception remain on
                // the returned response.
                response.ResponseCode = CashTransactionStaticValue.ResponseCodeFailure;
                // The accumulated trace is written out and then cleared, so the next request's
                // trace does not carry entries from this one.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            return response;
        }
    }
}
