/*
 * Processes one card authorization or void request from start to finish. It first screens the
 * request against merchant and message rules. It then works out state, municipal, reduced and
 * service taxes and the amount to charge. Refunds and captures go to RefundByTrace or
 * CaptureByTrace; other requests are built into an outgoing message by Request_1100 or
 * Request_1420, validated, and sent through a single AuthorizationProcessor, and a timed-out send
 * is turned into a reversal and sent again after a wait. The host response, POS data, encrypted
 * card data and EMV response tags are gathered into an ElvibexResponseField, stored through
 * GenerateNAssignLotto, and formatted into the returned string. The incoming request object is
 * changed along the way, so later steps read tax and amount values that earlier steps wrote into
 * it.
 */
using ElvibexTalriVik;
using ElvibexTalriVik.Business;
using ElvibexTalriVik.DAL;
using ElvibexTalriVik.Model;
using ElvibexCertification.Utility;
using Com.Prirevia.Ips.Gcag.Properties;
using Com.Prirevia.Ips.Messageformatter;
using Com.Prirevia.Ips.Processor;
using System;
using System.Linq;
using System.Net;
using System.Globalization;
using System.Web.Script.Serialization;
using WCFGlobalBinAPI.BL;
using WCFGlobalBinAPI.Model;
using ElvaDor.Utility;
using Elvibex_Response = ElvibexCertification.Model.Elvibex_Response;

namespace ElvibexCertification.DAL
{
    /// <summary>
    /// Class for elvibex transaction
    /// </summary>
    public partial class DLTransactionELVIBEX
    {
        /// <summary>
        /// Method for elvibex authorization
        /// </summary>
        public String ElvibexAuthorization(ElvibexRequest objRequestISOMessage, ref String ElvibexRequest, ref String ElvibexResponse)
        {
            // strError carries the result of the method. Each early exit puts a formatted error
            // into it and returns it. On the main path it first holds the approval or decline text
            // and is then replaced by the formatted response.
            string strError = string.Empty;
            string ApprovalCode = string.Empty;
            string TransactionType = string.Empty;
            // Stays 0 unless the response type is one of the two checked further down. The value
            // feeds both field.SystemTrace and the order number built from the trace and the
            // terminal id.
            int TraceNumber = 0;
            string AccountNumber = string.Empty;
            string ExpirationDate = string.Empty;
            // Filled from the request's ICC data and stored as field.EMVData. When the response
            // carries a cryptogram, field.EMVData is replaced later by the assembled response
            // tags.
            string EMVdata = string.Empty;

            // Collects everything that is stored and formatted at the end. It is replaced by the
            // object that UpdateTransactionNAssignLotto returns, so values set on it after that
            // call would go to the second update only.
            ElvibexResponseField field = new ElvibexResponseField();
            // One processor instance does the validation and every send. Its Request and Response
            // are read into field and objLogs after the sends have finished.
            AuthorizationProcessor objInter = new AuthorizationProcessor();
            // Starts empty and is handed to the validator. If validation fails, the
            // ValidationErrors held here are what the caller receives.
            ResponseISOMessage objOutput = new ResponseISOMessage();
            // If the message type matches neither the authorization branch nor the void branch
            // below, this stays an empty RequestISOMessage and is validated in that state.
            RequestISOMessage objInput = new RequestISOMessage();
            Elvibex_Response obj2 = new Elvibex_Response();
            ElvibexCertification.DAL.User objUser = new ElvibexCertification.DAL.User();
            // objGlobalBin and objGlobalBinBL are used only for the card detail lookup made from
            // the decrypted account number near the end.
            GlobalBinResp objGlobalBin = new GlobalBinResp();
            GlobalBinBL objGlobalBinBL = new GlobalBinBL();
            // Declared dynamic and passed as it is to ReturnTax.GetStateTax and GetReduceTax, so
            // member access on it is bound at run time rather than checked when compiled.
            dynamic UserDb = null;
            try
            {
                // Sets the protocol on the static ServicePointManager before any outbound call.
                // This affects every later connection made through it in the application domain,
                // not just this request.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                // A request that already carries an approval code is rejected with response code
                // 05 when its message type is empty or equals MessageTypeRefund.
                if (!string.IsNullOrEmpty(objRequestISOMessage.ApprovalCode))
                {
                    if (string.IsNullOrEmpty(objRequestISOMessage.MessageTypeIdentifier) || objRequestISOMessage.MessageTypeIdentifier == Resource1.MessageTypeRefund)
                    {
                        strError = ErrorFormatResponse("05", Resource1.ServiceNotAllowed);
                        return strError;
                    }
                }
                // A message of type MessageTypeIdentifier1420 that carries Track2Data is also
                // rejected with 05.
                if (objRequestISOMessage.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1420)
                {
                    if (!string.IsNullOrEmpty(objRequestISOMessage.Track2Data))
                    {
                        strError = ErrorFormatResponse("05", Resource1.ServiceNotAllowed);
                        return strError;
                    }
                }
                // The merchant check runs only when both the SE number and the terminal id are
                // present. The user must be active, and the SE number and terminal pair must match
                // either the credit pair or the debit pair stored for that user.
                if (!string.IsNullOrEmpty(objRequestISOMessage.SENumber) && !string.IsNullOrEmpty(objRequestISOMessage.CardAcceptorTerminalId))
                {
                    using (var db = new ElvibexTicketEntities())
                    {
                        ElvibexCertification.DAL.User rst = db.User.Where(p => (p.UserId == objRequestISOMessage.Userid && p.IsActive && ((p.CreditMerchantID == objRequestISOMessage.SENumber && p.CreditTerminalID == objRequestISOMessage.CardAcceptorTerminalId) || (p.DebitMerchantID == objRequestISOMessage.SENumber && p.DebitTerminalID == objRequestISOMessage.CardAcceptorTerminalId)))).FirstOrDefault();
                        // No matching active row gives the "Invalid User" message through
                        // FormatErrorMesaageData rather than the 05 error format used above.
                        if (object.Equals(rst, null))
                        {
                            return strError = FormatErrorMesaageData("Invalid User");
                        }
                        else
                        {
                            // A matching user marked as barred is turned away before any tax work
                            // or host call takes place.
                            if (rst != null && rst.IsBarred == true)
                            {
                                return strError = FormatErrorMesaageData("Barred Merchant, Contact to your administrator");

                            }
                        }
                    }
                }

                if (!string.IsNullOrEmpty(objRequestISOMessage.Userid.ToString()))
                {
                    using (var db1 = new ElvibexTicketEntities())
                    {
                        // Loads the user row by id alone. Only the tax settings are copied into
                        // objUser, and the tax branches below read them from there.
                        UserDb = db1.User.Where(m => m.UserId == objRequestISOMessage.Userid).FirstOrDefault();

                        objUser.UserId = UserDb.UserId;
                        objUser.IsTaxesEnables = UserDb.IsTaxesEnables;
                        objUser.SaleTax = UserDb.SaleTax;
                        objUser.MunicipalTaxs = UserDb.MunicipalTaxs;
                        objUser.IsReducedStateTax = UserDb.IsReducedStateTax;
                        objUser.ReducedStateTax = UserDb.ReducedStateTax;
                        objUser.IsTaxAutoCalculate = UserDb.IsTaxAutoCalculate;
                        objUser.ServiceTax = UserDb.ServiceTax;
                        objUser.IsServiceTax = UserDb.IsServiceTax;
                    }
                }

                double TransactionAmount = string.IsNullOrEmpty(objRequestISOMessage.TransactionAmount) ? 0 : Convert.ToDouble(objRequestISOMessage.TransactionAmount);
                double SalesTax = 0;
                double MunicipalTax = 0;

                decimal StateTaxPercent = 0.000M;
                decimal MunicipalTaxPercent = 0.000M;
                // State, municipal and reduced taxes are worked out only for message type 1100,
                // when the user has taxes enabled and the request allows lotto generation.
                // Otherwise the request keeps whatever tax values it arrived with.
                if (objUser.IsTaxesEnables && objRequestISOMessage.AllowLotoGeneration == true && objRequestISOMessage.MessageTypeIdentifier.ToString().Equals("1100"))
                {
                    var taxmodel = ElvaDor.Utility.ReturnTax.GetStateTax(objRequestISOMessage, UserDb, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                    SalesTax = taxmodel.salesTaxAmount;

                    StateTaxPercent = taxmodel.stateTaxPercent;

                    var municipaltax = ElvaDor.Utility.ReturnTax.GetMunicipalTax(objRequestISOMessage, objUser, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                    MunicipalTax = municipaltax.MunicipalTaxAmount;
                    MunicipalTaxPercent = municipaltax.MunicipalTaxPercent;

                    var taxmodel1 = ElvaDor.Utility.ReturnTax.GetReduceTax(objRequestISOMessage, UserDb);
                    // The same reduced tax amount is written to both ReducedStateTax and
                    // ReducedStateTaxAmount.
                    objRequestISOMessage.ReducedStateTax = Convert.ToDecimal(taxmodel1.reducedTaxAmount);
                    objRequestISOMessage.ReducedStateTaxAmount = Convert.ToDecimal(taxmodel1.reducedTaxAmount);

                    objRequestISOMessage.MunicipalTax = MunicipalTax;

                    objRequestISOMessage.SalesTax = SalesTax;

                    objRequestISOMessage.StateTaxPercent = StateTaxPercent;
                    objRequestISOMessage.MunicipalTaxPercent = MunicipalTaxPercent;
                }
                double ServiceTaxAmount1 = 0.0;
                decimal ServiceTaxPercent = 0.000M;
                // The service tax rate comes from the request when it is above zero and
                // AllowServiceTax is set. Otherwise the user's stored rate is used. Both paths
                // apply CalculateTaxes to the untaxed TransactionAmount.
                if (objUser.IsServiceTax && objRequestISOMessage.MessageTypeIdentifier.ToString().Equals("1100"))
                {
                    if (objRequestISOMessage.ServiceTax > 0 && objRequestISOMessage.AllowServiceTax)
                    {
                        ServiceTaxAmount1 = CalculateTaxes(TransactionAmount, objRequestISOMessage.ServiceTax);
                        ServiceTaxPercent = Convert.ToDecimal(objRequestISOMessage.ServiceTax);
                    }
                    else
                    {
                        ServiceTaxAmount1 = CalculateTaxes(TransactionAmount, objUser.ServiceTax);
                        ServiceTaxPercent = Convert.ToDecimal(objUser.ServiceTax);
                    }
                }
                // Written unconditionally, so a request that skips the service tax branch leaves
                // with an amount of 0 and a percent of 0.
                objRequestISOMessage.ServiceTaxAmount = ServiceTaxAmount1;
                objRequestISOMessage.ServiceTaxPercent = ServiceTaxPercent;
                // A null setting on the user is treated as false, so only an explicit true selects
                // the auto-calculation path.
                bool? IsTaxAutoCalculate = objUser.IsTaxAutoCalculate == null ? false : objUser.IsTaxAutoCalculate;
                if (IsTaxAutoCalculate == true && (objRequestISOMessage.MessageTypeIdentifier.ToString().Equals("1100")) && objRequestISOMessage.AllowLotoGeneration == true)
                {
                    //Calculated SalesTax, MunicipalTax, Service Tax Amount depend on value Is Service and non-food, food amount
                    //Funxtion return [0]: SalesTax, [1]: Municipal Tax, [2]: Service Tax Amount, [3]: Reduced State Tax Amount, [4]: Final Amt, [5]: Non food Amount
                    double[] TaxesCalculated = new double[6];
                    // The helper is chosen by how the amount splits between food and non-food.
                    // Food amount 0 selects the non-food variant. Total minus food equal to 0
                    // selects the food-only variant. Otherwise, for example total 50 with food 20,
                    // the mixed variant is used.
                    if (!objUser.IsServiceTax)
                    {
                        if (objRequestISOMessage.FoodTransactionAmount == 0)
                        {
                            // The variants used when service tax is disabled pass 0.0 where the
                            // enabled variants pass the user's service tax rate.
                            TaxesCalculated = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0.0, objUser.MunicipalTaxs, objUser.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                        }
                        else if ((Convert.ToDouble(objRequestISOMessage.TransactionAmount) - Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount)) == 0)
                        {
                            TaxesCalculated = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0.0, objUser.MunicipalTaxs, Convert.ToDouble(objUser.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));
                        }
                        else
                        {
                            TaxesCalculated = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0.0, objUser.MunicipalTaxs, objUser.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount), Convert.ToDouble(objUser.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));
                        }
                    }
                    else
                    {
                        if (objRequestISOMessage.FoodTransactionAmount == 0)
                        {
                            TaxesCalculated = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(objUser.ServiceTax, objUser.MunicipalTaxs, objUser.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount));
                        }
                        else if ((Convert.ToDouble(objRequestISOMessage.TransactionAmount) - Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount)) == 0)
                        {
                            TaxesCalculated = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(objUser.ServiceTax, objUser.MunicipalTaxs, Convert.ToDouble(objUser.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));
                        }
                        else
                        {
                            TaxesCalculated = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(objUser.ServiceTax, objUser.MunicipalTaxs, objUser.SaleTax, Convert.ToDouble(objRequestISOMessage.TransactionAmount), Convert.ToDouble(objUser.ReducedStateTax), Convert.ToDouble(objRequestISOMessage.FoodTransactionAmount));
                        }
                    }

                    // Each result is rounded to cents with midpoints away from zero, rather than
                    // the to-even rounding that Math.Round uses by default.
                    objRequestISOMessage.SalesTax = Math.Round(TaxesCalculated[0], 2, MidpointRounding.AwayFromZero);
                    objRequestISOMessage.MunicipalTax = Math.Round(TaxesCalculated[1], 2, MidpointRounding.AwayFromZero);
                    objRequestISOMessage.ServiceTaxAmount = Math.Round(TaxesCalculated[2], 2, MidpointRounding.AwayFromZero);
                    // A zero result skips Convert.ToDecimal. The rounded decimal, for example
                    // 1.125 becoming 1.13, goes into both reduced-tax fields.
                    objRequestISOMessage.ReducedStateTax = Math.Round(TaxesCalculated[3] == 0.0 ? 0 : Convert.ToDecimal(TaxesCalculated[3]), 2, MidpointRounding.AwayFromZero);
                    objRequestISOMessage.ReducedStateTaxAmount = Math.Round(TaxesCalculated[3] == 0.0 ? 0 : Convert.ToDecimal(TaxesCalculated[3]), 2, MidpointRounding.AwayFromZero);
                    // The final amount from the helpers becomes the request amount, held as text.
                    objRequestISOMessage.RequestTransactionAmount = Convert.ToString(Math.Round(TaxesCalculated[4], 2, MidpointRounding.AwayFromZero));
                    objRequestISOMessage.FoodTransactionAmount = Math.Round(Convert.ToDecimal(TaxesCalculated[5]), 2, MidpointRounding.AwayFromZero);
                    // On the auto-calculation path the charged total is set here from the original
                    // TransactionAmount plus the non-taxable amount.
                    objRequestISOMessage.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objRequestISOMessage.TransactionAmount) + objRequestISOMessage.TransAmtWithoutTax);
                }

                // With taxes enabled but not auto-calculated, the total is the base amount plus
                // municipal, sales and reduced taxes. For example 100 + 1 + 7 + 0 gives 108.
                if (objUser.IsTaxesEnables && (objRequestISOMessage.MessageTypeIdentifier.ToString().Equals("1100")) && objRequestISOMessage.AllowLotoGeneration == true)
                {
                    if (IsTaxAutoCalculate == false)
                    {
                        objRequestISOMessage.AmountOfTransaction = Convert.ToString(TransactionAmount + objRequestISOMessage.MunicipalTax + objRequestISOMessage.SalesTax + Convert.ToDouble(objRequestISOMessage.ReducedStateTax));
                    }
                }
                // Adds the service tax to the current AmountOfTransaction, which may have been set
                // by the branch above. Continuing the example, 108 + 5 gives 113.
                if (IsTaxAutoCalculate == false && !string.IsNullOrEmpty(objRequestISOMessage.TransactionAmount))
                {
                    objRequestISOMessage.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) + objRequestISOMessage.ServiceTaxAmount);
                }
                // Invoice device models ignore the computed taxes and restart from the raw
                // TransactionAmount. The comparison is case-insensitive because of ToLower.
                if (objRequestISOMessage.DeviceModel.ToLower() == "webinvoice" || objRequestISOMessage.DeviceModel.ToLower() == "invoice")
                {
                    objRequestISOMessage.AmountOfTransaction = objRequestISOMessage.TransactionAmount.ToString();
                }
                if (!string.IsNullOrEmpty(objRequestISOMessage.AmountOfTransaction))
                {
                    // Adds the non-taxable amount and the cashback. Continuing the example, 113 +
                    // 10 + 0 gives 123, which becomes field.Total on the non-void path.
                    objRequestISOMessage.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objRequestISOMessage.AmountOfTransaction) + objRequestISOMessage.TransAmtWithoutTax + objRequestISOMessage.CashbackAmount);
                }
                else if (!string.IsNullOrEmpty(objRequestISOMessage.AmountOfTransaction))
                {
                    objRequestISOMessage.AmountOfTransaction = Convert.ToString(Convert.ToDouble(objRequestISOMessage.TransactionAmount) + objRequestISOMessage.TransAmtWithoutTax + objRequestISOMessage.CashbackAmount);
                }
                // Mirrors the non-taxable amount into NonTaxableAmount after all the amount steps
                // above have run.
                objRequestISOMessage.NonTaxableAmount = objRequestISOMessage.TransAmtWithoutTax;
                // Refunds never reach the host call below. A trace that IsCaptureRefund reports as
                // an auth transaction is refused with code 11, and any other trace is handed to
                // RefundByTrace, whose string is returned as the result.
                if (objRequestISOMessage.MessageTypeIdentifier.Equals(Resource1.MessageTypeRefund))
                {
                    // Convert.ToInt32 throws FormatException when the trace number text is not
                    // numeric, and that exception goes to the catch block.
                    if (IsCaptureRefund(Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber), objRequestISOMessage.Userid))
                    {
                        strError = ErrorFormatResponse("11", "Refund not allowed of Auth transaction");
                        return strError;
                    }
                    else
                    {
                        strError = RefundByTrace(objRequestISOMessage);
                        return strError;
                    }
                }

                // Request type 502 with a trace number is settled by CaptureByTrace before any
                // message is built. Without a trace number, the request falls through to normal
                // processing.
                if (objRequestISOMessage.TalriVikRequesttype.Equals(502))
                {
                    if (!string.IsNullOrEmpty(objRequestISOMessage.SystemTraceAuditNumber))
                    {
                        return strError = CaptureByTrace(objRequestISOMessage);

                    }
                }

                if (objRequestISOMessage.MessageTypeIdentifier == Resource1.Authorization)
                {
                    // Only the message type and the trace number of the built request are written
                    // to the info log.
                    objInput = Request_1100(objRequestISOMessage);
                    ElvibexCertification.Utility.ErrorLogging.LogInfo("Elvibex Transaction Request:" + objInput?.AuthorizationRequestProperties?.MessageTypeIdentifier + " " + objInput?.AuthorizationRequestProperties?.SystemTraceAuditNumber);
                }
                else if (objRequestISOMessage.MessageTypeIdentifier == Resource1.Refund)
                {
                    // A void is refused with code 11 when IsCaptureVoid reports the trace as a
                    // captured transaction.
                    if (IsCaptureVoid(Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber), objRequestISOMessage.Userid))
                    {
                        strError = ErrorFormatResponse("11", "Void not allowed of capture transaction");
                        return strError;
                    }
                    else
                    {
                        objInput = Request_1420(objRequestISOMessage);
                        // Request_1420 signals an earlier void by putting AlreadyVoided into
                        // ValidationInformation, and that becomes a code 11 error instead of a
                        // send.
                        if (objInput.AuthorizationRequestProperties.ValidationInformation == Resource1.AlreadyVoided)
                        {
                            strError = ErrorFormatResponse("11", Resource1.AlreadyVoided);
                            return strError;
                        }
                    }
                }
                // The host is contacted only after the built message passes validation. If it
                // fails, the errors are reported through the else branch at the end.
                if (objInter.ValidateAuthorizationRequest(objInput, objOutput))
                {
                    objOutput = objInter.CreateAndSendAuthorizationRequest(objInput);
                    // A null result skips all response handling, so the method returns strError,
                    // which is still empty at that point.
                    if (objOutput != null)
                    {
                        ElvibexCertification.Utility.ErrorLogging.LogInfo("ElvibexResponse" + objOutput.AuthorizationResponseProperties?.MessageTypeIdentifier + " " + objOutput.AuthorizationResponseProperties?.ActionCode);

                        // Builds a string from each public property of the response ICC data, in
                        // the order reflection returns them. Null properties add nothing.
                        var someObject = objOutput.AuthorizationResponseProperties.IccRelatedData;
                        var someObjectType = someObject.GetType();
                        string Responsetlv = string.Empty;
                        if (someObject.ToString() != "" && someObject != null)
                        {
                            foreach (var prop in someObjectType.GetProperties())
                            {
                                Responsetlv += prop.GetValue(objOutput.AuthorizationResponseProperties.IccRelatedData, null)
                                    ?.ToString();
                            }
                        }
                        // Builds the POS data string by joining the code parts of each PosDataCode
                        // component in a fixed order. A component cast to -1 adds nothing.
                        // Enum.Format with "d" writes the numeric value, so a member with value 5
                        // adds "5". Changing the order changes the stored Posdata.
                        string elvibexPosData = string.Empty;
                        elvibexPosData = (int)objInput.AuthorizationRequestProperties.PosDataCode.CardDataInput == -1
                            ? string.Empty
                            : Constants.GetCardDataInputCapability(objInput.AuthorizationRequestProperties.PosDataCode.CardDataInput);
                        elvibexPosData += (int)objInput.AuthorizationRequestProperties.PosDataCode.CardAuthentication == -1
                            ? string.Empty
                            : Enum.Format(typeof(Constants.CardholderAuthenticationCapability),
                                objInput.AuthorizationRequestProperties.PosDataCode.CardAuthentication, "d");
                        elvibexPosData += (int)objInput.AuthorizationRequestProperties.PosDataCode.CardCapture == -1
                            ? string.Empty
                            : Enum.Format(typeof(Constants.CardCaptureCapability),
                                objInput.AuthorizationRequestProperties.PosDataCode.CardCapture, "d");
                        elvibexPosData += (int)objInput.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment == -1
                            ? string.Empty
                            : Constants.GetOperatingEnvironment(objInput.AuthorizationRequestProperties.PosDataCode.OperatingEnvironment);
                        elvibexPosData += (int)objInput.AuthorizationRequestProperties.PosDataCode.CardholderPresent == -1
                            ? string.Empty
                            : Constants.GetCardholderPresent(objInput.AuthorizationRequestProperties.PosDataCode.CardholderPresent);
                        elvibexPosData += (int)objInput.AuthorizationRequestProperties.PosDataCode.CardPresent == -1
                            ? string.Empty
                            : Constants.GetCardPresent(objInput.AuthorizationRequestProperties.PosDataCode.CardPresent);
                        elvibexPosData += (int)objInput.AuthorizationRequestProperties.PosDataCode.CardDataInputMode == -1
                            ? string.Empty
                            : Constants.GetCardDataInputMode(objInput.AuthorizationRequestProperties.PosDataCode.CardDataInputMode);
                        elvibexPosData += (int)objInput.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod == -1
                            ? string.Empty
                            : Constants.GetCardmemberAuthenticationMethod(objInput.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityMethod);
                        elvibexPosData += (int)objInput.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity == -1
                            ? string.Empty
                            : Enum.Format(typeof(Constants.CardmemberAuthenticationEntity),
                                objInput.AuthorizationRequestProperties.PosDataCode.CardMemberIdentityEntity, "d");
                        elvibexPosData += (int)objInput.AuthorizationRequestProperties.PosDataCode.CardDataOutput == -1
                            ? string.Empty
                            : Enum.Format(typeof(Constants.CardDataOutputCapability),
                                objInput.AuthorizationRequestProperties.PosDataCode.CardDataOutput, "d");
                        elvibexPosData += (int)objInput.AuthorizationRequestProperties.PosDataCode.TerminalOutput == -1
                            ? string.Empty
                            : Enum.Format(typeof(Constants.Terminal_Output_Capability),
                                objInput.AuthorizationRequestProperties.PosDataCode.TerminalOutput, "d");
                        elvibexPosData += (int)objInput.AuthorizationRequestProperties.PosDataCode.PinCapture == -1
                            ? string.Empty
                            : Constants.GetPINCaptureCapability(objInput.AuthorizationRequestProperties.PosDataCode.PinCapture);

                        // A first error containing OperationTimedOut starts a reversal. The thread
                        // is blocked for 40 seconds, the request is rebuilt as a 1420 message, and
                        // it is sent.
                        if (objOutput.AuthorizationResponseProperties.ValidationErrors.Count() > 0 && objOutput.AuthorizationResponseProperties.ValidationErrors[0].Contains(Resource1.OperationTimedOut))
                        {
                            System.Threading.Thread.Sleep(40000);
                            // These changes are made on the incoming request itself, so later
                            // steps such as the payment mode see the 1420 message type.
                            objRequestISOMessage.ProcessingCode = Resource1.ProcessingCode004000;
                            objRequestISOMessage.MessageTypeIdentifier = Resource1.MessageTypeIdentifier1420;
                            OriginalDataElements objOrignaDataElements = new OriginalDataElements();
                            objOrignaDataElements.MessageTypeIdentifier = Resource1.MessageTypeIdentifier1100;
                            OriginalDataElements objOrignaDataElements1 = new OriginalDataElements();
                            objOrignaDataElements1.MessageTypeIdentifier = objOrignaDataElements.MessageTypeIdentifier;
                            // OriginalDataElements carries the 1100 type plus the trace and local
                            // date and time of the timed-out message, so Request_1420 can point
                            // the reversal at it.
                            objRequestISOMessage.OriginalDataElements = objOrignaDataElements1;
                            objRequestISOMessage.AcquiringInstitutionIdCode = objInput.AuthorizationRequestProperties.AcquiringInstitutionIdCode;
                            objRequestISOMessage.OriginalDataElements.SystemTraceAauditNumber = objInput.AuthorizationRequestProperties.SystemTraceAuditNumber;
                            objRequestISOMessage.OriginalDataElements.DateAndTimeLocalTransaction = objInput.AuthorizationRequestProperties.LocalTransactionDateAndTime;
                            objInput = Request_1420(objRequestISOMessage);
                            objOutput = objInter.CreateAndSendAuthorizationRequest(objInput);
                            // If the reversal times out as well, it is sent once more after a
                            // second 40-second wait, which makes about 80 seconds of blocking at
                            // most from the waits alone.
                            if (objOutput.AuthorizationResponseProperties.ValidationErrors.Count() > 0 && objOutput.AuthorizationResponseProperties.ValidationErrors[0].Contains(Resource1.OperationTimedOut))
                            {
                                System.Threading.Thread.Sleep(40000);
                                objOutput = objInter.CreateAndSendAuthorizationRequest(objInput);
                            }
                        }
                        obj2.ActionCode = objOutput.AuthorizationResponseProperties.ActionCode;
                        // For the invalid-PIN action code, SessionZPK and the three session key
                        // check values from the request's key management data are copied onto
                        // field.
                        if (obj2.ActionCode == Resource1.ActionCode117InvalidPIN)
                        {
                            field.SessionPINKey = SessionZPK;
                            field.MACKeyCheckValue = objInput.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue;
                            field.PINKeyCheckValue = objInput.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue;
                            field.DATAKeyCheckValue = objInput.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue;
                        }
                        obj2.ApprovalCode = objOutput.AuthorizationResponseProperties.ApprovalCode;
                        obj2.SystemTraceAuditNumber = objOutput.AuthorizationResponseProperties.SystemTraceAuditNumber;
                        obj2.AmountTransaction = objOutput.AuthorizationResponseProperties.AmountTransaction;
                        TransactionInfo objTransactionInfo = new TransactionInfo();
                        ElvibexLogDetails objLogs = new ElvibexLogDetails();
                        using (var db = new ElvibexTicketEntities())
                        {
                            // Gets user information through the stored procedure using the user
                            // id, card acceptor id and terminal id. U.UserId is copied into the
                            // transaction info and the logs.
                            var U = db.Usp_GetUserInformation(objRequestISOMessage.Userid, objRequestISOMessage.CardAcceptorIdCode, objRequestISOMessage.CardAcceptorTerminalId).FirstOrDefault();
                            double Amt = Convert.ToDouble(objOutput.AuthorizationResponseProperties.AmountTransaction) / 100;
                            // A 1110 response takes its trace from the response. A 1430 response
                            // takes the trace of the original message it refers to. Any other type
                            // leaves the trace at 0.
                            if (objOutput.AuthorizationResponseProperties.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1110)
                            {
                                TraceNumber = Convert.ToInt32(objOutput.AuthorizationResponseProperties.SystemTraceAuditNumber);
                            }
                            else if (objOutput.AuthorizationResponseProperties.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1430)
                            {
                                TraceNumber = Convert.ToInt32(objInput.AuthorizationRequestProperties.OriginalDataElements.SystemTraceAauditNumber);
                            }

                            objTransactionInfo.MerchantID = objOutput.AuthorizationResponseProperties.CardAcceptorIdCode;
                            objTransactionInfo.TerminalID = objOutput.AuthorizationResponseProperties.CardAcceptorTerminalId;
                            objTransactionInfo.ApprovalCode = objOutput.AuthorizationResponseProperties.ApprovalCode;
                            objTransactionInfo.AdditionalResponseData = objOutput.AuthorizationResponseProperties.AdditionalResponseData;
                            objTransactionInfo.ProcessingCode = objOutput.AuthorizationResponseProperties.ProcessingCode;
                            objTransactionInfo.MessageTypeID = objOutput.AuthorizationResponseProperties.MessageTypeIdentifier;
                            string datex = objOutput.AuthorizationResponseProperties.LocalTransactionDateAndTime;
                            // The local date and time of the response is copied only when the host
                            // supplied one.
                            if (datex != null)
                            {
                                objTransactionInfo.Date = datex.ToString();
                            }

                            objTransactionInfo.ElvibexTranscionId = objOutput.AuthorizationResponseProperties.TransactionId;
                            // The card number and expiry date are encrypted before being stored on
                            // field. The card detail lookup further down decrypts the account
                            // number again.
                            AccountNumber = EncryptManager.Encrypt(Convert.ToString(objOutput.AuthorizationResponseProperties.PrimaryAccountNumber));
                            ExpirationDate = EncryptManager.Encrypt(objInput.AuthorizationRequestProperties.CardExpirationDate);
                            objTransactionInfo.Posdata = elvibexPosData;
                            // An approved response with processing code 024000 takes its approval
                            // code from the stored CreditSale record with the same trace and user.
                            // If no such record exists, the approval code stays empty.
                            if (objOutput.AuthorizationResponseProperties.ActionCode == Resource1.ActionCode400 && objOutput.AuthorizationResponseProperties.ProcessingCode == Resource1.ProcessingCode024000)
                            {
                                int Trace = Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber);
                                var Auth = db.TransactionInfo.Where(x => x.SystemTrace == Trace && x.UserId == objRequestISOMessage.Userid && x.TransactionType == "CreditSale").FirstOrDefault();
                                if (Auth != null)
                                {
                                    ApprovalCode = Auth.AuthCode;
                                }
                            }
                            else
                            {
                                ApprovalCode = objOutput.AuthorizationResponseProperties.ApprovalCode;
                            }

                            // Action code 400 gives the Approved text. Other codes keep the part
                            // after the first hyphen, so a code shaped like "nnn-text" yields
                            // "text".
                            if (objOutput.AuthorizationResponseProperties.ActionCode != null)
                            {
                                if (objOutput.AuthorizationResponseProperties.ActionCode == Resource1.ActionCode400)
                                {
                                    strError = Resource1.Approved;
                                }
                                else
                                {
                                    strError = objOutput.AuthorizationResponseProperties.ActionCode.Split('-')[1];
                                }
                            }
                            else
                            {
                                // With no action code the loop keeps overwriting strError, so only
                                // the last validation error remains. It is later wrapped in a 05
                                // error response.
                                foreach (string Error in objOutput.AuthorizationResponseProperties.ValidationErrors)
                                {
                                    strError = Error;
                                }
                            }
                            objTransactionInfo.RetrievalReferenceNumber = objOutput.AuthorizationResponseProperties.RetrievalReferenceNumber;
                            objTransactionInfo.UserId = U.UserId;

                            String Responsetlv1 = String.Empty;
                            // Flattens the request's ICC data in the same way as the response data
                            // above, and keeps the result as the EMV data to store.
                            var someObject2 = objInput.AuthorizationRequestProperties.IccRelatedData;
                            var someObjectType2 = someObject2.GetType();
                            if (objInput.AuthorizationRequestProperties.IccRelatedData.ToString() != "" && objInput.AuthorizationRequestProperties.IccRelatedData != null)
                            {
                                foreach (var prop in someObjectType2.GetProperties())
                                {
                                    Responsetlv1 += prop.GetValue(objInput.AuthorizationRequestProperties.IccRelatedData, null)
                                        ?.ToString();
                                }
                                EMVdata = Responsetlv1;
                            }

                            // The transaction type comes from the response type and processing
                            // code: 1110 is a sale, and 1430 is either a TOR request (004000) or a
                            // reversal request (024000). Any other combination leaves it empty.
                            if (objOutput.AuthorizationResponseProperties.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1110)
                            {
                                TransactionType = Resource1.CreditSale;
                            }
                            else if (objOutput.AuthorizationResponseProperties.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1430 && objOutput.AuthorizationResponseProperties.ProcessingCode == Resource1.ProcessingCode004000)
                            {
                                TransactionType = Resource1.CreditTORRequest;
                            }
                            else if (objOutput.AuthorizationResponseProperties.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1430 && objOutput.AuthorizationResponseProperties.ProcessingCode == Resource1.ProcessingCode024000)
                            {
                                TransactionType = Resource1.CreditReversalRequest;
                            }
                            string ResponseCode = string.Empty;
                            // ResponseCode becomes "00" when the action code contains "000" or
                            // "400" anywhere in it. In every other case it stays empty.
                            if (!string.IsNullOrEmpty(objOutput.AuthorizationResponseProperties.ActionCode))
                            {
                                if (objOutput.AuthorizationResponseProperties.ActionCode.Contains("000") || objOutput.AuthorizationResponseProperties.ActionCode.Contains("400"))
                                {
                                    ResponseCode = "00";
                                }
                            }
                            // A 1420 request, which includes a sale turned into a reversal after a
                            // timeout, is recorded with payment mode "None" instead of "Credit".
                            string Paymentmode = objRequestISOMessage.MessageTypeIdentifier == Resource1.MessageTypeIdentifier1420 ? "None" : "Credit";
                            string CardIssuer = GetCardNumber(Convert.ToString(objOutput.AuthorizationResponseProperties.PrimaryAccountNumber));
                            // GetCountryCode is called only when GetCardNumber returns more than
                            // eight characters.
                            if (CardIssuer.Length > 8)
                            {
                                GetCountryCode(Convert.ToString(objOutput.AuthorizationResponseProperties.PrimaryAccountNumber));
                            }
                            DateTime TransactionDate;
                            if (!string.IsNullOrEmpty(objOutput.AuthorizationResponseProperties.LocalTransactionDateAndTime))
                            {
                                // ParseExact requires the response date to be exactly in
                                // yyMMddHHmmss form. Any other form throws FormatException, which
                                // is logged and rethrown by the catch block.
                                TransactionDate = DateTime.ParseExact(objOutput.AuthorizationResponseProperties.LocalTransactionDateAndTime, "yyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            // On a void, the amounts, taxes, approval code and entry data come
                            // from the stored transaction with the same user and trace. The
                            // request's own figures are not used.
                            if (objRequestISOMessage.MessageTypeIdentifier == Resource1.Refund)
                            {
                                int traceNumber = Convert.ToInt32(objRequestISOMessage.SystemTraceAuditNumber);
                                // Sorting by TransactionDateTime in descending order makes
                                // FirstOrDefault pick the most recent stored row for that trace.
                                // When none exists, field keeps its default values.
                                var transactionInfow = db.TransactionInfo.Where(p => p.UserId == objRequestISOMessage.Userid && p.SystemTrace == traceNumber).OrderByDescending(p => p.TransactionDateTime);
                                if (transactionInfow != null)
                                {
                                    if (transactionInfow.Count() > 0)
                                    {
                                        var transactionInfo = transactionInfow.FirstOrDefault();
                                        field.StateTax = Convert.ToDouble(transactionInfo.SalesTax);
                                        field.MunicipalTax = Convert.ToDouble(transactionInfo.MuncipalTax);
                                        field.TransactionAmount = Convert.ToString(transactionInfo.TransactionAmount);
                                        field.Total = Convert.ToDouble(transactionInfo.Total);
                                        field.StateTaxPercent = Convert.ToDecimal(transactionInfo.StateTaxPercent);
                                        field.MuncipalTaxPercent = Convert.ToDecimal(transactionInfo.MunicipalTaxPercent);
                                        field.NonTaxableAmount = Convert.ToDouble(transactionInfo.NonTaxableTransAmount);
                                        field.ServiceTax = Convert.ToDouble(transactionInfo.ServiceTax);
                                        field.ServiceTaxPercent = transactionInfo.ServiceTaxPercent;
                                        field.AuthCode = transactionInfo.AuthCode;
                                        field.ApprovalCode = transactionInfo.AuthCode;
                                        field.ReducedStateTax = Convert.ToDecimal(transactionInfo.ReducedStateTax);
                                        field.FoodTransactionAmount = transactionInfo.FoodTransactionAmount;
                                        field.CardEntryMode = transactionInfo.CardEntryMode;
                                        field.PosEntryPinCapabilityMode = transactionInfo.PosEntryPinCapabilityMode;
                                        field.AcquirerRefData = transactionInfo.AcquirerRefData;
                                        field.PosData = transactionInfo.Posdata;
                                    }
                                }
                            }
                            else
                            {
                                // Any other message reports the tax and amount values computed
                                // earlier in this method. Total is parsed back from the
                                // AmountOfTransaction text.
                                field.StateTax = objRequestISOMessage.SalesTax;
                                field.MunicipalTax = objRequestISOMessage.MunicipalTax;
                                field.TransactionAmount = objRequestISOMessage.RequestTransactionAmount;
                                field.Total = Convert.ToDouble(objRequestISOMessage.AmountOfTransaction);
                                field.StateTaxPercent = field.StateTaxPercent;
                                field.MuncipalTaxPercent = field.MuncipalTaxPercent;
                                field.NonTaxableAmount = (objRequestISOMessage.TransAmtWithoutTax);
                                field.ServiceTax = objRequestISOMessage.ServiceTaxAmount;
                                field.ServiceTaxPercent = field.ServiceTaxPercent;
                                field.ReducedStateTax = objRequestISOMessage.ReducedStateTax;
                                field.FoodTransactionAmount = objRequestISOMessage.FoodTransactionAmount;
                                field.AuthCode = ApprovalCode;
                                field.ApprovalCode = ApprovalCode;
                                field.CardEntryMode = objRequestISOMessage.CardType;
                                // Non-void transactions store a fixed "0" as acquirer reference
                                // data.
                                field.AcquirerRefData = "0";
                                field.PosData = objTransactionInfo.Posdata;
                            }
                            field.ApprovedOrDeclinedMessage = strError;
                            field.ResponseCode = ResponseCode;
                            field.Date = datex;
                            field.Host = ElvibexCertification.Utility.ParadigmStaticValue.Host;
                            field.MerchantID = objRequestISOMessage.SENumber;
                            field.TerminalId = objRequestISOMessage.CardAcceptorTerminalId;
                            // The time is the UTC time of day in the ParadigmStaticValue format.
                            // TransmissionDateTime further down uses local DateTime.Now instead.
                            field.Time = DateTime.UtcNow.TimeOfDay.ToString(ElvibexCertification.Utility.ParadigmStaticValue.TimeFormathhmmss);
                            field.UserID = objRequestISOMessage.Userid;
                            // The order number is derived from the resolved trace number and the
                            // terminal id, so a trace of 0 from an unhandled response type still
                            // produces one.
                            field.OrderNumber = ElvaDor.Utility.Miscellaneous.GetOrderNumber(TraceNumber, field.TerminalId);
                            field.SystemTrace = Convert.ToString(TraceNumber);
                            field.TransactionType = TransactionType;
                            field.PaymentMode = Paymentmode;

                            // The PIN capability mode comes from the request only on the non-void
                            // path. Voids have already copied it from the stored transaction.
                            if (objRequestISOMessage.MessageTypeIdentifier != Resource1.Refund)
                            {
                                field.PosEntryPinCapabilityMode = objRequestISOMessage.PosEntryModePinCapability;
                            }

                            field.AdditionalAmount = objRequestISOMessage.CashbackAmount;
                            field.TransmissionDateTime = Convert.ToString(DateTime.Now);
                            // The card issuer and the actual card issuer are fixed literals here,
                            // whatever card number the response returns.
                            field.CardIssuer = "AX";
                            field.CardDigits = GetCardNumber(Convert.ToString(objOutput.AuthorizationResponseProperties.PrimaryAccountNumber));
                            field.InvoiceNumber = objRequestISOMessage.InvoiceNumber;
                            field.FirstName = objRequestISOMessage.VerificationInformation.CmFirstName;
                            field.LastName = objRequestISOMessage.VerificationInformation.CmLastName;
                            field.EMailId = objRequestISOMessage.AdditionalDataNational.CustomerEmail;
                            field.Description = field.Description;
                            field.CompanyName = field.CompanyName;
                            field.RetrievalRefNo = objOutput.AuthorizationResponseProperties.RetrievalReferenceNumber;
                            field.AccountNumber = AccountNumber;
                            field.ExpiryDate = ExpirationDate;
                            field.DeviceModel = objRequestISOMessage.DeviceModel;
                            field.DeviceSerialNo = objRequestISOMessage.DeviceSerialNo;
                            field.ActualCardType = objRequestISOMessage.ActualCardType;
                            field.ActualCardIssuer = "Elvibex";
                            field.AID = objRequestISOMessage.AID;
                            field.APPLabel = objRequestISOMessage.APPLabel;
                            field.IAD = objRequestISOMessage.IAD;
                            field.TVR = objRequestISOMessage.TVR;
                            field.TSI = objRequestISOMessage.TSI;
                            field.PinFlag = objRequestISOMessage.PinFlag;
                            field.ApplicationType = "EMV";
                            field.Amextransactionid = objOutput.AuthorizationResponseProperties.TransactionId;
                            field.EMVData = EMVdata;
                            field.ProcessingCode = objOutput.AuthorizationResponseProperties.ProcessingCode;
                            field.MessageTypeID = objOutput.AuthorizationResponseProperties.MessageTypeIdentifier;
                            field.DebitType = field.DebitType;
                            field.TalriVikRequesttype = objRequestISOMessage.TalriVikRequesttype;
                            // Lotto generation is recorded as allowed only when the user has taxes
                            // enabled and the request allowed it.
                            field.AllowLotoGeneration = objUser.IsTaxesEnables ? objRequestISOMessage.AllowLotoGeneration : false;
                            field.ActionCode = objOutput.AuthorizationResponseProperties.ActionCode;
                            // The raw request and response text kept by the processor after the
                            // last send is stored on field and again on objLogs.
                            field.ElvibexRequest = objInter.Request;
                            field.ElvibexResponse = objInter.Response;
                            field.CId = objInput.AuthorizationRequestProperties.CardIdentifierCode;
                            field.AdditionalResponseData = objOutput.AuthorizationResponseProperties.AdditionalResponseData;
                            // The e-commerce indicator, verification value and XID are set only
                            // when the request carries NationalUseData2.
                            if (!object.Equals(objRequestISOMessage.NationalUseData2, null))
                            {
                                field.ECI = objRequestISOMessage.NationalUseData2.ElectronicCommerceIndicator;
                                field.ElvibexSafeKey = objRequestISOMessage.NationalUseData2.ElvibexVerificationValue;
                                field.XID = objRequestISOMessage.NationalUseData2.SafekeyTransactionIdValue;
                            }
                            field.ServerId = objRequestISOMessage.ServerId;
                            field.CountryCode = Convert.ToString(objInput.AuthorizationRequestProperties.MerchantLocationCountryCode);
                            objLogs.UserId = Convert.ToString(U.UserId);

                            objLogs.ElvibexRequest = objInter.Request;
                            objLogs.ElvibexResponse = objInter.Response;
                            // The log date is the local date in yyMMdd form.
                            objLogs.DateTime = System.DateTime.Now.ToString("yyMMdd");
                            objLogs.Transactionid = field.TransactionID;
                            objLogs.MessageTypeIdentifier = Convert.ToString(objInput.AuthorizationRequestProperties.MessageTypeIdentifier);
                            objLogs.Posdata = elvibexPosData;
                            objLogs.Systemtrace = objInput.AuthorizationRequestProperties.SystemTraceAuditNumber;
                            objLogs.ApprovalCodeLength = objInput.AuthorizationRequestProperties.ApprovalCode;
                            objLogs.CID = Convert.ToString(objInput.AuthorizationRequestProperties.CardIdentifierCode);

                            // Gets the user information a second time and writes ZPK and the three
                            // session key check values from this request's key management data
                            // onto it, then calls SaveChanges.
                            var User = db.Usp_GetUserInformation(objRequestISOMessage.Userid, objRequestISOMessage.CardAcceptorIdCode, objRequestISOMessage.CardAcceptorTerminalId).FirstOrDefault();

                            if (!string.IsNullOrEmpty(User.ZPK))
                            {
                                User.ZPK = ZPK;
                                User.SessionPINKeyCheckValue = objInput.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue;
                                User.SessionMACKeyCheckValue = objInput.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue;
                                User.SessionDATAKeyCheckValue = objInput.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue;
                                db.SaveChanges();
                            }
                            else
                            {
                                User.ZPK = ZPK;
                                User.SessionPINKeyCheckValue = objInput.AuthorizationRequestProperties.KeyManagementData.SessionPINKeyCheckValue;
                                User.SessionMACKeyCheckValue = objInput.AuthorizationRequestProperties.KeyManagementData.SessionMACKeyCheckValue;
                                User.SessionDATAKeyCheckValue = objInput.AuthorizationRequestProperties.KeyManagementData.SessionDATAKeyCheckValue;
                                db.SaveChanges();
                            }
                            // Responsetlv is reused here to build PrivateUseData2 from the
                            // request's verification information.
                            Responsetlv = string.Empty;
                            if (objInput.AuthorizationRequestProperties.VerificationInformation != null)
                            {
                                var someObject1 = objInput.AuthorizationRequestProperties.VerificationInformation;
                                var someObjectType1 = someObject1.GetType();
                                if (objInput.AuthorizationRequestProperties.VerificationInformation.ToString() != "" && objInput.AuthorizationRequestProperties.VerificationInformation != null)
                                {
                                    // Only properties with a non-null, non-blank value are added.
                                    // A property named exactly ship_to_countrycode is left out,
                                    // using a case-sensitive name match.
                                    foreach (var prop in someObjectType1.GetProperties())
                                    {
                                        if (prop.GetValue(objInput.AuthorizationRequestProperties.VerificationInformation, null) != null && prop.GetValue(objInput.AuthorizationRequestProperties.VerificationInformation, null).ToString().Trim() != "")
                                        {
                                            if (objInput.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber != "" || objInput.AuthorizationRequestProperties.VerificationInformation.CmBillingPhoneNumber != null)
                                            {
                                                if (prop.Name != "ship_to_countrycode")
                                                {
                                                    Responsetlv += prop.GetValue(objInput.AuthorizationRequestProperties.VerificationInformation, null)
                                                        ?.ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            objLogs.PrivateUseData2 = Responsetlv;
                            objLogs.ProcessingCode = Convert.ToString(objInput.AuthorizationRequestProperties.ProcessingCode);
                            objLogs.TransactionAmount = objInput.AuthorizationRequestProperties.AmountTransaction;
                            objLogs.DateTimeLocalTransactions = objInput.AuthorizationRequestProperties.LocalTransactionDateAndTime;
                            objLogs.DateExpiration = EncryptManager.Encrypt(Convert.ToString(objInput.AuthorizationRequestProperties.CardExpirationDate));
                            objLogs.MessageReasonCode = Convert.ToString(objInput.AuthorizationRequestProperties.MessageReasonCode);
                            objLogs.CountryCode = Convert.ToString(objInput.AuthorizationRequestProperties.MerchantLocationCountryCode);
                            objLogs.CardNumber = Convert.ToString(objInput.AuthorizationRequestProperties.PrimaryAccountNumber);
                            // Only the three e-commerce POS data code values set a transaction
                            // media. Any other value leaves it unset.
                            switch (objRequestISOMessage.PosDataCode)
                            {
                                case "E-comm":
                                    objLogs.TransactionMedia = Resource1.TransactionMediaInternetOrder;
                                    break;
                                case "E-commOverPhone":
                                    objLogs.TransactionMedia = Resource1.TransactionMediaPhoneOrder;
                                    break;
                                case "E-commRecurring":
                                    objLogs.TransactionMedia = Resource1.TransactionMediaRecurringBilling;
                                    break;
                            }

                            string TLV9F27 = string.Empty;
                            string tagvalue7191 = string.Empty;
                            string tagvalue8A = string.Empty;
                            string tagvalue71hex = string.Empty;
                            string Responsevalue = string.Empty;
                            string hexvalue = string.Empty;
                            // The response EMV tags are built only when the host returned an
                            // authorization response cryptogram. Otherwise field.EMVData keeps the
                            // request ICC data set above.
                            if (objOutput.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCryptogram != null)
                            {
                                TLV9F27 = objOutput.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCode;
                                // The issuer-declined response data maps to a fixed hex resource.
                                // Any other value has its first space-separated word passed
                                // through ConvertStringToHex.
                                if (TLV9F27 == Resource1.ResponsedataIssuerhasdeclinedthetransaction)
                                {
                                    hexvalue = Resource1.Responsehex3035;
                                }
                                else
                                {
                                    hexvalue = ConvertStringToHex(TLV9F27.Split(' ')[0]);
                                }
                                // Tag 91 holds the cryptogram followed by the hex response code,
                                // with a two-digit hex byte count. For example, 16 hex characters
                                // plus 4 gives 20 characters, or 10 bytes, which makes the prefix
                                // "910A".
                                tagvalue71hex = objOutput.AuthorizationResponseProperties.IccRelatedData.AuthorizationResponseCryptogram + hexvalue;
                                var numm = tagvalue71hex.Length / 2;
                                tagvalue7191 = string.Format("{0:X2}", numm);

                                tagvalue7191 = "91" + tagvalue7191 + tagvalue71hex;

                                var numm8A = hexvalue.Length / 2;
                                // Tag 8A holds only the hex response code with its own byte count,
                                // so 4 hex characters give "8A02".
                                tagvalue8A = "8A" + string.Format("{0:X2}", numm8A) + hexvalue;

                                if (objOutput.AuthorizationResponseProperties.IccRelatedData.IssuerScriptData != ""
                                    && objOutput.AuthorizationResponseProperties.IccRelatedData.IssuerScriptData != null)
                                {
                                    Responsevalue = objOutput.AuthorizationResponseProperties.IccRelatedData.IssuerScriptData;
                                }
                                // The total byte count of both tags plus any issuer script data is
                                // written as a four-digit decimal, not hex. For example, 25 bytes
                                // gives "0025", and lengths of 1000 or more are written with no
                                // padding.
                                int len = (tagvalue7191.Length + tagvalue8A.Length + Responsevalue.Length) / 2;
                                string valuelen = "";
                                if (len < 10)
                                {
                                    valuelen = "000" + len.ToString();
                                }
                                else if (len < 100)
                                {
                                    valuelen = "00" + len.ToString();
                                }
                                else if (len < 1000)
                                {
                                    valuelen = "0" + len.ToString();
                                }
                                else
                                {
                                    valuelen = Convert.ToString(len);
                                }

                                // The stored EMV response is laid out as the length, then the 8A
                                // entry, then the 91 entry, then the issuer script data.
                                field.EMVData = valuelen + tagvalue8A + tagvalue7191
                                    + Responsevalue;
                            }

                            field.TransactionID = objTransactionInfo.TransactionID;
                            // The host amount is in minor units, so dividing by 100 turns "12500"
                            // into 125.
                            field.AmountOfTransaction = Convert.ToDouble(objOutput.AuthorizationResponseProperties.AmountTransaction) / 100;
                            field.MessageTypeID = objOutput.AuthorizationResponseProperties.MessageTypeIdentifier;
                            field.ProcessingCode = objOutput.AuthorizationResponseProperties.ProcessingCode;
                            field.AdditionalResponseData = objOutput.AuthorizationResponseProperties.AdditionalResponseData;
                            // When the decrypted account number is not empty, the global BIN
                            // lookup fills the detail card indicator and product, but only for
                            // values it actually returns.
                            if (!string.IsNullOrEmpty(EncryptManager.Decrypt(field.AccountNumber)))
                            {
                                objGlobalBin = objGlobalBinBL.GetGlobalBinDetail(EncryptManager.Decrypt(field.AccountNumber));
                                if (objGlobalBin.DetailCardIndicator != null)
                                {
                                    field.DetailCardIndicator = objGlobalBin.DetailCardIndicator.Value;
                                }
                                if (objGlobalBin.DetailCardProduct != null)
                                {
                                    field.DetailCardProduct = objGlobalBin.DetailCardProduct.Value;
                                }
                            }

                            GenerateNAssignLotto GNAL = new GenerateNAssignLotto();
                            // The field returned by UpdateTransactionNAssignLotto replaces the
                            // local one before UpdateTransactionResponse runs, so the second call
                            // receives the updated TransactionID and values.
                            field = GNAL.UpdateTransactionNAssignLotto(field);
                            GNAL.UpdateTransactionResponse(field.TransactionID, field);
                            if (objOutput.AuthorizationResponseProperties.ActionCode != null)
                            {
                                var Reversalflag = 0;
                                // An approved response for request type 503 sets Reversalflag,
                                // which sends the transaction on to CaptureByTrace using its own
                                // trace number.
                                if (field.ActionCode.Contains(Resource1.Approved))
                                {
                                    if (objRequestISOMessage.TalriVikRequesttype.Equals(503))
                                    {
                                        Reversalflag = 1;
                                    }
                                }
                                strError = FormatResponse(field);
                                if (Reversalflag == 1)
                                {
                                    objRequestISOMessage.SystemTraceAuditNumber = field.SystemTrace;
                                    // The trace of this transaction is written back onto the
                                    // request so that CaptureByTrace acts on it. The string that
                                    // CaptureByTrace returns replaces the formatted response.
                                    strError = CaptureByTrace(objRequestISOMessage);
                                }
                                else
                                {
                                    strError = FormatResponse(field);
                                }
                            }
                            else
                            {
                                // Without an action code the host response is reported as a 05
                                // error carrying the last validation error gathered above.
                                strError = ErrorFormatResponse("05", strError);
                            }

                        }
                    }
                }
                else
                {
                    string e = string.Empty;
                    foreach (string Error in objOutput.AuthorizationResponseProperties.ValidationErrors)
                    {
                        // Each validation error is followed by a pipe, so errors A and B become
                        // "A|B|" before ValidationErrorFormatResponse formats them.
                        e = e + Error + "|";
                    }
                    strError = ValidationErrorFormatResponse(e);
                }
                return strError;
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown with "throw;", which keeps the
                // original stack trace for the caller.
                ElvibexCertification.Utility.ErrorLogging.LogError(ex);
                throw;
            }
        }

    }
}
