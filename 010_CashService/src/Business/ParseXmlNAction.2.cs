/*
 * Turns one cash transaction request into a TransactionResponseModel, covering new sales, refunds
 * and reversals, with the user's tax settings read from the database. The user row from
 * GetUserDetailsByUserID supplies the trace number, tax rates and flags. A refund or reversal that
 * carries a trace number reloads the earlier cash transaction with that trace. A refund without
 * one, and every new sale, has its taxes worked out from the request's overrides or the user's
 * default rates. Unless the earlier transaction already has a history entry, the response then
 * goes through GenerateLotoUpdateTransaction.UpdateTransactionNAssignLotto and gets the address,
 * business name and success code. The request object is changed along the way (UserID,
 * MessageType, ReducedStateTax), so callers see those edits.
 */
using CashService.Entities;
using CashService.TransactionEntities;
using CashService.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CashService.Business
{
    public static partial class ParseXmlNAction
    {
        /// <summary>
        /// The response code tells callers what happened: InvalidUser when no user row is found,
        /// ResponseCodeFailure when no earlier transaction matches or an exception is thrown,
        /// ResponseCodeAlreadyRefundorVoid when a history entry exists, and ResponseCodeSuccess
        /// otherwise.
        /// </summary>
        public static TransactionResponseModel saveCashTransactionIxdaRa(TransactionRequest objTransactionRequest)
        {
            TransactionResponseModel objTransactionResponse = new TransactionResponseModel();
            const string functionName = "saveCashTransactionIxdaRa";
            var functionParameters = new System.Text.StringBuilder();
            try
            {
                // The trace started here is written by CreateFunctionEndTrace on the normal path;
                // the catch block instead logs and clears GenericHandler.TraceLog.
                GenericHandler.CreateFunctionStartTrace(functionName, functionParameters.ToString());
                using (var dbCashServices = new CashServiceContext())
                {
                    var UserSystemTrace = 0;
                    IEnumerable<GetUserDetailsByUserID_Result> result;
                    object lockobject = new object();
                    lock (lockobject)
                    {
                        // ToList runs the query once, so the Count and FirstOrDefault calls below
                        // read the list in memory instead of querying again.
                        result = dbCashServices.GetUserDetailsByUserID(objTransactionRequest.UserID).ToList();
                    }

                    if (result.Count() > 0)
                    {
                        // Only the first user row is used, even if the lookup returns several.
                        var details = result.FirstOrDefault();
                        // Stays 0 for the whole method; its only use is as the first argument to
                        // SetRetrievalRefNumber for the sale's OrderNumber.
                        var transactionid = 0;
                        UserSystemTrace = details.SystemTrace;
                        // Replaces the caller's UserID with the stored one, so the TransactionInfo
                        // and TransactionHistory filters below and the response all use the
                        // database value.
                        objTransactionRequest.UserID = details.UserId;
                        // Left-pads the trace to six digits for SetRetrievalRefNumber, e.g. 42
                        // becomes "000042"; a trace of seven or more digits is left as it is.
                        var SystemTrace = UserSystemTrace.ToString().PadLeft(6, '0');

                        // Refunds and reversals take this branch; every other message type is
                        // treated as a new sale in the else branch.
                        if ((objTransactionRequest.MessageType == (int)MessageType.CashReversalRequest) || objTransactionRequest.MessageType == (int)MessageType.CashRefundRequest)
                        {
                            // A positive UserSystemTrace refers to an earlier transaction; zero or
                            // less means a refund entered without one.
                            if (objTransactionRequest.UserSystemTrace > 0)
                            {
                                // Matches only rows whose TransactionType equals the name of
                                // MessageType.Cash, for this user and the given trace. The query
                                // is not run until the join below calls ToList.
                                var transactioninformation = dbCashServices.TransactionInfo.Where(x => x.SystemTrace == objTransactionRequest.UserSystemTrace && x.UserId == objTransactionRequest.UserID && x.TransactionType.Equals(MessageType.Cash.ToString()));
                                // Ordering by TransactionDateTime descending makes FirstOrDefault
                                // below the most recent match. A transaction with several detail
                                // rows yields one row per detail.
                                var Checknocardtrnx = (from tinfo in transactioninformation
                                                       join tdetail in dbCashServices.TransactionDetail on tinfo.TransactionID equals tdetail.TransactionID
                                                       orderby tinfo.TransactionDateTime descending
                                                       select new
                                                       {
                                                           tinfo.TransactionType,
                                                           tinfo.Total,
                                                           tinfo.TaxableAmount,
                                                           tinfo.NonTaxableAmount,
                                                           tdetail.InvoiceNumber,
                                                           tinfo.SalesTax,
                                                           tinfo.MuncipalTax,
                                                           tinfo.ServiceTax,
                                                           tinfo.ReducedStateTax
                                                       }).ToList();
                                // No matching earlier cash transaction leads to the failure
                                // response returned in the else branch.
                                if (Checknocardtrnx.Count() > 0)
                                {

                                    var TransactionHistory = dbCashServices.TransactionHistory.Where(x => x.UserId == objTransactionRequest.UserID && x.SystemTrace == objTransactionRequest.UserSystemTrace);
                                    // A history row for this user and trace means the earlier
                                    // transaction was already refunded or voided.
                                    if (TransactionHistory.Count() > 0)
                                    {
                                        // Setting CashRefundResponse on the request is what later
                                        // sends control to the AlreadyRefundorVoid branch instead
                                        // of the success path.
                                        objTransactionRequest.MessageType = (int)MessageType.CashRefundResponse;
                                    }
                                    else
                                    {
                                        // Amounts are copied from the newest matching transaction.
                                        // The nullable columns are read with .Value, so a null
                                        // there throws and the catch turns it into the failure
                                        // code.
                                        objTransactionResponse = new TransactionResponseModel
                                        {
                                            UserID = objTransactionRequest.UserID,
                                            TransactionAmount = Checknocardtrnx.FirstOrDefault().TaxableAmount.Value,
                                            SalesTax = (decimal)Checknocardtrnx.FirstOrDefault().SalesTax.Value,
                                            MuncipalTax = (decimal)Checknocardtrnx.FirstOrDefault().MuncipalTax.Value,
                                            ServiceTaxAmount = (decimal)Checknocardtrnx.FirstOrDefault().ServiceTax.Value,
                                            ServiceTaxPercent = 0.00m,
                                            UserSystemTrace = objTransactionRequest.UserSystemTrace,
                                            SystemTrace = UserSystemTrace,
                                            InvoiceNumber = Convert.ToString(Checknocardtrnx.FirstOrDefault().InvoiceNumber),
                                            NonTaxableAmount = Checknocardtrnx.FirstOrDefault().NonTaxableAmount.Value,
                                            Total = (double)Checknocardtrnx.FirstOrDefault().Total,
                                        };

                                        // The response keeps the kind of request that was asked
                                        // for, refund or reversal, as its TransactionType string.
                                        if (objTransactionRequest.MessageType == (int)MessageType.CashRefundRequest)
                                        { objTransactionResponse.TransactionType = MessageType.CashRefundRequest.ToString(); }
                                        else { objTransactionResponse.TransactionType = MessageType.CashReversalRequest.ToString(); }
                                    }
                                }
                                else
                                {
                                    // Returns at once, so CreateFunctionEndTrace is not reached on
                                    // this path.
                                    objTransactionResponse = new TransactionResponseModel();
                                    objTransactionResponse.ResponseCode = CashTransactionStaticValue.ResponseCodeFailure;
                                    return objTransactionResponse;
                                }
                            }
                            else
                            {
                                // A reversal without a trace number skips this block, so the
                                // response keeps its empty default before the shared code after
                                // the branches.
                                if (objTransactionRequest.MessageType == (int)MessageType.CashRefundRequest)
                                {
                                    // The capitalised variables hold rates, while stateTaxPercent
                                    // and municipalTaxPercent hold the tax amounts that go into
                                    // SalesTax, MuncipalTax and Total, despite their names.
                                    var StateTaxPercent = 0.000m;
                                    var MunicipalTaxPercent = 0.000m;
                                    var ReducedStateTax = 0m;

                                    var stateTaxPercent = 0.00m;
                                    var municipalTaxPercent = 0.00m;

                                    // Both the user's IsTaxesEnables flag and the request's
                                    // AllowLotoGeneration must be true; otherwise state, municipal
                                    // and reduced state tax all stay 0.
                                    if (details.IsTaxesEnables && objTransactionRequest.AllowLotoGeneration)
                                    {
                                        if (objTransactionRequest.StateTax > 0)
                                        {
                                            // With ManualTaxType "A" the request's StateTax is
                                            // taken as the amount itself. Any other type treats it
                                            // as a rate and passes it to CalculateTaxes.
                                            if (objTransactionRequest.ManualTaxType.Equals("A"))
                                            {
                                                stateTaxPercent = objTransactionRequest.StateTax;
                                                // Derives the rate back from the given amount, e.g.
                                                // StateTax 5 on TransactionAmount 50 gives 5 * 100 /
                                                // 50 = 10.
                                                StateTaxPercent = Convert.ToDecimal((objTransactionRequest.StateTax * 100) / objTransactionRequest.TransactionAmount);
                                            }
                                            else
                                            {
                                                stateTaxPercent = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.StateTax);
                                                StateTaxPercent = Convert.ToDecimal(objTransactionRequest.StateTax);
                                            }
                                        }
                                        else
                                        {
                                            // A request StateTax of zero or less falls back to the
                                            // user's SaleTax rate.
                                            stateTaxPercent = CalculateTaxes(objTransactionRequest.TransactionAmount, Convert.ToDecimal(details.SaleTax));
                                            StateTaxPercent = Convert.ToDecimal(details.SaleTax);
                                        }

                                        if (objTransactionRequest.MunicipalTax > 0)
                                        {
                                            // Unlike state tax, the "A" case for municipal tax
                                            // leaves MunicipalTaxPercent at 0 instead of deriving
                                            // a rate.
                                            if (objTransactionRequest.ManualTaxType.Equals("A"))
                                            {
                                                municipalTaxPercent = objTransactionRequest.MunicipalTax;
                                            }
                                            else
                                            {
                                                municipalTaxPercent = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.MunicipalTax);
                                                MunicipalTaxPercent = Convert.ToDecimal(objTransactionRequest.MunicipalTax);
                                            }
                                        }
                                        else
                                        {
                                            municipalTaxPercent = CalculateTaxes(objTransactionRequest.TransactionAmount, Convert.ToDecimal(details.MunicipalTaxs));
                                            MunicipalTaxPercent = Convert.ToDecimal(details.MunicipalTaxs);
                                        }
                                        // Reduced state tax follows the same override rules, but
                                        // no rate is kept for it; only the amount reaches the
                                        // response.
                                        if (objTransactionRequest.ReducedStateTax > 0)
                                        {
                                            if (objTransactionRequest.ManualTaxType.Equals("A"))
                                            {
                                                ReducedStateTax = objTransactionRequest.ReducedStateTax;
                                            }
                                            else
                                            {
                                                ReducedStateTax = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.ReducedStateTax);
                                            }
                                        }
                                        else
                                        {
                                            ReducedStateTax = CalculateTaxes(objTransactionRequest.TransactionAmount, details.ReducedStateTax);
                                        }
                                    }
                                    var transactionServiceTaxAmount = 0.00m;
                                    var ServiceTaxPercent = 0.000m;
                                    // Service tax depends only on the user's IsServiceTax flag and
                                    // not on the tax and AllowLotoGeneration check above. A
                                    // request rate is used only when it is positive and
                                    // AllowServiceTax is true.
                                    if (details.IsServiceTax)
                                    {

                                        if (objTransactionRequest.ServiceTax > 0 && objTransactionRequest.AllowServiceTax)
                                        {
                                            transactionServiceTaxAmount = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.ServiceTax);
                                            ServiceTaxPercent = Convert.ToDecimal(objTransactionRequest.ServiceTax);
                                        }
                                        else
                                        {
                                            transactionServiceTaxAmount = CalculateTaxes(objTransactionRequest.TransactionAmount, Convert.ToDecimal(details.ServiceTax));
                                            ServiceTaxPercent = Convert.ToDecimal(details.ServiceTax);
                                        }

                                    }
                                    // Total adds the pre-tax amount, the non-taxable amount and
                                    // every tax amount. For example 100 + 7 state + 1 municipal +
                                    // 20 non-taxable + 2 service + 0 reduced gives 130.
                                    objTransactionResponse = new TransactionResponseModel()
                                    {
                                        UserID = objTransactionRequest.UserID,
                                        TransactionAmount = objTransactionRequest.TransactionAmount,
                                        SalesTax = stateTaxPercent,
                                        MuncipalTax = municipalTaxPercent,
                                        SystemTrace = UserSystemTrace,
                                        UserSystemTrace = objTransactionRequest.UserSystemTrace,
                                        TransactionType = MessageType.CashRefundRequest.ToString(),
                                        StateTaxPercent = StateTaxPercent,
                                        MuncipalTaxPercent = MunicipalTaxPercent,
                                        NonTaxableAmount = objTransactionRequest.TransAmtWithoutTax,
                                        ServiceTaxPercent = ServiceTaxPercent,
                                        ServiceTaxAmount = transactionServiceTaxAmount,
                                        ReducedStateTax = ReducedStateTax,
                                        Total = Convert.ToDouble(objTransactionRequest.TransactionAmount + stateTaxPercent + municipalTaxPercent + objTransactionRequest.TransAmtWithoutTax + transactionServiceTaxAmount + ReducedStateTax),
                                    };

                                }
                            }
                        }
                        else
                        {
                            // The sale path uses the same override rules as the refund path, with
                            // one difference: an "A" state tax leaves stateTaxPercentValue at 0
                            // instead of deriving a rate.
                            var stateTaxPercent = 0.00m;
                            var municipalTaxPercent = 0.00m;
                            decimal stateTaxPercentValue = 0.000m;
                            decimal municipalTaxPercentValue = 0.000m;
                            decimal reducedStateTaxPercent = 0m;

                            // When this check fails, no tax is computed and the request's
                            // ReducedStateTax reaches the response unchanged, because only this
                            // block writes it back.
                            if (details.IsTaxesEnables && objTransactionRequest.AllowLotoGeneration)
                            {
                                if (objTransactionRequest.StateTax > 0)
                                {
                                    if (objTransactionRequest.ManualTaxType.Equals("A"))
                                    {
                                        stateTaxPercent = objTransactionRequest.StateTax; ;
                                    }
                                    else
                                    {
                                        stateTaxPercent = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.StateTax);
                                        stateTaxPercentValue = Convert.ToDecimal(objTransactionRequest.StateTax);
                                    }
                                }
                                else
                                {
                                    stateTaxPercent = CalculateTaxes(objTransactionRequest.TransactionAmount, Convert.ToDecimal(details.SaleTax));
                                    stateTaxPercentValue = Convert.ToDecimal(details.SaleTax);
                                }

                                if (objTransactionRequest.MunicipalTax > 0)
                                {
                                    if (objTransactionRequest.ManualTaxType.Equals("A"))
                                    {
                                        municipalTaxPercent = objTransactionRequest.MunicipalTax;
                                    }
                                    else
                                    {
                                        municipalTaxPercent = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.MunicipalTax);
                                        municipalTaxPercentValue = Convert.ToDecimal(objTransactionRequest.MunicipalTax);
                                    }
                                }
                                else
                                {
                                    municipalTaxPercent = CalculateTaxes(objTransactionRequest.TransactionAmount, Convert.ToDecimal(details.MunicipalTaxs));
                                    municipalTaxPercentValue = Convert.ToDecimal(details.MunicipalTaxs);
                                }
                                if (objTransactionRequest.ReducedStateTax > 0)
                                {
                                    if (objTransactionRequest.ManualTaxType.Equals("A"))
                                    {
                                        reducedStateTaxPercent = objTransactionRequest.ReducedStateTax;
                                    }
                                    else
                                    {
                                        reducedStateTaxPercent = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.ReducedStateTax);
                                    }
                                }
                                else
                                {
                                    reducedStateTaxPercent = CalculateTaxes(objTransactionRequest.TransactionAmount, details.ReducedStateTax);
                                }

                                // Writes the reduced state tax amount back into the request,
                                // because the response below reads ReducedStateTax from the
                                // request and not from the local variable.
                                objTransactionRequest.ReducedStateTax = reducedStateTaxPercent;
                            }
                            // Service tax for a sale follows the same rules as the refund path:
                            // the user's IsServiceTax flag decides, and a positive request rate
                            // with AllowServiceTax wins over the stored rate.
                            var ServiceTaxAmount = 0.00m;
                            var ServiceTaxPercent = 0.000m;
                            if (details.IsServiceTax)
                            {

                                if (objTransactionRequest.ServiceTax > 0 && objTransactionRequest.AllowServiceTax)
                                {
                                    ServiceTaxAmount = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.ServiceTax);
                                    ServiceTaxPercent = Convert.ToDecimal(objTransactionRequest.ServiceTax);
                                }
                                else
                                {
                                    ServiceTaxAmount = CalculateTaxes(objTransactionRequest.TransactionAmount, Convert.ToDecimal(details.ServiceTax));
                                    ServiceTaxPercent = Convert.ToDecimal(details.ServiceTax);
                                }

                            }
                            // Total is not assigned here; on the sale path only the split-tax
                            // block below sets it.
                            objTransactionResponse = new TransactionResponseModel
                            {
                                UserID = objTransactionRequest.UserID,
                                TransactionAmount = objTransactionRequest.TransactionAmount,
                                SalesTax = stateTaxPercent,
                                MuncipalTax = municipalTaxPercent,
                                SystemTrace = UserSystemTrace,
                                OrderNumber = SetRetrievalRefNumber(transactionid, SystemTrace, CashTransactionStaticValue.DefaultSystemTrace),
                                TransactionType = CashTransactionStaticValue.TansactionType,
                                InvoiceNumber = Convert.ToString(objTransactionRequest.InvoiceNumber),
                                FirstName = Convert.ToString(objTransactionRequest.FirstName),
                                LastName = Convert.ToString(objTransactionRequest.LastName),
                                EMailId = Convert.ToString(objTransactionRequest.EMailId),
                                Description = Convert.ToString(objTransactionRequest.Description),
                                CompanyName = Convert.ToString(objTransactionRequest.CompanyName),
                                StateTaxPercent = stateTaxPercentValue,
                                MuncipalTaxPercent = municipalTaxPercentValue,
                                NonTaxableAmount = objTransactionRequest.TransAmtWithoutTax,
                                ServiceTaxPercent = ServiceTaxPercent,
                                ServiceTaxAmount = ServiceTaxAmount,
                                ReducedStateTax = objTransactionRequest.ReducedStateTax,
                            };

                            objTransactionResponse.CloverGeneratedId = objTransactionRequest.CloverGeneratedId;

                            // A null IsSplitingTax is treated as false.
                            if (details.IsSplitingTax == null ? false : (bool) details.IsSplitingTax == true) 
                            {
                                // In split mode the entered TransactionAmount counts as
                                // tax-inclusive and becomes Total; the pre-tax amount and each tax
                                // are then worked back from it.
                                var totalAmount = objTransactionResponse.TransactionAmount;
                                objTransactionResponse.Total = Convert.ToDouble(totalAmount);

                                // Divides Total by 1 plus the sum of the user's sale and municipal
                                // rates and the service rate, over 100. Request overrides and
                                // reduced state tax play no part in the divisor. Example: Total
                                // 110 with rates 7, 1 and 2 gives 110 / 1.10 = 100.00.
                                objTransactionResponse.TransactionAmount = Math.Round(Convert.ToDecimal(objTransactionResponse.Total) / ((Convert.ToDecimal(details.SaleTax) + Convert.ToDecimal(details.MunicipalTaxs) + ServiceTaxPercent) / 100 + 1), 2, MidpointRounding.AwayFromZero);
                                // Each tax is its rate times the rounded pre-tax amount, rounded
                                // to two places. The parts are not adjusted to add back to Total:
                                // Total 1 with rates 7 and 1 gives 0.93 + 0.07 + 0.01 = 1.01.
                                objTransactionResponse.SalesTax = Math.Round(Convert.ToDecimal(details.SaleTax) * objTransactionResponse.TransactionAmount / 100, 2, MidpointRounding.AwayFromZero);
                                objTransactionResponse.MuncipalTax = Math.Round(Convert.ToDecimal(details.MunicipalTaxs) * objTransactionResponse.TransactionAmount / 100, 2, MidpointRounding.AwayFromZero);
                                objTransactionResponse.ServiceTaxAmount = Math.Round(ServiceTaxPercent * objTransactionResponse.TransactionAmount / 100, 2, MidpointRounding.AwayFromZero);
                                // Reduced state tax uses the user's rate on the new pre-tax
                                // amount, replacing whatever was computed above.
                                objTransactionResponse.ReducedStateTax = Math.Round(details.ReducedStateTax * objTransactionResponse.TransactionAmount / 100, 2, MidpointRounding.AwayFromZero);
                            }
                        }

                        // CashRefundResponse here means the history check above found the earlier
                        // transaction already refunded or voided, or the caller sent that type.
                        if (objTransactionRequest.MessageType != (int)MessageType.CashRefundResponse)
                        {
                            objTransactionResponse.Transactionfrom = 2;
                            objTransactionResponse.AllowLotoGeneration = true;
                            // Lottery generation stays on unless the request explicitly sets
                            // AllowLotoGeneration to false.
                            if (!object.Equals(objTransactionRequest.AllowLotoGeneration, null) && objTransactionRequest.AllowLotoGeneration == false) { objTransactionResponse.AllowLotoGeneration = false; }

                            var generateLotoUpdateTransaction = new GenerateLotoUpdateTransaction();
                            // The response is replaced by the object UpdateTransactionNAssignLotto
                            // returns, so the address, code and name set below go on that returned
                            // object.
                            objTransactionResponse = generateLotoUpdateTransaction.UpdateTransactionNAssignLotto(objTransactionResponse);

                            string user_add = String.Empty;

                            if (!String.IsNullOrEmpty(details.Address))
                            {
                                // Commas in the address become spaces and the zip code is appended
                                // in brackets, e.g. "12 Main St, Springfield" with zip "12345"
                                // becomes "12 Main St  Springfield (12345)".
                                user_add = Convert.ToString(details.Address.Replace(",", " ")) + " (" + Convert.ToString(details.MerchantZipCode) + ")";
                            }
                            else
                            {
                                // With no address, the zip code alone is used; with neither, the
                                // address stays empty.
                                if (!String.IsNullOrEmpty(details.MerchantZipCode))
                                {
                                    user_add = Convert.ToString(details.MerchantZipCode);
                                }
                            }

                            objTransactionResponse.UserAddress = user_add;
                            objTransactionResponse.ResponseCode = CashTransactionStaticValue.ResponseCodeSuccess;
                            // Joined with one space, so empty first and last names give a single
                            // space.
                            objTransactionResponse.BusinessName = $"{ details.FirstName} {details.LastName}";
                        }

                        else
                        {
                            //Refundback                                            
                            objTransactionResponse = new TransactionResponseModel();
                            objTransactionResponse.ResponseCode = CashTransactionStaticValue.ResponseCodeAlreadyRefundorVoid;
                        }
                    }
                    else
                    {
                        // Only the response code is set; every other field keeps its default.
                        objTransactionResponse.ResponseCode = CashTransactionStaticValue.InvalidUser;
                    }
                    GenericHandler.CreateFunctionEndTrace(functionName);
                }
            }
            catch (Exception ex)
            {
                // Sets the failure code on whatever response object exists at that point, so
                // fields filled in before the exception remain. It then logs the collected trace,
                // clears it so the next call starts empty, and logs the exception.
                objTransactionResponse.ResponseCode = CashTransactionStaticValue.ResponseCodeFailure;
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
            }
            // Every path except the early failure return above ends here.
            return objTransactionResponse;
        }
    }
}
