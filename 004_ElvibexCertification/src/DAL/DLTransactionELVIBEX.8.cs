/*
 * RefundByCard answers a refund request locally: it always returns an approved result and never
 * contacts a card host. It only runs when the message type matches the refund type. It then loads
 * the user row through GetUserDetails and derives a six-digit system trace from it. It takes the
 * card number from Track2 or the primary account number, encrypts it, and copies amounts, taxes
 * and EMV fields into an ElvibexResponseField. Last, it adds BIN details, passes the result
 * through lotto assignment and a transaction update, and formats the reply with FormatResponse.
 */
using ElvibexCertification.Business;
using ElvibexCertification.Model;
using ElvibexCertification.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElvibexCertification.DAL
{
    /// <summary>
    /// The PostAgent object for the Elvibex Payment API.
    /// </summary>
    public partial class DLTransactionELVIBEX
    {
        /// <summary>
        /// Public and set to an empty string, so a reader sees an empty value rather than null
        /// until something assigns it.
        /// </summary>
        public string SessionZPK = string.Empty;
        private CustomerInfoRequest objCustomerInfo = new CustomerInfoRequest();
        private string ZPK = string.Empty;

        /// <summary>
        /// Impelemets Refund by card functionality
        /// Always authorizes
        /// </summary>
        /// <param name="objRequestISOMessage">
        /// Input request containg refund transaction details, for offline refund response code should be send
        /// </param>
        /// <returns>output response revieved by the iso message after formating </returns>
        private string RefundByCard(ElvibexRequest objRequestISOMessage)
        {
            string response = string.Empty;
            List<GetUserDetails_Result> myarry = null;
            object lockobject = new object();
            ElvibexResponseField objResponse = new ElvibexResponseField();
            // Any other message type skips the whole body, and the method returns the empty string
            // it started with.
            if (objRequestISOMessage.MessageTypeIdentifier.Equals(Resource1.MessageTypeRefund))
            {
                // The context is disposed only after formatting, so every step below runs while it
                // is still open.
                using (ElvibexCertificationEntities entity = new ElvibexCertificationEntities())
                {
                    lock (lockobject)
                    {
                        // ToList runs the GetUserDetails query straight away for the request's
                        // Userid, before any row is read below.
                        myarry = entity.GetUserDetails(objRequestISOMessage.Userid).ToList();
                    }

                    // Only the first returned row is used; it supplies the system trace and the
                    // credit merchant and terminal IDs.
                    GetUserDetails_Result UserObj = myarry.FirstOrDefault();
                    int tempSysTrace = 0;
                    tempSysTrace = UserObj.SystemTrace;
                    // Values above 999999 restart at 1 so the trace fits six digits: 1000000
                    // becomes 1 and is padded to "000001", while 42 becomes "000042".
                    if (tempSysTrace > 999999) tempSysTrace = 1;
                    var currentsystemtrace = tempSysTrace.ToString().PadLeft(6, '0');

                    // With Track2 present, the part before ParadigmStaticValue.split_equals is the
                    // card number and the first four characters after it are the expiry. For
                    // 4111111111111111 followed by text beginning 2512, the account encrypts the
                    // number, the expiry encrypts 2512, and CardDigits is 1111. Both parts need at
                    // least four characters for the Substring calls.
                    if (!string.IsNullOrEmpty(objRequestISOMessage.Track2Data))
                    {
                        objResponse.AccountNumber = EncryptManager.Encrypt(objRequestISOMessage.Track2Data.Split(ParadigmStaticValue.split_equals)[0]);
                        objResponse.ExpiryDate = EncryptManager.Encrypt(objRequestISOMessage.Track2Data.Split(ParadigmStaticValue.split_equals)[1].Substring(0, 4));
                        objResponse.CardDigits = objRequestISOMessage.Track2Data.Split(ParadigmStaticValue.split_equals)[0].Substring(objRequestISOMessage.Track2Data.Split(ParadigmStaticValue.split_equals)[0].Length - 4, 4);
                    }
                    else
                    {
                        // Without Track2, the PAN and CardExpirationDate are used directly. Only
                        // the last four digits stay readable; the full number and the expiry are
                        // encrypted.
                        objResponse.CardDigits = objRequestISOMessage.PrimaryAccountNumber.Substring(objRequestISOMessage.PrimaryAccountNumber.Length - 4, 4);
                        objResponse.AccountNumber = EncryptManager.Encrypt(objRequestISOMessage.PrimaryAccountNumber);
                        objResponse.ExpiryDate = EncryptManager.Encrypt(objRequestISOMessage.CardExpirationDate);
                    }

                    // CardType is lower-cased before each comparison, so it must not be null. A
                    // type that matches none of these branches leaves PosEntryPinCapabilityMode
                    // unset.
                    if (objRequestISOMessage.CardType.ToLower() == Resource1.CardTypechip)
                    {
                        objResponse.PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForChip;
                    }
                    else if (objRequestISOMessage.CardType.ToLower() == "emvctls")
                    {
                        objResponse.PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForEMVContactless;
                    }
                    else if (objRequestISOMessage.CardType.ToLower() == "mag_swipe")
                    {
                        objResponse.PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForSwiped;
                    }
                    else if (objRequestISOMessage.CardType.ToLower() == "msrctls")
                    {
                        objResponse.PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForMSRContactless;
                    }
                    else if (objRequestISOMessage.CardType.ToLower() == "chip_fallback")
                    {
                        objResponse.PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForChipFallback;
                    }
                    else if (objRequestISOMessage.CardType.ToLower() == "keyed")
                    {
                        objResponse.PosEntryPinCapabilityMode = ParadigmStaticValue.POSEntryModePinCapabilityForManual;
                    }
                    objResponse.ActionCode = "000" + "-" + ParadigmStaticValue.ElvibexApprovedOrDeclinedMessage;
                    objResponse.TransactionAmount = objRequestISOMessage.TransactionAmount;
                    objResponse.Total = Convert.ToDouble(objRequestISOMessage.AmountOfTransaction);
                    objResponse.ServiceTax = objRequestISOMessage.ServiceTaxAmount;
                    objResponse.ServiceTaxAmount = objRequestISOMessage.ServiceTaxAmount;
                    objResponse.ServiceTaxPercent = objRequestISOMessage.ServiceTaxPercent;
                    objResponse.StateTax = objRequestISOMessage.SalesTax;
                    objResponse.StateTaxPercent = objRequestISOMessage.StateTaxPercent;
                    objResponse.ReducedStateTax = objRequestISOMessage.ReducedStateTaxAmount;
                    objResponse.MunicipalTax = objRequestISOMessage.MunicipalTax;
                    objResponse.MuncipalTaxPercent = objRequestISOMessage.MunicipalTaxPercent;
                    objResponse.FoodTransactionAmount = objRequestISOMessage.FoodTransactionAmount;
                    objResponse.RequestTransactionAmount = objRequestISOMessage.RequestTransactionAmount;
                    objResponse.AdditionalAmount = objRequestISOMessage.CashbackAmount;
                    objResponse.ApprovedOrDeclinedMessage = ParadigmStaticValue.ElvibexApprovedOrDeclinedMessage;
                    // "00" is set without any host reply, which is why every refund that gets this
                    // far comes back approved.
                    objResponse.ResponseCode = "00";
                    // Date and Time come from UTC, while TransmissionDateTime below uses local
                    // time in the culture's default format.
                    objResponse.Date = DateTime.UtcNow.ToString("yyMMddHHmmss");
                    objResponse.Host = ParadigmStaticValue.Host;
                    objResponse.MerchantID = UserObj.CreditMerchantID;
                    objResponse.TerminalId = UserObj.CreditTerminalID;
                    objResponse.Time = (DateTime.UtcNow.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss));
                    objResponse.UserID = objRequestISOMessage.Userid;
                    objResponse.OrderNumber = string.Empty;
                    // The zero-padded trace worked out above.
                    objResponse.SystemTrace = currentsystemtrace;
                    objResponse.TransactionType = ParadigmStaticValue.CreditRefundRequest;
                    objResponse.PaymentMode = "None";
                    objResponse.TransmissionDateTime = DateTime.Now.ToString();
                    objResponse.CardIssuer = "AX";
                    objResponse.InvoiceNumber = objRequestISOMessage.InvoiceNumber;
                    // VerificationInformation and AdditionalDataNational must be present, because
                    // their members are read without a null check.
                    objResponse.FirstName = objRequestISOMessage.VerificationInformation.CmFirstName;
                    objResponse.LastName = objRequestISOMessage.VerificationInformation.CmLastName;
                    objResponse.EMailId = objRequestISOMessage.AdditionalDataNational.CustomerEmail;
                    objResponse.Description = objResponse.Description;
                    objResponse.CompanyName = objResponse.CompanyName;
                    objResponse.RetrievalRefNo = objRequestISOMessage.RetrievalReferenceNumber;
                    objResponse.DeviceModel = objRequestISOMessage.DeviceModel;
                    objResponse.DeviceSerialNo = objRequestISOMessage.DeviceSerialNo;
                    objResponse.ActualCardType = "CREDIT";
                    objResponse.ActualCardIssuer = "Elvibex";
                    objResponse.CardEntryMode = objRequestISOMessage.CardType;
                    objResponse.AID = objRequestISOMessage.AID;
                    objResponse.APPLabel = objRequestISOMessage.APPLabel;
                    objResponse.IAD = objRequestISOMessage.IAD;
                    objResponse.TVR = objRequestISOMessage.TVR;
                    objResponse.TSI = objRequestISOMessage.TSI;
                    objResponse.PinFlag = objRequestISOMessage.PinFlag;
                    objResponse.ApplicationType = "EMV";
                    objResponse.ApprovalCode = objRequestISOMessage.ApprovalCode;
                    objResponse.PosData = objRequestISOMessage.PosDataCode;
                    objResponse.EMVData = objRequestISOMessage.IccRelatedDataStr;
                    objResponse.DebitType = objResponse.DebitType;
                    objResponse.AllowLotoGeneration = false;
                    // This replaces the ActionCode assigned earlier, so this literal is the value
                    // that reaches FormatResponse.
                    objResponse.ActionCode = "000-Approved";
                    objResponse.AdditionalResponseData = objRequestISOMessage.AdditionalResponseData;
                    // A non-empty EmployeeID must be numeric, because Convert.ToInt32 throws a
                    // FormatException otherwise.
                    if (!string.IsNullOrEmpty(objRequestISOMessage.EmployeeID))
                            {
                                objResponse.EmployeeId = Convert.ToInt32(objRequestISOMessage.EmployeeID);
                            }

                    if (!string.IsNullOrEmpty(objRequestISOMessage.ServerId))
                        objResponse.ServerId = objRequestISOMessage.ServerId;
                    WCFGlobalBinAPI.BL.GlobalBinBL objGlobalBinBL = new WCFGlobalBinAPI.BL.GlobalBinBL();
                    
                        WCFGlobalBinAPI.Model.GlobalBinResp resp = new WCFGlobalBinAPI.Model.GlobalBinResp();
                    // The stored account number is decrypted again to decide whether a BIN lookup
                    // is possible and to pass it the clear number.
                    if (!string.IsNullOrEmpty(EncryptManager.Decrypt(objResponse.AccountNumber)))
                    {
                        resp = objGlobalBinBL.GetGlobalBinDetail((EncryptManager.Decrypt(objResponse.AccountNumber)));
                        // Only the BIN values that come back non-null overwrite the response, so
                        // missing details keep their defaults.
                        if (resp.DetailCardIndicator != null)
                        {
                            objResponse.DetailCardIndicator = resp.DetailCardIndicator.Value; ;
                        }
                        if (resp.DetailCardProduct != null) 
                        {
                            objResponse.DetailCardProduct = resp.DetailCardProduct.Value;
                        }
                    }

                    
                    GenerateNAssignLotto objGenerateNAssignLotto = new GenerateNAssignLotto();
                    // The returned object replaces objResponse, so the next call reads the
                    // TransactionID and fields from it; keep the two calls in this order.
                    objResponse = objGenerateNAssignLotto.UpdateTransactionNAssignLotto(objResponse);
                        int result = objGenerateNAssignLotto.UpdateTransactionResponse(objResponse.TransactionID, objResponse);

                        // The formatted string is the only thing the caller receives back.
                        response = FormatResponse(objResponse);
                }
            }
            return response;
        }
    }
}
