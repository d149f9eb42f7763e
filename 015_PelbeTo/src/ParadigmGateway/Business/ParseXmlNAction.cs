/*
 * Builds the reply for a cash request, records it and formats the outgoing message.
 * saveCashTransaction loads the merchant's user settings, then branches on MessageType. A cash
 * void copies the newest matching cash row. A cash refund either replays a stored transaction or
 * computes taxes afresh. Every other type is treated as a cash sale, whose amounts come from the
 * client, from stored rows or from tax helpers. Each branch fills one TransactionResponseModel,
 * which a shared tail stamps with device and lottery flags, passes to
 * GenerateLotoUpdateTransaction, records as a TransactionResponse history row and hands to
 * ResponseHandler for formatting.
 */
using EMVRestaurant.Business;
using EMVRestaurant.Entities;
using log4net;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ElvaDor.Utility;
using UserModel = EMVRetail.Business.UserModel;
namespace ParadigmGateway.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// Returns the formatted reply string for one cash request, or an error reply built by
        /// ErrorFormatResponse. AuthTxnId defaults to 0 and is only forwarded to
        /// UpdateTransactionNAssignLotto in the shared tail. The request object is changed along
        /// the way (MessageType, TransactionAmount, reduced-tax and food fields), so its fields
        /// after the call reflect this processing rather than what the caller sent. The result is
        /// an empty string when no user details come back or when any exception is caught.
        /// </summary>
        private static string saveCashTransaction(TransactionRequest objTransactionRequest, long AuthTxnId = 0)
        {
            // Stays empty until a branch formats a reply, and the exception path returns it
            // unchanged, so an empty string means nothing was produced.
            string resp = string.Empty;
            // Every failure below, including conversions and lookups that find no row, lands in
            // the single catch at the end of the method.
            try
            {
                // The request is appended through its ToString, so the traced text is whatever
                // that override yields.
                StringBuilder logMessage = new StringBuilder();
                logMessage.Append("objTransactionRequest : ");
                logMessage.Append(objTransactionRequest);
                logMessage.Append(Environment.NewLine);
                // The matching end trace runs only when the try block finishes normally. The early
                // return for a void with no match and any caught exception both skip it.
                GenericHandler.CreateFunctionStartTrace("saveCashTransaction", logMessage.ToString());
                // This is the starting instance. The refund branch writes computed amounts into it
                // and then copies them into a fresh object, while the void and sale branches
                // replace it outright.
                TransactionResponseModel objTransactionResponse = new TransactionResponseModel();
                // One context serves every query in the method and the history insert in the tail.
                // It is disposed when the block ends, after SaveChanges has run.
                using (EMVRestParadigmDataContext obj = new EMVRestParadigmDataContext())
                {
                    List<UserModel> lstUserDetail = new List<UserModel>();
                    // The list comes from GetUserDetails for the request's UserID. If it is null,
                    // none of the branches run and the method returns an empty string.
                    lstUserDetail = GetUserDetails(objTransactionRequest.UserID, obj);
                    if (lstUserDetail != null)
                    {
                        // Only the first entry supplies merchant settings: tax flags and rates,
                        // system trace, retrieval reference, address and zip code.
                        UserModel objUserMethod = lstUserDetail.FirstOrDefault();
                        // One UTC timestamp feeds both the MMdd date and the hhmmss time of
                        // whichever reply is built, so the two always agree.
                        DateTime datetime = DateTime.UtcNow;
                        // Void path: it looks up earlier cash activity under the trace the client
                        // sends and refuses the void if a reversal already exists.
                        if (objTransactionRequest.MessageType == (int)PelbeTo.Utility.MessageType.CashVoidRequest)
                        {
                            // Only rows whose TransactionType text equals the enum names Cash or
                            // CashReversalRequest count, so other cash message types stored under
                            // the same trace are ignored.
                            string[] transactionTypes = { MessageType.Cash.ToString(), MessageType.CashReversalRequest.ToString() };
                            // The query is deferred and sorted newest first. Each later Count or
                            // FirstOrDefault call sends a new query to the database rather than
                            // reusing results.
                            var db = obj.TransactionInfo
                                .Where(p => p.UserId == objTransactionRequest.UserID
                                && p.SystemTrace == objTransactionRequest.UserSystemTrace
                                && transactionTypes.Contains(p.TransactionType)).OrderByDescending(p => p.TransactionDateTime);
                            // When nothing matches the user and trace, control goes to the else
                            // branch, which answers with code "05".
                            if (db.ToList().Count() > 0)
                            {
                                // If any matching row is already a reversal, the request's
                                // MessageType is switched to CashVoidRequestAlreadyDone. After the
                                // branches, that value makes the tail answer with
                                // ResponseCodeAlreadyRefundorVoid and skip the save.
                                if (db.Where(E => E.TransactionType.Equals(MessageType.CashReversalRequest.ToString())).Count() > 0)
                                {
                                    objTransactionRequest.MessageType = (int)PelbeTo.Utility.MessageType.CashVoidRequestAlreadyDone;
                                }
                                else
                                {
                                    // All amounts, taxes, invoice and trace come from the newest
                                    // matching row. The auth code is "CV" plus the client's trace,
                                    // so trace 42 gives "CV42". TransactionType is set to the
                                    // reversal name that the check above looks for.
                                    objTransactionResponse = new TransactionResponseModel
                                    {
                                        ResponseCode = ParadigmStaticValue.ResponseCode,
                                        UserID = objTransactionRequest.UserID,
                                        ApprovedOrDeclinedMessage = GenericHandler.GetResourceValue("CashApprovalMsg"),
                                        AuthCode = "CV" + objTransactionRequest.UserSystemTrace.ToString(),
                                        Date = datetime.ToString(ParadigmStaticValue.DateFormatMMdd),
                                        Time = datetime.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss),
                                        MerchantID = ParadigmStaticValue.MerchantIDForCash,
                                        TerminalID = ParadigmStaticValue.TeriminalIDForCash,
                                        TransactionAmount = Convert.ToDouble(db.FirstOrDefault().TransactionAmount),
                                        SalesTax = db.FirstOrDefault().SalesTax ?? 0,
                                        MuncipalTax = db.FirstOrDefault().MuncipalTax ?? 0,
                                        ServiceTaxAmount = db.FirstOrDefault().ServiceTax ?? 0,
                                        SystemTrace = db.FirstOrDefault().SystemTrace,
                                        TransactionType = MessageType.CashReversalRequest.ToString(),
                                        PaymentMode = ParadigmStaticValue.TansactionType,
                                        PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForManual,
                                        AdditionalAmount = ((double?)db.FirstOrDefault().AdditionalAmount) ?? 0,
                                        InvoiceNumber = Convert.ToString(db.FirstOrDefault().InvoiceNumber),
                                        Total = Convert.ToDouble(db.FirstOrDefault().Total),
                                        AcquirerRefData = ParadigmStaticValue.AcuireReferenceIDOne.ToString(),
                                        FoodTransactionAmount = db.FirstOrDefault().FoodTransactionAmount,
                                        ReducedStateTax = Convert.ToDecimal(db.FirstOrDefault().ReducedStateTax),
                                        TipAmount = Convert.ToDouble(db.FirstOrDefault().TipAmount)
                                    };
                                }
                            }
                            else
                            {
                                // With no prior cash row, the method returns at once with code
                                // "05". No history row is written and the end trace is not logged.
                                ParseXmlNAction objParseClass = new ParseXmlNAction();
                                resp = objParseClass.ErrorFormatResponse("05", GenericHandler.GetResourceValue("ErrorResponseMsg"));
                                return resp;
                            }
                        }
                        else if (objTransactionRequest.MessageType == (int)MessageType.CashRefundRequest)
                        {
                            // Refund path. The trace placed in the reply starts as the user's
                            // current SystemTrace and is replaced by the client's trace when a
                            // recorded transaction is referenced.
                            int SystemTraceCount = 0;
                            SystemTraceCount = objUserMethod.SystemTrace;
                            double salesTaxAmount = 0;
                            double munipalTaxAmount = 0;
                            decimal ServicetaxPer = 0;
                            decimal stateTaxPercent = 0;
                            double refundAmountOfTransaction = 0;

                            // A positive UserSystemTrace means the refund refers to a stored
                            // transaction. Zero or less means a standalone refund, which is taxed
                            // fresh like a sale.
                            if (objTransactionRequest.UserSystemTrace > 0)
                            {
                                // This takes the newest TransactionInfo row for this user and
                                // trace. When none exists, the member accesses on the next lines
                                // throw, the catch logs the exception, and the method returns an
                                // empty string.
                                var transactionInfoforrefund = obj.TransactionInfo.Where(p => p.UserId == objTransactionRequest.UserID && p.SystemTrace == objTransactionRequest.UserSystemTrace).OrderByDescending(p => p.TransactionDateTime).FirstOrDefault();
                                // The stored response row is joined on TransactionID. Its
                                // AmountOfTransaction is read below, so a missing row also ends in
                                // the catch.
                                var transactionResponseforrefund = obj.TransactionResponse.Where(p => p.TransactionID == transactionInfoforrefund.TransactionID).FirstOrDefault();
                                // The stored base amount replaces whatever amount the client sent,
                                // and a null amount becomes 0.
                                objTransactionRequest.TransactionAmount = transactionInfoforrefund.TransactionAmount ?? 0;
                                ServicetaxPer = transactionInfoforrefund.ServiceTaxPercent;
                                objTransactionResponse.MuncipalTax = Convert.ToDouble(transactionInfoforrefund.MuncipalTax);
                                objTransactionResponse.TipAmount = Convert.ToDouble(transactionInfoforrefund.TipAmount);
                                objTransactionResponse.NonTaxableAmount = Convert.ToDouble(transactionInfoforrefund.NonTaxableTransAmount);
                                objTransactionResponse.SalesTax = Convert.ToDouble(transactionInfoforrefund.SalesTax);
                                objTransactionResponse.ServiceTaxAmount = Convert.ToDouble(transactionInfoforrefund.ServiceTax);
                                refundAmountOfTransaction = transactionResponseforrefund.AmountOfTransaction ?? 0;
                                SystemTraceCount = objTransactionRequest.UserSystemTrace;
                                objTransactionResponse.ReducedStateTax = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                objTransactionRequest.ReducedStateTaxAmount = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                objTransactionRequest.FoodTransactionAmount = Convert.ToDecimal(transactionInfoforrefund.FoodTransactionAmount);
                                // The stored response total wins when it is positive. Otherwise
                                // the parts are summed: amount 10, sales 0.70, municipal 0.20,
                                // non-taxable 0, service 0 and reduced 0.10 give 11.00.
                                objTransactionResponse.Total = refundAmountOfTransaction > 0 ? refundAmountOfTransaction : objTransactionRequest.TransactionAmount + objTransactionResponse.SalesTax + objTransactionResponse.MuncipalTax + objTransactionResponse.NonTaxableAmount + objTransactionResponse.ServiceTaxAmount + Convert.ToDouble(objTransactionResponse.ReducedStateTax);
                            }
                            else
                            {
                                // Tax amounts come from ReturnTax only when taxes are enabled for
                                // the user and both the user and the request allow lottery
                                // generation. Otherwise the sales and municipal amounts stay 0.
                                if (objUserMethod.IsTaxesEnables == true && objTransactionRequest.AllowLotoGeneration == true && objUserMethod.IsAllowLotoGeneration == true)
                                {
                                    var ststeTax = ReturnTax.GetStateTax(objTransactionRequest, objUserMethod, objTransactionRequest.TransactionAmount);
                                    salesTaxAmount = ststeTax.salesTaxAmount;
                                    stateTaxPercent = ststeTax.stateTaxPercent;

                                    var munTax = ReturnTax.GetMunicipalTax(objTransactionRequest, objUserMethod, objTransactionRequest.TransactionAmount);
                                    munipalTaxAmount = munTax.MunicipalTaxAmount;

                                    var ststeSalesTax = ReturnTax.GetReduceTax(objTransactionRequest, objUserMethod);
                                    // The same reduced-tax amount is stored in both request
                                    // fields, ReducedStateTax and ReducedStateTaxAmount.
                                    objTransactionRequest.ReducedStateTax = Convert.ToDecimal(ststeSalesTax.reducedTaxAmount);
                                    objTransactionRequest.ReducedStateTaxAmount = Convert.ToDecimal(ststeSalesTax.reducedTaxAmount);
                                }

                                // The service tax amount stays 0 unless the user has service tax
                                // switched on.
                                double ServicetaxAmount = 0;
                                if (objUserMethod.IsServiceTax == true)
                                {
                                    // A positive rate sent by the client is used only when the
                                    // request also sets AllowServiceTax. Otherwise the user's
                                    // configured rate applies. For example, a request rate of 5
                                    // with AllowServiceTax true uses 5, and the same rate with the
                                    // flag false falls back to the user's rate.
                                    if (objTransactionRequest.ServiceTax > 0 && objTransactionRequest.AllowServiceTax == true)
                                    {
                                        ServicetaxAmount = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.ServiceTax);
                                        ServicetaxPer = Convert.ToDecimal(objTransactionRequest.ServiceTax);
                                    }
                                    else
                                    {
                                        ServicetaxAmount = CalculateTaxes(objTransactionRequest.TransactionAmount, objUserMethod.ServiceTax);
                                        ServicetaxPer = Convert.ToDecimal(objUserMethod.ServiceTax);
                                    }
                                }
                                // The conditional operator binds last, so a null
                                // IsTaxAutoCalculate yields false. A non-null value needs
                                // IsTaxAutoCalculate, the user's lottery flag and the request's
                                // lottery flag all to be true.
                                if (objUserMethod.IsTaxAutoCalculate == null ? false : objUserMethod.IsTaxAutoCalculate == true && objUserMethod.IsAllowLotoGeneration == true && objTransactionRequest.AllowLotoGeneration == true)
                                {
                                    // Each helper returns six values in a fixed order: sales,
                                    // municipal, service, reduced state tax, base amount and food
                                    // amount. The reads after the branches depend on that order.
                                    double[] taxutilitycalc = new double[6];
                                    // With service tax disabled, the helpers get 0 as their first
                                    // argument instead of the user's service tax rate.
                                    if (objUserMethod.IsServiceTax == false)
                                    {
                                        // The helper is chosen by how the amount splits into food.
                                        // A food amount of 0 means non-food only; equal amounts
                                        // mean food only; anything else is mixed. For example,
                                        // amount 20 with food 20 is food only, and amount 20 with
                                        // food 8 is mixed.
                                        if (objTransactionRequest.FoodTransactionAmount == 0)
                                        {
                                            taxutilitycalc = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0, objUserMethod.MunicipalTaxs, objUserMethod.SaleTax, objTransactionRequest.TransactionAmount);
                                        }
                                        else if (objTransactionRequest.TransactionAmount - Convert.ToDouble(objTransactionRequest.FoodTransactionAmount) == 0)
                                        {
                                            taxutilitycalc = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0, objUserMethod.MunicipalTaxs, Convert.ToDouble(objUserMethod.ReducedStateTax), Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                        }
                                        else
                                        {
                                            taxutilitycalc = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0, objUserMethod.MunicipalTaxs, objUserMethod.SaleTax, objTransactionRequest.TransactionAmount, Convert.ToDouble(objUserMethod.ReducedStateTax), Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                        }
                                    }
                                    else
                                    {
                                        // Same three-way food split as above, but the user's
                                        // ServiceTax rate is passed so the helpers include service
                                        // tax.
                                        if (objTransactionRequest.FoodTransactionAmount == 0)
                                        {
                                            taxutilitycalc = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(objUserMethod.ServiceTax, objUserMethod.MunicipalTaxs, objUserMethod.SaleTax, objTransactionRequest.TransactionAmount);
                                        }
                                        else if (objTransactionRequest.TransactionAmount - Convert.ToDouble(objTransactionRequest.FoodTransactionAmount) == 0)
                                        {
                                            taxutilitycalc = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(objUserMethod.ServiceTax, objUserMethod.MunicipalTaxs, Convert.ToDouble(objUserMethod.ReducedStateTax), Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                        }
                                        else
                                        {
                                            taxutilitycalc = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(objUserMethod.ServiceTax, objUserMethod.MunicipalTaxs, objUserMethod.SaleTax, objTransactionRequest.TransactionAmount, Convert.ToDouble(objUserMethod.ReducedStateTax), Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                        }
                                    }
                                    // The six helper results are copied back by position into the
                                    // response fields.
                                    objTransactionResponse.SalesTax = taxutilitycalc[0];
                                    objTransactionResponse.MuncipalTax = taxutilitycalc[1];
                                    objTransactionResponse.ServiceTaxAmount = taxutilitycalc[2];
                                    // A zero reduced tax is stored as a literal 0. Any other value
                                    // is converted to decimal.
                                    objTransactionResponse.ReducedStateTax = taxutilitycalc[3] == 0 ? 0 : Convert.ToDecimal(taxutilitycalc[3]);
                                    objTransactionResponse.TransactionAmount = taxutilitycalc[4];
                                    objTransactionResponse.FoodTransactionAmount = Convert.ToDecimal(taxutilitycalc[5]);
                                    // In the auto-calculated case the total is the request's base
                                    // amount plus the non-taxable amount, with no tax parts added.
                                    objTransactionResponse.Total = objTransactionRequest.TransactionAmount + objTransactionResponse.NonTaxableAmount;
                                }
                                else
                                {
                                    // Without auto-calculation, the ReturnTax results and the
                                    // service tax amount computed above are used, and the total
                                    // adds every part.
                                    objTransactionResponse.SalesTax = salesTaxAmount;
                                    objTransactionResponse.MuncipalTax = munipalTaxAmount;
                                    objTransactionResponse.ServiceTaxAmount = ServicetaxAmount;
                                    objTransactionResponse.ReducedStateTax = objTransactionRequest.ReducedStateTax;
                                    objTransactionResponse.TransactionAmount = objTransactionRequest.TransactionAmount;
                                    objTransactionResponse.FoodTransactionAmount = objTransactionRequest.FoodTransactionAmount;
                                    objTransactionResponse.Total = objTransactionResponse.TransactionAmount + objTransactionResponse.SalesTax + objTransactionResponse.MuncipalTax + objTransactionResponse.NonTaxableAmount + objTransactionResponse.ServiceTaxAmount + Convert.ToDouble(objTransactionResponse.ReducedStateTax);
                                }
                            }
                            // A fresh reply replaces the working object and copies its tax, total,
                            // additional and tip fields. TransactionAmount is taken from the
                            // request, so the base amount an auto-calculating helper returned is
                            // not carried into this object. The auth code is "CR" plus the trace,
                            // so trace 42 gives "CR42".
                            objTransactionResponse = new TransactionResponseModel
                            {
                                ResponseCode = ParadigmStaticValue.ResponseCode,
                                UserID = objTransactionRequest.UserID,
                                ApprovedOrDeclinedMessage = GenericHandler.GetResourceValue("CashApprovalMsg"),
                                AuthCode = "CR" + SystemTraceCount.ToString(),
                                Date = datetime.ToString(ParadigmStaticValue.DateFormatMMdd),
                                Time = datetime.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss),
                                MerchantID = ParadigmStaticValue.MerchantIDForCash,
                                TerminalID = ParadigmStaticValue.TeriminalIDForCash,
                                TransactionAmount = Convert.ToDouble(objTransactionRequest.TransactionAmount),
                                SalesTax = objTransactionResponse.SalesTax,
                                MuncipalTax = objTransactionResponse.MuncipalTax,
                                SystemTrace = SystemTraceCount,
                                ServiceTaxAmount = objTransactionResponse.ServiceTaxAmount,
                                TransactionType = MessageType.CashRefundRequest.ToString(),
                                PaymentMode = ParadigmStaticValue.TansactionType,
                                PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForManual,
                                AdditionalAmount = objTransactionResponse.AdditionalAmount,
                                AcquirerRefData = ParadigmStaticValue.AcuireReferenceIDOne.ToString(),
                                FoodTransactionAmount = objTransactionRequest.FoodTransactionAmount,
                                ReducedStateTax = objTransactionResponse.ReducedStateTax,
                                Total = objTransactionResponse.Total,
                                TipAmount = Convert.ToDouble(objTransactionResponse.TipAmount)
                            };
                        }
                        else
                        {
                            // Sale path, covering every MessageType other than void and refund.
                            // The reply's trace and retrieval reference come from the user's
                            // current settings.
                            int retrivalRef = 0;
                            int systTrace = 0;
                            systTrace = objUserMethod.SystemTrace;

                            // The trace is left-padded to six digits to form the order number, so
                            // trace 42 gives "000042".
                            string OrderNumber = systTrace.ToString().PadLeft(6, '0');
                            retrivalRef = objUserMethod.RetrievalRefNo;
                            double salesTaxAmount = 0;
                            double munipalTaxAmount = 0;
                            decimal stateTaxPercent = 0, ServicetaxPer = 0;
                            // There are three ways to build the sale reply. IxdaRa requests and
                            // the listed mobile and Clover models take taxes as already calculated
                            // by the client. All other devices have taxes calculated here.
                            if (objTransactionRequest.IsIxdaRaRequest == true)
                            {
                                // The newest stored row for the client's trace. The conditional
                                // operator evaluates only the chosen branch, so this row is read
                                // only when RestSaleCompletion is nonzero and may be null
                                // otherwise.
                                var transactioninfo = obj.TransactionInfo.Where(p => p.UserId.Equals(objTransactionRequest.UserID) && p.SystemTrace.Equals(objTransactionRequest.UserSystemTrace)).OrderByDescending(p => p.TransactionDateTime).ToList().FirstOrDefault();
                                // When RestSaleCompletion is 0, the tax figures are taken from the
                                // client as sent and the tip is 0. Otherwise amounts and taxes
                                // come from the stored row and the client's tip is added. The auth
                                // code is "C", the stored trace, then "1", so trace 42 gives
                                // "C421".
                                objTransactionResponse = new TransactionResponseModel
                                {
                                    ResponseCode = ParadigmStaticValue.ResponseCode,
                                    UserID = objTransactionRequest.UserID,
                                    ApprovedOrDeclinedMessage = objTransactionRequest.RestSaleCompletion.Equals(0) ? GenericHandler.GetResourceValue("DebitBillmsg") : GenericHandler.GetResourceValue("CashApprovalMsg"),
                                    SeverId = objTransactionRequest.RestSaleCompletion.Equals(0) ? "" : Convert.ToString(objTransactionRequest.ServerId),
                                    TipAmount = objTransactionRequest.RestSaleCompletion.Equals(0) ? 0 : Convert.ToDouble(objTransactionRequest.TipAmount),
                                    AuthCode = objTransactionRequest.RestSaleCompletion.Equals(0) ? null : "C" + transactioninfo.SystemTrace.ToString() + 1.ToString(),
                                    Date = datetime.ToString(ParadigmStaticValue.DateFormatMMdd),
                                    Time = datetime.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss),
                                    Host = GenericHandler.GetResourceValue("Host"),
                                    MerchantID = ParadigmStaticValue.MerchantIDForCash,
                                    TerminalID = ParadigmStaticValue.TeriminalIDForCash,
                                    TransactionAmount = objTransactionRequest.RestSaleCompletion.Equals(0) ? Convert.ToDouble(objTransactionRequest.TransactionAmount) : Convert.ToDouble(transactioninfo.TransactionAmount),
                                    SalesTax = objTransactionRequest.RestSaleCompletion.Equals(0) ? objTransactionRequest.StateTax : Convert.ToDouble(transactioninfo.SalesTax),
                                    MuncipalTax = objTransactionRequest.RestSaleCompletion.Equals(0) ? objTransactionRequest.MunicipalTax : Convert.ToDouble(transactioninfo.MuncipalTax),
                                    ReducedStateTax = objTransactionRequest.RestSaleCompletion.Equals(0) ? Convert.ToDecimal(objTransactionRequest.ReducedStateTax) : Convert.ToDecimal(transactioninfo.ReducedStateTax),
                                    SystemTrace = systTrace,
                                    OrderNumber = SetRetrievalRefNumber(retrivalRef, OrderNumber, ParadigmStaticValue.DefaultSystemTrace),
                                    TransactionType = ParadigmStaticValue.TansactionType,
                                    PaymentMode = ParadigmStaticValue.TansactionType,
                                    PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForManual,
                                    AdditionalAmount = 0,
                                    InvoiceNumber = Convert.ToString(objTransactionRequest.InvoiceNumber),
                                    FirstName = Convert.ToString(objTransactionRequest.FirstName),
                                    LastName = Convert.ToString(objTransactionRequest.LastName),
                                    EMailId = Convert.ToString(objTransactionRequest.EMailId),
                                    Description = Convert.ToString(objTransactionRequest.Description),
                                    CompanyName = Convert.ToString(objTransactionRequest.CompanyName),
                                    AcquirerRefData = ParadigmStaticValue.AcuireReferenceIDOne.ToString(),
                                    ServiceTaxPercent = objTransactionRequest.RestSaleCompletion.Equals(0) ? ServicetaxPer : transactioninfo.ServiceTaxPercent,
                                    ServiceTaxAmount = objTransactionRequest.RestSaleCompletion.Equals(0) ? objTransactionRequest.ServiceTax : Convert.ToDouble(transactioninfo.ServiceTax),
                                    FoodTransactionAmount = objTransactionRequest.RestSaleCompletion.Equals(0) ? Convert.ToDecimal(objTransactionRequest.FoodTransactionAmount) : Convert.ToDecimal(transactioninfo.FoodTransactionAmount)
                                };
                                // The first-stage total sums the client's parts, including the
                                // tip, which is 0 at this stage.
                                if (objTransactionRequest.RestSaleCompletion.Equals(0))
                                {
                                    objTransactionResponse.Total = objTransactionResponse.TransactionAmount + objTransactionResponse.SalesTax + objTransactionResponse.MuncipalTax + objTransactionResponse.NonTaxableAmount + objTransactionResponse.ServiceTaxAmount + Convert.ToDouble(objTransactionResponse.ReducedStateTax) + Convert.ToDouble(objTransactionResponse.TipAmount);
                                }
                                else
                                {
                                    // The completion total is the stored total plus the new tip,
                                    // so 25.50 stored with a 4.00 tip gives 29.50.
                                    objTransactionResponse.Total = Convert.ToDouble(transactioninfo.Total) + Convert.ToDouble(objTransactionResponse.TipAmount);
                                }
                            }
                            else if (objTransactionRequest.DeviceModel.ToLower() == "clover dspread" || objTransactionRequest.DeviceModel.ToLower() == "android" || objTransactionRequest.DeviceModel.ToLower() == "ios")
                            {
                                // Same lookup as the IxdaRa branch, with the same rule that it is
                                // read only when RestSaleCompletion is nonzero.
                                var transactioninfo = obj.TransactionInfo.Where(p => p.UserId.Equals(objTransactionRequest.UserID) && p.SystemTrace.Equals(objTransactionRequest.UserSystemTrace)).OrderByDescending(p => p.TransactionDateTime).ToList().FirstOrDefault();
                                objTransactionResponse = new TransactionResponseModel
                                {
                                    ResponseCode = ParadigmStaticValue.ResponseCode,
                                    UserID = objTransactionRequest.UserID,
                                    ApprovedOrDeclinedMessage = objTransactionRequest.RestSaleCompletion.Equals(0) ? GenericHandler.GetResourceValue("DebitBillmsg") : GenericHandler.GetResourceValue("CashApprovalMsg"),
                                    SeverId = objTransactionRequest.RestSaleCompletion.Equals(0) ? "" : Convert.ToString(objTransactionRequest.ServerId),
                                    TipAmount = objTransactionRequest.RestSaleCompletion.Equals(0) ? 0 : Convert.ToDouble(objTransactionRequest.TipAmount),
                                    AuthCode = objTransactionRequest.RestSaleCompletion.Equals(0) ? null : "C" + transactioninfo.SystemTrace.ToString() + 1.ToString(),
                                    Date = datetime.ToString(ParadigmStaticValue.DateFormatMMdd),
                                    Time = datetime.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss),
                                    Host = GenericHandler.GetResourceValue("Host"),
                                    MerchantID = ParadigmStaticValue.MerchantIDForCash,
                                    TerminalID = ParadigmStaticValue.TeriminalIDForCash,
                                    TransactionAmount = objTransactionRequest.RestSaleCompletion.Equals(0) ? Convert.ToDouble(objTransactionRequest.TransactionAmount) : Convert.ToDouble(transactioninfo.TransactionAmount),
                                    SalesTax = objTransactionRequest.RestSaleCompletion.Equals(0) ? objTransactionRequest.StateTax : Convert.ToDouble(transactioninfo.SalesTax),
                                    MuncipalTax = objTransactionRequest.RestSaleCompletion.Equals(0) ? objTransactionRequest.MunicipalTax : Convert.ToDouble(transactioninfo.MuncipalTax),
                                    ReducedStateTax = objTransactionRequest.RestSaleCompletion.Equals(0) ? Convert.ToDecimal(objTransactionRequest.ReducedStateTax) : Convert.ToDecimal(transactioninfo.ReducedStateTax),
                                    SystemTrace = systTrace,
                                    OrderNumber = SetRetrievalRefNumber(retrivalRef, OrderNumber, ParadigmStaticValue.DefaultSystemTrace),
                                    TransactionType = ParadigmStaticValue.TansactionType,
                                    PaymentMode = ParadigmStaticValue.TansactionType,
                                    PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForManual,
                                    AdditionalAmount = 0,
                                    InvoiceNumber = Convert.ToString(objTransactionRequest.InvoiceNumber),
                                    FirstName = Convert.ToString(objTransactionRequest.FirstName),
                                    LastName = Convert.ToString(objTransactionRequest.LastName),
                                    EMailId = Convert.ToString(objTransactionRequest.EMailId),
                                    Description = Convert.ToString(objTransactionRequest.Description),
                                    CompanyName = Convert.ToString(objTransactionRequest.CompanyName),
                                    AcquirerRefData = ParadigmStaticValue.AcuireReferenceIDOne.ToString(),
                                    ServiceTaxPercent = objTransactionRequest.RestSaleCompletion.Equals(0) ? ServicetaxPer : transactioninfo.ServiceTaxPercent,
                                    ServiceTaxAmount = objTransactionRequest.RestSaleCompletion.Equals(0) ? objTransactionRequest.ServiceTax : Convert.ToDouble(transactioninfo.ServiceTax),
                                    FoodTransactionAmount = objTransactionRequest.RestSaleCompletion.Equals(0) ? Convert.ToDecimal(objTransactionRequest.FoodTransactionAmount) : Convert.ToDecimal(transactioninfo.FoodTransactionAmount)
                                };
                                if (objTransactionRequest.RestSaleCompletion.Equals(0))
                                {
                                    // This total has no tip term, unlike the IxdaRa branch.
                                    objTransactionResponse.Total = objTransactionResponse.TransactionAmount + objTransactionResponse.SalesTax + objTransactionResponse.MuncipalTax + objTransactionResponse.NonTaxableAmount + objTransactionResponse.ServiceTaxAmount + Convert.ToDouble(objTransactionResponse.ReducedStateTax);

                                    if (objTransactionResponse.Total == objTransactionResponse.TransactionAmount)
                                    {
                                        objTransactionResponse.AllowLotoGeneration = false;
                                    }
                                    else
                                    {
                                        objTransactionResponse.AllowLotoGeneration = true;
                                    }
                                }
                                else
                                {
                                    // Completion works as in the IxdaRa branch: the stored total
                                    // plus the client's tip.
                                    objTransactionResponse.Total = Convert.ToDouble(transactioninfo.Total) + Convert.ToDouble(objTransactionResponse.TipAmount);
                                }
                            }
                            else
                            {
                                // Default devices get server-side taxes. This gating and the
                                // ReturnTax calls match the standalone refund path.
                                if (objUserMethod.IsTaxesEnables == true && objTransactionRequest.AllowLotoGeneration == true && objUserMethod.IsAllowLotoGeneration == true)
                                {
                                    var ststeTax = ReturnTax.GetStateTax(objTransactionRequest, objUserMethod, objTransactionRequest.TransactionAmount);
                                    salesTaxAmount = ststeTax.salesTaxAmount;
                                    stateTaxPercent = ststeTax.stateTaxPercent;

                                    var munTax = ReturnTax.GetMunicipalTax(objTransactionRequest, objUserMethod, objTransactionRequest.TransactionAmount);
                                    munipalTaxAmount = munTax.MunicipalTaxAmount;

                                    var ststeSalesTax = ReturnTax.GetReduceTax(objTransactionRequest, objUserMethod);
                                    objTransactionRequest.ReducedStateTax = Convert.ToDecimal(ststeSalesTax.reducedTaxAmount);
                                    objTransactionRequest.ReducedStateTaxAmount = Convert.ToDecimal(ststeSalesTax.reducedTaxAmount);
                                }

                                // The service tax choice is the same as in the refund path: the
                                // client's rate if positive and allowed, otherwise the user's
                                // rate, and 0 when the user has service tax off.
                                double ServicetaxAmount = 0;
                                if (objUserMethod.IsServiceTax == true)
                                {
                                    if (objTransactionRequest.ServiceTax > 0 && objTransactionRequest.AllowServiceTax == true)
                                    {
                                        ServicetaxAmount = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.ServiceTax);
                                        ServicetaxPer = Convert.ToDecimal(objTransactionRequest.ServiceTax);
                                    }
                                    else
                                    {
                                        ServicetaxAmount = CalculateTaxes(objTransactionRequest.TransactionAmount, objUserMethod.ServiceTax);
                                        ServicetaxPer = Convert.ToDecimal(objUserMethod.ServiceTax);
                                    }
                                }

                                // The stored row is fetched after the taxes are computed and, as
                                // above, is used only for completion requests.
                                var transactioninfo = obj.TransactionInfo.Where(p => p.UserId.Equals(objTransactionRequest.UserID) && p.SystemTrace.Equals(objTransactionRequest.UserSystemTrace)).OrderByDescending(p => p.TransactionDateTime).ToList().FirstOrDefault();
                                // Unlike the two client-tax branches, first-stage sales, municipal
                                // and service amounts here come from the values computed above
                                // rather than from the request's tax fields.
                                objTransactionResponse = new TransactionResponseModel
                                {
                                    ResponseCode = ParadigmStaticValue.ResponseCode,
                                    UserID = objTransactionRequest.UserID,
                                    ApprovedOrDeclinedMessage = objTransactionRequest.RestSaleCompletion.Equals(0) ? GenericHandler.GetResourceValue("DebitBillmsg") : GenericHandler.GetResourceValue("CashApprovalMsg"),
                                    SeverId = objTransactionRequest.RestSaleCompletion.Equals(0) ? "" : Convert.ToString(objTransactionRequest.ServerId),
                                    TipAmount = objTransactionRequest.RestSaleCompletion.Equals(0) ? 0 : Convert.ToDouble(objTransactionRequest.TipAmount),
                                    AuthCode = objTransactionRequest.RestSaleCompletion.Equals(0) ? null : "C" + transactioninfo.SystemTrace.ToString() + 1.ToString(),
                                    Date = datetime.ToString(ParadigmStaticValue.DateFormatMMdd),
                                    Time = datetime.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss),
                                    Host = GenericHandler.GetResourceValue("Host"),
                                    MerchantID = ParadigmStaticValue.MerchantIDForCash,
                                    TerminalID = ParadigmStaticValue.TeriminalIDForCash,
                                    TransactionAmount = objTransactionRequest.RestSaleCompletion.Equals(0) ? Convert.ToDouble(objTransactionRequest.TransactionAmount) : Convert.ToDouble(transactioninfo.TransactionAmount),
                                    SalesTax = objTransactionRequest.RestSaleCompletion.Equals(0) ? salesTaxAmount : Convert.ToDouble(transactioninfo.SalesTax),
                                    MuncipalTax = objTransactionRequest.RestSaleCompletion.Equals(0) ? munipalTaxAmount : Convert.ToDouble(transactioninfo.MuncipalTax),
                                    ReducedStateTax = objTransactionRequest.RestSaleCompletion.Equals(0) ? Convert.ToDecimal(objTransactionRequest.ReducedStateTax) : Convert.ToDecimal(transactioninfo.ReducedStateTax),
                                    SystemTrace = systTrace,
                                    OrderNumber = SetRetrievalRefNumber(retrivalRef, OrderNumber, ParadigmStaticValue.DefaultSystemTrace),
                                    TransactionType = ParadigmStaticValue.TansactionType,
                                    PaymentMode = ParadigmStaticValue.TansactionType,
                                    PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForManual,
                                    AdditionalAmount = 0,
                                    InvoiceNumber = Convert.ToString(objTransactionRequest.InvoiceNumber),
                                    FirstName = Convert.ToString(objTransactionRequest.FirstName),
                                    LastName = Convert.ToString(objTransactionRequest.LastName),
                                    EMailId = Convert.ToString(objTransactionRequest.EMailId),
                                    Description = Convert.ToString(objTransactionRequest.Description),
                                    CompanyName = Convert.ToString(objTransactionRequest.CompanyName),
                                    AcquirerRefData = ParadigmStaticValue.AcuireReferenceIDOne.ToString(),
                                    ServiceTaxPercent = objTransactionRequest.RestSaleCompletion.Equals(0) ? ServicetaxPer : transactioninfo.ServiceTaxPercent,
                                    ServiceTaxAmount = objTransactionRequest.RestSaleCompletion.Equals(0) ? ServicetaxAmount : Convert.ToDouble(transactioninfo.ServiceTax),
                                    FoodTransactionAmount = objTransactionRequest.RestSaleCompletion.Equals(0) ? Convert.ToDecimal(objTransactionRequest.FoodTransactionAmount) : Convert.ToDecimal(transactioninfo.FoodTransactionAmount)
                                };
                                // Totals for the first stage are worked out only now, after the
                                // reply exists, so the auto-calculation below can overwrite its
                                // tax fields.
                                if (objTransactionRequest.RestSaleCompletion.Equals(0))
                                {
                                    // The same auto-calculation gate as in the refund path. Its
                                    // results overwrite the tax, base and food fields just set on
                                    // the reply.
                                    if (objUserMethod.IsTaxAutoCalculate == null ? false : objUserMethod.IsTaxAutoCalculate == true && objUserMethod.IsAllowLotoGeneration == true && objTransactionRequest.AllowLotoGeneration == true)
                                    {
                                        double[] taxutilitycalc = new double[6];
                                        if (objUserMethod.IsServiceTax == false)
                                        {
                                            if (objTransactionRequest.FoodTransactionAmount == 0)
                                            {
                                                taxutilitycalc = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0, objUserMethod.MunicipalTaxs, objUserMethod.SaleTax, objTransactionRequest.TransactionAmount);
                                            }
                                            else if (objTransactionRequest.TransactionAmount - Convert.ToDouble(objTransactionRequest.FoodTransactionAmount) == 0)
                                            {
                                                taxutilitycalc = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0, objUserMethod.MunicipalTaxs, Convert.ToDouble(objUserMethod.ReducedStateTax), Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                            }
                                            else
                                            {
                                                taxutilitycalc = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0, objUserMethod.MunicipalTaxs, objUserMethod.SaleTax, objTransactionRequest.TransactionAmount, Convert.ToDouble(objUserMethod.ReducedStateTax), Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                            }
                                        }
                                        else
                                        {
                                            if (objTransactionRequest.FoodTransactionAmount == 0)
                                            {
                                                taxutilitycalc = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(objUserMethod.ServiceTax, objUserMethod.MunicipalTaxs, objUserMethod.SaleTax, objTransactionRequest.TransactionAmount);
                                            }
                                            else if (objTransactionRequest.TransactionAmount - Convert.ToDouble(objTransactionRequest.FoodTransactionAmount) == 0)
                                            {
                                                taxutilitycalc = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(objUserMethod.ServiceTax, objUserMethod.MunicipalTaxs, Convert.ToDouble(objUserMethod.ReducedStateTax), Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                            }
                                            else
                                            {
                                                taxutilitycalc = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(objUserMethod.ServiceTax, objUserMethod.MunicipalTaxs, objUserMethod.SaleTax, objTransactionRequest.TransactionAmount, Convert.ToDouble(objUserMethod.ReducedStateTax), Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                            }
                                        }
                                        objTransactionResponse.SalesTax = taxutilitycalc[0];
                                        objTransactionResponse.MuncipalTax = taxutilitycalc[1];
                                        objTransactionResponse.ServiceTaxAmount = taxutilitycalc[2];
                                        objTransactionResponse.ReducedStateTax = taxutilitycalc[3] == 0 ? 0 : Convert.ToDecimal(taxutilitycalc[3]);
                                        objTransactionResponse.TransactionAmount = taxutilitycalc[4];
                                        objTransactionResponse.FoodTransactionAmount = Convert.ToDecimal(taxutilitycalc[5]);
                                        // As in the refund path, the auto-calculated total is the
                                        // request's base amount plus the non-taxable amount.
                                        objTransactionResponse.Total = objTransactionRequest.TransactionAmount + objTransactionResponse.NonTaxableAmount;
                                    }
                                    else
                                    {
                                        // The local service tax amount is the same value placed in
                                        // ServiceTaxAmount for first-stage requests, so the sum
                                        // matches the reply's own parts.
                                        objTransactionResponse.Total = objTransactionResponse.TransactionAmount + objTransactionResponse.SalesTax + objTransactionResponse.MuncipalTax + objTransactionResponse.NonTaxableAmount + ServicetaxAmount + Convert.ToDouble(objTransactionResponse.ReducedStateTax);
                                    }
                                }
                                else
                                {
                                    // Completion total: the stored total plus the tip the client
                                    // sent.
                                    objTransactionResponse.Total = Convert.ToDouble(transactioninfo.Total) + Convert.ToDouble(objTransactionResponse.TipAmount);
                                }
                            }
                        }
                        // Shared tail for every branch except a refused void, which skips straight
                        // to the error reply.
                        if (objTransactionRequest.MessageType != (int)PelbeTo.Utility.MessageType.CashVoidRequestAlreadyDone)
                        {
                            // Device details are echoed from the request, and both issuer fields
                            // are fixed to "CASH" for every cash reply.
                            objTransactionResponse.DeviceSerialNo = objTransactionRequest.DeviceSerialNo;
                            objTransactionResponse.DeviceModel = objTransactionRequest.DeviceModel;
                            objTransactionResponse.CardIssuer = "CASH";
                            objTransactionResponse.ActualCardIssuer = "CASH";
                            // The lottery flag starts true. It is cleared when the user does not
                            // allow lottery generation, or when the request carries a non-null
                            // AllowLotoGeneration that is false. This overrides any value a branch
                            // set earlier.
                            objTransactionResponse.AllowLotoGeneration = true;
                            if (objUserMethod.IsAllowLotoGeneration != true || (!object.Equals(objTransactionRequest.AllowLotoGeneration, null) && objTransactionRequest.AllowLotoGeneration == false))
                                objTransactionResponse.AllowLotoGeneration = false;
                            // A non-empty EmployeeId must parse as an int. Any other text makes
                            // Convert.ToInt32 throw, and the catch then returns an empty string.
                            if (!string.IsNullOrEmpty(objTransactionRequest.EmployeeId))
                                objTransactionResponse.EmployeeId = Convert.ToInt32(objTransactionRequest.EmployeeId);

                            // The call returns the response object used from here on. Its
                            // TransactionID feeds the history row, so it must run before that row
                            // is built.
                            PelbeTo.Business.GenerateLotoUpdateTransaction objGenerateLotoUpdateTransaction = new PelbeTo.Business.GenerateLotoUpdateTransaction();
                            objTransactionResponse = (TransactionResponseModel)objGenerateLotoUpdateTransaction.UpdateTransactionNAssignLotto(objTransactionResponse, AuthTxnId, false, false, false);
                            // The history row gets ResponseType "CashSale" for voids, refunds and
                            // sales alike, and its amount is the reply's Total.
                            EMVRestaurant.Entities.TransactionResponse objTransactionHistory = new EMVRestaurant.Entities.TransactionResponse();
                            objTransactionHistory.TransactionID = objTransactionResponse.TransactionID;
                            objTransactionHistory.ResponseType = "CashSale";
                            objTransactionHistory.AmountOfTransaction = objTransactionResponse.Total;
                            objTransactionHistory.SystemTrace = Convert.ToString(objTransactionResponse.SystemTrace);
                            objTransactionHistory.RetrievalRefNo = objTransactionResponse.RetrievalRefNo;
                            obj.TransactionResponse.Add(objTransactionHistory);
                            objTransactionHistory.AuthCode = objTransactionResponse.AuthCode;
                            objTransactionHistory.ResponseCode = objTransactionResponse.ResponseCode;
                            objTransactionHistory.TerminalId = objTransactionResponse.TerminalID;
                            obj.TransactionResponse.Add(objTransactionHistory);
                            // One SaveChanges persists the history row, so a failure here leaves
                            // no formatted reply and the method returns an empty string.
                            obj.SaveChanges();
                            ISO8583Response iso8583Response = new ISO8583Response();
                            // The total goes through the two-decimal format string, loses its dot
                            // and is left-padded to 12 characters. If the format yields "29.50",
                            // the field becomes "000000002950".
                            string amountOfTransaction = string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objTransactionResponse.Total);
                            amountOfTransaction = amountOfTransaction.Replace(".", "");
                            amountOfTransaction = amountOfTransaction.PadLeft(12, '0');
                            iso8583Response.AmountOfTransaction = amountOfTransaction;
                            // The merchant address is followed by its zip code in parentheses, for
                            // example "Main St (12345)".
                            string restAddress = Convert.ToString(objUserMethod.Address) + " (" + Convert.ToString(objUserMethod.MerchantZipCode) + ")";
                            objTransactionResponse.UserAddress = restAddress;
                            // FormatResponse builds the returned string from the reply model and
                            // the ISO 8583 amount field.
                            ResponseHandler objHandler = new ResponseHandler();
                            resp = objHandler.FormatResponse(objTransactionResponse, iso8583Response);
                        }
                        else
                        {
                            // Answer for a void whose trace already has a reversal. No record is
                            // written.
                            ParseXmlNAction objParseClass = new ParseXmlNAction();
                            resp = objParseClass.ErrorFormatResponse(ParadigmStaticValue.ResponseCodeAlreadyRefundorVoid, GenericHandler.GetResourceValue("ErrorResponseMsg"));
                        }

                    }
                }
                // Reached only when the try block completes without returning early or throwing.
                GenericHandler.CreateFunctionEndTrace("saveCashTransaction");
            }
            catch (Exception Ex)
            {
                // The exception is logged and not rethrown, so the caller sees only an empty
                // string.
                ErrorLogging.LogError(Ex);
            }
            // The result is the formatted reply, an error reply, or an empty string when user
            // details are null or an exception was caught.
            return resp;
        }
    }
}
