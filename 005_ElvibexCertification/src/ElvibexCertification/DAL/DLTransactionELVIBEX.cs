/*
 * Processes one card payment request from start to finish. It screens the request, works out the
 * amount to charge (client taxes or server-computed taxes, plus non-taxable amount and cashback),
 * and hands refunds, trace refunds and completions to other methods of this class. Every other
 * request becomes an 1100 or 1420 message that AuthorizationProcessor validates and sends; the
 * reply is turned into an ElvibexResponseField and stored through GenerateNAssignLotto, and the
 * result is returned as a formatted string. The caller's ElvibexRequest is changed in place
 * throughout, so later steps read amount and tax fields that earlier steps wrote. Any exception is
 * logged and rethrown.
 */
using Com.Prirevia.Ips.Gcag.Properties;
using Com.Prirevia.Ips.Messageformatter;
using Com.Prirevia.Ips.Processor;
using ElvibexRestaurant.DAL;
using ElvibexRestaurant.Model;
using ElvibexCertification.Utility;
using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Web.Script.Serialization;
using ElvibexRestaurant.Business;
using WCFGlobalBinAPI.Model;
using WCFGlobalBinAPI.BL;
using System.Globalization;
using ElvaDor.Utility;
using Resource1 = ElvibexCertification.Resource1;
using Elvibex_Response = ElvibexCertification.Model.Elvibex_Response;

namespace ElvibexCertification.DAL
{
    public partial class DLTransactionELVIBEX
    {
        /// <summary>
        /// The return value is the text from whichever formatter or delegate ends the call:
        /// ErrorFormatResponse, FormatErrorMesaageData, ValidationErrorFormatResponse,
        /// FormatResponse, RefundByCard, RefundByTrace or CaptureByTrace. Every early return
        /// happens before anything reaches the host. Only the path that passes
        /// ValidateAuthorizationRequest sends a message and writes to ElvibexRestaurantEntities. If
        /// the host reply is null, the method returns the empty string.
        /// </summary>
        public string ElvibexAuthorization(ElvibexRequest objRequestISOMessage, ref string ElvibexRequest, ref string ElvibexResponse)
        {
            // strResponse is the only value returned at the end. declinemessage and Iccdata are
            // filled while the host reply is read, then copied into the response object.
            string strResponse = string.Empty, strResponseCode = string.Empty, declinemessage = string.Empty, Iccdata = string.Empty;
            // transID stays 0 unless the Resource1.Refund branch finds an earlier TransactionInfo
            // row for the same user and trace. It is later passed to UpdateTransactionNAssignLotto
            // together with the IsRefund flag.
            long transID = 0;
            // Set only for 1110 and 1430 replies. For any other reply type it stays 0, so the
            // response's SystemTrace is "0" and its order number is built from 0.
            int systemTraceAuditNumber = default(int);
            String primaryAccountNumber = string.Empty,expirationDate=string.Empty;
            // Collects every field of the final answer from the host reply, the request and stored
            // transaction rows. It is then replaced by the object that
            // UpdateTransactionNAssignLotto returns, before FormatResponse turns it into text.
            ElvibexResponseField objResponse = new ElvibexResponseField();
            AuthorizationProcessor ap = new AuthorizationProcessor();
            ResponseISOMessage ResponseIsoMessage = new ResponseISOMessage();
            RequestISOMessage requestIsoMessage = new RequestISOMessage();
            // A placeholder until the User entity row is loaded below. The tax helpers receive it
            // as dynamic, so they read the entity's own properties, not the local user copy.
            object amexrequestobject = new object();
            Elvibex_Response obj = new Elvibex_Response();
            // A detached local copy that holds only the tax switches and rates. Clearing its
            // IsTaxesEnables for mobile requests changes later decisions in this method without
            // touching the loaded row.
            User user = new User();
            GlobalBinResp globalBinDetailsResp = new GlobalBinResp();
            GlobalBinBL objGlobalBinBLL = new GlobalBinBL();
            var jsserializerElvibexAuthRequest1 = new JavaScriptSerializer().Serialize(objRequestISOMessage);
            try
            {
                // ServicePointManager is process-wide, so this line switches every later outgoing
                // connection in the process to TLS 1.2, not only the host call made here.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // A request that already carries an approval code is refused with "05" when it has
                // no message type or is a MessageTypeRefund request. Nothing is loaded or sent
                // first.
                if (!string.IsNullOrEmpty(objRequestISOMessage.ApprovalCode))
                {
                    if (string.IsNullOrEmpty(objRequestISOMessage.MessageTypeIdentifier) || objRequestISOMessage.MessageTypeIdentifier == Resource1.MessageTypeRefund)
                    {
                        strResponse = ErrorFormatResponse("05", Resource1.ServiceNotAllowed);
                        return strResponse;
                    }
                }
                // An 1420 message that carries track 2 data is refused with the same "05" answer.
                if (objRequestISOMessage.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1420 && !string.IsNullOrEmpty(objRequestISOMessage.Track2Data))
                {

                    strResponse = ErrorFormatResponse("05", Resource1.ServiceNotAllowed);
                    return strResponse;
                }
                // The merchant and terminal check runs only when both SENumber and
                // CardAcceptorTerminalId are given. If either is empty, the request goes on
                // without checking that the user owns that terminal.
                if (!string.IsNullOrEmpty(objRequestISOMessage.SENumber) && !string.IsNullOrEmpty(objRequestISOMessage.CardAcceptorTerminalId))
                {
                    using (var _ElvibexRestaurantEntities = new ElvibexRestaurantEntities())
                    {
                        // Matches an active row with the request's UserId whose credit pair or
                        // debit pair equals the request's merchant and terminal. Example: SENumber
                        // M1 with terminal T1 passes for a row with DebitMerchantID M1 and
                        // DebitTerminalID T1, even when its credit pair is different.
                        User user_data = _ElvibexRestaurantEntities.User.Where(p => p.UserId == objRequestISOMessage.Userid && p.IsActive
                        && ((p.CreditMerchantID == objRequestISOMessage.SENumber && p.CreditTerminalID == objRequestISOMessage.CardAcceptorTerminalId) || (p.DebitMerchantID == objRequestISOMessage.SENumber && p.DebitTerminalID == objRequestISOMessage.CardAcceptorTerminalId))).FirstOrDefault();
                        if (object.ReferenceEquals(user_data, null))
                        {
                            // An unknown or inactive user, or a merchant and terminal pair that
                            // matches neither pair of the row, ends the call here with a plain
                            // error message.
                            return FormatErrorMesaageData("Invalid User");
                        }
                        if (user_data != null && user_data.IsBarred == true)
                        {
                            // A row marked IsBarred is refused even when its merchant and terminal
                            // match.
                            return FormatErrorMesaageData("Barred Merchant, Contact to your administrator");
                        }
                    }
                }
                // Loads the user's row by UserId alone and copies the tax settings into user
                // through dynamic access. If no row exists, FirstOrDefault gives null and the
                // first dynamic member access throws, which reaches the catch at the end.
                if (!string.IsNullOrEmpty(objRequestISOMessage.Userid.ToString()))
                {
                    using (ElvibexRestaurantEntities _ElvibexRestaurantEntities = new ElvibexRestaurantEntities())
                    {
                        amexrequestobject = _ElvibexRestaurantEntities.User.Where(m => m.UserId == objRequestISOMessage.Userid).FirstOrDefault();

                        user.UserId = Convert.ToInt32(((dynamic)amexrequestobject).UserId);
                        user.IsTaxesEnables = Convert.ToBoolean(((dynamic)amexrequestobject).IsTaxesEnables);
                        user.SaleTax = Convert.ToDouble(((dynamic)amexrequestobject).SaleTax);
                        user.MunicipalTaxs = Convert.ToDouble(((dynamic)amexrequestobject).MunicipalTaxs);
                        user.IsReducedStateTax = Convert.ToBoolean(((dynamic)amexrequestobject).IsReducedStateTax);
                        user.ReducedStateTax = Convert.ToDecimal(((dynamic)amexrequestobject).ReducedStateTax);
                        // Copied without conversion, so a null value survives. Every later check
                        // maps null to false before comparing, so a null setting behaves like auto
                        // calculation switched off.
                        user.IsTaxAutoCalculate = ((dynamic)amexrequestobject).IsTaxAutoCalculate;
                        user.ServiceTax = Convert.ToDouble(((dynamic)amexrequestobject).ServiceTax);
                        user.IsServiceTax = Convert.ToBoolean(((dynamic)amexrequestobject).IsServiceTax);
                    }
                }
                // Client-computed taxes are trusted in this branch. StateTax, MunicipalTax,
                // ReducedStateTax and ServiceTax are added to the sent amount. Example: "10" with
                // 0.5, 0.25, 0 and 0.25 becomes "11". The general step after the branches still
                // adds the non-taxable amount and cashback.
                if (objRequestISOMessage.IsIxdaRaRequest)
                {
                    objRequestISOMessage.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) + objRequestISOMessage.StateTax + objRequestISOMessage.MunicipalTax + Convert.ToDouble(objRequestISOMessage.ReducedStateTax) + objRequestISOMessage.ServiceTax);
                    // Copies the client's figures into the fields that are reported and stored.
                    // SalesTax takes StateTax and ServiceTaxAmount takes ServiceTax, so the
                    // response repeats the values the client sent.
                    objRequestISOMessage.SalesTax = objRequestISOMessage.StateTax;
                    objRequestISOMessage.MunicipalTax = objRequestISOMessage.MunicipalTax;
                    objRequestISOMessage.ReducedStateTax = objRequestISOMessage.ReducedStateTax;
                    objRequestISOMessage.ServiceTaxAmount = objRequestISOMessage.ServiceTax;
                    objRequestISOMessage.FoodTransactionAmount = objRequestISOMessage.FoodTransactionAmount;
                }
                else if ((objRequestISOMessage.DeviceModel.ToLower()=="clover dspread" || objRequestISOMessage.DeviceModel.ToLower() == "android" || objRequestISOMessage.DeviceModel.ToLower() == "ios") && !string.IsNullOrEmpty(objRequestISOMessage.AmountOfTransaction))
                {
                    // Kept to tell whether any tax was added. If the sum below equals this value,
                    // every client tax was zero and IsTaxesEnables is cleared, which later makes
                    // AllowLotoGeneration false in the response. DeviceModel must be non-null for
                    // any request that is not IxdaRa, because ToLower is called on it.
                    var objRequestISOMessage_amount = Convert.ToDouble(objRequestISOMessage.AmountOfTransaction);
                    objRequestISOMessage.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) + objRequestISOMessage.StateTax + objRequestISOMessage.MunicipalTax + Convert.ToDouble(objRequestISOMessage.ReducedStateTax) + objRequestISOMessage.ServiceTax);
                    objRequestISOMessage.SalesTax = objRequestISOMessage.StateTax;
                    objRequestISOMessage.MunicipalTax = objRequestISOMessage.MunicipalTax;
                    objRequestISOMessage.ReducedStateTax = objRequestISOMessage.ReducedStateTax;
                    objRequestISOMessage.ServiceTaxAmount = objRequestISOMessage.ServiceTax;
                    objRequestISOMessage.FoodTransactionAmount = objRequestISOMessage.FoodTransactionAmount;
                    if (objRequestISOMessage_amount == Convert.ToDouble(objRequestISOMessage.AmountOfTransaction))
                    {
                        user.IsTaxesEnables = false;
                    }
                }
                else
                {
                    // Server-side tax path for every other request. The pre-tax base is parsed
                    // once here, with an empty value counting as 0. The same local is reused for
                    // service tax and the manual total below, so later writes to the request's
                    // TransactionAmount do not change it.
                    double TransactionAmount = string.IsNullOrEmpty(objRequestISOMessage.TransactionAmount) ? 0 : Convert.ToDouble(objRequestISOMessage.TransactionAmount);
                    double salesTaxAmount = 0;
                    double MunicipalTax = 0;
                    decimal stateTaxPercent = Convert.ToDecimal(0.000), municipalTaxPercent = Convert.ToDecimal(0.000);

                    // State, municipal and reduced state tax are computed only for an 1100 request
                    // from a user with taxes enabled and with AllowLotoGeneration set.
                    // MessageTypeIdentifier must be non-null, because ToString is called on it.
                    // The results overwrite the request's tax amounts and percentages.
                    if (user.IsTaxesEnables && objRequestISOMessage.AllowLotoGeneration && objRequestISOMessage.MessageTypeIdentifier.ToString().Equals("1100"))
                    {
                        if (string.IsNullOrEmpty(objRequestISOMessage.TransactionAmount))
                        {
                            objRequestISOMessage.TransactionAmount = "0";
                        }
                        // GetStateTax receives the raw entity as dynamic, and its dynamic result
                        // is converted field by field. GetMunicipalTax receives the local user
                        // copy instead, so both sources must carry the same rates.
                        var _ReturnTax = ReturnTax.GetStateTax(objRequestISOMessage, (dynamic)amexrequestobject, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                        salesTaxAmount = Convert.ToDouble(_ReturnTax.salesTaxAmount);
                        stateTaxPercent = Convert.ToDecimal(_ReturnTax.stateTaxPercent);
                        MunicipalTaxModel _MunicipalTaxModel = ReturnTax.GetMunicipalTax(objRequestISOMessage, user, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                        MunicipalTax = _MunicipalTaxModel.MunicipalTaxAmount;
                        municipalTaxPercent = _MunicipalTaxModel.MunicipalTaxPercent;
                        // GetReduceTax takes no amount argument. Its reducedTaxAmount is written
                        // to both ReducedStateTax and ReducedStateTaxAmount.
                        var _ReturnTax2 = ReturnTax.GetReduceTax(objRequestISOMessage, (dynamic)amexrequestobject);
                        objRequestISOMessage.ReducedStateTax = Convert.ToDecimal(_ReturnTax2.reducedTaxAmount);
                        objRequestISOMessage.ReducedStateTaxAmount = Convert.ToDecimal(_ReturnTax2.reducedTaxAmount);
                        objRequestISOMessage.MunicipalTax = MunicipalTax;
                        objRequestISOMessage.SalesTax = salesTaxAmount;
                        objRequestISOMessage.StateTaxPercent = stateTaxPercent;
                        objRequestISOMessage.MunicipalTaxPercent = municipalTaxPercent;
                    }
                    // Service tax applies only to 1100 requests from users with IsServiceTax set.
                    // Otherwise the zero defaults below are written back, which wipes any service
                    // tax amount the client sent.
                    double ServiceTax = 0;
                    decimal serviceTaxPercent = Convert.ToDecimal(0.000);
                    if (user.IsServiceTax && objRequestISOMessage.MessageTypeIdentifier.ToString().Equals("1100"))
                    {
                        // A positive rate in the request wins only when AllowServiceTax is also
                        // set. Otherwise the user's stored rate applies, even if the request
                        // carried a rate. Either way the rate itself becomes ServiceTaxPercent and
                        // CalculateTaxes works on the pre-tax base.
                        if (objRequestISOMessage.ServiceTax > 0 && objRequestISOMessage.AllowServiceTax)
                        {
                            ServiceTax = CalculateTaxes(TransactionAmount, objRequestISOMessage.ServiceTax);
                            serviceTaxPercent = Convert.ToDecimal(objRequestISOMessage.ServiceTax);
                        }
                        else
                        {
                            ServiceTax = CalculateTaxes(TransactionAmount, user.ServiceTax);
                            serviceTaxPercent = Convert.ToDecimal(user.ServiceTax);
                        }
                    }
                    objRequestISOMessage.ServiceTaxAmount = ServiceTax;
                    objRequestISOMessage.ServiceTaxPercent = serviceTaxPercent;
                    // Auto calculation replaces the tax figures worked out above with the output
                    // of a helper from ElvaDor.Utility.CalculateTaxes. It runs only for 1100
                    // requests with AllowLotoGeneration set, whether or not taxes are enabled for
                    // the user.
                    if ((user.IsTaxAutoCalculate == null ? false : user.IsTaxAutoCalculate) == true && objRequestISOMessage.MessageTypeIdentifier.ToString().Equals("1100") && objRequestISOMessage.AllowLotoGeneration)
                    {
                        // The six slots are read back below as: 0 sales tax, 1 municipal tax, 2
                        // service tax, 3 reduced state tax, 4 request transaction amount, 5 food
                        // amount.
                        double[] arySaleMuniTax = new double[6];
                        // Choosing the helper: with service tax off, 0 is passed as the service
                        // rate. A food amount of 0 means all goods are non-food. A base equal to
                        // the food amount means food only. Anything else is a split. Example: base
                        // 30 with food 10 takes the split helper, which gets both the sale rate
                        // and the reduced state rate.
                        if (!user.IsServiceTax)
                        {
                            if (objRequestISOMessage.FoodTransactionAmount == 0)
                            {
                                arySaleMuniTax = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0, user.MunicipalTaxs, user.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                            }
                            else if (Convert.ToDouble(objRequestISOMessage.TransactionAmount) - Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount) == 0)//only food amount
                            {
                                arySaleMuniTax = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0, user.MunicipalTaxs, Convert.ToDouble(user.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));

                            }
                            else//// some food and nonfood amount 
                            {
                                arySaleMuniTax = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0, user.MunicipalTaxs, user.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount), Convert.ToDouble(user.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));

                            }
                        }
                        else if (objRequestISOMessage.FoodTransactionAmount == 0)
                        {
                            arySaleMuniTax = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(user.ServiceTax, user.MunicipalTaxs, user.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                        }
                        else if (Convert.ToDouble(objRequestISOMessage.TransactionAmount) - Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount) == 0)//only food amount
                        {
                            arySaleMuniTax = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(user.ServiceTax, user.MunicipalTaxs, Convert.ToDouble(user.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));

                        }
                        else//// some food and nonfood amount 
                        {
                            arySaleMuniTax = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(user.ServiceTax, user.MunicipalTaxs, user.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount), Convert.ToDouble(user.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));

                        }
                        // The helper output replaces the tax fields. When slot 3 is zero, both
                        // reduced state fields get decimal 0.
                        objRequestISOMessage.SalesTax = arySaleMuniTax[0];
                        objRequestISOMessage.MunicipalTax = arySaleMuniTax[1];
                        objRequestISOMessage.ServiceTaxAmount = arySaleMuniTax[2];
                        objRequestISOMessage.ReducedStateTax = (arySaleMuniTax[3] == 0) ? Convert.ToDecimal(0) : Convert.ToDecimal(arySaleMuniTax[3]);
                        objRequestISOMessage.ReducedStateTaxAmount = (arySaleMuniTax[3] == 0) ? Convert.ToDecimal(0) : Convert.ToDecimal(arySaleMuniTax[3]);
                        // RequestTransactionAmount and FoodTransactionAmount come from the helper,
                        // but AmountOfTransaction is rebuilt from the request's TransactionAmount
                        // plus TransAmtWithoutTax and does not add the tax slots itself.
                        objRequestISOMessage.RequestTransactionAmount = Convert.ToString(arySaleMuniTax[4]);
                        objRequestISOMessage.FoodTransactionAmount = Convert.ToDecimal(arySaleMuniTax[5]);
                        objRequestISOMessage.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objRequestISOMessage.TransactionAmount) + objRequestISOMessage.TransAmtWithoutTax);
                    }
                    // With taxes enabled and auto calculation off or null, the total is rebuilt
                    // from the base plus municipal, sales and reduced state amounts, discarding
                    // the client's AmountOfTransaction. Example: 20 + 0.25 + 1.5 + 0 gives
                    // "21.75".
                    if (user.IsTaxesEnables && objRequestISOMessage.MessageTypeIdentifier.ToString().Equals("1100") && objRequestISOMessage.AllowLotoGeneration)
                    {
                        if ((user.IsTaxAutoCalculate == null ? false : user.IsTaxAutoCalculate) == false)
                        {
                            objRequestISOMessage.AmountOfTransaction = Convert.ToString(TransactionAmount + objRequestISOMessage.MunicipalTax + objRequestISOMessage.SalesTax + Convert.ToDouble(objRequestISOMessage.ReducedStateTax));
                        }

                    }
                    // Service tax is added whenever auto calculation is off and a base exists,
                    // including for users whose other taxes are disabled. Continuing the example,
                    // a service tax of 1 makes "22.75".
                    if ((user.IsTaxAutoCalculate == null ? false : user.IsTaxAutoCalculate) == false && !string.IsNullOrEmpty(objRequestISOMessage.TransactionAmount))
                        objRequestISOMessage.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) + objRequestISOMessage.ServiceTaxAmount);
                }
                if (!string.IsNullOrEmpty(objRequestISOMessage.AmountOfTransaction))
                    objRequestISOMessage.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) + objRequestISOMessage.TransAmtWithoutTax + objRequestISOMessage.CashbackAmount);
                // Records the non-taxable part separately so the response and stored record can
                // show it apart from the total.
                objRequestISOMessage.NonTaxableAmount = objRequestISOMessage.TransAmtWithoutTax;

                // for Refund by card process start here //
                if (objRequestISOMessage.MessageTypeIdentifier.Equals(Resource1.MessageTypeRefund) && string.IsNullOrEmpty(objRequestISOMessage.SystemTraceAuditNumber))
                {
                    // A refund without a trace number runs after the general amount steps above
                    // have already changed the request. The taxes computed here replace those
                    // values, with no 1100 check, before RefundByCard takes the request.
                    // MessageTypeIdentifier must be non-null for Equals.
                    double TransactionAmount = string.IsNullOrEmpty(objRequestISOMessage.TransactionAmount) ? 0 : Convert.ToDouble(objRequestISOMessage.TransactionAmount);
                    double salesTaxAmount = 0;
                    double MunicipalTax = 0;
                    decimal stateTaxPercent = Convert.ToDecimal(0.000), municipalTaxPercent = Convert.ToDecimal(0.000);
                    // Same state, municipal and reduced state calculation as the sale path,
                    // limited by the user's tax switch and AllowLotoGeneration only.
                    if (user.IsTaxesEnables && objRequestISOMessage.AllowLotoGeneration)
                    {
                        if (string.IsNullOrEmpty(objRequestISOMessage.TransactionAmount))
                        {
                            objRequestISOMessage.TransactionAmount = "0";
                        }
                        var _ReturnTax = ReturnTax.GetStateTax(objRequestISOMessage, (dynamic)amexrequestobject, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                        salesTaxAmount = Convert.ToDouble(_ReturnTax.salesTaxAmount);
                        stateTaxPercent = Convert.ToDecimal(_ReturnTax.stateTaxPercent);
                        MunicipalTaxModel _MunicipalTaxModel = ReturnTax.GetMunicipalTax(objRequestISOMessage, user, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                        MunicipalTax = _MunicipalTaxModel.MunicipalTaxAmount;
                        municipalTaxPercent = _MunicipalTaxModel.MunicipalTaxPercent;
                        var _ReturnTax2 = ReturnTax.GetReduceTax(objRequestISOMessage, (dynamic)amexrequestobject);
                        objRequestISOMessage.ReducedStateTax = Convert.ToDecimal(_ReturnTax2.reducedTaxAmount);
                        objRequestISOMessage.ReducedStateTaxAmount = Convert.ToDecimal(_ReturnTax2.reducedTaxAmount);
                        objRequestISOMessage.MunicipalTax = MunicipalTax;
                        objRequestISOMessage.SalesTax = salesTaxAmount;
                        objRequestISOMessage.StateTaxPercent = stateTaxPercent;
                        objRequestISOMessage.MunicipalTaxPercent = municipalTaxPercent;
                    }
                    double ServiceTax = 0;
                    decimal serviceTaxPercent = Convert.ToDecimal(0.000);
                    // The service tax rate is chosen the same way as for sales. The request rate
                    // applies only if it is positive and AllowServiceTax is set.
                    if (user.IsServiceTax)
                    {
                        if (objRequestISOMessage.ServiceTax > 0 && objRequestISOMessage.AllowServiceTax)
                        {
                            ServiceTax = CalculateTaxes(TransactionAmount, objRequestISOMessage.ServiceTax);
                            serviceTaxPercent = Convert.ToDecimal(objRequestISOMessage.ServiceTax);
                        }
                        else
                        {
                            ServiceTax = CalculateTaxes(TransactionAmount, user.ServiceTax);
                            serviceTaxPercent = Convert.ToDecimal(user.ServiceTax);
                        }
                    }
                    objRequestISOMessage.ServiceTaxAmount = ServiceTax;
                    objRequestISOMessage.ServiceTaxPercent = serviceTaxPercent;
                    // Auto calculation uses the same helper selection and slot layout as the sale
                    // path, so a change to one copy has to be made in the other.
                    if ((user.IsTaxAutoCalculate == null ? false : user.IsTaxAutoCalculate) == true && objRequestISOMessage.AllowLotoGeneration)
                    {
                        double[] arySaleMuniTax = new double[6];
                        if (!user.IsServiceTax)
                        {
                            if (objRequestISOMessage.FoodTransactionAmount == 0)
                            {
                                arySaleMuniTax = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0, user.MunicipalTaxs, user.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                            }
                            else if (Convert.ToDouble(objRequestISOMessage.TransactionAmount) - Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount) == 0)//only food amount
                            {
                                arySaleMuniTax = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0, user.MunicipalTaxs, Convert.ToDouble(user.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));

                            }
                            else//// some food and nonfood amount 
                            {
                                arySaleMuniTax = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0, user.MunicipalTaxs, user.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount), Convert.ToDouble(user.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));

                            }
                        }
                        else if (objRequestISOMessage.FoodTransactionAmount == 0)
                        {
                            arySaleMuniTax = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(user.ServiceTax, user.MunicipalTaxs, user.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                        }
                        else if (Convert.ToDouble(objRequestISOMessage.TransactionAmount) - Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount) == 0)//only food amount
                        {
                            arySaleMuniTax = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(user.ServiceTax, user.MunicipalTaxs, Convert.ToDouble(user.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));

                        }
                        else//// some food and nonfood amount 
                        {
                            arySaleMuniTax = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(user.ServiceTax, user.MunicipalTaxs, user.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount), Convert.ToDouble(user.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));

                        }
                        objRequestISOMessage.SalesTax = arySaleMuniTax[0];
                        objRequestISOMessage.MunicipalTax = arySaleMuniTax[1];
                        objRequestISOMessage.ServiceTaxAmount = arySaleMuniTax[2];
                        objRequestISOMessage.ReducedStateTax = (arySaleMuniTax[3] == 0) ? Convert.ToDecimal(0) : Convert.ToDecimal(arySaleMuniTax[3]);
                        objRequestISOMessage.ReducedStateTaxAmount = (arySaleMuniTax[3] == 0) ? Convert.ToDecimal(0) : Convert.ToDecimal(arySaleMuniTax[3]);
                        objRequestISOMessage.RequestTransactionAmount = Convert.ToString(arySaleMuniTax[4]);
                        objRequestISOMessage.FoodTransactionAmount = Convert.ToDecimal(arySaleMuniTax[5]);
                        objRequestISOMessage.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objRequestISOMessage.TransactionAmount) + objRequestISOMessage.TransAmtWithoutTax);
                    }
                    // With auto calculation off, the refund total is again rebuilt from the base
                    // plus municipal, sales and reduced state amounts.
                    if (user.IsTaxesEnables && objRequestISOMessage.AllowLotoGeneration)
                    {
                        if ((user.IsTaxAutoCalculate == null ? false : user.IsTaxAutoCalculate) == false)
                        {
                            objRequestISOMessage.AmountOfTransaction = Convert.ToString(TransactionAmount + objRequestISOMessage.MunicipalTax + objRequestISOMessage.SalesTax + Convert.ToDouble(objRequestISOMessage.ReducedStateTax));
                        }

                    }
                    // Service tax, then the non-taxable amount and cashback, are added to whatever
                    // AmountOfTransaction holds at this point, in the same order as the sale path.
                    if ((user.IsTaxAutoCalculate == null ? false : user.IsTaxAutoCalculate) == false && !string.IsNullOrEmpty(objRequestISOMessage.TransactionAmount))
                        objRequestISOMessage.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) + objRequestISOMessage.ServiceTaxAmount);
                    if (!string.IsNullOrEmpty(objRequestISOMessage.AmountOfTransaction))
                        objRequestISOMessage.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) + objRequestISOMessage.TransAmtWithoutTax + objRequestISOMessage.CashbackAmount);
                    objRequestISOMessage.NonTaxableAmount = objRequestISOMessage.TransAmtWithoutTax;
                    // RefundByCard's answer is returned unchanged. Nothing below, including lotto
                    // assignment and logging here, runs for this refund.
                    strResponse = RefundByCard(objRequestISOMessage);
                    return strResponse;
                }
                // for Refund by card process end here //
                // for Refund by trace process start here //
                if (objRequestISOMessage.MessageTypeIdentifier.Equals(Resource1.MessageTypeRefund))
                {
                    // A refund by trace is refused with "11" when IsCaptureRefundRestaurant
                    // reports true for the trace and user. Otherwise RefundByTrace takes over. The
                    // trace is non-empty here because the branch above took empty ones, and it
                    // must parse as an Int32.
                    if(IsCaptureRefundRestaurant(Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber), objRequestISOMessage.Userid)==true)
                    {
                        strResponse = ErrorFormatResponse("11", "Refund not allowed of Auth transaction");
                        return strResponse;
                    }
                    strResponse = RefundByTrace(objRequestISOMessage);
                    return strResponse;
                }
                // A request with RestSaleCompletion set to 1 and a trace number goes to
                // CaptureByTrace, unless its message type is Resource1.Refund.
                if (objRequestISOMessage.RestSaleCompletion == 1 && !string.IsNullOrEmpty(objRequestISOMessage.SystemTraceAuditNumber) && objRequestISOMessage.MessageTypeIdentifier!=Resource1.Refund)
                {
                    strResponse = CaptureByTrace(objRequestISOMessage);
                    return strResponse;


                }

                // requestIsoMessage stays the empty instance from the top if the message type
                // matches neither Resource1.Authorization nor Resource1.Refund. In that case the
                // empty message is what gets validated below.
                if (objRequestISOMessage.MessageTypeIdentifier == Resource1.Authorization)
                {
                    requestIsoMessage = Request_1100(objRequestISOMessage);
                    var Authjsserializer = new JavaScriptSerializer().Serialize(requestIsoMessage);
                }
                else if (objRequestISOMessage.MessageTypeIdentifier == Resource1.Refund)
                {
                    // A Resource1.Refund request is refused with "11" when IsCaptureVoidRestaurant
                    // reports true for the trace and user.
                    if (IsCaptureVoidRestaurant(Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber), objRequestISOMessage.Userid) == true)
                    {
                        strResponse = ErrorFormatResponse("11", "Void not allowed of captured transaction");
                        return strResponse;
                    }

                    requestIsoMessage = Request_1420(objRequestISOMessage);
                    // Request_1420 can mark the built message with Resource1.AlreadyVoided in
                    // ValidationInformation. The call stops here with "11" instead of sending it.
                    if (requestIsoMessage.AuthorizationRequestProperties.ValidationInformation == Resource1.AlreadyVoided)
                    {
                        strResponse = ErrorFormatResponse("11", Resource1.AlreadyVoided);
                        return strResponse;
                    }
                }
                // Sale ends up as the approval code reported to the client. For some reversals it
                // is looked up from the original sale instead of the reply.
                var Sale = string.Empty;
                // Only a message that passes ValidateAuthorizationRequest is sent. If it fails,
                // the else branch at the end reads ValidationErrors from ResponseIsoMessage, the
                // object passed to this call.
                if (ap.ValidateAuthorizationRequest(requestIsoMessage, ResponseIsoMessage))
                {
                    // ResponseIsoMessage is replaced by the host reply. A null reply skips all
                    // reply handling, and the method returns strResponse still empty.
                    ResponseIsoMessage = ap.CreateAndSendAuthorizationRequest(requestIsoMessage);
                    string IccData = string.Empty;
                    if (ResponseIsoMessage != null)
                    {
                        ErrorLogging.LogInfo("ElvibexResponse" + new JavaScriptSerializer().Serialize(ResponseIsoMessage));
                        // IccRelatedData of the reply must be non-null, because GetType and
                        // ToString are called on it before the null test. The values of all its
                        // public properties are joined, in reflection order, into IccData.
                        Type type = ResponseIsoMessage.AuthorizationResponseProperties.IccRelatedData.GetType();
                        if (ResponseIsoMessage.AuthorizationResponseProperties.IccRelatedData.ToString() != "" && ResponseIsoMessage.AuthorizationResponseProperties.IccRelatedData != null)
                        {
                            foreach (PropertyInfo prop in type.GetProperties())
                            {
                                IccData += prop.GetValue(ResponseIsoMessage.AuthorizationResponseProperties.IccRelatedData, null)?.ToString();
                            }

                        }
                        // Builds the point-of-service data string one component at a time from the
                        // request's PosDataCode. A component whose enum value casts to -1 adds
                        // nothing. The others add a Constants lookup or their number via
                        // Enum.Format "d". Example: a CardCapture whose underlying value is 1
                        // appends "1".
                        var Posdata = string.Empty;
                        Posdata = (int)requestIsoMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput == -1 ? string.Empty : Constants.GetCardDataInputCapability(requestIsoMessage.AuthorizationRequestProperties.PosDataCode.CardDataInput);
                        Posdata += (int)requestIsoMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication == -1 ? string.Empty : Enum.Format(typeof(Constants.CardholderAuthenticationCapability), requestIsoMessage.AuthorizationRequestProperties.PosDataCode.CardAuthentication, "d");
                        Posdata += (int)requestIsoMessage.AuthorizationRequestProperties.PosDataCode.CardCapture == -1 ? string.Empty : Enum.Format(typeof(Constants.CardCaptureCapability), requestIsoMessage.AuthorizationRequestProperties.PosDataCode.CardCapture, "d");
                        Posdata += (int)requestIsoMessage.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment == -1 ? string.Empty : Constants.GetOperatingEnvironment(requestIsoMessage.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment);
                        Posdata += (int)requestIsoMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent == -1 ? string.Empty : Constants.GetCardholderPresent(requestIsoMessage.AuthorizationRequestProperties.PosDataCode.CardholderPresent);
                        Posdata += (int)requestIsoMessage.AuthorizationRequestProperties.PosDataCode.CardPresent == -1 ? string.Empty : Constants.GetCardPresent(requestIsoMessage.AuthorizationRequestProperties.PosDataCode.CardPresent);
                        Posdata += (int)requestIsoMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode == -1 ? string.Empty : Constants.GetCardDataInputMode(requestIsoMessage.AuthorizationRequestProperties.PosDataCode.CardDataInputMode);
                        Posdata += (int)requestIsoMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod == -1 ? string.Empty : Constants.GetCardmemberAuthenticationMethod(requestIsoMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod);
                        Posdata += (int)requestIsoMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity == -1 ? string.Empty : Enum.Format(typeof(Constants.CardmemberAuthenticationEntity), requestIsoMessage.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity, "d");
                        Posdata += (int)requestIsoMessage.AuthorizationRequestProperties.PosDataCode.CardDataOutput == -1 ? string.Empty : Enum.Format(typeof(Constants.CardDataOutputCapability), requestIsoMessage.AuthorizationRequestProperties.PosDataCode.CardDataOutput, "d");
                        Posdata += (int)requestIsoMessage.AuthorizationRequestProperties.PosDataCode.TerminalOutput == -1 ? string.Empty : Enum.Format(typeof(Constants.Terminal_Output_Capability), requestIsoMessage.AuthorizationRequestProperties.PosDataCode.TerminalOutput, "d");
                        Posdata += (int)requestIsoMessage.AuthorizationRequestProperties.PosDataCode.PinCapture == -1 ? string.Empty : Constants.GetPINCaptureCapability(requestIsoMessage.AuthorizationRequestProperties.PosDataCode.PinCapture);

                        // When the first validation error reports a timeout, the thread blocks 40
                        // seconds. The request is then turned into an 1420 message and sent, and
                        // it is sent once more after another 40 seconds if that also times out. So
                        // this path can hold the caller for more than 80 seconds.
                        if (ResponseIsoMessage.AuthorizationResponseProperties.ValidationErrors.Count() > 0 && ResponseIsoMessage.AuthorizationResponseProperties.ValidationErrors[0].Contains(Resource1.OperationTimedOut))
                        {
                            System.Threading.Thread.Sleep(40000);

                            // The follow-up is an 1420 with ProcessingCode004000. Its original
                            // data elements name an 1100 message with the timed-out request's
                            // acquirer id, trace number and local date and time, all taken from
                            // the message that was just sent.
                            objRequestISOMessage.ProcessingCode = Resource1.ProcessingCode004000;
                            objRequestISOMessage.MessageTypeIdentifier = Resource1.MessageTypeIdentifier1420;

                            OriginalDataElements Orig1 = new OriginalDataElements() { MessageTypeIdentifier = Resource1.MessageTypeIdentifier1100 };
                            OriginalDataElements orig = new OriginalDataElements() { MessageTypeIdentifier = Orig1.MessageTypeIdentifier };

                            objRequestISOMessage.OriginalDataElements = orig;
                            objRequestISOMessage.AcquiringInstitutionIdCode = requestIsoMessage.AuthorizationRequestProperties.AcquiringInstitutionIdCode;
                            objRequestISOMessage.OriginalDataElements.SystemTraceAauditNumber = requestIsoMessage.AuthorizationRequestProperties.SystemTraceAuditNumber;
                            objRequestISOMessage.OriginalDataElements.DateAndTimeLocalTransaction = requestIsoMessage.AuthorizationRequestProperties.LocalTransactionDateAndTime;
                            // Request_1420 rebuilds the whole outgoing message from the changed
                            // request. From here on requestIsoMessage describes the follow-up, not
                            // the first authorization.
                            requestIsoMessage = Request_1420(objRequestISOMessage);
                            ResponseIsoMessage = ap.CreateAndSendAuthorizationRequest(requestIsoMessage);
                            // The second attempt resends the same 1420 message unchanged. No
                            // further attempt follows, and its reply is used whatever it contains.
                            if (ResponseIsoMessage.AuthorizationResponseProperties.ValidationErrors.Count() > 0 && ResponseIsoMessage.AuthorizationResponseProperties.ValidationErrors[0].Contains(Resource1.OperationTimedOut))
                            {
                                // Second try after 40 seconds 
                                System.Threading.Thread.Sleep(40000);
                                ResponseIsoMessage = ap.CreateAndSendAuthorizationRequest(requestIsoMessage);

                            }

                        }
                        obj.ActionCode = ResponseIsoMessage.AuthorizationResponseProperties.ActionCode;
                        // On Resource1.ActionCode117InvalidPIN, the session PIN key and the MAC,
                        // PIN and data key check values from the sent message are returned with
                        // the response.
                        if (obj.ActionCode == Resource1.ActionCode117InvalidPIN)
                        {
                            objResponse.SessionPINKey = SessionZPK;
                            objResponse.MACKeyCheckValue = requestIsoMessage.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue;
                            objResponse.PINKeyCheckValue = requestIsoMessage.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue;
                            objResponse.DATAKeyCheckValue = requestIsoMessage.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue;
                        }
                        obj.ApprovalCode = ResponseIsoMessage.AuthorizationResponseProperties.ApprovalCode;
                        obj.SystemTraceAuditNumber = ResponseIsoMessage.AuthorizationResponseProperties.SystemTraceAuditNumber;
                        obj.AmountTransaction = ResponseIsoMessage.AuthorizationResponseProperties.AmountTransaction;
                        var transinfo = new TransactionInfo();
                        var _ElvibexLogDetails = new ElvibexLogDetails();
                        using (ElvibexRestaurantEntities _ElvibexRestaurantEntities = new ElvibexRestaurantEntities())
                        {
                            
                            // Read by user id, card acceptor id and terminal. If no row comes
                            // back, _UserInformation is null and reading its UserId below throws
                            // into the catch.
                            var _UserInformation = _ElvibexRestaurantEntities.Usp_GetUserInformation(objRequestISOMessage.Userid, objRequestISOMessage.CardAcceptorIdCode, objRequestISOMessage.CardAcceptorTerminalId).FirstOrDefault();
                            // The reply amount is divided by 100, so "1830" becomes 18.3.
                            double gteTransactionAmount = Convert.ToDouble(ResponseIsoMessage.AuthorizationResponseProperties.AmountTransaction) / 100;
                            // For an 1110 reply the trace comes from the reply. For an 1430 reply
                            // it comes from the original data elements of the sent message, which
                            // is the trace of the request being reversed.
                            if (ResponseIsoMessage.AuthorizationResponseProperties.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1110)
                            {
                                systemTraceAuditNumber = Convert.ToInt32( ResponseIsoMessage.AuthorizationResponseProperties.SystemTraceAuditNumber);
                            }
                            else if (ResponseIsoMessage.AuthorizationResponseProperties.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1430)
                            {
                                systemTraceAuditNumber = Convert.ToInt32(requestIsoMessage.AuthorizationRequestProperties.OriginalDataElements.SystemTraceAauditNumber);
                            }
                            transinfo.MerchantID = ResponseIsoMessage.AuthorizationResponseProperties.CardAcceptorIdCode;
                            transinfo.TerminalID = ResponseIsoMessage.AuthorizationResponseProperties.CardAcceptorTerminalId;
                            transinfo.ApprovalCode = ResponseIsoMessage.AuthorizationResponseProperties.ApprovalCode;
                            transinfo.AdditionalResponseData = ResponseIsoMessage.AuthorizationResponseProperties.AdditionalResponseData;
                            transinfo.ProcessingCode = ResponseIsoMessage.AuthorizationResponseProperties.ProcessingCode;
                            transinfo.MessageTypeID = ResponseIsoMessage.AuthorizationResponseProperties.MessageTypeIdentifier;

                            var localTransStr = ResponseIsoMessage.AuthorizationResponseProperties.LocalTransactionDateAndTime;
                            if (localTransStr != null)
                                transinfo.Date = localTransStr.ToString();
                            transinfo.ElvibexTranscionId = ResponseIsoMessage.AuthorizationResponseProperties.TransactionId;
                            // The account number and expiry date are encrypted with EncryptManager
                            // before being stored on the response. The account number is decrypted
                            // again below for the BIN lookup and the high-ticket email.
                            primaryAccountNumber = EncryptManager.Encrypt(Convert.ToString(ResponseIsoMessage.AuthorizationResponseProperties.PrimaryAccountNumber));
                            expirationDate = EncryptManager.Encrypt(requestIsoMessage.AuthorizationRequestProperties.CardExpirationDate);
                            transinfo.Posdata = Posdata;
                            var localTransDate = ResponseIsoMessage.AuthorizationResponseProperties.LocalTransactionDateAndTime;
                            // For a reply with Resource1.ActionCode400 and ProcessingCode024000,
                            // the approval code is taken from the user's stored CreditSale row
                            // with the request's trace. If no such row exists, Sale stays empty.
                            // Every other reply uses its own approval code.
                            if (ResponseIsoMessage.AuthorizationResponseProperties.ActionCode == Resource1.ActionCode400 && ResponseIsoMessage.AuthorizationResponseProperties.ProcessingCode == Resource1.ProcessingCode024000)
                            {
                                int trace = Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber);
                                var credittran = _ElvibexRestaurantEntities.TransactionInfo.Where(x => x.SystemTrace == trace && x.UserId == objRequestISOMessage.Userid && x.TransactionType == "CreditSale").FirstOrDefault();
                                if (credittran != null)
                                {
                                    Sale = credittran.ApprovalCode;
                                }
                            }
                            else
                            {
                                Sale = ResponseIsoMessage.AuthorizationResponseProperties.ApprovalCode;
                            }
                            // Resource1.ActionCode400 yields the Resource1.Approved text. Any
                            // other action code yields the part after the first hyphen, so an
                            // action code without a hyphen throws into the catch.
                            if (ResponseIsoMessage.AuthorizationResponseProperties.ActionCode != null)
                            {
                                if (ResponseIsoMessage.AuthorizationResponseProperties.ActionCode == Resource1.ActionCode400)
                                {
                                    declinemessage = Resource1.Approved;
                                }
                                // If Decline 
                                else
                                {
                                    declinemessage = ResponseIsoMessage.AuthorizationResponseProperties.ActionCode.Split('-')[1];
                                }
                            }
                            else
                            {
                                // Without an action code, the last validation error becomes the
                                // message. With no errors at all it stays empty.
                                foreach (var str in ResponseIsoMessage.AuthorizationResponseProperties.ValidationErrors)
                                {
                                    declinemessage = str;
                                }
                            }
                            transinfo.RetrievalReferenceNumber = ResponseIsoMessage.AuthorizationResponseProperties.RetrievalReferenceNumber;

                            // Load userInfo
                            transinfo.UserId = _UserInformation.UserId;
                            // Joins the public property values of the sent message's ICC data,
                            // just as was done for the reply. This text is the response's EMVData
                            // unless it is replaced by the tag data built further down.
                            string iccdata = string.Empty;
                            Type type_1 = requestIsoMessage.AuthorizationRequestProperties.IccRelatedData.GetType();
                            if (requestIsoMessage.AuthorizationRequestProperties.IccRelatedData.ToString() != "" && requestIsoMessage.AuthorizationRequestProperties.IccRelatedData != null)
                            {
                                foreach (PropertyInfo prop in type_1.GetProperties())
                                {
                                    iccdata += prop.GetValue(requestIsoMessage.AuthorizationRequestProperties.IccRelatedData, null)?.ToString();
                                }
                            }
                            else
                                iccdata = string.Empty;
                            Iccdata = iccdata;

                            // The transaction type label follows the reply type: 1110 is a credit
                            // sale, and 1430 splits by processing code into the two reversal
                            // labels. Any other combination leaves it empty.
                            if (ResponseIsoMessage.AuthorizationResponseProperties.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1110)
                            {
                                strResponseCode = Resource1.CreditSale;
                            }
                            else if (ResponseIsoMessage.AuthorizationResponseProperties.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1430 && ResponseIsoMessage.AuthorizationResponseProperties.ProcessingCode == Resource1.ProcessingCode004000)
                            {
                                strResponseCode = Resource1.CreditTORRequest;
                            }
                            else if (ResponseIsoMessage.AuthorizationResponseProperties.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1430 && ResponseIsoMessage.AuthorizationResponseProperties.ProcessingCode == Resource1.ProcessingCode024000)
                            {
                                strResponseCode = Resource1.CreditReversalRequest;
                            }

                            // When ACtion Code is null as in the case of Service not allowed
                            var resCode = string.Empty;
                            // The response code is "00" when the action code contains "000" or
                            // "400". Otherwise it stays empty, including when there is no action
                            // code at all.
                            if (!string.IsNullOrEmpty(ResponseIsoMessage.AuthorizationResponseProperties.ActionCode))
                            {
                                if (ResponseIsoMessage.AuthorizationResponseProperties.ActionCode.Contains("000") || ResponseIsoMessage.AuthorizationResponseProperties.ActionCode.Contains("400"))
                                {
                                    resCode = "00";
                                }
                            }
                            // PaymentMode is "None" for a request sent as 1420 and "Credit" for
                            // everything else.
                            var ttype = objRequestISOMessage.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1420 ? "None" : "Credit";

                            // The parsed value is discarded. A date string that does not fit
                            // yyMMddHHmmss throws a FormatException, which reaches the catch.
                            if (!string.IsNullOrEmpty(ResponseIsoMessage.AuthorizationResponseProperties.LocalTransactionDateAndTime))
                            {
                                DateTime.ParseExact(ResponseIsoMessage.AuthorizationResponseProperties.LocalTransactionDateAndTime, "yyMMddHHmmss", CultureInfo.InvariantCulture);

                            }


                            // For a Resource1.Refund request, taxes, amounts and codes come from
                            // the newest stored TransactionInfo row with the same user and trace,
                            // not from the request. That row's TransactionID is kept in transID.
                            // If no row exists these fields stay unset.
                            if (objRequestISOMessage.MessageTypeIdentifier == Resource1.Refund)
                            {
                                var traceNumber = Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber);
                                var transactionalDetail = _ElvibexRestaurantEntities.TransactionInfo.Where(p => p.UserId == objRequestISOMessage.Userid && p.SystemTrace == traceNumber).OrderByDescending(p => p.TransactionDateTime);
                                if (transactionalDetail != null && transactionalDetail.Count() > 0)
                                {
                                    var tranInformation = transactionalDetail.FirstOrDefault();
                                    var tranResonse = _ElvibexRestaurantEntities.TransactionResponse.Where(p => p.TransactionID == tranInformation.TransactionID).FirstOrDefault();
                                    objResponse.AuthCode = tranInformation.AuthCode;
                                    objResponse.ApprovalCode = tranInformation.AuthCode;
                                    objResponse.StateTax = Convert.ToDouble(tranInformation.SalesTax);
                                    objResponse.SalesTax = Convert.ToDouble(tranInformation.SalesTax);
                                    objResponse.MunicipalTax = Convert.ToDouble(tranInformation.MuncipalTax);
                                    objResponse.TransactionAmount = Convert.ToString(tranInformation.TransactionAmount);
                                    objResponse.Total = Convert.ToDouble(tranInformation.Total);
                                    objResponse.StateTaxPercent = Convert.ToDecimal(tranInformation.StateTaxPercent);
                                    objResponse.MuncipalTaxPercent = Convert.ToDecimal(tranInformation.MunicipalTaxPercent);
                                    objResponse.NonTaxableAmount = Convert.ToDouble(tranInformation.NonTaxableTransAmount);
                                    objResponse.ServiceTax = Convert.ToDouble(tranInformation.ServiceTax);
                                    objResponse.ServiceTaxPercent = tranInformation.ServiceTaxPercent;
                                    objResponse.ReducedStateTax = Convert.ToDecimal(tranInformation.ReducedStateTax);
                                    objResponse.FoodTransactionAmount = tranInformation.FoodTransactionAmount;
                                    objResponse.CardEntryMode = tranInformation.CardEntryMode;
                                    objResponse.PosEntryPinCapabilityMode = tranInformation.PosEntryPinCapabilityMode;
                                    objResponse.AcquirerRefData = tranInformation.AcquirerRefData;
                                    transID = tranInformation.TransactionID;
                                    objResponse.PosData = tranInformation.Posdata;
                                }
                            }
                            else
                            {
                                // For any other request the reported figures come from the request
                                // as the amount steps above left it. TransactionAmount reads
                                // RequestTransactionAmount, which only auto calculation sets here,
                                // and Total is the final AmountOfTransaction.
                                objResponse.StateTax = objRequestISOMessage.SalesTax;
                                objResponse.SalesTax = objRequestISOMessage.SalesTax;
                                objResponse.MunicipalTax = objRequestISOMessage.MunicipalTax;
                                objResponse.TransactionAmount = objRequestISOMessage.RequestTransactionAmount;
                                objResponse.Total = Convert.ToDouble(objRequestISOMessage.AmountOfTransaction);
                                objResponse.StateTaxPercent = objResponse.StateTaxPercent;
                                objResponse.MuncipalTaxPercent = objResponse.MuncipalTaxPercent;
                                objResponse.NonTaxableAmount = objRequestISOMessage.TransAmtWithoutTax;
                                objResponse.ServiceTax = objRequestISOMessage.ServiceTaxAmount;
                                objResponse.ServiceTaxPercent = objResponse.ServiceTaxPercent;
                                objResponse.ReducedStateTax = objRequestISOMessage.ReducedStateTax;
                                objResponse.FoodTransactionAmount = objRequestISOMessage.FoodTransactionAmount;
                                objResponse.AuthCode = Sale;
                                objResponse.ApprovalCode = Sale;
                                objResponse.CardEntryMode = objRequestISOMessage.CardType;
                                objResponse.AcquirerRefData = "0";
                                objResponse.PosData = transinfo.Posdata;

                            }
                            // Fields common to every reply type. Date is the host's local
                            // transaction string, while Time is the current UTC time of day on
                            // this server in the ParadigmStaticValue format.
                            objResponse.ApprovedOrDeclinedMessage = declinemessage;
                            objResponse.ResponseCode = resCode;
                            objResponse.Date = localTransStr;
                            objResponse.Host = ElvibexCertification.Utility.ParadigmStaticValue.Host;
                            objResponse.MerchantID = objRequestISOMessage.SENumber;
                            objResponse.TerminalId = objRequestISOMessage.CardAcceptorTerminalId;
                            objResponse.Time = System.DateTime.UtcNow.TimeOfDay.ToString(ElvibexCertification.Utility.ParadigmStaticValue.TimeFormathhmmss);
                            objResponse.UserID = objRequestISOMessage.Userid;
                            // The order number is derived from the chosen trace number and the
                            // terminal id, so it repeats for the same trace on the same terminal.
                            objResponse.OrderNumber = ElvaDor.Utility.Miscellaneous.GetOrderNumber(systemTraceAuditNumber, objResponse.TerminalId);
                            objResponse.SystemTrace = Convert.ToString( systemTraceAuditNumber);
                            objResponse.TransactionType = strResponseCode;
                            objResponse.PaymentMode = ttype;
                            // A Resource1.Refund response keeps the PIN capability mode copied
                            // from the stored transaction above. All other requests report the
                            // value sent with the request.
                            if (objRequestISOMessage.MessageTypeIdentifier != Resource1.Refund)
                            {
                                objResponse.PosEntryPinCapabilityMode = objRequestISOMessage.PosEntryModePinCapability;
                            }
                            objResponse.AdditionalAmount = objRequestISOMessage.CashbackAmount;
                            objResponse.TransmissionDateTime = System.DateTime.Now.ToString();
                            // CardIssuer is fixed to "AX" and ActualCardIssuer to "Elvibex" below,
                            // whatever card number the reply carries.
                            objResponse.CardIssuer = "AX";
                            objResponse.CardDigits = GetCardNumber(Convert.ToString(ResponseIsoMessage.AuthorizationResponseProperties.PrimaryAccountNumber));
                            objResponse.InvoiceNumber = objRequestISOMessage.InvoiceNumber;
                            objResponse.FirstName = objRequestISOMessage.VerificationInformation.CmFirstName;
                            objResponse.LastName = objRequestISOMessage.VerificationInformation.CmLastName;
                            objResponse.EMailId = objRequestISOMessage.AdditionalDataNational.CustomerEmail;
                            objResponse.Description = objResponse.Description;
                            objResponse.CompanyName = objResponse.CompanyName;

                            objResponse.RetrievalRefNo = ResponseIsoMessage.AuthorizationResponseProperties.RetrievalReferenceNumber;
                            objResponse.AccountNumber = primaryAccountNumber;
                            // The BIN details are looked up with the decrypted account number.
                            // Only card indicator and product values that are present are copied,
                            // so missing ones keep their defaults.
                            if (!string.IsNullOrEmpty(EncryptManager.Decrypt(primaryAccountNumber)))
                            {
                                globalBinDetailsResp = objGlobalBinBLL.GetGlobalBinDetail(EncryptManager.Decrypt(primaryAccountNumber));
                                if (globalBinDetailsResp.DetailCardIndicator != null)
                                {
                                    objResponse.DetailCardIndicator = globalBinDetailsResp.DetailCardIndicator.Value;
                                }
                                if (globalBinDetailsResp.DetailCardProduct != null)
                                {
                                    objResponse.DetailCardProduct = globalBinDetailsResp.DetailCardProduct.Value;
                                }
                            }
                            objResponse.ExpiryDate = expirationDate;

                            objResponse.TipAmount = Convert.ToDecimal(objRequestISOMessage.TipAmount);
                            objResponse.DeviceModel = objRequestISOMessage.DeviceModel;
                            objResponse.DeviceSerialNo = objRequestISOMessage.DeviceSerialNo;
                            objResponse.ActualCardType = objRequestISOMessage.ActualCardType;
                            objResponse.ActualCardIssuer = "Elvibex";
                            objResponse.AID = objRequestISOMessage.AID;
                            objResponse.APPLabel = objRequestISOMessage.APPLabel;
                            objResponse.IAD = objRequestISOMessage.IAD;
                            objResponse.TVR = objRequestISOMessage.TVR;
                            objResponse.TSI = objRequestISOMessage.TSI;
                            objResponse.PinFlag = objRequestISOMessage.PinFlag;
                            objResponse.ApplicationType = "EMV";
                            objResponse.Amextransactionid = ResponseIsoMessage.AuthorizationResponseProperties.TransactionId;
                            objResponse.EMVData = Iccdata;
                            objResponse.ProcessingCode = ResponseIsoMessage.AuthorizationResponseProperties.ProcessingCode;
                            objResponse.MessageTypeID = ResponseIsoMessage.AuthorizationResponseProperties.MessageTypeIdentifier;
                            objResponse.ServerId = objRequestISOMessage.ServerId;
                            objResponse.DebitType = objResponse.DebitType;
                            // The lotto flag is passed on only if the user's taxes are enabled. A
                            // mobile request with no tax added has had that switch cleared above,
                            // so it gets false.
                            objResponse.AllowLotoGeneration = user.IsTaxesEnables == true ? objRequestISOMessage.AllowLotoGeneration : false;
                            objResponse.ActionCode = ResponseIsoMessage.AuthorizationResponseProperties.ActionCode;
                            // The raw request and response text are taken from the processor after
                            // the last send, so after a timeout they describe the follow-up
                            // message.
                            objResponse.ElvibexRequest = ap.Request;
                            objResponse.ElvibexResponse = ap.Response;
                            objResponse.CId = requestIsoMessage.AuthorizationRequestProperties.CardIdentifierCode;
                            objResponse.CountryCode = Convert.ToString(requestIsoMessage.AuthorizationRequestProperties.MerchantLocationCountryCode);
                            objResponse.AdditionalResponseData = ResponseIsoMessage.AuthorizationResponseProperties.AdditionalResponseData;
                            // The e-commerce indicator and the two verification values are copied
                            // only when the request carries NationalUseData2.
                            if (!object.Equals(objRequestISOMessage.NationalUseData2, null))
                            {
                                objResponse.ECI = objRequestISOMessage.NationalUseData2.ElectronicCommerceIndicator;
                                objResponse.ElvibexSafeKey = objRequestISOMessage.NationalUseData2.ElvibexVerificationValue;
                                objResponse.XID = objRequestISOMessage.NationalUseData2.SafekeyTransactionIdValue;
                            }
                            // Log detail fields are filled from the sent message. Transactionid
                            // reads objResponse.TransactionID before the lotto update below sets
                            // the response object again.
                            _ElvibexLogDetails.UserId = Convert.ToString(_UserInformation.UserId);
                            _ElvibexLogDetails.ElvibexRequest = ap.Request;
                            _ElvibexLogDetails.ElvibexResponse = ap.Response;
                            _ElvibexLogDetails.DateTime = DateTime.Now.ToString("yyMMdd");
                            _ElvibexLogDetails.Transactionid = objResponse.TransactionID;
                            _ElvibexLogDetails.MessageTypeIdentifier = Convert.ToString(requestIsoMessage.AuthorizationRequestProperties.MessageTypeIdentifier);
                            _ElvibexLogDetails.Posdata = Posdata;
                            _ElvibexLogDetails.Systemtrace = requestIsoMessage.AuthorizationRequestProperties.SystemTraceAuditNumber;
                            _ElvibexLogDetails.ApprovalCodeLength = requestIsoMessage.AuthorizationRequestProperties.ApprovalCode;
                            _ElvibexLogDetails.CID = Convert.ToString(requestIsoMessage.AuthorizationRequestProperties.CardIdentifierCode);
                            {
                                // The user information is read again through the same context so
                                // that it can be changed. Both branches store the class's ZPK and
                                // the three session key check values of the sent message, then
                                // call SaveChanges, so a missing row throws here.
                                var _UserInformation1 = _ElvibexRestaurantEntities.Usp_GetUserInformation(objRequestISOMessage.Userid, objRequestISOMessage.CardAcceptorIdCode, objRequestISOMessage.CardAcceptorTerminalId).FirstOrDefault();

                                if (!string.IsNullOrEmpty(_UserInformation1.ZPK))
                                {
                                    _UserInformation1.ZPK = ZPK;
                                    _UserInformation1.SessionPINKeyCheckValue = requestIsoMessage.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue;
                                    _UserInformation1.SessionMACKeyCheckValue = requestIsoMessage.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue;
                                    _UserInformation1.SessionDATAKeyCheckValue = requestIsoMessage.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue;
                                    _ElvibexRestaurantEntities.SaveChanges();
                                }
                                else
                                {
                                    _UserInformation1.ZPK = ZPK;
                                    _UserInformation1.SessionPINKeyCheckValue = requestIsoMessage.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue;
                                    _UserInformation1.SessionMACKeyCheckValue = requestIsoMessage.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue;
                                    _UserInformation1.SessionDATAKeyCheckValue = requestIsoMessage.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue;
                                    _ElvibexRestaurantEntities.SaveChanges();
                                }
                                // privateData joins the non-blank property values of the sent
                                // message's verification information, skipping the property named
                                // ship_to_countrycode, and is stored as PrivateUseData2 in the log
                                // details.
                                string privateData = string.Empty;
                                if (requestIsoMessage.AuthorizationRequestProperties.VerificationInformation != null)
                                {
                                    Type type2 = requestIsoMessage.AuthorizationRequestProperties.VerificationInformation.GetType();
                                    if (requestIsoMessage.AuthorizationRequestProperties.VerificationInformation.ToString() != "" && requestIsoMessage.AuthorizationRequestProperties.VerificationInformation != null)
                                    {

                                        foreach (PropertyInfo prop in type2.GetProperties())
                                        {
                                            if (prop.GetValue(requestIsoMessage.AuthorizationRequestProperties.VerificationInformation, null) != null && prop.GetValue(requestIsoMessage.AuthorizationRequestProperties.VerificationInformation, null).ToString().Trim() != "")
                                            {
                                                if (requestIsoMessage.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber != "" || requestIsoMessage.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber != null)
                                                {
                                                    if (prop.Name != "ship_to_countrycode")
                                                    {
                                                        privateData += prop.GetValue(requestIsoMessage.AuthorizationRequestProperties.VerificationInformation, null)?.ToString();
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                                _ElvibexLogDetails.PrivateUseData2 = privateData;
                                _ElvibexLogDetails.ProcessingCode = Convert.ToString(requestIsoMessage.AuthorizationRequestProperties.ProcessingCode);
                                _ElvibexLogDetails.TransactionAmount = requestIsoMessage.AuthorizationRequestProperties.AmountTransaction;
                                _ElvibexLogDetails.DateTimeLocalTransactions = requestIsoMessage.AuthorizationRequestProperties.LocalTransactionDateAndTime;
                                _ElvibexLogDetails.DateExpiration = EncryptManager.Encrypt(Convert.ToString(requestIsoMessage.AuthorizationRequestProperties.CardExpirationDate));
                                _ElvibexLogDetails.MessageReasonCode = Convert.ToString(requestIsoMessage.AuthorizationRequestProperties.MessageReasonCode);
                                _ElvibexLogDetails.CountryCode = Convert.ToString(requestIsoMessage.AuthorizationRequestProperties.MerchantLocationCountryCode);
                                _ElvibexLogDetails.CardNumber = Convert.ToString(requestIsoMessage.AuthorizationRequestProperties.PrimaryAccountNumber);
                                //Transaction Media
                                switch (objRequestISOMessage.PosDataCode)
                                {
                                    case "E-comm":
                                        _ElvibexLogDetails.TransactionMedia = Resource1.TransactionMediaInternetOrder;
                                        break;
                                    case "E-commOverPhone":
                                        _ElvibexLogDetails.TransactionMedia = Resource1.TransactionMediaPhoneOrder;
                                        break;
                                    case "E-commRecurring":
                                        _ElvibexLogDetails.TransactionMedia = Resource1.TransactionMediaRecurringBilling;
                                        break;

                                }
                                string transactionMedia = string.Empty;
                                string trasactionType = string.Empty;
                                #region Response Streching File:
                                switch (ResponseIsoMessage.AuthorizationResponseProperties.MessageTypeIdentifier)
                                {
                                    case "1110": // Authorization response
                                        trasactionType = Resource1.ResponseTypeCreditSale;
                                        break;
                                    case "1430": // Void response
                                        trasactionType = Resource1.ResponseTypeCreditReversal;
                                        break;
                                }
                                var _NationalUseData = string.Empty;
                                if (ResponseIsoMessage.AuthorizationResponseProperties.NationalUseData != null)
                                {
                                    _NationalUseData = ResponseIsoMessage.AuthorizationResponseProperties.NationalUseData.PrimaryId + ResponseIsoMessage.AuthorizationResponseProperties.NationalUseData.SecondaryId + ResponseIsoMessage.AuthorizationResponseProperties.NationalUseData.ElvibexVerificationValue;
                                }
                                #region Print Receipt

                                var _LocalTranTime = string.Empty;
                                var authResetvationData = string.Empty;
                                var issuerAuth = string.Empty;
                                var issuerAuth2 = string.Empty;
                                var issuerAuth3 = string.Empty;
                                var authcode = string.Empty;
                                var EMVData = string.Empty;
                                string EMVDataLenth = string.Empty;
                                // When the reply has an authorization response cryptogram, EMV
                                // tags are built for the terminal. Tag 91 holds the cryptogram
                                // plus the hex response code, and tag 8A holds the response code
                                // alone. Each tag is prefixed with a two-digit hex byte length,
                                // and any issuer script data is appended.
                                if (ResponseIsoMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCryptogram != null)
                                {
                                    authResetvationData = ResponseIsoMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCode;
                                    //consider only 2-500000000 byte eg if string is  00 REUQEST APPROVED then pick only 00
                                    if (authResetvationData == Resource1.ResponsedataIssuerhasdeclinedthetransaction)
                                    {
                                        // The issuer-declined response data maps to the fixed
                                        // Resource1.Responsehex3035 code. Any other value keeps
                                        // only the text before the first space, converted to hex
                                        // by ConvertStringToHex.
                                        issuerAuth = Resource1.Responsehex3035;
                                    }
                                    else
                                    {
                                        issuerAuth = ConvertStringToHex(authResetvationData.Split(' ')[0]);
                                    }
                                    issuerAuth2 = ResponseIsoMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCryptogram + issuerAuth;
                                    // Example: a 16-character cryptogram with a 4-character
                                    // issuerAuth gives 20 hex characters, which is 10 bytes, so
                                    // the length is "0A" and tag 91 becomes "910A" plus those 20
                                    // characters. Tag 8A becomes "8A02" plus issuerAuth.
                                    var data = issuerAuth2.Length / 2;
                                    var totalHex = string.Format("{0:X2}", data);
                                    var lengthof91 = ResponseIsoMessage.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCryptogram + issuerAuth;
                                    issuerAuth3 = "91" + totalHex + lengthof91;
                                    var data1 = issuerAuth.Length / 2;
                                    authcode = "8A" + (string.Format("{0:X2}", data1)) + issuerAuth;
                                    if (ResponseIsoMessage.AuthorizationResponseProperties.IccRelatedData.IssuerScriptData != "" && ResponseIsoMessage.AuthorizationResponseProperties.IccRelatedData.IssuerScriptData != null)
                                    {
                                        EMVData = ResponseIsoMessage.AuthorizationResponseProperties.IccRelatedData.IssuerScriptData;
                                    }
                                    // The total byte count of the tags is written as four decimal
                                    // digits. Continuing the example, with no script data (24 + 8)
                                    // / 2 = 16 gives "0016". From 1000 bytes upward the number is
                                    // written without padding.
                                    int len = (issuerAuth3.Length + authcode.Length + EMVData.Length) / 2;
                                    if (len < 10)
                                    {
                                        EMVDataLenth = "000" + len;
                                    }
                                    else if (len < 100)
                                    {
                                        EMVDataLenth = "00" + len;
                                    }
                                    else if (len < 1000)
                                    {
                                        EMVDataLenth = "0" + len;
                                    }
                                    else
                                    {
                                        EMVDataLenth = Convert.ToString(len);
                                    }
                                    // Replaces the request-side ICC text set earlier. A reply
                                    // without a cryptogram keeps that earlier text as EMVData.
                                    objResponse.EMVData = EMVDataLenth + authcode + issuerAuth3 + EMVData;
                                }


                                #endregion
                                #endregion

                                bool IsRefund = (objRequestISOMessage.MessageTypeIdentifier == Resource1.Refund) ? true : false;

                                // Replaces the response amount with the reply's amount divided by
                                // 100, the same value used for the transaction amount earlier.
                                objResponse.AmountOfTransaction = Convert.ToDouble(ResponseIsoMessage.AuthorizationResponseProperties.AmountTransaction) / 100;
                                objResponse.MessageTypeID = ResponseIsoMessage.AuthorizationResponseProperties.MessageTypeIdentifier;
                                objResponse.ProcessingCode = ResponseIsoMessage.AuthorizationResponseProperties.ProcessingCode;
                                objResponse.AdditionalResponseData = ResponseIsoMessage.AuthorizationResponseProperties.AdditionalResponseData;
                                // EmployeeID must parse as an Int32 when given. An empty value
                                // leaves EmployeeId unset.
                                if (!string.IsNullOrEmpty( objRequestISOMessage.EmployeeID))
                                {
                                    objResponse.EmployeeId =Convert.ToInt32(objRequestISOMessage.EmployeeID);
                                }
                                objResponse.ServerId = objRequestISOMessage.ServerId;
                                GenerateNAssignLotto objLotto = new GenerateNAssignLotto();

                                // UpdateTransactionNAssignLotto receives the response, transID and
                                // the IsRefund flag, and returns the response object used from
                                // here on. Its TransactionID is then used to update the stored
                                // transaction response.
                                objResponse = objLotto.UpdateTransactionNAssignLotto((ElvibexResponseField)objResponse, transID, IsRefund, false, false);//Update transaction response with lotto no
                                objLotto.UpdateTransactionResponse(objResponse.TransactionID, objResponse);
                                if (ResponseIsoMessage.AuthorizationResponseProperties.ActionCode != null)
                                {
                                    // An approved reply to a request whose FunctionCode contains
                                    // "202" continues into CaptureByTrace with the trace from this
                                    // reply. CaptureByTrace's answer is returned instead of this
                                    // authorization's own response.
                                    if (objResponse.ActionCode.Contains(Resource1.Approved) && objRequestISOMessage.FunctionCode.Contains("202"))//Added for Auth Completion Manual Entry
                                         {
                                        objRequestISOMessage.SystemTraceAuditNumber = objResponse.SystemTrace;
                                        //continue to existing completion flow
                                        strResponse = CaptureByTrace(objRequestISOMessage);
                                    }
                                    else
                                    {
                                        // Every other reply with an action code is formatted from
                                        // the updated response. An approved credit sale may also
                                        // trigger the high-ticket email below.
                                        strResponse = FormatResponse((ElvibexResponseField)objResponse);

                                        if (objResponse.TransactionType == "CreditSale" && objResponse.ApprovedOrDeclinedMessage=="Approved")
                                        {
                                            ElvaDor.Utility.EmailRequest Email = new ElvaDor.Utility.EmailRequest();
                                            // Joins merchant transaction settings to merchant
                                            // basic information and business details. ToList loads
                                            // every joined row before the filter picks the row
                                            // whose UserID matches this response.
                                            var BBdata = _ElvibexRestaurantEntities.MerchantTransaction.Join(_ElvibexRestaurantEntities.MerchantBasicInformation, merchantTrans => merchantTrans.MerchantId, merchantBasicInfor => merchantBasicInfor.ID,
                                                        (merchantTrans, merchantBasicInfor) => new
                                                        {
                                                            HighTicket = merchantTrans.HighestTicket,
                                                            UserId = merchantBasicInfor.UserID,
                                                            EmailId = merchantBasicInfor.EmailAddress,
                                                            MerchantID = merchantBasicInfor.ID,
                                                            CountryCode = merchantBasicInfor.Country
                                                        });

                                            var merchtData = BBdata.Join(_ElvibexRestaurantEntities.BusinessDetail, merchantTrans => merchantTrans.MerchantID, busiDetail => busiDetail.MerchantId,
                                                       (merchantTrans, busiDetail) => new
                                                       {
                                                           MerchantName = busiDetail.DBAName,
                                                           UserID = merchantTrans.UserId,
                                                           HighTickt = merchantTrans.HighTicket,
                                                           Email = merchantTrans.EmailId,
                                                           Country = merchantTrans.CountryCode
                                                       }).ToList().Where(x => x.UserID == objResponse.UserID).Select(x => new
                                                       {
                                                           HighTickt = x.HighTickt,
                                                           Email = x.Email,
                                                           MerchantName = x.MerchantName,
                                                           Country = x.Country
                                                       }).FirstOrDefault();


                                            if (merchtData != null)
                                            {
                                                if (merchtData.HighTickt != null)
                                                {
                                                    // The email is sent only if the merchant has a
                                                    // HighestTicket value and the response total is
                                                    // greater than it. Example: a limit of 500 with a
                                                    // total of 500.01 sends, and a total of exactly 500
                                                    // does not.
                                                    if (objResponse.Total > Convert.ToDouble(merchtData.HighTickt))
                                                    {
                                                        Email.Total = string.Format(ElvibexCertification.Utility.ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total);
                                                        Email.ToEmailId = merchtData.Email;
                                                        Email.MerchantDBAName = merchtData.MerchantName;
                                                        // The email gets the decrypted account number and
                                                        // the merchant's address, country and business name,
                                                        // formatted to two decimals by
                                                        // ParadigmStaticValue.FormatString2DecimalPlace.
                                                        Email.CardNumber = EncryptManager.Decrypt(objResponse.AccountNumber);
                                                        Email.Country = merchtData.Country;
                                                        Email.cardIssuer = "Elvibex";
                                                        Email.AuthCode = objResponse.AuthCode;
                                                        ElvaDor.Utility.Email.SendEmail(Email);
                                                    }
                                                }

                                            }
                                        }
                                    }
                                   
                                }
                                else
                                {
                                    // A reply without an action code is answered with "05" and the
                                    // last validation error chosen above as the message.
                                    strResponse = ErrorFormatResponse("05", declinemessage);
                                }

                            }
                        }
                    }

                }
                else
                {
                    // Validation errors are joined with a trailing bar each. Errors "A" and "B"
                    // give "A|B|" for ValidationErrorFormatResponse.
                    string strErrors = string.Empty;
                    foreach (string strError in ResponseIsoMessage.AuthorizationResponseProperties.ValidationErrors)
                    {
                        strErrors = strErrors + strError + "|";
                    }
                    strResponse = ValidationErrorFormatResponse(strErrors);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown with its original stack trace, so callers
                // receive it and no response string is returned.
                ErrorLogging.LogError(ex);
                throw;
            }
            return strResponse;
        }




    }
}
