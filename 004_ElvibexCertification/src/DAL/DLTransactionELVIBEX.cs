/*
 * Takes one card request from screening to a formatted reply string. It rejects some requests
 * early, checks the merchant user and terminal in the database, and works out taxes and the total
 * on the request object. Refunds then go to RefundByCard or RefundByTrace; other types become an
 * ISO message from Request_1100 or Request_1420 that AuthorizationProcessor validates and sends. A
 * timed-out send is followed by a 1420 message after a 40-second wait. The reply fills an
 * ElvibexResponseField, is logged to ElvibexLogDetails, is stored through GenerateNAssignLotto and
 * is formatted. Later steps read amounts and tax fields that earlier steps wrote onto
 * objRequestISOMessage.
 */
using System;
using System.Linq;
using Com.Prirevia.Ips.Gcag.Properties;
using ElvibexCertification.Model;
using Com.Prirevia.Ips.Messageformatter;
using ElvaDor.Utility;
using ElvibexCertification.Utility;
using ElvibexCertification.Business;
using System.Web.Script.Serialization;
using System.Reflection;
using System.Data.Entity;
using Com.Prirevia.Ips.Processor;
using WCFGlobalBinAPI.BL;
using WCFGlobalBinAPI.Model;
using System.Security.Cryptography;
using System.Net;

namespace ElvibexCertification.DAL
{
    public partial class DLTransactionELVIBEX
    {

        /// <summary>
        /// Each path that does not throw returns a formatted string. Early rejections come from
        /// ErrorFormatResponse or FormatErrorMesaageData, and refunds from RefundByCard or
        /// RefundByTrace. Validator rejections come from ValidationErrorFormatResponse, and
        /// finished host exchanges from FormatResponse or ErrorFormatResponse. objRequestISOMessage
        /// is changed in place, so a caller holding it afterwards sees the recomputed totals and
        /// tax fields. After a timeout it also carries the 1420 message type. Any exception is
        /// logged and rethrown.
        /// </summary>
        public string ElvibexAuthorization(ElvibexRequest objRequestISOMessage, ref string ElvibexRequest, ref string ElvibexResponse)
        {
            string ResponseData = string.Empty;
            string FormatResponseData = string.Empty;
            string ApprovedCode = string.Empty;
            string ActionCode = string.Empty;
            string ErrorCode = string.Empty;
            double Amount = 0;
            int TraceNumber = 0;
            string Due = string.Empty;
            string expdate = string.Empty;
            string emvdata = string.Empty;
            // Gathers every field of the result. It is filled piece by piece after the host
            // replies, then replaced by the object GenerateNAssignLotto returns, and
            // FormatResponse reads it last.
            ElvibexResponseField objResponse = new ElvibexResponseField();
            AuthorizationProcessor authorizationProcessor = new AuthorizationProcessor();
            ResponseISOMessage msgElvibexResponse = new ResponseISOMessage();
            RequestISOMessage msgElvibexRequest = new RequestISOMessage();
            string validationErrorsList1 = string.Empty;
            Elvibex_Response objResponse1 = new Elvibex_Response();
            dynamic taxObject = new object();
            // Holds a copy of the requesting user's tax flags and rates. Every tax branch below
            // reads it, so it must be filled before them; if the user lookup is skipped its flags
            // keep their default values.
            User objUser = new User();
            GlobalBinResp objglobalbinResponse = new GlobalBinResp();
            GlobalBinBL objglobalBL = new GlobalBinBL();
            // Keeps the whole user row as a dynamic value because the ReturnTax state and reduced
            // tax helpers receive the row itself. The rest of the method works from the copied
            // fields in objUser.
            dynamic objElvibexSettingInfo = null;

            string getCommonPropertiesDetails = new JavaScriptSerializer().Serialize(objRequestISOMessage);
            try
            {

                // ServicePointManager.SecurityProtocol is a static setting of the application
                // domain. It is set to TLS 1.2 before any host call below, and it also stays in
                // force for any other outgoing connection made afterwards.
                ServicePointManager.SecurityProtocol =
                SecurityProtocolType.Tls12;
                // A request that already carries an approval code is rejected with code 05 when it
                // has no message type or has the refund type. This happens before any database
                // work. A request without an approval code passes this test whatever its type.
                if (!string.IsNullOrEmpty(objRequestISOMessage.ApprovalCode) && (string.IsNullOrEmpty(objRequestISOMessage.MessageTypeIdentifier) || objRequestISOMessage.MessageTypeIdentifier == Resource1.MessageTypeRefund))
                {
                    FormatResponseData = ErrorFormatResponse("05", Resource1.ServiceNotAllowed);
                    return FormatResponseData;
                }
                // A 1420 message that also carries track 2 data gets the same 05 rejection; 1420
                // messages without track 2 data go on.
                if (objRequestISOMessage.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1420 && !string.IsNullOrEmpty(objRequestISOMessage.Track2Data))
                {
                    FormatResponseData = ErrorFormatResponse("05", Resource1.ServiceNotAllowed);
                    return FormatResponseData;
                }
                // The merchant check runs only when both the SE number and the terminal id are
                // present; if either is empty the request goes on unchecked. The user must match
                // Userid and be active. It must also own the pair either as credit merchant and
                // credit terminal or as debit merchant and debit terminal.
                if (!string.IsNullOrEmpty(objRequestISOMessage.SENumber) && !string.IsNullOrEmpty(objRequestISOMessage.CardAcceptorTerminalId))
                {
                    using (ElvibexCertificationEntities ace = new ElvibexCertificationEntities())
                    {
                        User userIds = ace.User.Where(p => p.UserId == objRequestISOMessage.Userid && p.IsActive == true && ((p.CreditMerchantID == objRequestISOMessage.SENumber && p.CreditTerminalID == objRequestISOMessage.CardAcceptorTerminalId) || (p.DebitMerchantID == objRequestISOMessage.SENumber && p.DebitTerminalID == objRequestISOMessage.CardAcceptorTerminalId))).FirstOrDefault();
                        // No matching row ends the call with an Invalid User message. A matching
                        // but barred user ends it with the barred-merchant message. Both return
                        // before any tax or host work.
                        if (object.Equals(userIds, null))
                        {
                            FormatResponseData = FormatErrorMesaageData("Invalid User");
                            return FormatResponseData;
                        }
                        if (userIds != null && userIds.IsBarred == true)
                        {
                            FormatResponseData = FormatErrorMesaageData("Barred Merchant, Contact to your administrator");
                            return FormatResponseData;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(objRequestISOMessage.Userid.ToString()))
                {

                    // Reads the user row again by id alone, without the active or terminal filter,
                    // and copies its tax flags and rates into objUser. The context is disposed
                    // when the block ends, so later steps use only the copied values and the row
                    // kept in objElvibexSettingInfo.
                    using (ElvibexCertificationEntities ace = new ElvibexCertificationEntities())
                    {
                        objElvibexSettingInfo = ace.User.Where(m => m.UserId == objRequestISOMessage.Userid).FirstOrDefault();
                        objUser.UserId = objElvibexSettingInfo.UserId;
                        objUser.IsTaxesEnables = objElvibexSettingInfo.IsTaxesEnables;
                        objUser.SaleTax = objElvibexSettingInfo.SaleTax;
                        objUser.MunicipalTaxs = objElvibexSettingInfo.MunicipalTaxs;
                        objUser.IsReducedStateTax = objElvibexSettingInfo.IsReducedStateTax;
                        objUser.ReducedStateTax = objElvibexSettingInfo.ReducedStateTax;
                        objUser.IsTaxAutoCalculate = objElvibexSettingInfo.IsTaxAutoCalculate;
                        objUser.ServiceTax = objElvibexSettingInfo.ServiceTax;
                        objUser.IsServiceTax = objElvibexSettingInfo.IsServiceTax;
                    }
                }

                // Picks one of three ways to settle the total. For IxdaRa requests the taxes sent
                // by the client are added to AmountOfTransaction as given: an amount of 10 with
                // state tax 0.7, municipal tax 0.1 and no reduced or service tax becomes 10.8.
                // SalesTax and ServiceTaxAmount are then copied from the client's StateTax and
                // ServiceTax, so later steps read them under those names.
                if (objRequestISOMessage.IsIxdaRaRequest)
                {
                    objRequestISOMessage.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) + objRequestISOMessage.StateTax + objRequestISOMessage.MunicipalTax + Convert.ToDouble(objRequestISOMessage.ReducedStateTax) + objRequestISOMessage.ServiceTax);
                    objRequestISOMessage.SalesTax = objRequestISOMessage.StateTax;
                    objRequestISOMessage.MunicipalTax = objRequestISOMessage.MunicipalTax;
                    objRequestISOMessage.ReducedStateTax = objRequestISOMessage.ReducedStateTax;
                    objRequestISOMessage.ServiceTaxAmount = objRequestISOMessage.ServiceTax;
                    objRequestISOMessage.FoodTransactionAmount = objRequestISOMessage.FoodTransactionAmount;
                }
                else if ((objRequestISOMessage.DeviceModel.ToLower() == "clover dspread" || objRequestISOMessage.DeviceModel.ToLower() == "android" || objRequestISOMessage.DeviceModel.ToLower() == "ios" || objRequestISOMessage.DeviceModel.ToLower() == "webinvoice") && !string.IsNullOrEmpty(objRequestISOMessage.AmountOfTransaction))
                {
                    // The device branch covers clover dspread, android, ios and webinvoice,
                    // compared in lower case, when an amount is present. The pre-tax amount is
                    // kept first so the total can be compared after the client's taxes are added.
                    // A null DeviceModel makes ToLower throw, which the catch logs and rethrows.
                    var amountOfTransaction = Convert.ToDouble(objRequestISOMessage.AmountOfTransaction);
                    objRequestISOMessage.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) + objRequestISOMessage.StateTax + objRequestISOMessage.MunicipalTax + Convert.ToDouble(objRequestISOMessage.ReducedStateTax) + objRequestISOMessage.ServiceTax);
                    objRequestISOMessage.SalesTax = objRequestISOMessage.StateTax;
                    objRequestISOMessage.MunicipalTax = objRequestISOMessage.MunicipalTax;
                    objRequestISOMessage.ReducedStateTax = objRequestISOMessage.ReducedStateTax;
                    objRequestISOMessage.ServiceTaxAmount = objRequestISOMessage.ServiceTax;
                    objRequestISOMessage.FoodTransactionAmount = objRequestISOMessage.FoodTransactionAmount;
                    // AllowLotoGeneration ends up true only when the added taxes changed the
                    // total. An amount of 10 with zero taxes stays 10 and gives false, while 10
                    // with 0.8 of taxes gives 10.8 and true.
                    if (amountOfTransaction == (Convert.ToDouble(objRequestISOMessage.AmountOfTransaction)))
                    {
                        objRequestISOMessage.AllowLotoGeneration = false;
                    }
                    else
                    {
                        objRequestISOMessage.AllowLotoGeneration = true;
                    }
                }
                else
                {
                    double TransactionAmount = string.IsNullOrEmpty(objRequestISOMessage.TransactionAmount) ? 0 : Convert.ToDouble(objRequestISOMessage.TransactionAmount);
                    double SalesTaxAmount = 0;
                    double RequestMunicipalTax = 0;
                    decimal StateTaxPercent = 0.00M;
                    decimal MunicipalTaxPercent = 0.00M;
                    // Rate-based taxes apply only to 1100 messages, from users with taxes enabled,
                    // with AllowLotoGeneration set. The ReturnTax helpers supply the state,
                    // municipal and reduced state amounts and the two percentages. These overwrite
                    // whatever the client sent in those fields.
                    if (objUser.IsTaxesEnables && objRequestISOMessage.AllowLotoGeneration && objRequestISOMessage.MessageTypeIdentifier.ToString().Equals("1100"))
                    {
                        taxObject = ElvaDor.Utility.ReturnTax.GetStateTax(objRequestISOMessage, objElvibexSettingInfo, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                        SalesTaxAmount = taxObject.salesTaxAmount;
                        StateTaxPercent = taxObject.stateTaxPercent;
                        var objmunicipaltaxModel = ElvaDor.Utility.ReturnTax.GetMunicipalTax(objRequestISOMessage, objUser, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                        RequestMunicipalTax = objmunicipaltaxModel.MunicipalTaxAmount;
                        MunicipalTaxPercent = objmunicipaltaxModel.MunicipalTaxPercent;
                        taxObject = ElvaDor.Utility.ReturnTax.GetReduceTax(objRequestISOMessage, objElvibexSettingInfo);
                        objRequestISOMessage.ReducedStateTax = Convert.ToDecimal(taxObject.reducedTaxAmount);
                        objRequestISOMessage.ReducedStateTaxAmount = Convert.ToDecimal(taxObject.reducedTaxAmount);
                        objRequestISOMessage.MunicipalTax = RequestMunicipalTax;
                        objRequestISOMessage.SalesTax = SalesTaxAmount;
                        objRequestISOMessage.StateTaxPercent = StateTaxPercent;
                        objRequestISOMessage.MunicipalTaxPercent = MunicipalTaxPercent;
                    }

                    // Service tax is worked out for 1100 messages when the user has service tax
                    // enabled. The client's own ServiceTax rate is used when it is positive and
                    // AllowServiceTax is set; otherwise the user's configured rate is used.
                    // CalculateTaxes is given the pre-tax base, not a taxed total. With service
                    // tax off, zero is written back for both the amount and the percent.
                    double serviceTaxAmount = 0.00;
                    decimal serviceTaxPercent = 0.00M;
                    if (objUser.IsServiceTax && objRequestISOMessage.MessageTypeIdentifier.ToString().Equals("1100"))
                    {
                        if (objRequestISOMessage.ServiceTax > 0 && objRequestISOMessage.AllowServiceTax)
                        {
                            serviceTaxAmount = CalculateTaxes(TransactionAmount, objRequestISOMessage.ServiceTax);
                            serviceTaxPercent = Convert.ToDecimal(objRequestISOMessage.ServiceTax);
                        }
                        else
                        {
                            serviceTaxAmount = CalculateTaxes(TransactionAmount, objUser.ServiceTax);
                            serviceTaxPercent = Convert.ToDecimal(objUser.ServiceTax);
                        }
                    }
                    objRequestISOMessage.ServiceTaxAmount = serviceTaxAmount;
                    objRequestISOMessage.ServiceTaxPercent = serviceTaxPercent;
                    // A null IsTaxAutoCalculate counts as false, so the comparisons with true and
                    // false below never meet a null value.
                    var IsTaxAutoCalculate = objUser.IsTaxAutoCalculate == null ? false : objUser.IsTaxAutoCalculate;
                    // With auto-calculation on for an 1100 message, a six-element array from
                    // ElvaDor.Utility.CalculateTaxes replaces the rate-based results. Index 0 is
                    // sales tax, 1 municipal tax, 2 service tax amount, 3 reduced state tax, 4
                    // request transaction amount and 5 food amount. AmountOfTransaction is then
                    // set straight from TransactionAmount.
                    if ((IsTaxAutoCalculate == true) && (objRequestISOMessage.MessageTypeIdentifier.ToString().Equals("1100") && objRequestISOMessage.AllowLotoGeneration))
                    {
                        double[] Tax = new double[6];

                        // Without user service tax, the ServiceTaxDisabled helpers are called with
                        // a first argument of 0. With it, the user's ServiceTax rate is passed
                        // instead. In both groups the food amount picks which helper runs.
                        if (!objUser.IsServiceTax)
                        {
                            double Foodtransamt = 0;

                            // A food amount of 0 selects the non-food helper with the sales rate.
                            // A transaction amount equal to the food amount, such as 20 and 20,
                            // selects the food-only helper with the reduced state rate. Anything
                            // else, such as 20 with 5 of food, selects the mixed helper, which
                            // gets both rates and both amounts.
                            if (objRequestISOMessage.FoodTransactionAmount == 0)
                            {
                                Tax = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(Foodtransamt, (double)objUser.MunicipalTaxs, (double)objUser.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                            }
                            else if ((Convert.ToDouble(objRequestISOMessage.TransactionAmount) - Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount)) == 0)
                            {
                                Tax = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0, (double)objUser.MunicipalTaxs, Convert.ToDouble(objUser.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));
                            }
                            else
                            {
                                Tax = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0, (double)objUser.MunicipalTaxs, (double)objUser.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount), Convert.ToDouble(objUser.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));
                            }
                        }
                        else
                        {
                            // This is the same three-way choice on the food amount, here passing
                            // the user's service tax rate as the first argument.
                            if (objRequestISOMessage.FoodTransactionAmount == 0)
                            {
                                Tax = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount((double)objUser.ServiceTax, (double)objUser.MunicipalTaxs, (double)objUser.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                            }
                            else if ((Convert.ToDouble(objRequestISOMessage.TransactionAmount) - Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount)) == 0)
                            {
                                Tax = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount((double)objUser.ServiceTax, (double)objUser.MunicipalTaxs, Convert.ToDouble(objUser.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));
                            }
                            else
                            {
                                Tax = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount((double)objUser.ServiceTax, (double)objUser.MunicipalTaxs, (double)objUser.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount), Convert.ToDouble(objUser.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));
                            }
                        }

                        // An index-3 value of zero is written as decimal 0 instead of being
                        // converted, and the same value fills both ReducedStateTax and
                        // ReducedStateTaxAmount.
                        objRequestISOMessage.SalesTax = Tax[0];
                        objRequestISOMessage.MunicipalTax = Tax[1];
                        objRequestISOMessage.ServiceTaxAmount = Tax[2];
                        objRequestISOMessage.ReducedStateTax = Tax[3] == 0 ? 0 : Convert.ToDecimal(Tax[3]);
                        objRequestISOMessage.ReducedStateTaxAmount = Tax[3] == 0 ? 0 : Convert.ToDecimal(Tax[3]);
                        objRequestISOMessage.RequestTransactionAmount = Convert.ToString(Tax[4]);
                        objRequestISOMessage.FoodTransactionAmount = Convert.ToDecimal(Tax[5]);
                        objRequestISOMessage.AmountOfTransaction = objRequestISOMessage.TransactionAmount;
                    }
                    // This applies to every device except the virtual terminal, for a taxed 1100
                    // message whose taxes were not auto-calculated. AmountOfTransaction is rebuilt
                    // from the pre-tax base plus municipal, sales and reduced state tax. A base of
                    // 10 with 0.1, 0.7 and 0 gives 10.8.
                    if (objRequestISOMessage.DeviceModel.ToLower() != "virtual terminal")
                    {
                        if (((objUser.IsTaxesEnables && objRequestISOMessage.MessageTypeIdentifier.ToString().Equals("1100")) && objRequestISOMessage.AllowLotoGeneration) && (IsTaxAutoCalculate == false))
                        {
                            objRequestISOMessage.AmountOfTransaction = Convert.ToString(TransactionAmount + objRequestISOMessage.MunicipalTax + objRequestISOMessage.SalesTax + Convert.ToDouble(objRequestISOMessage.ReducedStateTax));

                        }
                    }
                    // Service tax is added on top of whatever AmountOfTransaction holds now,
                    // whenever auto-calculation is off and a base amount was sent. For example,
                    // 10.8 plus 0.5 gives 11.3. Auto-calculated totals are left alone because the
                    // helper result already set them.
                    if (IsTaxAutoCalculate == false && !string.IsNullOrEmpty(objRequestISOMessage.TransactionAmount))
                    {
                        objRequestISOMessage.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) + objRequestISOMessage.ServiceTaxAmount);
                    }
                    // When the user has taxes disabled and the client chose manual tax type p or
                    // a, in either case, the municipal and reduced state figures are cleared.
                    // Sales and service tax stay on the request. A null ManualTaxType makes
                    // ToLower throw.
                    if (!objUser.IsTaxesEnables && (IsTaxAutoCalculate == false) && (objRequestISOMessage.ManualTaxType.ToLower() == "p" || objRequestISOMessage.ManualTaxType.ToLower() == "a"))
                    {
                        objRequestISOMessage.MunicipalTax = 0;
                        objRequestISOMessage.MunicipalTaxPercent = 0;
                        objRequestISOMessage.ReducedStateTax = 0;
                        objRequestISOMessage.ReducedStateTaxAmount = 0;
                    }
                    // The virtual terminal derives the pre-tax amount by subtracting state,
                    // municipal, service and reduced state tax from the total. A total of 10.8
                    // less 0.8 of taxes leaves 10, stored as text in RequestTransactionAmount.
                    if (objRequestISOMessage.DeviceModel.ToLower() == "virtual terminal")
                    {
                        var avoidTaxes = objRequestISOMessage.StateTax + objRequestISOMessage.MunicipalTax + objRequestISOMessage.ServiceTaxAmount + Convert.ToDouble(objRequestISOMessage.ReducedStateTaxAmount);
                        objRequestISOMessage.RequestTransactionAmount = Convert.ToString(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) - avoidTaxes);
                    }
                }

                // A refund without a trace number is a refund by card. Taxes are computed again
                // with the same steps as the sale path, but without the 1100 check and without any
                // device branch, and RefundByCard's result is returned directly. One of the three
                // branches above has already run on this request, so fields it wrote are the
                // starting point here.
                if (objRequestISOMessage.MessageTypeIdentifier.Equals(Resource1.MessageTypeRefund) && string.IsNullOrEmpty(objRequestISOMessage.SystemTraceAuditNumber))
                {
                    double TransactionAmount = string.IsNullOrEmpty(objRequestISOMessage.TransactionAmount) ? 0 : Convert.ToDouble(objRequestISOMessage.TransactionAmount);
                    double SalesTaxAmount = 0;
                    double RequestMunicipalTax = 0;
                    decimal StateTaxPercent = 0.00M;
                    decimal MunicipalTaxPercent = 0.00M;
                    if (objUser.IsTaxesEnables && objRequestISOMessage.AllowLotoGeneration)
                    {
                        // The state, municipal and reduced tax helpers get the same inputs as on
                        // the sale path. Their results overwrite the tax fields and percentages
                        // already on the request.
                        taxObject = ElvaDor.Utility.ReturnTax.GetStateTax(objRequestISOMessage, objElvibexSettingInfo, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                        SalesTaxAmount = taxObject.salesTaxAmount;
                        StateTaxPercent = taxObject.stateTaxPercent;
                        var objmunicipaltaxModel = ElvaDor.Utility.ReturnTax.GetMunicipalTax(objRequestISOMessage, objUser, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                        RequestMunicipalTax = objmunicipaltaxModel.MunicipalTaxAmount;
                        MunicipalTaxPercent = objmunicipaltaxModel.MunicipalTaxPercent;
                        taxObject = ElvaDor.Utility.ReturnTax.GetReduceTax(objRequestISOMessage, objElvibexSettingInfo);
                        objRequestISOMessage.ReducedStateTax = Convert.ToDecimal(taxObject.reducedTaxAmount);
                        objRequestISOMessage.ReducedStateTaxAmount = Convert.ToDecimal(taxObject.reducedTaxAmount);
                        objRequestISOMessage.MunicipalTax = RequestMunicipalTax;
                        objRequestISOMessage.SalesTax = SalesTaxAmount;
                        objRequestISOMessage.StateTaxPercent = StateTaxPercent;
                        objRequestISOMessage.MunicipalTaxPercent = MunicipalTaxPercent;

                    }
                    double serviceTaxAmount = 0.00;
                    decimal serviceTaxPercent = 0.00M;

                    // The service tax rate is chosen as on the sale path: the client's positive
                    // ServiceTax when AllowServiceTax is set, otherwise the user's rate. With user
                    // service tax off, zero is written.
                    if (objUser.IsServiceTax)
                    {

                        if (objRequestISOMessage.ServiceTax > 0 && objRequestISOMessage.AllowServiceTax)
                        {
                            serviceTaxAmount = CalculateTaxes(TransactionAmount, objRequestISOMessage.ServiceTax);
                            serviceTaxPercent = Convert.ToDecimal(objRequestISOMessage.ServiceTax);
                        }
                        else
                        {
                            serviceTaxAmount = CalculateTaxes(TransactionAmount, objUser.ServiceTax);
                            serviceTaxPercent = Convert.ToDecimal(objUser.ServiceTax);
                        }
                    }
                    objRequestISOMessage.ServiceTaxAmount = serviceTaxAmount;
                    objRequestISOMessage.ServiceTaxPercent = serviceTaxPercent;
                    var IsTaxAutoCalculate = objUser.IsTaxAutoCalculate == null ? false : objUser.IsTaxAutoCalculate;
                    // This uses the same six-element tax array and the same helper choice by food
                    // amount as the sale path. It is gated only on auto-calculation and
                    // AllowLotoGeneration, with no message type check.
                    if ((IsTaxAutoCalculate == true) && (objRequestISOMessage.AllowLotoGeneration))
                    {
                        double[] Tax = new double[6];
                        if (!objUser.IsServiceTax)
                        {
                            double Foodtransamt = 0;

                            if (objRequestISOMessage.FoodTransactionAmount == 0)
                            {
                                Tax = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(Foodtransamt, (double)objUser.MunicipalTaxs, (double)objUser.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                            }
                            else if ((Convert.ToDouble(objRequestISOMessage.TransactionAmount) - Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount)) == 0)
                            {
                                Tax = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0, (double)objUser.MunicipalTaxs, Convert.ToDouble(objUser.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));
                            }
                            else
                            {
                                Tax = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0, (double)objUser.MunicipalTaxs, (double)objUser.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount), Convert.ToDouble(objUser.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));
                            }
                        }
                        else
                        {
                            if (objRequestISOMessage.FoodTransactionAmount == 0)
                            {
                                Tax = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount((double)objUser.ServiceTax, (double)objUser.MunicipalTaxs, (double)objUser.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                            }
                            else if ((Convert.ToDouble(objRequestISOMessage.TransactionAmount) - Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount)) == 0)
                            {
                                Tax = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount((double)objUser.ServiceTax, (double)objUser.MunicipalTaxs, Convert.ToDouble(objUser.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));
                            }
                            else
                            {
                                Tax = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount((double)objUser.ServiceTax, (double)objUser.MunicipalTaxs, (double)objUser.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount), Convert.ToDouble(objUser.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));
                            }
                        }

                        objRequestISOMessage.SalesTax = Tax[0];
                        objRequestISOMessage.MunicipalTax = Tax[1];
                        objRequestISOMessage.ServiceTaxAmount = Tax[2];
                        objRequestISOMessage.ReducedStateTax = Tax[3] == 0 ? 0 : Convert.ToDecimal(Tax[3]);
                        objRequestISOMessage.ReducedStateTaxAmount = Tax[3] == 0 ? 0 : Convert.ToDecimal(Tax[3]);
                        objRequestISOMessage.RequestTransactionAmount = Convert.ToString(Tax[4]);
                        objRequestISOMessage.FoodTransactionAmount = Convert.ToDecimal(Tax[5]);
                        objRequestISOMessage.AmountOfTransaction = objRequestISOMessage.TransactionAmount;
                    }
                    // With taxes enabled and not auto-calculated, the refund total is rebuilt from
                    // the base plus municipal, sales and reduced state tax, and service tax is
                    // added in the next step. Unlike the sale path, no device model is excluded
                    // here.
                    if (objUser.IsTaxesEnables && objRequestISOMessage.AllowLotoGeneration && IsTaxAutoCalculate == false)
                    {
                        objRequestISOMessage.AmountOfTransaction = Convert.ToString(TransactionAmount + objRequestISOMessage.MunicipalTax + objRequestISOMessage.SalesTax + Convert.ToDouble(objRequestISOMessage.ReducedStateTax));

                    }
                    if (IsTaxAutoCalculate == false && !string.IsNullOrEmpty(objRequestISOMessage.TransactionAmount))
                    {
                        objRequestISOMessage.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) + objRequestISOMessage.ServiceTaxAmount);
                    }
                    ResponseData = RefundByCard(objRequestISOMessage);
                    return ResponseData;
                }
                else if (objRequestISOMessage.MessageTypeIdentifier.Equals(Resource1.MessageTypeRefund))
                {
                    // A refund that carries a trace number goes to RefundByTrace. It receives the
                    // request after the sale-path tax steps have run on it.
                    ResponseData = RefundByTrace(objRequestISOMessage);
                    return ResponseData;
                }


                // Builds the ISO message for the host: Resource1.Authorization selects
                // Request_1100 and Resource1.Refund selects Request_1420. Any other type leaves
                // msgElvibexRequest as the empty instance created at the top, which still goes to
                // the validator.
                if (objRequestISOMessage.MessageTypeIdentifier == Resource1.Authorization)
                {
                    msgElvibexRequest = Request_1100(objRequestISOMessage);
                    string RequestElvibex = new JavaScriptSerializer().Serialize(msgElvibexRequest);
                }
                else if (objRequestISOMessage.MessageTypeIdentifier == Resource1.Refund)
                {
                    msgElvibexRequest = Request_1420(objRequestISOMessage);
                    // Request_1420 reports an already voided transaction through
                    // ValidationInformation. That ends the call with code 11, and nothing is sent.
                    if (msgElvibexRequest.AuthorizationRequestProperties.ValidationInformation == Resource1.AlreadyVoided)
                    {
                        ResponseData = ErrorFormatResponse("11", Resource1.AlreadyVoided);
                        return ResponseData;
                    }
                }

                string validationStatus = string.Empty;

                // The validator receives both the request and the response object. When it returns
                // false, the else branch at the end reads the errors from that same response
                // object. That is why msgElvibexResponse is not replaced before the validator
                // runs.
                if (authorizationProcessor.ValidateAuthorizationRequest(msgElvibexRequest, msgElvibexResponse))
                {
                    string ResponseValue = msgElvibexRequest.AuthorizationRequestProperties.MessageTypeIdentifier + " " + msgElvibexRequest.AuthorizationRequestProperties.SystemTraceAuditNumber;
                    ErrorLogging.LogInfo("Elvibex Transaction Request:" + ResponseValue);
                    // msgElvibexResponse is replaced with the host reply. Only the message type
                    // and trace number are logged before the send, and only the message type and
                    // action code after it.
                    msgElvibexResponse = authorizationProcessor.CreateAndSendAuthorizationRequest(msgElvibexRequest);

                    string additionalresponse_adata = string.Empty;
                    // A null reply skips all result handling, and the method returns
                    // FormatResponseData, which is still an empty string at this point.
                    if (msgElvibexResponse != null)
                    {
                        ErrorLogging.LogInfo("ElvibexResponse" + msgElvibexResponse.AuthorizationResponseProperties.MessageTypeIdentifier + " " + msgElvibexResponse.AuthorizationResponseProperties.ActionCode);
                        Type type1 = msgElvibexResponse.AuthorizationResponseProperties.IccRelatedData.GetType();
                        if (msgElvibexResponse.AuthorizationResponseProperties.IccRelatedData.ToString() != "" && msgElvibexResponse.AuthorizationResponseProperties.IccRelatedData != null)
                        {
                            foreach (PropertyInfo p in type1.GetProperties())
                            {
                                additionalresponse_adata += p.GetValue(msgElvibexResponse.AuthorizationResponseProperties.IccRelatedData, null)?.ToString();
                            }
                        }
                        // The POS data string gets one piece per PosDataCode field, appended in a
                        // fixed order. A field whose enum value casts to -1 adds nothing, so the
                        // string can be shorter than the full set. Enum.Format with d writes the
                        // member's numeric value, so a member with underlying value 1 adds 1. The
                        // Constants helpers produce the pieces for the other fields.
                        string posdata = string.Empty;
                        posdata = (int)msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.CardDataInput == -1 ? string.Empty : Constants.GetCardDataInputCapability(msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.CardDataInput);
                        posdata += (int)msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.CardAuthentication == -1 ? string.Empty : Enum.Format(typeof(Constants.CardholderAuthenticationCapability), msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.CardAuthentication, "d");
                        posdata += (int)msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.CardCapture == -1 ? string.Empty : Enum.Format(typeof(Constants.CardCaptureCapability), msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.CardCapture, "d");
                        posdata += (int)msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment == -1 ? string.Empty : Constants.GetOperatingEnvironment(msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment);
                        posdata += (int)msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.CardholderPresent == -1 ? string.Empty : Constants.GetCardholderPresent(msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.CardholderPresent);
                        posdata += (int)msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.CardPresent == -1 ? string.Empty : Constants.GetCardPresent(msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.CardPresent);
                        posdata += (int)msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.CardDataInputMode == -1 ? string.Empty : Constants.GetCardDataInputMode(msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.CardDataInputMode);
                        posdata += (int)msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod == -1 ? string.Empty : Constants.GetCardmemberAuthenticationMethod(msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod);
                        posdata += (int)msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity == -1 ? string.Empty : Enum.Format(typeof(Constants.CardmemberAuthenticationEntity), msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity, "d");
                        posdata += (int)msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.CardDataOutput == -1 ? string.Empty : Enum.Format(typeof(Constants.CardDataOutputCapability), msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.CardDataOutput, "d");
                        posdata += (int)msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.TerminalOutput == -1 ? string.Empty : Enum.Format(typeof(Constants.Terminal_Output_Capability), msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.TerminalOutput, "d");
                        posdata += (int)msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.PinCapture == -1 ? string.Empty : Constants.GetPINCaptureCapability(msgElvibexRequest.AuthorizationRequestProperties.PosDataCode.PinCapture);

                        // Only the first validation error is checked for a timeout. On a timeout
                        // the thread blocks for 40 seconds. The request is then rewritten as a
                        // 1420 message with processing code 004000. Its original data elements
                        // carry the 1100 type and the trace number, date and time of the message
                        // that timed out.
                        if (msgElvibexResponse.AuthorizationResponseProperties.ValidationErrors.Count() > 0)
                        {
                            validationStatus = msgElvibexResponse.AuthorizationResponseProperties.ValidationErrors[0];

                            if (validationStatus.Contains(Resource1.OperationTimedOut))
                            {
                                System.Threading.Thread.Sleep(40000);
                                // These writes change objRequestISOMessage itself, so its
                                // MessageTypeIdentifier reads 1420 from here on. Later, that makes
                                // PaymentMode None and keeps the refund branch for stored amounts
                                // from running.
                                objRequestISOMessage.ProcessingCode = Resource1.ProcessingCode004000;
                                objRequestISOMessage.MessageTypeIdentifier = Resource1.MessageTypeIdentifier1420;
                                OriginalDataElements objOriginalData = new OriginalDataElements { MessageTypeIdentifier = Resource1.MessageTypeIdentifier1100 };
                                objRequestISOMessage.OriginalDataElements = new OriginalDataElements { MessageTypeIdentifier = objOriginalData.MessageTypeIdentifier };
                                objRequestISOMessage.AcquiringInstitutionIdCode = msgElvibexRequest.AuthorizationRequestProperties.AcquiringInstitutionIdCode;
                                objRequestISOMessage.OriginalDataElements.SystemTraceAauditNumber = msgElvibexRequest.AuthorizationRequestProperties.SystemTraceAuditNumber;
                                objRequestISOMessage.OriginalDataElements.DateAndTimeLocalTransaction = msgElvibexRequest.AuthorizationRequestProperties.LocalTransactionDateAndTime;
                                // Request_1420 builds the follow-up from the rewritten request.
                                // The acquiring institution id was copied from the timed-out
                                // message first, so the follow-up carries the same value.
                                msgElvibexRequest = Request_1420(objRequestISOMessage);
                                msgElvibexResponse = authorizationProcessor.CreateAndSendAuthorizationRequest(msgElvibexRequest);
                                // If the follow-up also times out, the same 1420 message is sent
                                // once more after another 40 seconds. Its reply is used whatever
                                // it holds, so there are at most three sends and 80 seconds of
                                // waiting in all.
                                if (msgElvibexResponse.AuthorizationResponseProperties.ValidationErrors.Count() > 0)
                                {
                                    validationStatus = msgElvibexResponse.AuthorizationResponseProperties.ValidationErrors[0];
                                    if (validationStatus.Contains(Resource1.OperationTimedOut))
                                    {
                                        System.Threading.Thread.Sleep(40000);
                                        msgElvibexResponse = authorizationProcessor.CreateAndSendAuthorizationRequest(msgElvibexRequest);
                                    }
                                }
                            }
                        }
                        // When the host answers with the invalid-PIN action code, the session key
                        // value and the three key check values from the sent message are copied
                        // into the result for the client.
                        objResponse1.ActionCode = msgElvibexResponse.AuthorizationResponseProperties.ActionCode;
                        if (objResponse1.ActionCode == Resource1.ActionCode117InvalidPIN)
                        {
                            objResponse.SessionPINKey = SessionZPK;
                            objResponse.MACKeyCheckValue = msgElvibexRequest.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue;
                            objResponse.PINKeyCheckValue = msgElvibexRequest.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue;
                            objResponse.DATAKeyCheckValue = msgElvibexRequest.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue;
                        }
                        objResponse1.ApprovalCode = msgElvibexResponse.AuthorizationResponseProperties.ApprovalCode;
                        objResponse1.SystemTraceAuditNumber = msgElvibexResponse.AuthorizationResponseProperties.SystemTraceAuditNumber;
                        objResponse1.AmountTransaction = msgElvibexResponse.AuthorizationResponseProperties.AmountTransaction;
                        TransactionInfo transInfo = new TransactionInfo();
                        ElvibexLogDetails objElvibexLogDetails = new ElvibexLogDetails();
                        // All database work from here shares one context: the user info, the
                        // lookup of an earlier sale, the key update and the log insert.
                        // SaveChanges is called after the key fields are written and again after
                        // the log row is added.
                        using (ElvibexCertificationEntities dbContext = new ElvibexCertificationEntities())
                        {

                            // The stored procedure row for user, merchant and terminal is the
                            // source of the UserId written into transInfo and the log row. An
                            // empty result leaves null here, and those later reads throw.
                            Usp_GetUserInformation_Result objuserInfo = dbContext.Usp_GetUserInformation(objRequestISOMessage.Userid, objRequestISOMessage.CardAcceptorIdCode, objRequestISOMessage.CardAcceptorTerminalId).FirstOrDefault();
                            Amount = Convert.ToDouble(msgElvibexResponse.AuthorizationResponseProperties.AmountTransaction) / 100;
                            // The trace number for the order number comes from the reply for 1110
                            // replies. For 1430 replies it comes from the original data elements
                            // of the sent message, which is the trace of the transaction being
                            // reversed. Any other reply type leaves it at 0.
                            if (msgElvibexResponse.AuthorizationResponseProperties.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1110)
                            {
                                TraceNumber = Convert.ToInt32(msgElvibexResponse.AuthorizationResponseProperties.SystemTraceAuditNumber);
                            }
                            else if (msgElvibexResponse.AuthorizationResponseProperties.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1430)
                            {
                                TraceNumber = Convert.ToInt32(msgElvibexRequest.AuthorizationRequestProperties.OriginalDataElements.SystemTraceAauditNumber);
                            }
                            // transInfo gathers the reply's merchant, terminal, codes and date. In
                            // this method only its Posdata is read back, for the result's PosData.
                            transInfo.MerchantID = msgElvibexResponse.AuthorizationResponseProperties.CardAcceptorIdCode;
                            transInfo.TerminalID = msgElvibexResponse.AuthorizationResponseProperties.CardAcceptorTerminalId;
                            transInfo.ApprovalCode = msgElvibexResponse.AuthorizationResponseProperties.ApprovalCode;
                            transInfo.AdditionalResponseData = msgElvibexResponse.AuthorizationResponseProperties.AdditionalResponseData;
                            transInfo.ProcessingCode = msgElvibexResponse.AuthorizationResponseProperties.ProcessingCode;
                            transInfo.MessageTypeID = msgElvibexResponse.AuthorizationResponseProperties.MessageTypeIdentifier;
                            string DateAndTimeLocalTransaction = msgElvibexResponse.AuthorizationResponseProperties.LocalTransactionDateAndTime;
                            if (DateAndTimeLocalTransaction != null)
                            {
                                transInfo.Date = DateAndTimeLocalTransaction.ToString();
                            }
                            transInfo.ElvibexTranscionId = msgElvibexResponse.AuthorizationResponseProperties.TransactionId;
                            // The card number and expiry date are encrypted with EncryptManager
                            // before being kept. The card number is decrypted again only to build
                            // the high-ticket email.
                            Due = EncryptManager.Encrypt(Convert.ToString(msgElvibexResponse.AuthorizationResponseProperties.PrimaryAccountNumber));
                            expdate = EncryptManager.Encrypt(msgElvibexRequest.AuthorizationRequestProperties.CardExpirationDate);
                            transInfo.Posdata = posdata;
                            string date = msgElvibexResponse.AuthorizationResponseProperties.LocalTransactionDateAndTime;
                            // For a reply with action code 400 and processing code 024000, the
                            // approval code comes from the user's earlier CreditSale row with the
                            // same trace number, not from the reply. If no such row exists,
                            // ApprovedCode stays empty. The request's SystemTraceAuditNumber must
                            // be numeric here, or Convert.ToInt32 throws.
                            if (msgElvibexResponse.AuthorizationResponseProperties.ActionCode == Resource1.ActionCode400 && msgElvibexResponse.AuthorizationResponseProperties.ProcessingCode == Resource1.ProcessingCode024000)
                            {
                                int trace = Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber);
                                TransactionInfo objtransaction = dbContext.TransactionInfo.Where(x => x.SystemTrace == trace && x.UserId == objRequestISOMessage.Userid && x.TransactionType == "CreditSale").FirstOrDefault();
                                if (objtransaction != null)
                                {
                                    ApprovedCode = objtransaction.ApprovalCode;
                                }
                            }
                            else
                            {
                                ApprovedCode = msgElvibexResponse.AuthorizationResponseProperties.ApprovalCode;
                            }
                            // The readable result is Resource1.Approved for action code 400.
                            // Otherwise it is the second hyphen-separated part of the action code,
                            // so a value shaped like code-text yields text, and a code with no
                            // hyphen makes parts[1] throw. Without an action code, the loop leaves
                            // the last validation error, or an empty string when there are none.
                            if (msgElvibexResponse.AuthorizationResponseProperties.ActionCode != null)
                            {
                                if (msgElvibexResponse.AuthorizationResponseProperties.ActionCode == Resource1.ActionCode400)
                                {
                                    ActionCode = Resource1.Approved;
                                }
                                else
                                {
                                    string[] parts = msgElvibexResponse.AuthorizationResponseProperties.ActionCode.Split('-');
                                    ActionCode = parts[1];
                                }
                            }
                            else
                            {
                                foreach (string s in msgElvibexResponse.AuthorizationResponseProperties.ValidationErrors)
                                {
                                    ActionCode = s;
                                }
                            }
                            transInfo.RetrievalReferenceNumber = msgElvibexResponse.AuthorizationResponseProperties.RetrievalReferenceNumber;
                            transInfo.UserId = objuserInfo.UserId;
                            string EmvInformation = string.Empty;
                            // The request's ICC property values are joined in reflection order
                            // into EmvInformation and emvdata, skipping nulls. EMVData first
                            // receives this text, and the cryptogram block further down may
                            // replace it.
                            Type type = msgElvibexRequest.AuthorizationRequestProperties.IccRelatedData.GetType();
                            if (msgElvibexRequest.AuthorizationRequestProperties.IccRelatedData.ToString() != "" && msgElvibexRequest.AuthorizationRequestProperties.IccRelatedData != null)
                            {
                                foreach (PropertyInfo p in type.GetProperties())
                                {
                                    EmvInformation += p.GetValue(msgElvibexRequest.AuthorizationRequestProperties.IccRelatedData, null)?.ToString();
                                }
                                emvdata = EmvInformation;
                            }
                            // The transaction type is chosen from the reply's type and processing
                            // code. A 1110 reply gives CreditSale, 1430 with 004000 gives the TOR
                            // request type, and 1430 with 024000 gives the reversal request type.
                            // Any other combination leaves an empty string.
                            if (msgElvibexResponse.AuthorizationResponseProperties.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1110)
                            {
                                FormatResponseData = Resource1.CreditSale;
                            }
                            else if (msgElvibexResponse.AuthorizationResponseProperties.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1430 && msgElvibexResponse.AuthorizationResponseProperties.ProcessingCode == Resource1.ProcessingCode004000)
                            {
                                FormatResponseData = Resource1.CreditTORRequest;
                            }
                            else if (msgElvibexResponse.AuthorizationResponseProperties.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1430 && msgElvibexResponse.AuthorizationResponseProperties.ProcessingCode == Resource1.ProcessingCode024000)
                            {
                                FormatResponseData = Resource1.CreditReversalRequest;
                            }



                            // ResponseCode becomes 00 when the action code contains 000 or 400
                            // anywhere in it. Otherwise it stays empty, including when the action
                            // code is null.
                            string ResponseCode = string.Empty;
                            if (!string.IsNullOrEmpty(msgElvibexResponse.AuthorizationResponseProperties.ActionCode))
                            {
                                if (msgElvibexResponse.AuthorizationResponseProperties.ActionCode.Contains("000") || msgElvibexResponse.AuthorizationResponseProperties.ActionCode.Contains("400"))
                                {
                                    ResponseCode = "00";
                                }
                            }
                            // PaymentMode reads the request type after any timeout rewrite, so a
                            // timed-out sale followed by a 1420 message reports None.
                            string PaymentMode = objRequestISOMessage.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1420 ? "None" : "Credit";

                            // The reply's local date and time must be exactly twelve digits in
                            // yyMMddHHmmss form. Any other non-empty text makes ParseExact throw,
                            // and the catch rethrows it. Null or empty text gives a null date.
                            DateTime? DateLocalTransmission = !string.IsNullOrEmpty(msgElvibexResponse.AuthorizationResponseProperties.LocalTransactionDateAndTime) ? DateTime.ParseExact(msgElvibexResponse.AuthorizationResponseProperties.LocalTransactionDateAndTime, "yyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture) : (DateTime?)null;
                            // For a refund, the amounts, taxes, codes and entry modes shown to the
                            // client come from the newest stored transaction with this user and
                            // trace number, newest by TransactionDateTime. If none exists, those
                            // fields keep their defaults. Other types take them from the request
                            // as changed by the tax steps, with the approval code chosen above.
                            if (objRequestISOMessage.MessageTypeIdentifier == Resource1.Refund)
                            {
                                int traceNumber = Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber);
                                var originalTransaction = dbContext.TransactionInfo.Where(p => p.UserId == objRequestISOMessage.Userid && p.SystemTrace == traceNumber).OrderByDescending(p => p.TransactionDateTime);
                                if (originalTransaction != null && originalTransaction.Count() > 0)
                                {
                                    TransactionInfo transactionInfo = originalTransaction.FirstOrDefault();
                                    TransactionResponse transactionForTaxes = dbContext.TransactionResponse.Where(p => p.TransactionID == transactionInfo.TransactionID).FirstOrDefault();
                                    objResponse.StateTax = Convert.ToDouble(transactionInfo.SalesTax);
                                    objResponse.MunicipalTax = Convert.ToDouble(transactionInfo.MuncipalTax);
                                    objResponse.TransactionAmount = Convert.ToString(transactionInfo.TransactionAmount);
                                    objResponse.Total = Convert.ToDouble(transactionInfo.Total);
                                    objResponse.StateTaxPercent = Convert.ToDecimal(transactionInfo.StateTaxPercent);
                                    objResponse.MuncipalTaxPercent = Convert.ToDecimal(transactionInfo.MunicipalTaxPercent);
                                    objResponse.NonTaxableAmount = Convert.ToDouble(transactionInfo.NonTaxableTransAmount);
                                    objResponse.ServiceTax = Convert.ToDouble(transactionInfo.ServiceTax);
                                    objResponse.ServiceTaxAmount = Convert.ToDouble(transactionInfo.ServiceTax);
                                    objResponse.ServiceTaxPercent = transactionInfo.ServiceTaxPercent;
                                    objResponse.ReducedStateTax = Convert.ToDecimal(transactionInfo.ReducedStateTax);
                                    objResponse.FoodTransactionAmount = transactionInfo.FoodTransactionAmount;
                                    objResponse.AuthCode = transactionInfo.AuthCode;
                                    objResponse.ApprovalCode = transactionInfo.AuthCode;
                                    objResponse.CardEntryMode = transactionInfo.CardEntryMode;
                                    objResponse.PosEntryPinCapabilityMode = transactionInfo.PosEntryPinCapabilityMode;

                                }
                            }
                            else
                            {
                                objResponse.StateTax = objRequestISOMessage.SalesTax;
                                objResponse.MunicipalTax = objRequestISOMessage.MunicipalTax;
                                objResponse.TransactionAmount = objRequestISOMessage.RequestTransactionAmount;
                                objResponse.Total = Convert.ToDouble(objRequestISOMessage.AmountOfTransaction);
                                objResponse.StateTaxPercent = objResponse.StateTaxPercent;
                                objResponse.MuncipalTaxPercent = objResponse.MuncipalTaxPercent;
                                objResponse.NonTaxableAmount = objRequestISOMessage.TransAmtWithoutTax;
                                objResponse.ServiceTax = objRequestISOMessage.ServiceTaxAmount;
                                objResponse.ServiceTaxAmount = objRequestISOMessage.ServiceTaxAmount;
                                objResponse.ServiceTaxPercent = objResponse.ServiceTaxPercent;
                                objResponse.ReducedStateTax = objRequestISOMessage.ReducedStateTax;
                                objResponse.FoodTransactionAmount = objRequestISOMessage.FoodTransactionAmount;
                                objResponse.AuthCode = ApprovedCode;
                                objResponse.ApprovalCode = ApprovedCode;
                                objResponse.CardEntryMode = objRequestISOMessage.CardType;
                            }
                            objResponse.ApprovedOrDeclinedMessage = ActionCode;
                            objResponse.ResponseCode = ResponseCode;
                            objResponse.Date = date;
                            objResponse.Host = ParadigmStaticValue.Host;
                            objResponse.MerchantID = objRequestISOMessage.SENumber;
                            objResponse.TerminalId = objRequestISOMessage.CardAcceptorTerminalId;
                            // Time is the UTC time of day, while TransmissionDateTime below uses
                            // local time in the default string format.
                            objResponse.Time = DateTime.UtcNow.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss);
                            objResponse.UserID = objRequestISOMessage.Userid;
                            // OrderNumber is derived from TraceNumber and the terminal id, so for
                            // a reply type other than 1110 or 1430 it is built from 0.
                            objResponse.OrderNumber = ElvaDor.Utility.Miscellaneous.GetOrderNumber(TraceNumber, objResponse.TerminalId);
                            objResponse.SystemTrace = Convert.ToString(TraceNumber);
                            objResponse.TransactionType = FormatResponseData;
                            objResponse.PaymentMode = PaymentMode;
                            // Refunds keep the PIN capability mode copied from the stored
                            // transaction; every other type takes it from the request.
                            if (objRequestISOMessage.MessageTypeIdentifier != Resource1.Refund)
                                objResponse.PosEntryPinCapabilityMode = objRequestISOMessage.PosEntryModePinCapability;
                            objResponse.AdditionalAmount = objRequestISOMessage.CashbackAmount;
                            objResponse.TransmissionDateTime = DateTime.Now.ToString();
                            objResponse.CardIssuer = "AX";
                            objResponse.CardDigits = GetCardNumber(Convert.ToString(msgElvibexResponse.AuthorizationResponseProperties.PrimaryAccountNumber));
                            objResponse.InvoiceNumber = objRequestISOMessage.InvoiceNumber;
                            // Cardholder name and email are read from VerificationInformation and
                            // AdditionalDataNational, so both objects must be present on the
                            // request or these lines throw.
                            objResponse.FirstName = objRequestISOMessage.VerificationInformation.CmFirstName;
                            objResponse.LastName = objRequestISOMessage.VerificationInformation.CmLastName;
                            objResponse.EMailId = objRequestISOMessage.AdditionalDataNational.CustomerEmail;
                            objResponse.Description = objResponse.Description;
                            objResponse.CompanyName = objResponse.CompanyName;
                            objResponse.RetrievalRefNo = msgElvibexResponse.AuthorizationResponseProperties.RetrievalReferenceNumber;
                            objResponse.AccountNumber = Due;
                            // The BIN lookup runs only when the reply carries a card number. Each
                            // detail value is copied only when present, so missing ones leave the
                            // result fields at their defaults.
                            if (!string.IsNullOrEmpty(Convert.ToString(msgElvibexResponse.AuthorizationResponseProperties.PrimaryAccountNumber)))
                            {
                                objglobalbinResponse = objglobalBL.GetGlobalBinDetail(Convert.ToString(msgElvibexResponse.AuthorizationResponseProperties.PrimaryAccountNumber));
                                if (objglobalbinResponse.DetailCardIndicator != null)
                                {
                                    objResponse.DetailCardIndicator = objglobalbinResponse.DetailCardIndicator.Value;
                                }
                                if (objglobalbinResponse.DetailCardProduct != null)
                                {
                                    objResponse.DetailCardProduct = objglobalbinResponse.DetailCardProduct.Value;
                                }
                            }
                            objResponse.ExpiryDate = expdate;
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
                            objResponse.Amextransactionid = msgElvibexResponse.AuthorizationResponseProperties.TransactionId;
                            objResponse.PosData = transInfo.Posdata;
                            objResponse.EMVData = EmvInformation;
                            objResponse.ProcessingCode = msgElvibexResponse.AuthorizationResponseProperties.ProcessingCode;
                            objResponse.MessageTypeID = msgElvibexResponse.AuthorizationResponseProperties.MessageTypeIdentifier;
                            objResponse.DateLocalTransmission = DateLocalTransmission;
                            objResponse.DebitType = objResponse.DebitType;
                            // AllowLotoGeneration is passed through only for users with taxes
                            // enabled; everyone else gets false whatever the request said.
                            objResponse.AllowLotoGeneration = objUser.IsTaxesEnables ? objRequestISOMessage.AllowLotoGeneration : false;
                            objResponse.ActionCode = msgElvibexResponse.AuthorizationResponseProperties.ActionCode;
                            // The raw request and response text are read from the processor after
                            // the last send made above, so after a timeout retry they come from
                            // that later exchange.
                            objResponse.ElvibexRequest = authorizationProcessor.Request;
                            objResponse.ElvibexResponse = authorizationProcessor.Response;
                            objResponse.CId = msgElvibexRequest.AuthorizationRequestProperties.CardIdentifierCode;
                            objResponse.CountryCode = Convert.ToString(msgElvibexRequest.AuthorizationRequestProperties.MerchantLocationCountryCode);
                            // IsPANOnly is parsed as a number and then as a boolean: 1 gives true,
                            // 0 gives false, and any non-numeric text throws.
                            if (!string.IsNullOrEmpty(objRequestISOMessage.IsPANOnly))
                                objResponse.IsPANOnly = Convert.ToBoolean(Convert.ToInt32(objRequestISOMessage.IsPANOnly));
                            objResponse.AdditionalResponseData = msgElvibexResponse.AuthorizationResponseProperties.AdditionalResponseData;
                            // The SafeKey value, ECI and XID are copied only when NationalUseData2
                            // is present; otherwise those result fields keep their defaults.
                            if (!object.Equals(objRequestISOMessage.NationalUseData2, null))
                            {
                                objResponse.ElvibexSafeKey = objRequestISOMessage.NationalUseData2.ElvibexVerificationValue;
                                objResponse.ECI = objRequestISOMessage.NationalUseData2.ElectronicCommerceIndicator;
                                objResponse.XID = objRequestISOMessage.NationalUseData2.SafekeyTransactionIdValue;
                            }
                            // The log row records the sent message rather than the reply. Its
                            // trace number, approval code, processing code, amount, date and time,
                            // reason code, country code and verification data all come from
                            // msgElvibexRequest. The card number and expiry are stored encrypted.
                            objElvibexLogDetails.UserId = Convert.ToString(objuserInfo.UserId);
                            objElvibexLogDetails.ElvibexRequest = authorizationProcessor.Request;
                            objElvibexLogDetails.ElvibexResponse = authorizationProcessor.Response;
                            // The log date is the local date as yyMMdd only, with no time part.
                            objElvibexLogDetails.DateTime = System.DateTime.Now.ToString("yyMMdd"); ;
                            objElvibexLogDetails.Transactionid = objResponse.TransactionID;
                            objElvibexLogDetails.MessageTypeIdentifier = Convert.ToString(msgElvibexRequest.AuthorizationRequestProperties.MessageTypeIdentifier);
                            objElvibexLogDetails.Posdata = posdata; objElvibexLogDetails.Systemtrace = msgElvibexRequest.AuthorizationRequestProperties.SystemTraceAuditNumber; objElvibexLogDetails.ApprovalCodeLength = msgElvibexRequest.AuthorizationRequestProperties.ApprovalCode;
                            objElvibexLogDetails.CID = Convert.ToString(msgElvibexRequest.AuthorizationRequestProperties.CardIdentifierCode);
                            // Reads the user info row again, writes this.ZPK and the three session
                            // key check values from the sent message onto it, and saves. Both
                            // branches make the same writes, so the outcome does not depend on
                            // whether ZPK was already set. A null row makes the first access
                            // throw.
                            Usp_GetUserInformation_Result sessionpinkeyvalue = dbContext.Usp_GetUserInformation(objRequestISOMessage.Userid, objRequestISOMessage.CardAcceptorIdCode, objRequestISOMessage.CardAcceptorTerminalId).FirstOrDefault();
                            if (!string.IsNullOrEmpty(sessionpinkeyvalue.ZPK))
                            {
                                sessionpinkeyvalue.ZPK = this.ZPK;
                                sessionpinkeyvalue.SessionPINKeyCheckValue = msgElvibexRequest.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue;
                                sessionpinkeyvalue.SessionMACKeyCheckValue = msgElvibexRequest.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue;
                                sessionpinkeyvalue.SessionDATAKeyCheckValue = msgElvibexRequest.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue;
                                dbContext.SaveChanges();
                            }
                            else
                            {
                                sessionpinkeyvalue.ZPK = this.ZPK;
                                sessionpinkeyvalue.SessionPINKeyCheckValue = msgElvibexRequest.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue;
                                sessionpinkeyvalue.SessionMACKeyCheckValue = msgElvibexRequest.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue;
                                sessionpinkeyvalue.SessionDATAKeyCheckValue = msgElvibexRequest.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue;
                                dbContext.SaveChanges();
                            }
                            // EmvInformation is reused for the verification data. Clearing it here
                            // does not affect the result, because its ICC text was already copied
                            // into EMVData and emvdata.
                            EmvInformation = string.Empty;
                            // Joins the non-null, non-blank property values of the verification
                            // information in reflection order, leaving out the property named
                            // ship_to_countrycode. The phone-number part of the condition is true
                            // for every value, so the property name is the only filter that
                            // decides.
                            if (msgElvibexRequest.AuthorizationRequestProperties.VerificationInformation != null)
                            {
                                type = msgElvibexRequest.AuthorizationRequestProperties.VerificationInformation.GetType();
                                if (msgElvibexRequest.AuthorizationRequestProperties.VerificationInformation.ToString() != "" && msgElvibexRequest.AuthorizationRequestProperties.VerificationInformation != null)
                                {
                                    foreach (PropertyInfo p in type.GetProperties())
                                    {
                                        if (p.GetValue(msgElvibexRequest.AuthorizationRequestProperties.VerificationInformation, null) != null)
                                        {
                                            if (p.GetValue(msgElvibexRequest.AuthorizationRequestProperties.VerificationInformation, null).ToString().Trim() != "")
                                            {
                                                if ((((msgElvibexRequest.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber != "") || (msgElvibexRequest.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber != null)) && p.Name != "ship_to_countrycode"))
                                                {
                                                    EmvInformation += p.GetValue(msgElvibexRequest.AuthorizationRequestProperties.VerificationInformation, null)?.ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            objElvibexLogDetails.PrivateUseData2 = EmvInformation;
                            objElvibexLogDetails.ProcessingCode = Convert.ToString(msgElvibexRequest.AuthorizationRequestProperties.ProcessingCode);
                            objElvibexLogDetails.TransactionAmount = msgElvibexRequest.AuthorizationRequestProperties.AmountTransaction;
                            objElvibexLogDetails.DateTimeLocalTransactions = msgElvibexRequest.AuthorizationRequestProperties.LocalTransactionDateAndTime;
                            objElvibexLogDetails.DateExpiration = EncryptManager.Encrypt(Convert.ToString(msgElvibexRequest.AuthorizationRequestProperties.CardExpirationDate));
                            objElvibexLogDetails.MessageReasonCode = Convert.ToString(msgElvibexRequest.AuthorizationRequestProperties.MessageReasonCode);
                            objElvibexLogDetails.CountryCode = Convert.ToString(msgElvibexRequest.AuthorizationRequestProperties.MerchantLocationCountryCode);
                            objElvibexLogDetails.CardNumber = EncryptManager.Encrypt(Convert.ToString(msgElvibexRequest.AuthorizationRequestProperties.PrimaryAccountNumber));
                            // Only the three e-commerce POS data codes map to a transaction media
                            // value; any other code leaves TransactionMedia unset on the log row.
                            switch (objRequestISOMessage.PosDataCode)
                            {
                                case "E-comm":
                                    objElvibexLogDetails.TransactionMedia = Resource1.TransactionMediaInternetOrder;
                                    break;
                                case "E-commOverPhone":
                                    objElvibexLogDetails.TransactionMedia = Resource1.TransactionMediaPhoneOrder;
                                    break;
                                case "E-commRecurring":
                                    objElvibexLogDetails.TransactionMedia = Resource1.TransactionMediaRecurringBilling;
                                    break;
                            }
                            // The log row is added and saved for every reply that reaches this
                            // point, approved or declined.
                            dbContext.ElvibexLogDetails.Add(objElvibexLogDetails);
                            dbContext.SaveChanges();

                            string ResponseType = string.Empty;
                            string RequestData = string.Empty;
                            string PrivateUserData1 = string.Empty;

                            // ResponseType follows the reply type: 1110 gives the credit sale
                            // type, 1430 the credit reversal type, and anything else an empty
                            // string.
                            if (msgElvibexResponse.AuthorizationResponseProperties.MessageTypeIdentifier == "1110")
                            {
                                ResponseType = Resource1.ResponseTypeCreditSale;
                            }
                            else if (msgElvibexResponse.AuthorizationResponseProperties.MessageTypeIdentifier == "1430")
                            {
                                ResponseType = Resource1.ResponseTypeCreditReversal;
                            }
                            objResponse.ResponseType = ResponseType;
                            if (msgElvibexResponse.AuthorizationResponseProperties.NationalUseData != null)
                            {
                                RequestData = msgElvibexResponse.AuthorizationResponseProperties.NationalUseData.PrimaryId + msgElvibexResponse.AuthorizationResponseProperties.NationalUseData.SecondaryId + msgElvibexResponse.AuthorizationResponseProperties.NationalUseData.ElvibexVerificationValue;
                            }
                            string aprclength = string.Empty;
                            string Tag91Length = string.Empty;
                            string Tag91Data = string.Empty;
                            string Tag8a = string.Empty;
                            string IssuerScriptData = string.Empty;
                            string Result = string.Empty;
                            string hex = string.Empty;
                            // When the reply carries an authorization response cryptogram, EMVData
                            // is rebuilt as tag-length-value text for the client. The response
                            // code is turned into hex text. The issuer-declined text maps to a
                            // fixed resource value. Any other code is cut at its first space and
                            // converted with ConvertStringToHex, and a null code makes Split
                            // throw.
                            if (msgElvibexResponse.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCryptogram != null)
                            {
                                aprclength = msgElvibexResponse.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCode;
                                if (aprclength == Resource1.ResponsedataIssuerhasdeclinedthetransaction)
                                {
                                    hex = Resource1.Responsehex3035;
                                }
                                else
                                {
                                    string[] words = aprclength.Split(' ');
                                    string hex1value = ConvertStringToHex(words[0]);
                                    hex = hex1value;
                                }
                                // The tag 91 data is the cryptogram followed by that hex text. Its
                                // length is the character count halved, written as two uppercase
                                // hex digits. A 16-character cryptogram plus 4 hex characters
                                // makes 20 characters, or 10 bytes, so the element starts with
                                // 910A.
                                string Tag91Data1 = msgElvibexResponse.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCryptogram + hex;
                                Tag91Data = msgElvibexResponse.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCryptogram + hex;
                                int length1 = Tag91Data1.Length / 2;
                                Tag91Length = string.Format("{0:X2}", length1);
                                Tag91Length = "91" + Tag91Length + Tag91Data;
                                // The tag 8A element holds only the hex response code, after its
                                // halved length in two hex digits. Four hex characters give 8A02
                                // followed by those characters.
                                int length2 = hex.Length / 2;
                                Tag8a = "8A" + string.Format("{0:X2}", length2) + hex;
                                if (msgElvibexResponse.AuthorizationResponseProperties.IccRelatedData.IssuerScriptData != "" && msgElvibexResponse.AuthorizationResponseProperties.IccRelatedData.IssuerScriptData != null)
                                {
                                    IssuerScriptData = msgElvibexResponse.AuthorizationResponseProperties.IccRelatedData.IssuerScriptData;
                                }
                                // The total length is the halved character count of both elements
                                // plus any issuer script data, padded with zeros to four digits.
                                // In the example, 910A plus 20 characters is 24 and 8A02 plus 4 is
                                // 8. With no script, 32 / 2 = 16, written 0016. From 1000 upward
                                // the number is written as is.
                                int fulllength = (Tag91Length.Length + Tag8a.Length + IssuerScriptData.Length) / 2;
                                string Fullresponselength;
                                if (fulllength < 10)
                                    Fullresponselength = "000" + fulllength.ToString();
                                else if (fulllength < 100)
                                    Fullresponselength = "00" + fulllength.ToString();
                                else if (fulllength < 1000)
                                    Fullresponselength = "0" + fulllength.ToString();
                                else
                                    Fullresponselength = Convert.ToString(fulllength);
                                // The final text is the four-digit length, then the 8A element,
                                // then the 91 element, then the issuer script data.
                                objResponse.EMVData = Fullresponselength + Tag8a + Tag91Length + IssuerScriptData;
                            }
                            // EmployeeID must be numeric when present, or Convert.ToInt32 throws.
                            if (!string.IsNullOrEmpty(objRequestISOMessage.EmployeeID))
                            {
                                objResponse.EmployeeId = Convert.ToInt32(objRequestISOMessage.EmployeeID);
                            }
                            if (!string.IsNullOrEmpty(objRequestISOMessage.ServerId))
                                objResponse.ServerId = objRequestISOMessage.ServerId;
                            // UpdateTransactionNAssignLotto returns the object that replaces
                            // objResponse. That object's TransactionID is then passed to
                            // UpdateTransactionResponse, so the two calls must stay in this order.
                            GenerateNAssignLotto generateNAssignLotto = new GenerateNAssignLotto();
                            objResponse = generateNAssignLotto.UpdateTransactionNAssignLotto(objResponse);

                            int TransactionId = generateNAssignLotto.UpdateTransactionResponse(objResponse.TransactionID, objResponse);

                            // With an action code, the reply string is formatted from the full
                            // result. Without one, the call returns a 05 error whose message is
                            // the last validation error captured above.
                            if (msgElvibexResponse.AuthorizationResponseProperties.ActionCode != null)
                            {
                                FormatResponseData = FormatResponse(objResponse);
                                // The high-ticket email is considered only for an approved credit
                                // sale. The join of merchant transactions, basic information and
                                // business details is read into memory for all merchants by
                                // ToList. It is then filtered by UserID, and the first match is
                                // used.
                                if (objResponse.TransactionType == "CreditSale" && objResponse.ApprovedOrDeclinedMessage == "Approved")
                                {
                                    EmailRequest objEmailRequest = new EmailRequest();
                                    var lstEmailInformation = (from merchantTrans in dbContext.MerchantTransaction
                                                               join merchantBasicInfor in dbContext.MerchantBasicInformation on merchantTrans.MerchantId equals merchantBasicInfor.ID
                                                               select new
                                                               {
                                                                   HighTicket = merchantTrans.HighestTicket,
                                                                   UserId = merchantBasicInfor.UserID,
                                                                   EmailId = merchantBasicInfor.EmailAddress,
                                                                   MerchantID = merchantBasicInfor.ID,
                                                                   CountryCode = merchantBasicInfor.Country,
                                                               }).Join(dbContext.BusinessDetail, merchantTrans => merchantTrans.MerchantID, busiDetail => busiDetail.MerchantId,
                                                               (merchantTrans, busiDetail) => new
                                                               {
                                                                   MerchantName = busiDetail.DBAName,
                                                                   UserID = merchantTrans.UserId,
                                                                   HighTickt = merchantTrans.HighTicket,
                                                                   Email = merchantTrans.EmailId,
                                                                   Country = merchantTrans.CountryCode
                                                               }).ToList();


                                    var emailInfomation = lstEmailInformation.Where(x => x.UserID == objResponse.UserID).Select(x => new { HighTickt = x.HighTickt, Email = x.Email, MerchantName = x.MerchantName, Country = x.Country }).FirstOrDefault();
                                    if (emailInfomation != null)
                                    {
                                        // An email goes out only when the merchant has a
                                        // high-ticket limit and the total is strictly above it. A
                                        // limit of 500 with a total of 612.4 sends one, and a
                                        // total of exactly 500 does not. The total is formatted to
                                        // two decimals, and the card number is decrypted for the
                                        // message.
                                        if (emailInfomation.HighTickt != null && objResponse.Total > Convert.ToDouble(emailInfomation.HighTickt))
                                        {
                                            objEmailRequest.Total = String.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total);
                                            objEmailRequest.ToEmailId = emailInfomation.Email;
                                            objEmailRequest.MerchantDBAName = emailInfomation.MerchantName;
                                            objEmailRequest.CardNumber = EncryptManager.Decrypt(objResponse.AccountNumber);
                                            objEmailRequest.Country = emailInfomation.Country;
                                            objEmailRequest.cardIssuer = "Elvibex";
                                            objEmailRequest.AuthCode = objResponse.AuthCode;
                                            ElvaDor.Utility.Email.SendEmail(objEmailRequest);

                                        }
                                    }
                                }
                            }
                            else
                            {
                                FormatResponseData = ErrorFormatResponse("05", ActionCode);
                            }
                        }

                    }
                }
                else
                {
                    // On validator rejection, every error is appended with a trailing separator,
                    // so errors A and B give A|B|. The joined text is formatted by
                    // ValidationErrorFormatResponse.
                    string message = string.Empty;
                    foreach (string s in msgElvibexResponse.AuthorizationResponseProperties.ValidationErrors)
                        message = message + s + "|";

                    FormatResponseData = ValidationErrorFormatResponse(message);
                }
                return FormatResponseData;
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown with throw;, so the caller sees the
                // original stack trace.
                ErrorLogging.LogError(ex);
                throw;
            }
        }
    }
}
