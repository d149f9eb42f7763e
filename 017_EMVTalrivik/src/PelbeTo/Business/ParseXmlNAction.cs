/*
 * Builds the reply string for a cash payment message. It loads the caller's user record, then
 * branches on the message type into a cash reversal, a cash refund, or a cash sale; the sale path
 * also handles completion of an earlier restaurant sale. Each branch fills one
 * TransactionResponseModel with amounts, taxes and the fixed cash merchant and terminal values.
 * Reversals and referenced refunds copy amounts from a stored TransactionInfo row matched by user
 * and system trace, while new sales compute taxes from merchant settings or from rates sent in the
 * request. Unless the message is a cash void, the model then goes through lotto assignment, a
 * TransactionResponse row is saved, and ResponseHandler formats the final string around a 12-digit
 * amount.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using WCFPelbeTo.Utility;
using PelbeTo.Entities;
using PelbeTo.Utility;
using log4net;
using EMVTalrivik.Business;
using EMVTalrivik.Entities;

namespace PelbeTo.Business
{
    public partial class ParseXmlNAction
    {
   
        /// <summary>
        /// Returns the formatted reply for one cash request, or an error reply built by
        /// ErrorFormatResponse. All database work uses a single EMVTicketParadigmDataContext, and
        /// SaveChanges is called only on the final persisting step. If any exception escapes the
        /// branches, it is logged and the method returns whatever string `response` holds at that
        /// point, which is usually still empty.
        /// </summary>
        private static string saveCashTransaction(TransactionRequest objTransactionRequest)
        {
            // Starts empty so the catch path has a defined value to return; only the error
            // builders and the final ResponseHandler call assign it.
            string response = string.Empty;
            try
            {
                // The request object is appended via its ToString, so the trace text depends on
                // how TransactionRequest renders itself.
                var inputParameter = new StringBuilder();
                inputParameter.Append("objTransactionRequest : ");
                inputParameter.Append(objTransactionRequest);
                inputParameter.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace("saveCashTransaction", inputParameter.ToString());
                // This initial model carries only the user list. It is replaced by each branch's
                // object initializer, so fields set here are not copied forward unless a branch
                // reads them back.
                TransactionResponseModel objNewResponse = new TransactionResponseModel();

                using (var db = new EMVTicketParadigmDataContext())
                {
                    List<UserModel> UserModel = new List<UserModel>();

                    // ToList materialises the user query before the data context is used again, so
                    // later queries on the same context run against an already-closed reader.
                    UserModel = GetUserDetails(objTransactionRequest.UserID, db).ToList();
                    objNewResponse.UserModel = UserModel;
                    if (UserModel != null)
                    {
                        // The first user row supplies the merchant settings used below: tax flags
                        // and rates, system trace, retrieval reference number, address and zip
                        // code. The refund and sale branches read it without a null check, so they
                        // need at least one row for the user.
                        UserModel userInfo = UserModel.FirstOrDefault();

                        // A single UTC timestamp is captured so that the Date and Time fields of
                        // every branch describe the same instant, instead of two separate clock
                        // reads that could straddle midnight.
                        DateTime cashTransactionTime = DateTime.UtcNow;
                        // Reversal path: the request's UserSystemTrace names the cash sale being
                        // reversed, and the reply echoes that sale's stored amounts.
                        if (objTransactionRequest.MessageType == (int)MessageTypes.CashReversalRequest)
                        {
                            // Both the original cash rows and any earlier reversal rows are
                            // fetched together, so one query can answer both questions: does the
                            // sale exist, and has it already been reversed.
                            var transactionTypes = new string[]
                            {
                                MessageType.Cash.ToString(),
                                MessageType.CashReversalRequest.ToString()
                            };
                            // Rows are matched on user and system trace and ordered newest first.
                            // The FirstOrDefault calls below therefore read the most recent
                            // matching row, which is the original cash row whenever no reversal
                            // row exists.
                            var transactionInfo = db.TransactionInfo.Where(p => p.UserId == objTransactionRequest.UserID &&
                                p.SystemTrace == objTransactionRequest.UserSystemTrace && transactionTypes.Contains(p.TransactionType)).OrderByDescending(p => p.TransactionDateTime);
                            // ToList runs the query. No matching row sends control to the "05"
                            // error below.
                            if (transactionInfo.ToList().Count() > 0)
                            {
                                // A stored reversal row for the same trace marks the sale as
                                // already reversed, and the reply is built with the
                                // already-refunded-or-voided response code.
                                if (transactionInfo.Where(E => E.TransactionType.Equals(MessageType.CashReversalRequest.ToString())).Count() > 0)
                                {
                                    var objAction = new ParseXmlNAction();
                                    response = objAction.ErrorFormatResponse(ParadigmStaticValue.ResponseCodeAlreadyRefundorVoid, GenericHandler.GetResourceValue("ErrorResponseMsg"));
                                }
                                else
                                {
                                    // The reversal reply mirrors the original row's amounts. Null
                                    // tax columns become 0, and the auth code is the prefix joined
                                    // to the trace; for example, a trace of 123 gives "CV123".
                                    objNewResponse = new TransactionResponseModel()
                                    {
                                        ResponseCode = ParadigmStaticValue.ResponseCode,
                                        UserID = objTransactionRequest.UserID,
                                        ApprovedOrDeclinedMessage = GenericHandler.GetResourceValue("CashApprovalMsg"),
                                        AuthCode = "CV" + objTransactionRequest.UserSystemTrace.ToString(),
                                        Date = cashTransactionTime.ToString(ParadigmStaticValue.DateFormatMMdd),
                                        Time = cashTransactionTime.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss),
                                        MerchantID = ParadigmStaticValue.MerchantIDForCash,
                                        TerminalID = ParadigmStaticValue.TeriminalIDForCash,
                                        TransactionAmount = Convert.ToDouble(transactionInfo.FirstOrDefault().TransactionAmount),
                                        SalesTax = transactionInfo.FirstOrDefault().SalesTax ?? 0,
                                        MuncipalTax = transactionInfo.FirstOrDefault().MuncipalTax ?? 0,
                                        ServiceTaxAmount = transactionInfo.FirstOrDefault().ServiceTax ?? 0,
                                        SystemTrace = transactionInfo.FirstOrDefault().SystemTrace,
                                        TransactionType = MessageType.CashReversalRequest.ToString(),
                                        PaymentMode = ParadigmStaticValue.TansactionType,
                                        PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForManual,
                                        AdditionalAmount = transactionInfo.FirstOrDefault().AdditionalAmount,
                                        InvoiceNumber = Convert.ToString(transactionInfo.FirstOrDefault().InvoiceNumber),
                                        Total = Convert.ToDouble(transactionInfo.FirstOrDefault().Total),
                                        AcquirerRefData = ParadigmStaticValue.AcuireReferenceIDOne.ToString(),
                                        FoodTransactionAmount = transactionInfo.FirstOrDefault().FoodTransactionAmount,
                                        ReducedStateTax = Convert.ToDecimal(transactionInfo.FirstOrDefault().ReducedStateTax),
                                        UserModel = UserModel
                                    };
                                    // Itemised non-taxable lines live in TicketDetail keyed by the
                                    // transaction id. When no ticket row exists, the NonTaxable
                                    // fields keep their default values.
                                    var transaction = db.TicketDetail.Where(x => x.TransactionId == transactionInfo.FirstOrDefault().TransactionID).FirstOrDefault();
                                    if (!object.Equals(transaction, null))
                                    {
                                        objNewResponse.NonTaxable1 = transaction.NonTaxable1;
                                        objNewResponse.NonTaxable2 = transaction.NonTaxable2;
                                        objNewResponse.NonTaxable3 = transaction.NonTaxable3;
                                        objNewResponse.NonTaxable4 = transaction.NonTaxable4;
                                        objNewResponse.NonTaxable5 = transaction.NonTaxable5;
                                        objNewResponse.NonTaxable1desc = transaction.NonTaxable1desc;
                                        objNewResponse.NonTaxable2desc = transaction.NonTaxable2desc;
                                        objNewResponse.NonTaxable3desc = transaction.NonTaxable3desc;
                                        objNewResponse.NonTaxable4desc = transaction.NonTaxable4desc;
                                        objNewResponse.NonTaxable5desc = transaction.NonTaxable5desc;
                                    }
                                }
                            }
                            else
                            {
                                // No stored cash row matched the user and trace, so there is
                                // nothing to reverse. The method returns at once and skips the
                                // persisting and formatting steps below.
                                var objAction = new ParseXmlNAction();
                                return response = objAction.ErrorFormatResponse("05", GenericHandler.GetResourceValue("ErrorResponseMsg"));
                            }
                        }
                        else if (objTransactionRequest.MessageType == (int)MessageTypes.CashRefundRequest)
                        {
                            // Refund path. Two cases are handled: a positive UserSystemTrace
                            // refunds a stored transaction, and otherwise the request's own
                            // amounts and rates are taxed here.
                            var orderNumber = 0;
                            var systemTrace = 0;
                            // The merchant's current trace is the default; it is replaced by the
                            // request's trace when an earlier transaction is referenced.
                            systemTrace = userInfo.SystemTrace;
                            // Left-pads the trace to six digits; for example, 42 becomes "000042".
                            var eseSystemTrace = systemTrace.ToString().PadLeft(6, '0');
                            orderNumber = userInfo.RetrievalRefNo;
                            double salesTax = 0;
                            double muncipalTax = 0;
                            double serviceTax = 0;
                            decimal serviceTaxPercent = Convert.ToDecimal(0.0);
                            int transactionId = 0;
                            double amountOfTransaction = 0;
                            decimal reducedStateTax = 0;
                            decimal foodTransactionAmount = 0;

                            // A positive trace means an earlier transaction is referenced. Its
                            // stored amounts override the request, including TransactionAmount,
                            // which is written back onto the request object.
                            if (objTransactionRequest.UserSystemTrace > 0)
                            {
                                // This picks the most recent TransactionInfo row for the user and
                                // trace. Its TransactionResponse row supplies the amount that was
                                // actually charged.
                                var transactionInfoforrefund = db.TransactionInfo.Where(p => p.UserId == objTransactionRequest.UserID
                                   && p.SystemTrace == objTransactionRequest.UserSystemTrace).OrderByDescending(p => p.TransactionDateTime).FirstOrDefault();
                                var transactionresponseforrefund = db.TransactionResponse.Where(p => p.TransactionID == transactionInfoforrefund.TransactionID).FirstOrDefault();
                                // transactionId stays 0 when no row matches. The ticket lookup
                                // further down then searches TicketDetail for id 0.
                                transactionId = object.Equals(transactionInfoforrefund, null) ? 0 : transactionInfoforrefund.TransactionID;
                                objTransactionRequest.TransactionAmount = transactionInfoforrefund.TransactionAmount ?? 0;
                                serviceTaxPercent = transactionInfoforrefund.ServiceTaxPercent;
                                muncipalTax = Convert.ToDouble(transactionInfoforrefund.MuncipalTax);
                                salesTax = Convert.ToDouble(transactionInfoforrefund.SalesTax);
                                serviceTax = Convert.ToDouble(transactionInfoforrefund.ServiceTax);
                                // A stored charged amount above zero later becomes Total directly,
                                // so the refund returns exactly what was charged rather than a
                                // recomputed sum.
                                amountOfTransaction = transactionresponseforrefund.AmountOfTransaction ?? 0;
                                systemTrace = objTransactionRequest.UserSystemTrace;
                                reducedStateTax = Convert.ToDecimal(transactionInfoforrefund.ReducedStateTax);
                                foodTransactionAmount = Convert.ToDecimal(transactionInfoforrefund.FoodTransactionAmount);
                            }
                            else /*The Amounts passed by Radio getting added to Total with Taxes.*/
                            {
                                // With no referenced transaction, the food amount and the tax
                                // inputs all come from the request.
                                foodTransactionAmount = objTransactionRequest.FoodTransactionAmount;

                                // Sales tax applies only when a state rate or amount is sent. With
                                // ManualTaxType "A" the value is used as the tax amount itself;
                                // otherwise CalculateTaxes derives it from the non-food part of
                                // the amount.
                                if (objTransactionRequest.StateTax > 0)
                                {
                                    if (objTransactionRequest.ManualTaxType.Equals("A"))
                                    {
                                        salesTax = objTransactionRequest.StateTax;
                                    }
                                    else if (objTransactionRequest.TransactionAmount - Convert.ToDouble(objTransactionRequest.FoodTransactionAmount) > 0)
                                    {
                                        salesTax = CalculateTaxes(objTransactionRequest.TransactionAmount - Convert.ToDouble(objTransactionRequest.FoodTransactionAmount), objTransactionRequest.StateTax);
                                    }
                                }

                                // Municipal tax follows the same "A" rule, but when it is derived
                                // its base is the full transaction amount, food included.
                                if (objTransactionRequest.MunicipalTax > 0)
                                {
                                    if (objTransactionRequest.ManualTaxType.Equals("A"))
                                    {
                                        muncipalTax = objTransactionRequest.MunicipalTax;
                                    }
                                    else
                                    {
                                        muncipalTax = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.MunicipalTax);
                                    }
                                }

                                // Service tax needs both the merchant flag and a positive request
                                // rate with AllowServiceTax set. This path has no merchant-rate
                                // fallback.
                                if (userInfo.IsServiceTax)
                                {
                                    if (objTransactionRequest.ServiceTax > 0 && objTransactionRequest.AllowServiceTax == true)
                                    {
                                        serviceTax = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.ServiceTax);
                                        serviceTaxPercent = Convert.ToDecimal(objTransactionRequest.ServiceTax);
                                    }
                                }
                            }

                            // The refund reply uses the refund trace in the auth code; for
                            // example, trace 77 gives "CR77". ReducedStateTax and
                            // ReducedStateTaxAmount are given the same value.
                            objNewResponse = new TransactionResponseModel()
                            {
                                ResponseCode = ParadigmStaticValue.ResponseCode,
                                UserID = objTransactionRequest.UserID,
                                ApprovedOrDeclinedMessage = GenericHandler.GetResourceValue("CashApprovalMsg"),
                                AuthCode = "CR" + systemTrace.ToString(),
                                Date = cashTransactionTime.ToString(ParadigmStaticValue.DateFormatMMdd),
                                Time = cashTransactionTime.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss),
                                MerchantID = ParadigmStaticValue.MerchantIDForCash,
                                TerminalID = ParadigmStaticValue.TeriminalIDForCash,
                                TransactionAmount = Convert.ToDouble(objTransactionRequest.TransactionAmount),
                                SalesTax = salesTax,
                                MuncipalTax = muncipalTax,
                                SystemTrace = systemTrace,
                                ServiceTaxAmount = serviceTax,
                                TransactionType = MessageType.CashRefundRequest.ToString(),
                                PaymentMode = ParadigmStaticValue.TansactionType,
                                PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForManual,
                                AdditionalAmount = objNewResponse.AdditionalAmount,
                                AcquirerRefData = ParadigmStaticValue.AcuireReferenceIDOne.ToString(),
                                ReducedStateTax = reducedStateTax,
                                ReducedStateTaxAmount = reducedStateTax,
                                FoodTransactionAmount = foodTransactionAmount,
                                UserModel = UserModel
                            };

                            // Fetches the ticket row for the referenced transaction, or for id 0
                            // when none was referenced, so that itemised non-taxable lines are
                            // copied into the refund reply.
                            var transaction = db.TicketDetail.Where(x => x.TransactionId == transactionId).FirstOrDefault();
                            if (!object.Equals(transaction, null))
                            {
                                objNewResponse.NonTaxable1 = transaction.NonTaxable1;
                                objNewResponse.NonTaxable2 = transaction.NonTaxable2;
                                objNewResponse.NonTaxable3 = transaction.NonTaxable3;
                                objNewResponse.NonTaxable4 = transaction.NonTaxable4;
                                objNewResponse.NonTaxable5 = transaction.NonTaxable5;
                                objNewResponse.NonTaxable1desc = transaction.NonTaxable1desc;
                                objNewResponse.NonTaxable2desc = transaction.NonTaxable2desc;
                                objNewResponse.NonTaxable3desc = transaction.NonTaxable3desc;
                                objNewResponse.NonTaxable4desc = transaction.NonTaxable4desc;
                                objNewResponse.NonTaxable5desc = transaction.NonTaxable5desc;
                            }

                            // Total is the stored charged amount when one is known. Otherwise it
                            // is summed from the parts; for example, 10 + 0.70 sales + 0.20
                            // municipal + 0 service + 1.50 non-taxable + 0 reduced gives 12.40.
                            objNewResponse.Total = amountOfTransaction > 0 ? amountOfTransaction : objNewResponse.TransactionAmount + objNewResponse.SalesTax + objNewResponse.MuncipalTax
                                + serviceTax + objNewResponse.NonTaxable1 + objNewResponse.NonTaxable2 + objNewResponse.NonTaxable3 + objNewResponse.NonTaxable4 + objNewResponse.NonTaxable5
                                + Convert.ToDouble(objNewResponse.ReducedStateTax);
                        }
                        else
                        {
                            // Sale path, which also serves RestSaleCompletion requests that
                            // complete an earlier stored sale.
                            var orderNumber = 0;
                            var systemTrace = 0;
                            systemTrace = userInfo.SystemTrace;
                            // The padded trace and the merchant's retrieval reference number are
                            // combined by SetRetrievalRefNumber into the OrderNumber further down.
                            var eseSystemTrace = systemTrace.ToString().PadLeft(6, '0');
                            orderNumber = userInfo.RetrievalRefNo;
                            double salesTax = 0;
                            double muncipalTax = 0;

                            // Taxes are computed only when the merchant has taxes enabled and the
                            // request allows lotto generation. Otherwise sales and municipal tax
                            // stay 0 here.
                            if (userInfo.IsTaxesEnables && objTransactionRequest.AllowLotoGeneration)
                            {
                                // Requests of a TalriVik type use the ReturnTax rules, which see
                                // the whole request and user record. Other requests apply the
                                // merchant's flat sales and municipal rates through
                                // CalculateTaxes.
                                if (IsTalriVikRequest((TalriVikEncodedFunction)objTransactionRequest.TalriVikRequesttype))
                                {
                                    var SalesResp = ReturnTax.GetStateTax(objTransactionRequest, userInfo, objTransactionRequest.TransactionAmount);
                                    salesTax = SalesResp.salesTaxAmount;
                                    var Municipal = ReturnTax.GetMunicipalTax(objTransactionRequest, userInfo, objTransactionRequest.TransactionAmount);
                                    muncipalTax = Municipal.MunicipalTaxAmount;


                                    var reduceTaxResp = ReturnTax.GetReduceTax(objTransactionRequest, userInfo);
                                    // The reduced tax is rounded half away from zero to two
                                    // places; for example, 2.345 becomes 2.35. It is stored on the
                                    // request because the reply initializer reads it from there.
                                    objTransactionRequest.ReducedStateTax = Math.Round(Convert.ToDecimal(reduceTaxResp.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                                    objTransactionRequest.ReducedStateTaxAmount = Math.Round(Convert.ToDecimal(reduceTaxResp.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    salesTax = CalculateTaxes(objTransactionRequest.TransactionAmount, userInfo.SaleTax);
                                    muncipalTax = CalculateTaxes(objTransactionRequest.TransactionAmount, userInfo.MunicipalTaxs);
                                }
                            }

                            double serviceTax = 0;
                            decimal serviceTaxPercent = Convert.ToDecimal(0.0);
                            // For service-tax merchants, a positive request rate with
                            // AllowServiceTax set takes precedence. Otherwise the merchant's own
                            // service tax rate applies, so the tax is never skipped for these
                            // merchants.
                            if (userInfo.IsServiceTax)
                            {
                                if (objTransactionRequest.ServiceTax > 0 && objTransactionRequest.AllowServiceTax == true)
                                {
                                    serviceTax = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.ServiceTax);
                                    serviceTaxPercent = Convert.ToDecimal(objTransactionRequest.ServiceTax);

                                }
                                else
                                {
                                    serviceTax = CalculateTaxes(objTransactionRequest.TransactionAmount, userInfo.ServiceTax);
                                    serviceTaxPercent = Convert.ToDecimal(userInfo.ServiceTax);
                                }
                            }
                            // The newest stored row for the user and trace is read for every sale,
                            // but its fields are used only when RestSaleCompletion is non-zero. In
                            // that case the lookup must find a row, because its fields are read
                            // without a null check.
                            var transactionInfo = db.TransactionInfo.Where(p => p.UserId.Equals(objTransactionRequest.UserID)
                                   && p.SystemTrace.Equals(objTransactionRequest.UserSystemTrace)).OrderByDescending(p => p.TransactionDateTime).ToList().FirstOrDefault();
                            // RestSaleCompletion equal to 0 means a new sale: computed taxes, no
                            // server id, zero tip, a null auth code and the request amounts. A
                            // non-zero value copies amounts and taxes from the stored row and adds
                            // the server id and tip from the request.
                            objNewResponse = new TransactionResponseModel()
                            {
                                ResponseCode = ParadigmStaticValue.ResponseCode,
                                UserID = objTransactionRequest.UserID,
                                ApprovedOrDeclinedMessage = objTransactionRequest.RestSaleCompletion.Equals(0)
                                                            ? GenericHandler.GetResourceValue("DebitBillmsg") : GenericHandler.GetResourceValue("CashApprovalMsg"),
                                SeverId = objTransactionRequest.RestSaleCompletion.Equals(0) ? "" : Convert.ToString(objTransactionRequest.ServerId),
                                TipAmount = objTransactionRequest.RestSaleCompletion.Equals(0)
                                            ? 0 : Convert.ToDouble(objTransactionRequest.TipAmount),
                                AuthCode = objTransactionRequest.RestSaleCompletion.Equals(0)
                                           ? null : "C" + transactionInfo.SystemTrace + 1,
                                Date = cashTransactionTime.ToString(ParadigmStaticValue.DateFormatMMdd),
                                Time = cashTransactionTime.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmssffffff),
                                Host = GenericHandler.GetResourceValue("Host"),
                                MerchantID = ParadigmStaticValue.MerchantIDForCash,
                                TerminalID = ParadigmStaticValue.TeriminalIDForCash,
                                TransactionAmount = objTransactionRequest.RestSaleCompletion.Equals(0)
                                                    ? Convert.ToDouble(objTransactionRequest.TransactionAmount) : Convert.ToDouble(transactionInfo.TransactionAmount),
                                SalesTax = objTransactionRequest.RestSaleCompletion.Equals(0) ? salesTax : Convert.ToDouble(transactionInfo.SalesTax),
                                MuncipalTax = objTransactionRequest.RestSaleCompletion.Equals(0) ? muncipalTax : Convert.ToDouble(transactionInfo.MuncipalTax),
                                SystemTrace = systemTrace,
                                OrderNumber = SetRetrievalRefNumber(orderNumber, eseSystemTrace, ParadigmStaticValue.DefaultSystemTrace),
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
                                ServiceTaxPercent = objTransactionRequest.RestSaleCompletion.Equals(0) ? serviceTaxPercent : transactionInfo.ServiceTaxPercent,
                                ServiceTaxAmount = objTransactionRequest.RestSaleCompletion.Equals(0) ? serviceTax : Convert.ToDouble(transactionInfo.ServiceTax),
                                ReducedStateTax = objTransactionRequest.RestSaleCompletion.Equals(0) ? Convert.ToDecimal(objTransactionRequest.ReducedStateTax) : Convert.ToDecimal(transactionInfo.ReducedStateTax),
                                ReducedStateTaxAmount = objTransactionRequest.RestSaleCompletion.Equals(0) ? Convert.ToDecimal(objTransactionRequest.ReducedStateTax) : Convert.ToDecimal(transactionInfo.ReducedStateTax),
                                FoodTransactionAmount = objTransactionRequest.RestSaleCompletion.Equals(0) ? Convert.ToDecimal(objTransactionRequest.FoodTransactionAmount) : Convert.ToDecimal(transactionInfo.FoodTransactionAmount),
                                UserModel = UserModel
                            };

                            // Total is settled in one of three ways: by automatic tax splitting,
                            // by summing the parts of a new sale, or by adding the tip to a
                            // completed sale's stored total.
                            if (objTransactionRequest.RestSaleCompletion.Equals(0))
                            {
                                // The conditional operator binds last, so a null
                                // IsTaxAutoCalculate means false. Otherwise both
                                // IsTaxAutoCalculate being true and AllowLotoGeneration are
                                // required.
                                if (userInfo.IsTaxAutoCalculate == null ? false : userInfo.IsTaxAutoCalculate == true && objTransactionRequest.AllowLotoGeneration)
                                {
                                    // Each CalculateTaxes helper fills six slots read back below:
                                    // sales, municipal, service, reduced state tax, the amount
                                    // before tax, and the food amount.
                                    double[] taxes = new double[6];

                                    // Without service tax, 0 is passed as the service rate. The
                                    // helper is then chosen by the food share: no food, all food,
                                    // or a mix of food and non-food.
                                    if (!userInfo.IsServiceTax)
                                    {
                                        // A zero food amount means only the standard sales rate
                                        // applies, with no reduced state rate.
                                        if (objTransactionRequest.FoodTransactionAmount == 0)
                                        {
                                            taxes = WCFPelbeTo.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0, userInfo.MunicipalTaxs,
                                                                                                                  userInfo.SaleTax, objTransactionRequest.TransactionAmount);
                                        }
                                        else if (objTransactionRequest.TransactionAmount - Convert.ToDouble(objTransactionRequest.FoodTransactionAmount) == 0)
                                        {
                                            taxes = WCFPelbeTo.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0, userInfo.MunicipalTaxs,
                                                                                                                 Convert.ToDouble(userInfo.ReducedStateTax), Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                        }
                                        else
                                        {
                                            taxes = WCFPelbeTo.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0, userInfo.MunicipalTaxs,
                                                                                                                           userInfo.SaleTax, objTransactionRequest.TransactionAmount,
                                                                                                                           Convert.ToDouble(userInfo.ReducedStateTax), Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                        }
                                    }
                                    else
                                    {
                                        // Same three-way choice by food share, with the merchant's
                                        // service tax rate passed in as the first argument.
                                        if (objTransactionRequest.FoodTransactionAmount == 0)
                                        {
                                            taxes = WCFPelbeTo.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(userInfo.ServiceTax, userInfo.MunicipalTaxs,
                                                                                                userInfo.SaleTax, objTransactionRequest.TransactionAmount);
                                        }
                                        else if (objTransactionRequest.TransactionAmount - Convert.ToDouble(objTransactionRequest.FoodTransactionAmount) == 0)
                                        {
                                            taxes = WCFPelbeTo.Utility.CalculateTaxes.calculateTaxForFoodAmount(userInfo.ServiceTax, userInfo.MunicipalTaxs,
                                                                                            Convert.ToDouble(userInfo.ReducedStateTax), Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                        }
                                        else
                                        {
                                            taxes = WCFPelbeTo.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(userInfo.ServiceTax, userInfo.MunicipalTaxs,
                                                                                                       userInfo.SaleTax, objTransactionRequest.TransactionAmount,
                                                                                                       Convert.ToDouble(userInfo.ReducedStateTax), Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                        }
                                    }

                                    objNewResponse.SalesTax = taxes[0]; // returning updated SalesTax Amount
                                    objNewResponse.MuncipalTax = taxes[1];
                                    objNewResponse.ServiceTaxAmount = taxes[2];
                                    // A zero reduced amount is written as 0 directly, without
                                    // going through a conversion. Both reduced-tax fields always
                                    // carry the same value.
                                    objNewResponse.ReducedStateTax = taxes[3] == 0 ? 0 : Convert.ToDecimal(taxes[3]);
                                    objNewResponse.ReducedStateTaxAmount = taxes[3] == 0 ? 0 : Convert.ToDecimal(taxes[3]);
                                    objNewResponse.TransactionAmount = taxes[4];
                                    objNewResponse.FoodTransactionAmount = Convert.ToDecimal(taxes[5]);
                                    // In auto-calculate mode the request amount is taken as
                                    // tax-inclusive. The six slots break it into parts, and Total
                                    // keeps the amount that was sent.
                                    objNewResponse.Total = objTransactionRequest.TransactionAmount; // returning TotalAmount ,which will remain constant
                                }
                                else
                                {
                                    // Without auto-calculation, taxes are added on top of the
                                    // amount; for example, 10 + 0.70 + 0.20 + 0.50 + 0 gives
                                    // 11.40.
                                    objNewResponse.Total = objNewResponse.TransactionAmount + objNewResponse.SalesTax + objNewResponse.MuncipalTax
                                    + objNewResponse.ServiceTaxAmount + Convert.ToDouble(objNewResponse.ReducedStateTax);
                                }
                            }
                            else
                            {
                                // A completed sale keeps the stored total and adds the tip; for
                                // example, a stored 25.00 plus a 4.00 tip gives 29.00.
                                objNewResponse.Total = Convert.ToDouble(transactionInfo.Total) + Convert.ToDouble(objNewResponse.TipAmount);
                            }
                            // For a TalriVik sale, itemised non-taxable lines and the request type
                            // come from the request rather than from TicketDetail.
                            if (objTransactionRequest.TalriVikRequesttype.Equals((int)TalriVikEncodedFunction.TalriVikSale))
                            {
                                objNewResponse.NonTaxable1 = objTransactionRequest.NonTaxable1;
                                objNewResponse.NonTaxable2 = objTransactionRequest.NonTaxable2;
                                objNewResponse.NonTaxable3 = objTransactionRequest.NonTaxable3;
                                objNewResponse.NonTaxable4 = objTransactionRequest.NonTaxable4;
                                objNewResponse.NonTaxable5 = objTransactionRequest.NonTaxable5;
                                objNewResponse.NonTaxable1desc = objTransactionRequest.NonTaxable1desc;
                                objNewResponse.NonTaxable2desc = objTransactionRequest.NonTaxable2desc;
                                objNewResponse.NonTaxable3desc = objTransactionRequest.NonTaxable3desc;
                                objNewResponse.NonTaxable4desc = objTransactionRequest.NonTaxable4desc;
                                objNewResponse.NonTaxable5desc = objTransactionRequest.NonTaxable5desc;
                                objNewResponse.TalriVikRequesttype = objTransactionRequest.TalriVikRequesttype;
                                // Only a new sale adds the non-taxable lines to Total. A
                                // completion's stored total already includes them, and adding them
                                // again would count them twice.
                                if (objTransactionRequest.RestSaleCompletion.Equals(0))
                                {
                                    objNewResponse.Total = objNewResponse.Total + objTransactionRequest.NonTaxable1 +
                                     objTransactionRequest.NonTaxable2 + objTransactionRequest.NonTaxable3 +
                                     objTransactionRequest.NonTaxable4 + objTransactionRequest.NonTaxable5;
                                }
                            }
                        }
                        // Every non-void path is persisted and formatted. A cash void gets the
                        // already-refunded-or-voided error reply instead.
                        if (objTransactionRequest.MessageType != (int)MessageTypes.CashVoidRequest)
                        {
                            objNewResponse.DeviceSerialNo = objTransactionRequest.DeviceSerialNo;
                            objNewResponse.DeviceModel = objTransactionRequest.DeviceModel;
                            objNewResponse.CardIssuer = "CASH";
                            // Lotto generation defaults to on and is switched off only when the
                            // request explicitly sets AllowLotoGeneration to false.
                            objNewResponse.AllowLotoGeneration = true;
                            if (!object.Equals(objTransactionRequest.AllowLotoGeneration, null) && (objTransactionRequest.AllowLotoGeneration == false))
                                objNewResponse.AllowLotoGeneration = false;
                            GenerateLotoUpdateTransaction objGenerateLotoUpdateTransaction = new GenerateLotoUpdateTransaction();
                            // The model returned here replaces objNewResponse. The TransactionID
                            // and RetrievalRefNo read below come from it, so this call has to
                            // happen before the response row is built.
                            objNewResponse = objGenerateLotoUpdateTransaction.UpdateTransactionNAssignLotto(objNewResponse);

                            // The response row links to the transaction through TransactionID and
                            // records Total as the charged amount, which later refund lookups read
                            // back as AmountOfTransaction.
                            TransactionResponse objUpdateTransactionReq = new TransactionResponse();
                            objUpdateTransactionReq.TransactionID = objNewResponse.TransactionID;
                            objUpdateTransactionReq.ResponseType = "CashSale";
                            objUpdateTransactionReq.AmountOfTransaction = objNewResponse.Total;
                            objUpdateTransactionReq.SystemTrace = Convert.ToString(objNewResponse.SystemTrace);
                            objUpdateTransactionReq.RetrievalRefNo = objNewResponse.RetrievalRefNo;
                            db.TransactionResponse.Add(objUpdateTransactionReq);

                            // These fields are set on the same tracked object before SaveChanges
                            // runs, so they are written together with the rest of the row.
                            objUpdateTransactionReq.AuthCode = objNewResponse.AuthCode;
                            objUpdateTransactionReq.ResponseCode = objNewResponse.ResponseCode;
                            objUpdateTransactionReq.TerminalId = objNewResponse.TerminalID;
                            db.TransactionResponse.Add(objUpdateTransactionReq);
                            
                            db.SaveChanges();

                            ISO8583Response isoResponObj = new ISO8583Response();
                            // The amount becomes twelve digits with no decimal point. For example,
                            // a formatted value of "12.50" becomes "1250" and is then padded to
                            // "000000001250".
                            string actualAmount = string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objNewResponse.Total);
                            actualAmount = actualAmount.Replace(".", "");
                            actualAmount = actualAmount.PadLeft(12, '0');
                            isoResponObj.AmountOfTransaction = actualAmount;
                            // The merchant address and zip code are joined as "Address (ZipCode)"
                            // for display in the formatted reply.
                            string addressAndZipcode = Convert.ToString(userInfo.Address) + " (" + Convert.ToString(userInfo.MerchantZipCode) + ")";
                            objNewResponse.UserAddress = addressAndZipcode;
                            ResponseHandler responseHandler = new ResponseHandler();
                            response = responseHandler.FormatResponse(objNewResponse, isoResponObj);
                        }
                        else
                        {
                            var objAction = new ParseXmlNAction();
                            response = objAction.ErrorFormatResponse(ParadigmStaticValue.ResponseCodeAlreadyRefundorVoid, GenericHandler.GetResourceValue("ErrorResponseMsg"));
                        }
                    }
                }
              
                // The end trace is written only when no exception has reached the catch block.
                GenericHandler.CreateFunctionEndTrace("saveCashTransaction");
            }
            catch (Exception exception)
            {
                ErrorLogging.LogError(exception);
            }
            return response;

        }     
    }
}
