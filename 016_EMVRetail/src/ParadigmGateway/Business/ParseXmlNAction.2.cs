/*
 * Handles one cash request for a user and turns it into a formatted response string. Message type
 * 23 reverses an earlier cash sale found by the request's system trace. Type 24 builds a refund,
 * either from a stored sale or from freshly computed taxes. Any other type is priced as a new cash
 * sale, and its tax handling depends on the request source and the device model. A single data
 * context serves every database read. Every priced path then meets one shared tail, which sets the
 * lottery flag, may reset the total, passes the response to GenerateLotoUpdateTransaction and
 * formats it with an ISO8583Response amount through ResponseHandler. Exceptions are logged, and
 * the string built so far is returned.
 */
using System;
using EMVRetail.Entities;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System.Web.Configuration;
using ElvaDor.Utility;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Data.SqlClient;
using EMVRetail.Business;
using System.Xml.Serialization;
using System.Linq;

namespace ParadigmGateway.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// Returns the formatted response, an error-format string, or an empty string when no user
        /// list comes back or an exception is caught first. The request object is changed along the
        /// way: MessageType may become 25, and TransactionAmount, the tax fields and
        /// AllowLotoGeneration may be overwritten, so a caller reading it afterwards sees those
        /// values.
        /// </summary>
        private static string saveCashTransaction(TransactionRequest objTransactionRequest)
        {
            // Only the two error responses and the final formatter assign this, so any path that
            // stops before them leaves the caller with an empty string.
            string responseString = string.Empty;
            try
            {
                StringBuilder stringBuilder = new StringBuilder();
                // The start trace records the request as text, through
                // StringBuilder.Append(object), which uses the request's ToString output.
                stringBuilder.Append("objTransactionRequest : ");
                stringBuilder.Append(objTransactionRequest);
                stringBuilder.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace("saveCashTransaction", stringBuilder.ToString());
                // Placeholder response. Each branch below either replaces it with a new model or
                // fills its tax and total fields, and the refund path reads those fields back when
                // it rebuilds the model.
                TransactionResponseModel objResponse = new TransactionResponseModel();
                // One context serves the user details, the TransactionInfo queries and the User
                // row read before lottery assignment. It is disposed when the block exits,
                // including on the early error return.
                using (EMVRetailParadigmDataContext context = new EMVRetailParadigmDataContext())
                {
                    List<UserModel> objUser = new List<UserModel>();
                    // The first entry of this list supplies the per-user settings used for
                    // pricing: tax switches and rates, system trace, retrieval reference number
                    // and address.
                    objUser = GetUserDetails(objTransactionRequest.UserID, context);
                    objResponse.UserModel = objUser;
                    // When no list comes back, the whole pricing block is skipped and the method
                    // returns an empty string after the end trace.
                    if (objUser != null)
                    {
                        var objfirstUser = objUser.FirstOrDefault();
                        // Captured once, so the Date and Time fields of whichever response is
                        // built below come from the same UTC instant.
                        DateTime objDate = DateTime.UtcNow;
                        // Type 23 reverses an earlier cash sale, identified by the request's
                        // UserSystemTrace.
                        if (objTransactionRequest.MessageType == 23)
                        {
                            // Stored TransactionType values are compared as enum names, so the
                            // filter uses the names of Cash and CashReversalRequest.
                            string[] transactionTypeCash = { MessageType.Cash.ToString(), MessageType.CashReversalRequest.ToString() };
                            // The query sorts newest first and does not run here. Each later
                            // ToList, Count or FirstOrDefault runs it against the database.
                            var objLastTransactionDetails = context.TransactionInfo.Where(p => p.UserId == objTransactionRequest.UserID && p.SystemTrace == objTransactionRequest.UserSystemTrace
                                               && transactionTypeCash.Contains(p.TransactionType)).OrderByDescending(p => p.TransactionDateTime);
                            // No cash sale or reversal with this user and trace means there is
                            // nothing to reverse, and the method ends with the 05 error below.
                            if (objLastTransactionDetails.ToList().Count() > 0)
                            {
                                // check whether last transaction is reversal
                                if (objLastTransactionDetails.Where(E => E.TransactionType.Equals(MessageType.CashReversalRequest.ToString())).Count() > 0)
                                {
                                    // Setting 25 marks the trace as already reversed: no response
                                    // is built here, and the shared tail returns the
                                    // already-refunded-or-void error instead. The check covers
                                    // every matching row, not just the newest, so any earlier
                                    // reversal for the trace blocks a second one.
                                    objTransactionRequest.MessageType = 25;
                                }
                                else
                                {
                                    // With no reversal among the matches, the newest row is the
                                    // cash sale itself. The reversal echoes its amounts, taxes,
                                    // trace, invoice and total unchanged and only labels the type
                                    // CashReversalRequest, so it carries exactly the figures
                                    // stored for the sale.
                                    objResponse = new TransactionResponseModel
                                    {
                                        ResponseCode = ParadigmStaticValue.ResponseCode,
                                        UserID = objTransactionRequest.UserID,
                                        ApprovedOrDeclinedMessage = GenericHandler.GetResourceValue("CashApprovalMsg"),
                                        AuthCode = ParadigmStaticValue.AuthCode,
                                        Date = objDate.ToString(ParadigmStaticValue.DateFormatMMdd),
                                        Time = objDate.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss),
                                        MerchantID = ParadigmStaticValue.MerchantIDForCash,
                                        TerminalID = ParadigmStaticValue.TeriminalIDForCash,
                                        TransactionAmount = Convert.ToDouble(objLastTransactionDetails.FirstOrDefault().TransactionAmount),
                                        SalesTax = Convert.ToDouble(objLastTransactionDetails.FirstOrDefault().SalesTax),
                                        MuncipalTax = Convert.ToDouble(objLastTransactionDetails.FirstOrDefault().MuncipalTax),
                                        ServiceTaxAmount = Convert.ToDouble(objLastTransactionDetails.FirstOrDefault().ServiceTax),
                                        SystemTrace = objLastTransactionDetails.FirstOrDefault().SystemTrace,
                                        TransactionType = MessageType.CashReversalRequest.ToString(),
                                        PaymentMode = ParadigmStaticValue.TansactionType,
                                        PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForManual,
                                        AdditionalAmount = 0.0,
                                        InvoiceNumber = Convert.ToString(objLastTransactionDetails.FirstOrDefault().InvoiceNumber),
                                        NonTaxableAmount = Convert.ToDouble(objLastTransactionDetails.FirstOrDefault().NonTaxableTransAmount),
                                        ReducedStateTax = Convert.ToDecimal(objLastTransactionDetails.FirstOrDefault().ReducedStateTax),
                                        FoodTransactionAmount = objLastTransactionDetails.FirstOrDefault().FoodTransactionAmount,
                                        Total = Convert.ToDouble(objLastTransactionDetails.FirstOrDefault().Total),
                                    };
                                }
                            }
                            else
                            {
                                // ErrorFormatResponse is an instance method, so this static method
                                // creates an instance just to call it. Returning here skips the
                                // end trace.
                                ParseXmlNAction objparseRequest = new ParseXmlNAction();
                                responseString = objparseRequest.ErrorFormatResponse("05", GenericHandler.GetResourceValue("ErrorResponseMsg"));
                                return responseString;
                            }
                        }
                        else
                        {
                            // Type 24 is a cash refund.
                            if (objTransactionRequest.MessageType == 24)
                            {
                                int systemtrace = 0;
                                // The default trace is the user's stored one. It is replaced by
                                // the request's trace when the refund refers to an earlier sale.
                                systemtrace = Convert.ToInt32(objfirstUser.SystemTrace);
                                // Tax amounts and percentages start at zero and stay there for any
                                // tax the branches below do not compute.
                                double salesTaxAmount = 0.0,
                                    municipalTaxAmount = 0.0;
                                decimal stateTaxPercent = 0.000M,
                                    munciTaxPercent = 0.000M,
                                    serviceTaxPercent = 0.000M;
                                // A positive UserSystemTrace ties the refund to a stored sale
                                // whose figures are reused. Zero or a negative value prices the
                                // refund as if it were a new sale.
                                if (objTransactionRequest.UserSystemTrace > 0)
                                {
                                  
                                    // Takes the newest Cash row for this user and trace; reversal
                                    // rows are not considered here.
                                    var objLastTransactionDetails = context.TransactionInfo.Where(p => p.UserId == objTransactionRequest.UserID && p.SystemTrace == objTransactionRequest.UserSystemTrace && p.TransactionType.Equals(MessageType.Cash.ToString())).OrderByDescending(p => p.TransactionDateTime).FirstOrDefault();
                                    // The request's amount is overwritten with the stored one, so
                                    // a refund of a referenced sale uses the original amount
                                    // whatever the device sent.
                                    objTransactionRequest.TransactionAmount = objLastTransactionDetails.TransactionAmount ?? 0.0;
                                    stateTaxPercent = Convert.ToDecimal(objLastTransactionDetails.StateTaxPercent);
                                    munciTaxPercent = Convert.ToDecimal(objLastTransactionDetails.MunicipalTaxPercent);
                                    // ServiceTaxPercent is assigned directly, while the state and
                                    // municipal percentages go through Convert.ToDecimal.
                                    serviceTaxPercent = objLastTransactionDetails.ServiceTaxPercent;
                                    objResponse.MuncipalTax = Convert.ToDouble(objLastTransactionDetails.MuncipalTax);
                                    objResponse.SalesTax = Convert.ToDouble(objLastTransactionDetails.SalesTax);
                                    objResponse.ServiceTaxAmount = Convert.ToDouble(objLastTransactionDetails.ServiceTax);
                                    // The refund now carries the request's trace in place of the
                                    // user's stored counter.
                                    systemtrace = objTransactionRequest.UserSystemTrace;
                                    objResponse.ReducedStateTax = Convert.ToDecimal(objLastTransactionDetails.ReducedStateTax);
                                    // The stored non-taxable and food amounts are copied onto the
                                    // request, because the rebuilt refund response below takes
                                    // them from the request.
                                    objTransactionRequest.TransAmtWithoutTax = Convert.ToDouble(objLastTransactionDetails.NonTaxableTransAmount);
                                    objTransactionRequest.FoodTransactionAmount = objLastTransactionDetails.FoodTransactionAmount;
                                    // Total adds the base amount, every tax and the non-taxable
                                    // part. For example, 10.00 + 0.60 sales + 0.20 municipal + 0
                                    // non-taxable + 0 service + 0 reduced gives 10.80.
                                    objResponse.Total = objTransactionRequest.TransactionAmount + objResponse.SalesTax + objResponse.MuncipalTax + objTransactionRequest.TransAmtWithoutTax + objResponse.ServiceTaxAmount + Convert.ToDouble(objResponse.ReducedStateTax);
                                }
                                else
                                {
                                    // State, municipal and reduced taxes come from ReturnTax only
                                    // when the user has taxes enabled and the request still allows
                                    // lottery generation; otherwise they stay zero. The reduced
                                    // amount is written to both ReducedStateTax and
                                    // ReducedStateTaxAmount on the request.
                                    if (objfirstUser.IsTaxesEnables == true && objTransactionRequest.AllowLotoGeneration)
                                    {
                                        StateTaxModel objStateTax = ReturnTax.GetStateTax(objTransactionRequest, objfirstUser, objTransactionRequest.TransactionAmount);
                                        salesTaxAmount = objStateTax.salesTaxAmount;
                                        stateTaxPercent = objStateTax.stateTaxPercent;
                                        MunicipalTaxModel objMuncipalTax = ReturnTax.GetMunicipalTax(objTransactionRequest, objfirstUser, objTransactionRequest.TransactionAmount);
                                        municipalTaxAmount = objMuncipalTax.MunicipalTaxAmount;
                                        munciTaxPercent = objMuncipalTax.MunicipalTaxPercent;
                                        ReduceTaxModel objReduceTax = ReturnTax.GetReduceTax(objTransactionRequest, objfirstUser);
                                        objTransactionRequest.ReducedStateTax = Convert.ToDecimal(objReduceTax.reducedTaxAmount);
                                        objTransactionRequest.ReducedStateTaxAmount = Convert.ToDecimal(objReduceTax.reducedTaxAmount);
                                    }

                                    double serviceTaxAmount = 0.0;
                                    // Service tax applies only to users with IsServiceTax set. A
                                    // positive rate on the request wins when the request allows
                                    // service tax; otherwise the user's own rate is used. The
                                    // chosen rate is also the reported percentage.
                                    if (objfirstUser.IsServiceTax)
                                    {
                                        if (objTransactionRequest.ServiceTax > 0 && objTransactionRequest.AllowServiceTax)
                                        {
                                            // This CalculateTaxes call takes the amount and a
                                            // rate. It is a method call, distinct from the ElvaDor
                                            // CalculateTaxes class used further down.
                                            serviceTaxAmount = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.ServiceTax);
                                            serviceTaxPercent = Convert.ToDecimal(objTransactionRequest.ServiceTax);
                                        }
                                        else
                                        {
                                            serviceTaxAmount = CalculateTaxes(objTransactionRequest.TransactionAmount, objfirstUser.ServiceTax);
                                            serviceTaxPercent = Convert.ToDecimal(objfirstUser.ServiceTax);
                                        }
                                    }

                                    // A missing IsTaxAutoCalculate setting counts as false.
                                    bool? IsTaxAutoCalculate = (objfirstUser.IsTaxAutoCalculate == null) ? false : objfirstUser.IsTaxAutoCalculate;
                                    // Auto-calculation replaces the separately computed taxes with
                                    // one call to an ElvaDor CalculateTaxes helper. The helper is
                                    // chosen by whether service tax is on and by how much of the
                                    // amount is food.
                                    if ((IsTaxAutoCalculate == true) && (objTransactionRequest.AllowLotoGeneration))
                                    {
                                        // The six-slot array is overwritten by whichever helper
                                        // the branches below pick.
                                        double[] objcalTotalTaxes = new double[6];
                                        // With service tax off, 0.0 is passed as the service rate
                                        // to each helper in this group.
                                        if (objfirstUser.IsServiceTax == false)
                                        {
                                            // Food split: a food amount of 0 picks the non-food
                                            // helper. An amount equal to the food amount (20.00
                                            // with 20.00 food) picks the food-only helper, and
                                            // anything between (20.00 with 5.00 food) picks the
                                            // mixed helper. The equality is an exact double
                                            // comparison.
                                            if (objTransactionRequest.FoodTransactionAmount == 0)
                                            {
                                                objcalTotalTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0.0,
                                                  objfirstUser.MunicipalTaxs,
                                                  objfirstUser.SaleTax, objTransactionRequest.TransactionAmount);
                                            }
                                            else if ((objTransactionRequest.TransactionAmount - Convert.ToDouble(objTransactionRequest.FoodTransactionAmount)) == 0)
                                            {
                                                objcalTotalTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0.0,
                                                    objfirstUser.MunicipalTaxs,
                                                    Convert.ToDouble(objfirstUser.ReducedStateTax),
                                                    Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                            }
                                            else
                                            {
                                                objcalTotalTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0.0,
                                                    objfirstUser.MunicipalTaxs,
                                                    objfirstUser.SaleTax, objTransactionRequest.TransactionAmount,
                                                    Convert.ToDouble(objfirstUser.ReducedStateTax),
                                                    Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));

                                            }
                                        }
                                        else
                                        {
                                            // With service tax on, the user's ServiceTax rate is
                                            // passed here, not the request rate chosen above.
                                            if (objTransactionRequest.FoodTransactionAmount == 0)
                                            {
                                                objcalTotalTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(objfirstUser.ServiceTax,
                                   objfirstUser.MunicipalTaxs,
                                  objfirstUser.SaleTax,
                                  objTransactionRequest.TransactionAmount);
                                            }
                                            else if ((objTransactionRequest.TransactionAmount - Convert.ToDouble(objTransactionRequest.FoodTransactionAmount)) == 0)
                                            {
                                                objcalTotalTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(objfirstUser.ServiceTax,
                                                 objfirstUser.MunicipalTaxs,
                                                 Convert.ToDouble(objfirstUser.ReducedStateTax), Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                            }
                                            else
                                            {
                                                objcalTotalTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(objfirstUser.ServiceTax,
                                                   objfirstUser.MunicipalTaxs,
                                                   objfirstUser.SaleTax, objTransactionRequest.TransactionAmount,
                                                   Convert.ToDouble(objfirstUser.ReducedStateTax),
                                                   Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));

                                            }
                                        }

                                        // Helper results are read by position: 0 sales tax, 1
                                        // municipal tax, 2 service tax, 3 reduced state tax, 4
                                        // transaction amount, 5 food amount.
                                        objResponse.SalesTax = objcalTotalTaxes[0];
                                        objResponse.MuncipalTax = objcalTotalTaxes[1];
                                        objResponse.ServiceTaxAmount = objcalTotalTaxes[2];
                                        // A zero reduced tax is stored as a literal 0 and does not
                                        // go through Convert.ToDecimal.
                                        objResponse.ReducedStateTax = objcalTotalTaxes[3] == 0 ? 0 : Convert.ToDecimal(objcalTotalTaxes[3]);
                                        objResponse.TransactionAmount = objcalTotalTaxes[4];
                                        objResponse.FoodTransactionAmount = Convert.ToDecimal(objcalTotalTaxes[5]);
                                        // Total is the entered amount plus the NonTaxableAmount of
                                        // this placeholder response, which this path does not
                                        // assign, so the computed taxes are not added on top of
                                        // the entered amount.
                                        objResponse.Total = objTransactionRequest.TransactionAmount + objResponse.NonTaxableAmount;
                                    }
                                    else
                                    {
                                        // Without auto-calculation, the separately computed
                                        // amounts are used and added on top of the entered amount
                                        // in Total.
                                        objResponse.SalesTax = salesTaxAmount;
                                        objResponse.MuncipalTax = municipalTaxAmount;
                                        objResponse.ServiceTaxAmount = serviceTaxAmount;
                                        objResponse.ReducedStateTax = objTransactionRequest.ReducedStateTax;
                                        objResponse.TransactionAmount = objTransactionRequest.TransactionAmount;
                                        objResponse.FoodTransactionAmount = objTransactionRequest.FoodTransactionAmount;
                                        objResponse.Total = objResponse.TransactionAmount + objResponse.SalesTax + objResponse.MuncipalTax + objResponse.NonTaxableAmount + objResponse.ServiceTaxAmount + Convert.ToDouble(objResponse.ReducedStateTax);
                                    }
                                }

                                // The refund response is rebuilt from scratch. Tax amounts and
                                // Total are copied from the model filled above, while
                                // TransactionAmount, NonTaxableAmount and FoodTransactionAmount
                                // come from the request, so auto-calculated slots 4 and 5 do not
                                // reach this response.
                                objResponse = new TransactionResponseModel
                                {
                                    ResponseCode = ParadigmStaticValue.ResponseCode,
                                    UserID = objTransactionRequest.UserID,
                                    ApprovedOrDeclinedMessage = GenericHandler.GetResourceValue("CashApprovalMsg"),
                                    AuthCode = ParadigmStaticValue.AuthCode,
                                    Date = objDate.ToString(ParadigmStaticValue.DateFormatMMdd),
                                    Time = objDate.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss),
                                    MerchantID = ParadigmStaticValue.MerchantIDForCash,
                                    TerminalID = ParadigmStaticValue.TeriminalIDForCash,
                                    TransactionAmount = objTransactionRequest.TransactionAmount,
                                    SystemTrace = systemtrace,
                                    TransactionType = MessageType.CashRefundRequest.ToString(),
                                    PaymentMode = ParadigmStaticValue.TansactionType,
                                    PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForManual,
                                    AdditionalAmount = 0.0,
                                    NonTaxableAmount = objTransactionRequest.TransAmtWithoutTax,
                                    StateTaxPercent = stateTaxPercent,
                                    MuncipalTaxPercent = munciTaxPercent,
                                    ServiceTaxPercent = serviceTaxPercent,
                                    SalesTax = objResponse.SalesTax,
                                    MuncipalTax = objResponse.MuncipalTax,
                                    ReducedStateTax = objResponse.ReducedStateTax,
                                    ServiceTaxAmount = objResponse.ServiceTaxAmount,
                                    FoodTransactionAmount = objTransactionRequest.FoodTransactionAmount,
                                    Total = objResponse.Total

                                };
                            }
                            else
                            {
                                // Any other message type is priced as a new cash sale.
                                int retrievalRef = 0;
                                int systemtrace = 0;
                                systemtrace = Convert.ToInt32(objfirstUser.SystemTrace);
                                // The trace is padded to six digits for the order number; for
                                // example, 42 becomes 000042, and longer values are left
                                // unchanged.
                                string sysTrace = systemtrace.ToString().PadLeft(6, '0');
                                // The retrieval reference and trace both come from the user's
                                // stored values and feed SetRetrievalRefNumber, whose result is
                                // the OrderNumber in each of the three sale responses below.
                                retrievalRef = Convert.ToInt32(objfirstUser.RetrievalRefNo);
                                double salesTaxAmount = 0.0,
                                    municipalTaxAmount = 0.0;
                                decimal stateTaxPercent = 0.000M,
                                    munciTaxPercent = 0.000M,
                                    serviceTaxPercent = 0.000M;

                                // Only the plain-sale branch computes this service tax. The IxdaRa
                                // and device-model branches take service tax from the request
                                // instead.
                                double serviceTaxAmount = 0.0;
                                // IxdaRa requests take the state, municipal, service and reduced
                                // tax amounts exactly as sent by the device. None are recalculated
                                // here, so the percentage fields stay at zero.
                                if (objTransactionRequest.IsIxdaRaRequest)
                                {
                                    objResponse = new TransactionResponseModel
                                    {
                                        ResponseCode = ParadigmStaticValue.ResponseCode,
                                        UserID = objTransactionRequest.UserID,
                                        ApprovedOrDeclinedMessage = GenericHandler.GetResourceValue("CashApprovalMsg"),
                                        AuthCode = ParadigmStaticValue.AuthCode,
                                        Date = objDate.ToString(ParadigmStaticValue.DateFormatMMdd),
                                        Time = objDate.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss),
                                        Host = GenericHandler.GetResourceValue("Host"),
                                        MerchantID = ParadigmStaticValue.MerchantIDForCash,
                                        TerminalID = ParadigmStaticValue.TeriminalIDForCash,
                                        TransactionAmount = Convert.ToDouble(objTransactionRequest.TransactionAmount),
                                        SalesTax = objTransactionRequest.StateTax,
                                        MuncipalTax = objTransactionRequest.MunicipalTax,
                                        SystemTrace = systemtrace,
                                        OrderNumber = SetRetrievalRefNumber(retrievalRef, sysTrace, ParadigmStaticValue.DefaultSystemTrace),
                                        TransactionType = ParadigmStaticValue.TansactionType,
                                        PaymentMode = ParadigmStaticValue.TansactionType,
                                        PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForManual,
                                        AdditionalAmount = 0.0,
                                        InvoiceNumber = Convert.ToString(objTransactionRequest.InvoiceNumber),
                                        FirstName = Convert.ToString(objTransactionRequest.FirstName),
                                        LastName = Convert.ToString(objTransactionRequest.LastName),
                                        EMailId = Convert.ToString(objTransactionRequest.EMailId),
                                        Description = Convert.ToString(objTransactionRequest.Description),
                                        CompanyName = Convert.ToString(objTransactionRequest.CompanyName),
                                        StateTaxPercent = stateTaxPercent,
                                        MuncipalTaxPercent = munciTaxPercent,
                                        NonTaxableAmount = objTransactionRequest.TransAmtWithoutTax,
                                        ReducedStateTax = objTransactionRequest.ReducedStateTax,
                                        ServiceTaxPercent = serviceTaxPercent,
                                        ServiceTaxAmount = objTransactionRequest.ServiceTax,
                                        FoodTransactionAmount = objTransactionRequest.FoodTransactionAmount,
                                    };
                                    // Total is the sum of the parts as sent. For example, 10.00 +
                                    // 0.60 + 0.20 + 0 + 0 + 0 = 10.80.
                                    objResponse.Total = objTransactionRequest.TransactionAmount + objResponse.SalesTax + objResponse.MuncipalTax + objResponse.NonTaxableAmount + objResponse.ServiceTaxAmount + Convert.ToDouble(objResponse.ReducedStateTax);
                                }
                                else if (objTransactionRequest.DeviceModel.ToLower() == "clover dspread" || objTransactionRequest.DeviceModel.ToLower() == "android" || objTransactionRequest.DeviceModel.ToLower() == "ios")
                                {
                                    objResponse = new TransactionResponseModel
                                    {
                                        ResponseCode = ParadigmStaticValue.ResponseCode,
                                        UserID = objTransactionRequest.UserID,
                                        ApprovedOrDeclinedMessage = GenericHandler.GetResourceValue("CashApprovalMsg"),
                                        AuthCode = ParadigmStaticValue.AuthCode,
                                        Date = objDate.ToString(ParadigmStaticValue.DateFormatMMdd),
                                        Time = objDate.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss),
                                        Host = GenericHandler.GetResourceValue("Host"),
                                        MerchantID = ParadigmStaticValue.MerchantIDForCash,
                                        TerminalID = ParadigmStaticValue.TeriminalIDForCash,
                                        TransactionAmount = Convert.ToDouble(objTransactionRequest.TransactionAmount),
                                        SalesTax = objTransactionRequest.StateTax,
                                        MuncipalTax = objTransactionRequest.MunicipalTax,
                                        SystemTrace = systemtrace,
                                        OrderNumber = SetRetrievalRefNumber(retrievalRef, sysTrace, ParadigmStaticValue.DefaultSystemTrace),
                                        TransactionType = ParadigmStaticValue.TansactionType,
                                        PaymentMode = ParadigmStaticValue.TansactionType,
                                        PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForManual,
                                        AdditionalAmount = 0.0,
                                        InvoiceNumber = Convert.ToString(objTransactionRequest.InvoiceNumber),
                                        FirstName = Convert.ToString(objTransactionRequest.FirstName),
                                        LastName = Convert.ToString(objTransactionRequest.LastName),
                                        EMailId = Convert.ToString(objTransactionRequest.EMailId),
                                        Description = Convert.ToString(objTransactionRequest.Description),
                                        CompanyName = Convert.ToString(objTransactionRequest.CompanyName),
                                        StateTaxPercent = stateTaxPercent,
                                        MuncipalTaxPercent = munciTaxPercent,
                                        NonTaxableAmount = objTransactionRequest.TransAmtWithoutTax,
                                        ReducedStateTax = objTransactionRequest.ReducedStateTax,
                                        ServiceTaxPercent = serviceTaxPercent,
                                        ServiceTaxAmount = objTransactionRequest.ServiceTax,
                                        FoodTransactionAmount = objTransactionRequest.FoodTransactionAmount,
                                    };
                                    objResponse.Total = objTransactionRequest.TransactionAmount + objResponse.SalesTax + objResponse.MuncipalTax + objResponse.NonTaxableAmount + objResponse.ServiceTaxAmount + Convert.ToDouble(objResponse.ReducedStateTax);
                                    // When taxes and the non-taxable part add up to exactly zero,
                                    // lottery generation is turned off on the request. Any
                                    // non-zero extra turns it on, whatever the device sent. The
                                    // shared tail copies this flag into the response.
                                    if (objResponse.Total == objTransactionRequest.TransactionAmount)
                                    {
                                        objTransactionRequest.AllowLotoGeneration = false;
                                    }
                                    else
                                    {
                                        objTransactionRequest.AllowLotoGeneration = true;
                                    }
                                }                          
                                else
                                {
                                    // For a plain sale, taxes follow the same rules as the
                                    // unreferenced refund above: ReturnTax supplies state,
                                    // municipal and reduced tax, then service tax comes from the
                                    // request or the user.
                                    if (objfirstUser.IsTaxesEnables == true && objTransactionRequest.AllowLotoGeneration)
                                    {
                                        StateTaxModel objStateTax = ReturnTax.GetStateTax(objTransactionRequest, objfirstUser, objTransactionRequest.TransactionAmount);
                                        salesTaxAmount = objStateTax.salesTaxAmount;
                                        stateTaxPercent = objStateTax.stateTaxPercent;
                                        MunicipalTaxModel objMuncipalTax = ReturnTax.GetMunicipalTax(objTransactionRequest, objfirstUser, objTransactionRequest.TransactionAmount);
                                        municipalTaxAmount = objMuncipalTax.MunicipalTaxAmount;
                                        munciTaxPercent = objMuncipalTax.MunicipalTaxPercent;
                                        ReduceTaxModel objReduceTax = ReturnTax.GetReduceTax(objTransactionRequest, objfirstUser);
                                        objTransactionRequest.ReducedStateTax = Convert.ToDecimal(objReduceTax.reducedTaxAmount);
                                        objTransactionRequest.ReducedStateTaxAmount = Convert.ToDecimal(objReduceTax.reducedTaxAmount);
                                    }

                                    if (objfirstUser.IsServiceTax)
                                    {
                                        if (objTransactionRequest.ServiceTax > 0 && objTransactionRequest.AllowServiceTax)
                                        {
                                            serviceTaxAmount = CalculateTaxes(objTransactionRequest.TransactionAmount, objTransactionRequest.ServiceTax);
                                            serviceTaxPercent = Convert.ToDecimal(objTransactionRequest.ServiceTax);
                                        }
                                        else
                                        {
                                            serviceTaxAmount = CalculateTaxes(objTransactionRequest.TransactionAmount, objfirstUser.ServiceTax);
                                            serviceTaxPercent = Convert.ToDecimal(objfirstUser.ServiceTax);
                                        }
                                    }
                                    // The sale response starts from the separately computed taxes.
                                    // Its reduced tax comes from ReducedStateTaxAmount, which
                                    // holds the same value as ReducedStateTax when ReturnTax ran.
                                    objResponse = new TransactionResponseModel
                                    {
                                        ResponseCode = ParadigmStaticValue.ResponseCode,
                                        UserID = objTransactionRequest.UserID,
                                        ApprovedOrDeclinedMessage = GenericHandler.GetResourceValue("CashApprovalMsg"),
                                        AuthCode = ParadigmStaticValue.AuthCode,
                                        Date = objDate.ToString(ParadigmStaticValue.DateFormatMMdd),
                                        Time = objDate.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss),
                                        Host = GenericHandler.GetResourceValue("Host"),
                                        MerchantID = ParadigmStaticValue.MerchantIDForCash,
                                        TerminalID = ParadigmStaticValue.TeriminalIDForCash,
                                        TransactionAmount = Convert.ToDouble(objTransactionRequest.TransactionAmount),
                                        SalesTax = salesTaxAmount,
                                        MuncipalTax = municipalTaxAmount,
                                        SystemTrace = systemtrace,
                                        OrderNumber = SetRetrievalRefNumber(retrievalRef, sysTrace, ParadigmStaticValue.DefaultSystemTrace),
                                        TransactionType = ParadigmStaticValue.TansactionType,
                                        PaymentMode = ParadigmStaticValue.TansactionType,
                                        PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForManual,
                                        AdditionalAmount = 0.0,
                                        InvoiceNumber = Convert.ToString(objTransactionRequest.InvoiceNumber),
                                        FirstName = Convert.ToString(objTransactionRequest.FirstName),
                                        LastName = Convert.ToString(objTransactionRequest.LastName),
                                        EMailId = Convert.ToString(objTransactionRequest.EMailId),
                                        Description = Convert.ToString(objTransactionRequest.Description),
                                        CompanyName = Convert.ToString(objTransactionRequest.CompanyName),
                                        StateTaxPercent = stateTaxPercent,
                                        MuncipalTaxPercent = munciTaxPercent,
                                        NonTaxableAmount = objTransactionRequest.TransAmtWithoutTax,
                                        ReducedStateTax = objTransactionRequest.ReducedStateTaxAmount,
                                        ServiceTaxPercent = serviceTaxPercent,
                                        ServiceTaxAmount = serviceTaxAmount,
                                        FoodTransactionAmount = objTransactionRequest.FoodTransactionAmount
                                    };
                                    bool? IsTaxAutoCalculate = (objfirstUser.IsTaxAutoCalculate == null) ? false : objfirstUser.IsTaxAutoCalculate;
                                    // When auto-calculation applies, the helper results replace
                                    // the taxes just set, using the same six-way choice as the
                                    // refund path.
                                    if ((IsTaxAutoCalculate == true) && (objTransactionRequest.AllowLotoGeneration))
                                    {
                                        double[] objcalTotalTaxes = new double[6];
                                        if (objfirstUser.IsServiceTax == false)
                                        {
                                            if (objTransactionRequest.FoodTransactionAmount == 0)
                                            {
                                                objcalTotalTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0.0,
                                                    objfirstUser.MunicipalTaxs, objfirstUser.SaleTax, objTransactionRequest.TransactionAmount);
                                            }
                                            else if ((objTransactionRequest.TransactionAmount - Convert.ToDouble(objTransactionRequest.FoodTransactionAmount)) == 0)
                                            {
                                                objcalTotalTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0.0,
                                                    objfirstUser.MunicipalTaxs, Convert.ToDouble(objfirstUser.ReducedStateTax),
                                                    Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                            }
                                            else
                                            {
                                                objcalTotalTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0.0,
                                                    objfirstUser.MunicipalTaxs, objfirstUser.SaleTax,
                                                    objTransactionRequest.TransactionAmount,
                                                    Convert.ToDouble(objfirstUser.ReducedStateTax),
                                                    Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));

                                            }
                                        }
                                        else
                                        {
                                            if (objTransactionRequest.FoodTransactionAmount == 0)
                                            {
                                                objcalTotalTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(objfirstUser.ServiceTax,
                                     objfirstUser.MunicipalTaxs, objfirstUser.SaleTax, objTransactionRequest.TransactionAmount);
                                            }
                                            else if ((objTransactionRequest.TransactionAmount - Convert.ToDouble(objTransactionRequest.FoodTransactionAmount)) == 0)
                                            {
                                                objcalTotalTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(objfirstUser.ServiceTax,
                                                    objfirstUser.MunicipalTaxs, Convert.ToDouble(objfirstUser.ReducedStateTax),
                                                    Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                            }
                                            else
                                            {
                                                objcalTotalTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(objfirstUser.ServiceTax,
                                                    objfirstUser.MunicipalTaxs, objfirstUser.SaleTax, objTransactionRequest.TransactionAmount,
                                                    Convert.ToDouble(objfirstUser.ReducedStateTax),
                                                    Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));

                                            }
                                        }

                                        objResponse.SalesTax = objcalTotalTaxes[0];
                                        objResponse.MuncipalTax = objcalTotalTaxes[1];
                                        objResponse.ServiceTaxAmount = objcalTotalTaxes[2];
                                        objResponse.ReducedStateTax = objcalTotalTaxes[3] == 0 ? 0 : Convert.ToDecimal(objcalTotalTaxes[3]);
                                        // Here the entered amount is treated as tax-inclusive and
                                        // the taxes are backed out of it. For example, 10.00
                                        // entered with 0.60 sales, 0.20 municipal, 0 service and 0
                                        // reduced leaves a TransactionAmount of 9.20, while Total
                                        // stays at 10.00 plus the non-taxable amount. Slot 4 is
                                        // not read on this path.
                                        objResponse.TransactionAmount = objTransactionRequest.TransactionAmount - ((objResponse.SalesTax + objResponse.MuncipalTax + objResponse.ServiceTaxAmount) + Convert.ToDouble(objResponse.ReducedStateTax));
                                        objResponse.FoodTransactionAmount = Convert.ToDecimal(objcalTotalTaxes[5]);
                                        objResponse.Total = objTransactionRequest.TransactionAmount + objResponse.NonTaxableAmount;
                                    }
                                    else
                                    {
                                        // Otherwise taxes are added on top: 10.00 + 0.60 + 0.20 +
                                        // 0 non-taxable + 0 service + 0 reduced = 10.80.
                                        objResponse.Total = objResponse.TransactionAmount + objResponse.SalesTax + objResponse.MuncipalTax + objResponse.NonTaxableAmount + serviceTaxAmount + Convert.ToDouble(objResponse.ReducedStateTax);
                                    }
                                    // Manual tax type A overrides state, reduced and municipal tax
                                    // with the request's values after any automatic calculation,
                                    // and recomputes Total. It keeps the local service tax and the
                                    // TransactionAmount set above, which is the backed-out amount
                                    // when auto-calculation ran.
                                    if (objTransactionRequest.ManualTaxType == "A")
                                    {
                                        objResponse.SalesTax = objTransactionRequest.StateTax;
                                        objResponse.ReducedStateTax = objTransactionRequest.ReducedStateTax;
                                        objResponse.MuncipalTax = objTransactionRequest.MunicipalTax;
                                        objResponse.Total = objResponse.TransactionAmount + objResponse.SalesTax + objResponse.MuncipalTax + objResponse.NonTaxableAmount + serviceTaxAmount + Convert.ToDouble(objResponse.ReducedStateTax);
                                    }
                                }
                            }
                        }

                        // Every built response passes through this tail. Type 25, set for an
                        // already reversed trace or received as such, gets the
                        // already-refunded-or-void error instead; when received, it is first
                        // priced by the sale branch.
                        if (objTransactionRequest.MessageType != 25)
                        {
                            objResponse.DeviceSerialNo = objTransactionRequest.DeviceSerialNo;
                            objResponse.DeviceModel = objTransactionRequest.DeviceModel;
                            // Cash responses carry the fixed CASH card issuer.
                            objResponse.CardIssuer = "CASH";
                            //Assign value to allowlottery
                            objResponse.AllowLotoGeneration = true;
                            // AllowLotoGeneration on the request is a bool, so the response flag
                            // ends up equal to the request's flag, which the device-model branch
                            // may just have changed.
                            if ((!object.Equals(objTransactionRequest.AllowLotoGeneration, null)) && (!objTransactionRequest.AllowLotoGeneration)) objResponse.AllowLotoGeneration = false;

                            // The User row is read again from the context here, separately from
                            // the user details list used for pricing.
                            var UserList = context.User.Where(u => u.UserId == objResponse.UserID).FirstOrDefault();
                            // When taxes are enabled and auto calculated, the total charged is
                            // forced back to the entered amount so the tax-inclusive figure is
                            // what gets saved and returned. Requests from the IxdaRa branch keep
                            // the total they were given.
                            if ((UserList.IsTaxesEnables == true) && (Convert.ToBoolean(UserList.IsTaxAutoCalculate) && objResponse.AllowLotoGeneration && !objTransactionRequest.IsIxdaRaRequest))
                                objResponse.Total = objTransactionRequest.TransactionAmount;
                            // EmployeeId arrives as text and is converted to an int only when it
                            // is non-empty.
                            if (!string.IsNullOrEmpty(objTransactionRequest.EmployeeId)) objResponse.EmployeeId = Convert.ToInt32(objTransactionRequest.EmployeeId);
                            objResponse.ServerId = objTransactionRequest.ServerId;

                            // The object returned by UpdateTransactionNAssignLotto replaces the
                            // response, so everything formatted below reflects what that call
                            // returns.
                            GenerateLotoUpdateTransaction objGenerateLotoUpdateTransaction = new GenerateLotoUpdateTransaction();
                            objResponse = objGenerateLotoUpdateTransaction.UpdateTransactionNAssignLotto(objResponse);
                            ISO8583Response objIsoResponse = new ISO8583Response();
                            // The amount field is the total formatted, with the decimal point
                            // removed and left-padded with zeros to 12 characters. For example, a
                            // formatted 12.50 becomes 1250 and then 000000001250.
                            string amount = string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total);
                            amount = amount.Replace(".", "");
                            amount = amount.PadLeft(12, '0');
                            objIsoResponse.AmountOfTransaction = amount;

                            // The address on the response is the user's address followed by the
                            // merchant zip in parentheses. A null address or zip contributes an
                            // empty string, so the parentheses are present either way.
                            string Address = Convert.ToString(objfirstUser.Address)
                                + " (" + Convert.ToString(objfirstUser.MerchantZipCode) + ")";
                            objResponse.UserAddress = Address;
                            ResponseHandler objResponseHandler = new ResponseHandler();
                            // FormatResponse combines the response model and the ISO amount into
                            // the string returned to the caller.
                            responseString = objResponseHandler.FormatResponse(objResponse, objIsoResponse);
                        }
                        else
                        {
                            ParseXmlNAction objparseRequest = new ParseXmlNAction();
                            // Error response for a trace that already has a reversal, or for a
                            // request that arrived as type 25.
                            responseString = objparseRequest.ErrorFormatResponse(ParadigmStaticValue.ResponseCodeAlreadyRefundorVoid, GenericHandler.GetResourceValue("ErrorResponseMsg"));
                        }
                    }
                    // Reached on the success path, the already-reversed path and when the user
                    // list is null. The 05 early return and any exception skip it.
                    GenericHandler.CreateFunctionEndTrace("saveCashTransaction");
                }

            }
            catch (Exception ex)
            {
                // Exceptions are only logged. The method still returns responseString, which is
                // empty unless a response had already been formatted.
                ErrorLogging.LogError(ex);
            }
            return responseString;
        }
    }
}
