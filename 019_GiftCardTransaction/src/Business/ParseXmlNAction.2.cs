/*
 * Dispatches one incoming gift card request to load, balance enquiry, redemption, reset or report
 * handling, choosing the branch by a numeric function code read from the raw request text. Every
 * branch first fills a request object with FillData and resolves the merchant against the User
 * table, replacing MID for users flagged IsPFACId. It then registers the merchant with
 * usp_AddBelviriaMerchantInsertIntoGiftCardUser and confirms it with checkUserExist before any
 * card work. The card-based branches turn Track2Data and EncryptedPIN into a card number, CVV and
 * QR flag through GetCardNumber, call the matching gift card method and return its result object.
 * After a successful load or redemption, the response string is parsed to refresh the digital
 * wallet copy of the card and to link the sale to an order. Any exception, including an unknown
 * function code, is logged and replaced by an "05" error response.
 */
using System;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;
using log4net;
using System.Data;
using ParadigmGateway.Utility;
using ElvaDor.Utility;
using GiftCardTransaction.Model;
using TwilioMessageServices;
using System.Linq.Expressions;
using GiftCardTransaction.Entities;
using System.Security.Cryptography;
using GiftCardTransaction.TransactionEntities.Request_Response;
using System.Net.Mail;
using System.Dynamic;
namespace GiftCardTransaction.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// Returns one of four things. It is the chosen handler's result, or a
        /// FormatErrorMesaageData result when checkUserExist finds no user, or an
        /// ErrorFormatResponse built in the catch block on any exception. It is null when FillData
        /// yields no request, when the MID is empty, or, for code 700, when no load type matches 1,
        /// 2 or 3.
        /// </summary>
        public object ParseNSendRequest0(string Requestdata)
        {
            // Stays null unless a handler assigns it, so a request that fails an early null or
            // empty check falls through to the final return as null rather than as an error
            // message.
            object objResponse = null;
            // cardCVV and isQRCode are filled by reference through GetCardNumber and then copied
            // onto the request. Only one switch case runs per call, so their values never carry
            // over between branches.
            int cardCVV = 0;
            bool isQRCode = false;
            // Remains empty when no login row is found for the user's email, and is passed on to
            // the load and balance enquiry handlers in that state.
            string language = string.Empty;
            try
            {
                // Only the length is logged, not the request text itself; a null request logs 0
                // here before GetFunctionCode sees it.
                WriteLog("Request Data received, length: " + (Requestdata == null ? 0 : Requestdata.Length));
                // A zero or negative result skips the switch and reaches the throw at the end,
                // which the catch block turns into the generic error response.
                int functionCode = GetFunctionCode(Requestdata);
                WriteLog("Request Data : " + functionCode.ToString());
                if (functionCode > 0)
                {
                    switch (functionCode)
                    {
                        case 700:
                            {
                                // FillData returns object, so the cast here decides the shape.
                                // Codes 700, 701, 702 and 704 expect TransactionRequest, while 703
                                // expects TransactionDetails.
                                TransactionRequest objTransactionRequest = (TransactionRequest)FillData(Requestdata, functionCode);
                                WriteLog("Passed to CreditBalance");
                                // A null from FillData makes the branch break with no response, so
                                // the method returns null.
                                if (objTransactionRequest != null)
                                {
                                    // An empty MID ends the branch with no response even when a
                                    // UserID was sent, since the User lookup only happens after
                                    // this check.
                                    if (!string.IsNullOrEmpty(objTransactionRequest.MID))
                                    {
                                        WriteLog("Enter to CreditBalance");
                                        // The context is disposed when the block exits, including
                                        // on the early "Invalid User" return. Every query and
                                        // stored procedure call for this request, including the
                                        // post-success wallet lookup further down, must therefore
                                        // happen inside it.
                                        using (GiftCardDataContextEntities db = new GiftCardDataContextEntities())
                                        {
                                            // Looked up by the UserID carried in the request. When
                                            // no row matches, MID and ISPFAC stay as FillData left
                                            // them.
                                            User user = db.User.Where(x => x.UserId == objTransactionRequest.UserID).FirstOrDefault();
                                            if (user != null)
                                            {
                                                // For a user flagged IsPFACId, the request MID is
                                                // replaced with the user's UserMerchantID before
                                                // anything else reads it. Both the registration call
                                                // and checkUserExist then see the substituted value.
                                                if (user.IsPFACId)
                                                {
                                                    objTransactionRequest.MID = user.UserMerchantID;
                                                    objTransactionRequest.ISPFAC = true;
                                                }
                                                else
                                                {
                                                    objTransactionRequest.ISPFAC = false;
                                                }
                                            }
                                            WriteLog("Execute usp_AddBelviriaMerchantInsertIntoGiftCardUser " + objTransactionRequest.MID);
                                            // Runs before checkUserExist with the resolved MID and
                                            // ISPFAC. Its result is not read, so only its effect
                                            // on the database matters to the lookup that follows.
                                            db.usp_AddBelviriaMerchantInsertIntoGiftCardUser(objTransactionRequest.MID, objTransactionRequest.ISPFAC);
                                            WriteLog("Executed usp_AddBelviriaMerchantInsertIntoGiftCardUser ");
                                            UserDetailsModel userDetails = new UserDetailsModel();
                                            // A null result stops the request with "Invalid User".
                                            // Otherwise userDetails.MID, rather than the request
                                            // MID, is what the card lookup and the handlers use.
                                            userDetails = checkUserExist(objTransactionRequest.IsBelviriaMerchant, objTransactionRequest.MID, objTransactionRequest.MerchantType, objTransactionRequest.UserID, objTransactionRequest.ISPFAC);
                                            usp_UserLoginByEmailId_Result userLogin = null;
                                            if (user != null)
                                            {
                                                // The login row supplies the UserId and IsSubUser
                                                // flag that GetUserLanguage needs. It is keyed by
                                                // the user's EmailId, so it is only fetched when the
                                                // user row was found.
                                                userLogin = db.usp_UserLoginByEmailId(user.EmailId).FirstOrDefault();
                                            }
                                            if (userLogin != null)
                                            {
                                                language = GetUserLanguage(Convert.ToInt32(userLogin.UserId), Convert.ToBoolean(userLogin.IsSubUser));
                                            }
                                            WriteLog("User information : " + userDetails?.ToString());
                                            // This check comes after the language lookup, so a
                                            // missing user still costs those queries before the
                                            // error is returned.
                                            if (userDetails == null)
                                            {
                                                WriteLog("user not here");
                                                return FormatErrorMesaageData("Invalid User");
                                            }
                                            WriteLog("Restore balance");
                                            // Both arms call GetCardNumber the same way and differ
                                            // only in the PIN argument: the request's EncryptedPIN
                                            // or an empty string.
                                            if (objTransactionRequest.EncryptedPIN.ToString().Length > 0)
                                            {
                                                string cardNumber = GetCardNumber(objTransactionRequest.Track2Data, objTransactionRequest.EncryptedPIN, objTransactionRequest.IsBelviriaMerchant, userDetails.MID, objTransactionRequest.MerchantType, ref cardCVV, ref isQRCode, objTransactionRequest.ISPFAC);
                                                // Card numbers of four characters or fewer become
                                                // empty, and the length is tested before trimming.
                                                // For example, "1234" becomes "", "12345" stays
                                                // "12345", and " 123 " (length 5) becomes "123".
                                                objTransactionRequest.CardNumber = cardNumber.Length > 4 ? cardNumber.Trim() : string.Empty;
                                                objTransactionRequest.CardCVV = cardCVV;
                                                objTransactionRequest.IsQRCode = isQRCode;
                                            }
                                            else
                                            {
                                                string cardNumber = GetCardNumber(objTransactionRequest.Track2Data, string.Empty, objTransactionRequest.IsBelviriaMerchant, userDetails.MID, objTransactionRequest.MerchantType, ref cardCVV, ref isQRCode, objTransactionRequest.ISPFAC);
                                                objTransactionRequest.CardNumber = cardNumber.Length > 4 ? cardNumber.Trim() : string.Empty;
                                                objTransactionRequest.CardCVV = cardCVV;
                                                objTransactionRequest.IsQRCode = isQRCode;
                                            }
                                            // When the caller gives no load type, it is derived
                                            // from the card number with GetGiftCardType. With no
                                            // card number it stays empty.
                                            if (string.IsNullOrEmpty(objTransactionRequest.GiftLoadRequestType))
                                            {
                                                if (!string.IsNullOrEmpty(objTransactionRequest.CardNumber))
                                                {
                                                    objTransactionRequest.GiftLoadRequestType = GetGiftCardType(objTransactionRequest.CardNumber);
                                                }
                                            }
                                            // Convert.ToInt32 of a null string yields 0, so an
                                            // empty load type skips the switch and leaves
                                            // objResponse null. The same happens for any number
                                            // other than 1, 2 or 3.
                                            if (Convert.ToInt32(objTransactionRequest.GiftLoadRequestType) > 0)
                                            {
                                                switch (Convert.ToInt32(objTransactionRequest.GiftLoadRequestType))
                                                {
                                                    // Types 1, 2 and 3 call GiftCardLoadBalance,
                                                    // GiftCardRefundBalance and
                                                    // GiftCardPromotionalBalance with identical argument
                                                    // lists, so another type only needs another case
                                                    // passing the same list.
                                                    case 1:
                                                        WriteLog("Enter in  GiftCardLoadBalance: " + userDetails?.ToString());
                                                        objResponse = GiftCardLoadBalance(objTransactionRequest.DeviceType, objTransactionRequest.CardNumber, objTransactionRequest.CardCVV, objTransactionRequest.TransactionAmount, objTransactionRequest.TID, userDetails.MID, objTransactionRequest.MerchantType, objTransactionRequest.IsQRCode, userDetails.userid, objTransactionRequest.EmployeeId, language);
                                                        break;
                                                    case 2:
                                                        objResponse = GiftCardRefundBalance(objTransactionRequest.DeviceType, objTransactionRequest.CardNumber, objTransactionRequest.CardCVV, objTransactionRequest.TransactionAmount, objTransactionRequest.TID, userDetails.MID, objTransactionRequest.MerchantType, objTransactionRequest.IsQRCode, userDetails.userid, objTransactionRequest.EmployeeId, language);
                                                        break;
                                                    case 3:
                                                        objResponse = GiftCardPromotionalBalance(objTransactionRequest.DeviceType, objTransactionRequest.CardNumber, objTransactionRequest.CardCVV, objTransactionRequest.TransactionAmount, objTransactionRequest.TID, userDetails.MID, objTransactionRequest.MerchantType, objTransactionRequest.IsQRCode, userDetails.userid, objTransactionRequest.EmployeeId, language);
                                                        break;
                                                }
                                            }
                                            // Still null here when no load type matched, which
                                            // skips all response parsing.
                                            if (objResponse != null)
                                            {
                                                string responseData = objResponse.ToString();
                                                if (!string.IsNullOrEmpty(responseData))
                                                {
                                                    // The handler's result is read as an
                                                    // ampersand-separated list of name=value pairs whose
                                                    // first pair holds the status. For example,
                                                    // "a=00&b=x&c=y&d=z&e=1234" gives statusParts
                                                    // ["a","00"] and, further down, a sale id of 1234
                                                    // from the fifth pair.
                                                    string[] responseParts = responseData.Split('&');
                                                    string[] statusParts = responseParts[0].Split('=');
                                                    int saleId = 0;
                                                    if (responseParts != null && responseParts.Length != 0)
                                                    {
                                                        if (statusParts != null && statusParts.Length != 0)
                                                        {
                                                            // Only a status value of exactly "00" runs the
                                                            // wallet refresh and order linking. Any other value
                                                            // returns the response untouched.
                                                            if (statusParts[1].Equals("00"))
                                                            {
                                                                if (!string.IsNullOrEmpty(objTransactionRequest.Track2Data))
                                                                {
                                                                    // Track2Data is treated as Base64 of UTF-8 text.
                                                                    // Text that is not valid Base64 throws here, and the
                                                                    // call ends in the catch block's error response even
                                                                    // though the load already ran.
                                                                    byte[] trackBytes = Convert.FromBase64String(objTransactionRequest.Track2Data);
                                                                    string decodedGiftCardNumber = Encoding.UTF8.GetString(trackBytes);
                                                                    // For a card not scanned as a QR code, the decoded
                                                                    // number is swapped for the QRCode stored against it
                                                                    // in MobileDigitalGiftCardDetails. A QR scan already
                                                                    // holds that value, so the handler below receives a
                                                                    // QR code value in both cases.
                                                                    if (!objTransactionRequest.IsQRCode)
                                                                    {
                                                                        decodedGiftCardNumber = db.MobileDigitalGiftCardDetails.Where(x => x.GiftCardNumber == decodedGiftCardNumber).Select(x => x.QRCode).FirstOrDefault();
                                                                    }
                                                                    // A missing row gives null, which skips the wallet
                                                                    // updates.
                                                                    if (!string.IsNullOrEmpty(decodedGiftCardNumber))
                                                                    {
                                                                        // UpdateGiftCardBalanceOnGPay and NotifyAppleDevices
                                                                        // are called one after the other, on a new
                                                                        // GiftCardHandler, with the same value.
                                                                        DigitalGiftCard.GiftCardHandler giftCardHandler = new DigitalGiftCard.GiftCardHandler();
                                                                        giftCardHandler.UpdateGiftCardBalanceOnGPay(decodedGiftCardNumber);
                                                                        giftCardHandler.NotifyAppleDevices(decodedGiftCardNumber);
                                                                    }
                                                                }
                                                                // Order linking only applies when the request
                                                                // carried an OrderId.
                                                                if (!string.IsNullOrEmpty(objTransactionRequest.OrderId))
                                                                {
                                                                    // The sale id is taken from the value of the fifth
                                                                    // pair, so this relies on the handler's response
                                                                    // keeping that position.
                                                                    string[] saleParts = responseParts[4].Split('=');
                                                                    if (saleParts != null && saleParts.Length != 0)
                                                                    {
                                                                        // TryParse leaves saleId at 0 for non-numeric text,
                                                                        // and a 0 result skips the save below.
                                                                        int.TryParse(saleParts[1].ToString(), out saleId);
                                                                    }
                                                                    if (saleId != 0)
                                                                    {
                                                                        // Stores the sale id against the request's OrderId
                                                                        // through dLTransaction. This runs after the wallet
                                                                        // updates, so an exception there means this save
                                                                        // does not happen.
                                                                        dLTransaction.SaveGiftCardSaleDetails(saleId, objTransactionRequest.OrderId);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        // Balance enquiry runs the same identity, registration, language and card
                        // number steps as code 700, then makes one call to GiftCardBalanceEnquiry
                        // with no response parsing afterwards.
                        case 701:
                            {
                                TransactionRequest objTransactionRequest = (TransactionRequest)FillData(Requestdata, functionCode);
                                if (objTransactionRequest != null)
                                {
                                    if (!string.IsNullOrEmpty(objTransactionRequest.MID))
                                    {
                                        using (GiftCardDataContextEntities db = new GiftCardDataContextEntities())
                                        {
                                            User user = db.User.Where(x => x.UserId == objTransactionRequest.UserID).FirstOrDefault();
                                            if (user != null)
                                            {
                                                if (user.IsPFACId)
                                                {
                                                    objTransactionRequest.MID = user.UserMerchantID;
                                                    objTransactionRequest.ISPFAC = true;
                                                }
                                                else
                                                {
                                                    objTransactionRequest.ISPFAC = false;
                                                }
                                            }
                                            db.usp_AddBelviriaMerchantInsertIntoGiftCardUser(objTransactionRequest.MID, objTransactionRequest.ISPFAC);
                                            UserDetailsModel userDetails = new UserDetailsModel();
                                            userDetails = checkUserExist(objTransactionRequest.IsBelviriaMerchant, objTransactionRequest.MID, objTransactionRequest.MerchantType, objTransactionRequest.UserID, objTransactionRequest.ISPFAC);
                                            usp_UserLoginByEmailId_Result userLogin = null;
                                            if (user != null)
                                            {
                                                userLogin = db.usp_UserLoginByEmailId(user.EmailId).FirstOrDefault();
                                            }
                                            if (userLogin != null)
                                            {
                                                language = GetUserLanguage(Convert.ToInt32(userLogin.UserId), Convert.ToBoolean(userLogin.IsSubUser));
                                            }
                                            // Unlike the 700 branch, nothing is logged before this
                                            // return.
                                            if (userDetails == null)
                                            {
                                                return FormatErrorMesaageData("Invalid User");
                                            }
                                            if (objTransactionRequest.EncryptedPIN.ToString().Length > 0)
                                            {
                                                string cardNumber = GetCardNumber(objTransactionRequest.Track2Data, objTransactionRequest.EncryptedPIN, objTransactionRequest.IsBelviriaMerchant, userDetails.MID, objTransactionRequest.MerchantType, ref cardCVV, ref isQRCode, objTransactionRequest.ISPFAC);
                                                objTransactionRequest.CardNumber = cardNumber.Length > 4 ? cardNumber.Trim() : string.Empty;
                                                objTransactionRequest.CardCVV = cardCVV;
                                                objTransactionRequest.IsQRCode = isQRCode;
                                            }
                                            else
                                            {
                                                string cardNumber = GetCardNumber(objTransactionRequest.Track2Data, string.Empty, objTransactionRequest.IsBelviriaMerchant, userDetails.MID, objTransactionRequest.MerchantType, ref cardCVV, ref isQRCode, objTransactionRequest.ISPFAC);
                                                objTransactionRequest.CardNumber = cardNumber.Length > 4 ? cardNumber.Trim() : string.Empty;
                                                objTransactionRequest.CardCVV = cardCVV;
                                                objTransactionRequest.IsQRCode = isQRCode;
                                            }
                                            // The enquiry receives userDetails.MID and the derived
                                            // card number, but not the CVV or QR flag that were
                                            // just copied onto the request.
                                            objResponse = GiftCardBalanceEnquiry(objTransactionRequest.CardNumber, userDetails.MID, objTransactionRequest.MerchantType, language);
                                        }
                                    }
                                }
                                break;
                            }
                        // Redemption resolves identity, works out the tax split and total, and
                        // derives the card number. It then redeems in full or in part and, on
                        // status "00", runs the same wallet refresh and order linking as the load
                        // branch.
                        case 702:
                            {
                                TransactionRequest objTransactionRequest = (TransactionRequest)FillData(Requestdata, functionCode);
                                if (objTransactionRequest != null)
                                {
                                    // Working values for the tax split. They stay zero unless a
                                    // branch below sets them, and are copied onto the request only
                                    // for requests that are neither IxdaRa nor split.
                                    decimal calculatedSaleTax = 0.00m;
                                    decimal calculatedMunicipalTax = 0.00m;
                                    decimal stateTaxPercent = 0.000m;
                                    decimal municipalTaxPercent = 0.000m;
                                    decimal calculatedServiceTax = 0.00m;
                                    decimal serviceTaxPercent = 0.000m;
                                    decimal transactionAmount = 0.00m;
                                    decimal reducedStateTax = 0.00m;
                                    decimal reducedTaxPercent = 0.00m;
                                    if (!string.IsNullOrEmpty(objTransactionRequest.MID))
                                    {
                                        using (GiftCardDataContextEntities db = new GiftCardDataContextEntities())
                                        {
                                            User user = db.User.Where(x => x.UserId == objTransactionRequest.UserID).FirstOrDefault();
                                            if (user != null)
                                            {
                                                if (user.IsPFACId)
                                                {
                                                    objTransactionRequest.MID = user.UserMerchantID;
                                                    objTransactionRequest.ISPFAC = true;
                                                }
                                                else
                                                {
                                                    objTransactionRequest.ISPFAC = false;
                                                }
                                            }
                                            db.usp_AddBelviriaMerchantInsertIntoGiftCardUser(objTransactionRequest.MID, false);
                                            UserDetailsModel userDetails = new UserDetailsModel();
                                            userDetails = checkUserExist(objTransactionRequest.IsBelviriaMerchant, objTransactionRequest.MID, objTransactionRequest.MerchantType, objTransactionRequest.UserID, objTransactionRequest.ISPFAC);
                                            // No language lookup is done in this branch, and no
                                            // language is passed to the redemption calls.
                                            if (userDetails == null)
                                            {
                                                return FormatErrorMesaageData("Invalid User");
                                            }
                                            // For an IxdaRa request that is not split, the
                                            // caller's own tax amounts are taken as the calculated
                                            // taxes, and the total is summed from them without any
                                            // lookup.
                                            if (objTransactionRequest.IsIxdaRaRequest && !objTransactionRequest.IsSplitGiftCard)
                                            {
                                                objTransactionRequest.CalculatedServiceTax = objTransactionRequest.ServiceTax;
                                                objTransactionRequest.CalculatedSaleTax = objTransactionRequest.StateTax;
                                                objTransactionRequest.CalculatedMunicipalTax = Convert.ToDecimal(objTransactionRequest.MunicipalTax);
                                                // Rounded to cents with midpoints away from zero.
                                                // For example, amount 20.00, StateTax 1.40,
                                                // MunicipalTax 0.20, ServiceTax 0 and
                                                // ReducedStateTax 0 give 21.60, and a midpoint such
                                                // as 2.345 would round to 2.35.
                                                objTransactionRequest.TotalAmount = Math.Round(Convert.ToDecimal(objTransactionRequest.TransactionAmount) + objTransactionRequest.StateTax + Convert.ToDecimal(objTransactionRequest.MunicipalTax) + objTransactionRequest.ServiceTax + objTransactionRequest.ReducedStateTax, 2, MidpointRounding.AwayFromZero);
                                                // The tip is added after rounding, so 21.60 with a
                                                // TipAmount of 2.00 gives 23.60.
                                                if (objTransactionRequest.IsTip)
                                                    objTransactionRequest.TotalAmount = objTransactionRequest.TotalAmount + objTransactionRequest.TipAmount;
                                            }
                                            else if (!objTransactionRequest.IsSplitGiftCard)
                                            {
                                                // Starts as the requested amount and is only
                                                // replaced when auto-calculation below backs the
                                                // taxes out of the total.
                                                transactionAmount = Convert.ToDecimal(objTransactionRequest.TransactionAmount);
                                                if (objTransactionRequest.IsBelviriaMerchant)
                                                {
                                                    // Taxes from the request, the state tax helper and
                                                    // the user's settings apply only to a Belviria
                                                    // merchant with IsTaxesEnabled. Service tax below
                                                    // has its own AllowServiceTax switch.
                                                    if (objTransactionRequest.IsTaxesEnabled)
                                                    {
                                                        // GetStateTax receives the whole request and the
                                                        // user details, and supplies both the sales tax
                                                        // amount and the percentage recorded with it.
                                                        ElvaDor.Utility.StateTaxModel stateTax = ElvaDor.Utility.ReturnTax.GetStateTax(objTransactionRequest, userDetails, objTransactionRequest.TransactionAmount);
                                                        calculatedSaleTax = Convert.ToDecimal(stateTax.salesTaxAmount);
                                                        stateTaxPercent = stateTax.stateTaxPercent;
                                                        // A positive municipal tax on the request takes
                                                        // priority over the user's configured rate.
                                                        if (objTransactionRequest.MunicipalTax > decimal.Zero)
                                                        {
                                                            // With ManualTaxType "A", the request value is used
                                                            // as the amount itself and no percentage is
                                                            // recorded. Any other type sends it through
                                                            // CalculateTaxes with the transaction amount and
                                                            // records it as municipalTaxPercent.
                                                            if (objTransactionRequest.ManualTaxType.Equals("A"))
                                                            {
                                                                calculatedMunicipalTax = objTransactionRequest.MunicipalTax;
                                                            }
                                                            else
                                                            {
                                                                calculatedMunicipalTax = CalculateTaxes(Convert.ToDecimal(objTransactionRequest.TransactionAmount), objTransactionRequest.MunicipalTax);
                                                                municipalTaxPercent = Convert.ToDecimal(objTransactionRequest.MunicipalTax);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (userDetails.IsTaxesEnables)
                                                            {
                                                                // When falling back to the user's municipal rate,
                                                                // ManualTaxType is set to "P" so the request records
                                                                // how this tax was found.
                                                                objTransactionRequest.ManualTaxType = "P";
                                                                calculatedMunicipalTax = CalculateTaxes(Convert.ToDecimal(objTransactionRequest.TransactionAmount), Convert.ToDecimal(userDetails.MunicipalTaxs));
                                                                municipalTaxPercent = Convert.ToDecimal(userDetails.MunicipalTaxs);
                                                            }
                                                        }
                                                        // The reduced tax amount is rounded to cents and
                                                        // written to the local and the request at once,
                                                        // while its percentage is kept only in the local.
                                                        ElvaDor.Utility.ReduceTaxModel reduceTax = ElvaDor.Utility.ReturnTax.GetReduceTax(objTransactionRequest, userDetails);
                                                        reducedStateTax = objTransactionRequest.ReducedStateTax = Math.Round(Convert.ToDecimal(reduceTax.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                                                        reducedTaxPercent = Convert.ToDecimal(reduceTax.reducedTaxPercentage);
                                                        objTransactionRequest.AllowLotoGeneration = true;
                                                        GenerateLotoUpdateTransaction lotoTransaction = new GenerateLotoUpdateTransaction();
                                                        // UpdateTransactionNAssignLotto returns the request
                                                        // object that the rest of the branch uses. Any
                                                        // change it makes, with AllowLotoGeneration set just
                                                        // before, carries into the totals and the
                                                        // redemption.
                                                        objTransactionRequest = lotoTransaction.UpdateTransactionNAssignLotto(objTransactionRequest);
                                                    }
                                                    // A positive ServiceTax on the request is used as
                                                    // the rate. Otherwise the user's ServiceTax is used
                                                    // only when IsServiceTax is set, and with neither
                                                    // the service tax stays zero.
                                                    if (objTransactionRequest.AllowServiceTax)
                                                    {
                                                        if (objTransactionRequest.ServiceTax > decimal.Zero)
                                                        {
                                                            calculatedServiceTax = CalculateTaxes(Convert.ToDecimal(objTransactionRequest.TransactionAmount), objTransactionRequest.ServiceTax);
                                                            serviceTaxPercent = Convert.ToDecimal(objTransactionRequest.ServiceTax);
                                                        }
                                                        else
                                                        {
                                                            if (userDetails.IsServiceTax)
                                                            {
                                                                calculatedServiceTax = CalculateTaxes(Convert.ToDecimal(objTransactionRequest.TransactionAmount), Convert.ToDecimal(userDetails.ServiceTax));
                                                                serviceTaxPercent = Convert.ToDecimal(userDetails.ServiceTax);
                                                            }
                                                        }
                                                    }
                                                }
                                                // A null IsTaxAutoCalculate counts as false, so
                                                // auto-calculation only runs when the user has it
                                                // set to true and the request has IsTaxesEnabled.
                                                bool? isTaxAutoCalculate = userDetails.IsTaxAutoCalculate.HasValue ? userDetails.IsTaxAutoCalculate : false;
                                                if (Convert.ToBoolean(isTaxAutoCalculate) && objTransactionRequest.IsTaxesEnabled)
                                                {
                                                    // In auto mode the requested amount is treated as
                                                    // tax-inclusive: it becomes the total, and the taxes
                                                    // are backed out of it afterwards.
                                                    objTransactionRequest.TotalAmount = Convert.ToDecimal(objTransactionRequest.TransactionAmount);
                                                    // Every branch below replaces this array with the
                                                    // helper's result, and only positions 0 to 3 are
                                                    // read afterwards.
                                                    double[] taxes = new double[6];
                                                    // Without IsServiceTax the helpers get 0 as the
                                                    // service rate. Inside each arm there are three
                                                    // cases: no food amount, an amount that is all food,
                                                    // and a mix.
                                                    if (!userDetails.IsServiceTax)
                                                    {
                                                        // For example, a 50.00 transaction with a
                                                        // FoodTransactionAmount of 0 takes the non-food
                                                        // helper, and 50.00 of food takes the food helper
                                                        // with the reduced state rate. 20.00 of food out of
                                                        // 50.00 takes the mixed helper with both rates.
                                                        if (objTransactionRequest.FoodTransactionAmount == decimal.Zero)
                                                        {
                                                            taxes = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0d, Convert.ToDouble(userDetails.MunicipalTaxs), Convert.ToDouble(userDetails.SaleTax), objTransactionRequest.TransactionAmount);
                                                        }
                                                        else if (objTransactionRequest.TransactionAmount - Convert.ToDouble(objTransactionRequest.FoodTransactionAmount) == 0d)
                                                        {
                                                            // An all-food amount passes ReducedStateTax in place
                                                            // of SaleTax, and passes the food amount rather than
                                                            // the transaction amount.
                                                            taxes = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0d, Convert.ToDouble(userDetails.MunicipalTaxs), Convert.ToDouble(userDetails.ReducedStateTax), Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                                        }
                                                        else
                                                        {
                                                            taxes = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0d, Convert.ToDouble(userDetails.MunicipalTaxs), Convert.ToDouble(userDetails.SaleTax), objTransactionRequest.TransactionAmount, Convert.ToDouble(userDetails.ReducedStateTax), Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The same three-way split as above, but passing the
                                                        // user's ServiceTax rate instead of 0.
                                                        if (objTransactionRequest.FoodTransactionAmount == decimal.Zero)
                                                        {
                                                            taxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(Convert.ToDouble(userDetails.ServiceTax), Convert.ToDouble(userDetails.MunicipalTaxs), Convert.ToDouble(userDetails.SaleTax), objTransactionRequest.TransactionAmount);
                                                        }
                                                        else if (objTransactionRequest.TransactionAmount - Convert.ToDouble(objTransactionRequest.FoodTransactionAmount) == 0d)
                                                        {
                                                            taxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(Convert.ToDouble(userDetails.ServiceTax), Convert.ToDouble(userDetails.MunicipalTaxs), Convert.ToDouble(userDetails.ReducedStateTax), Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                                        }
                                                        else
                                                        {
                                                            taxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(Convert.ToDouble(userDetails.ServiceTax), Convert.ToDouble(userDetails.MunicipalTaxs), Convert.ToDouble(userDetails.SaleTax), objTransactionRequest.TransactionAmount, Convert.ToDouble(userDetails.ReducedStateTax), Convert.ToDouble(objTransactionRequest.FoodTransactionAmount));
                                                        }
                                                    }
                                                    // Results are read by position: 0 sales tax, 1
                                                    // municipal tax, 2 service tax, 3 reduced state tax.
                                                    // These replace any amounts worked out earlier in
                                                    // the Belviria branch, while the recorded
                                                    // percentages are left as they were.
                                                    calculatedSaleTax = Convert.ToDecimal(taxes[0]);
                                                    calculatedMunicipalTax = Convert.ToDecimal(taxes[1]);
                                                    calculatedServiceTax = Convert.ToDecimal(taxes[2]);
                                                    // A zero at position 3 maps straight to decimal zero
                                                    // instead of going through Convert.ToDecimal.
                                                    reducedStateTax = taxes[3] == 0d ? decimal.Zero : Convert.ToDecimal(taxes[3]);
                                                    // The net amount is the total minus all four taxes.
                                                    // For example, a total of 10.00 with taxes 0.70,
                                                    // 0.10, 0.00 and 0.00 leaves 9.20, and the total
                                                    // recomputed below comes back to 10.00.
                                                    transactionAmount = Math.Round(objTransactionRequest.TotalAmount - (calculatedSaleTax + calculatedMunicipalTax + calculatedServiceTax + reducedStateTax), 2, MidpointRounding.AwayFromZero);
                                                }
                                            }
                                            // Without IsTip, any tip and server id sent in the
                                            // request are cleared, so they reach neither the total
                                            // nor the redemption.
                                            if (!objTransactionRequest.IsTip)
                                            {
                                                objTransactionRequest.TipAmount = decimal.Zero;
                                                objTransactionRequest.ServerId = 0;
                                            }
                                            // Split gift card and IxdaRa requests keep the tax
                                            // values they already carry, and every other request
                                            // gets the values worked out above. For a merchant
                                            // that is not Belviria and not auto-calculating, those
                                            // are all zero, so the total equals the amount.
                                            if (!objTransactionRequest.IsIxdaRaRequest && !objTransactionRequest.IsSplitGiftCard)
                                            {
                                                objTransactionRequest.CalculatedServiceTax = calculatedServiceTax;
                                                objTransactionRequest.CalculatedSaleTax = calculatedSaleTax;
                                                objTransactionRequest.CalculatedMunicipalTax = calculatedMunicipalTax;
                                                objTransactionRequest.ReducedStateTax = reducedStateTax;
                                                objTransactionRequest.ServiceTaxPercent = serviceTaxPercent;
                                                objTransactionRequest.StateTaxPercent = stateTaxPercent;
                                                objTransactionRequest.MunicipalTaxPercent = municipalTaxPercent;
                                                // The net amount is written back as the transaction
                                                // amount, so in auto mode the request now holds the
                                                // pre-tax figure rather than what the caller sent.
                                                objTransactionRequest.TransactionAmount = Convert.ToDouble(transactionAmount);
                                                // Recomputed from the net amount plus taxes and
                                                // rounded to cents, with the tip added afterwards,
                                                // in the same order as the IxdaRa path.
                                                objTransactionRequest.TotalAmount = Math.Round(Convert.ToDecimal(transactionAmount) + calculatedSaleTax + calculatedMunicipalTax + calculatedServiceTax + reducedStateTax, 2, MidpointRounding.AwayFromZero);
                                                if (objTransactionRequest.IsTip)
                                                    objTransactionRequest.TotalAmount = objTransactionRequest.TotalAmount + objTransactionRequest.TipAmount;
                                            }
                                            // Set after the tax work, so the redemption handlers
                                            // receive the MID from checkUserExist rather than the
                                            // request's own.
                                            objTransactionRequest.MID = userDetails.MID;
                                            // Card number derivation comes after the totals here,
                                            // but reads only Track2Data, EncryptedPIN and merchant
                                            // fields, none of which the tax steps touch.
                                            if (objTransactionRequest.EncryptedPIN.ToString().Length > 0)
                                            {
                                                string cardNumber = GetCardNumber(objTransactionRequest.Track2Data, objTransactionRequest.EncryptedPIN, objTransactionRequest.IsBelviriaMerchant, userDetails.MID, objTransactionRequest.MerchantType, ref cardCVV, ref isQRCode, objTransactionRequest.ISPFAC);
                                                objTransactionRequest.CardNumber = cardNumber.Length > 4 ? cardNumber.Trim() : string.Empty;
                                                objTransactionRequest.CardCVV = cardCVV;
                                                objTransactionRequest.IsQRCode = isQRCode;
                                            }
                                            else
                                            {
                                                string cardNumber = GetCardNumber(objTransactionRequest.Track2Data, string.Empty, objTransactionRequest.IsBelviriaMerchant, userDetails.MID, objTransactionRequest.MerchantType, ref cardCVV, ref isQRCode, objTransactionRequest.ISPFAC);
                                                objTransactionRequest.CardNumber = cardNumber.Length > 4 ? cardNumber.Trim() : string.Empty;
                                                objTransactionRequest.CardCVV = cardCVV;
                                                objTransactionRequest.IsQRCode = isQRCode;
                                            }
                                            // A request with UserID 0 takes the user id found by
                                            // checkUserExist; a non-zero one is kept.
                                            if (objTransactionRequest.UserID == 0)
                                            {
                                                objTransactionRequest.UserID = userDetails.userid;
                                            }
                                            // Split redemption also receives userDetails. A full
                                            // redemption gets only the request, which by now
                                            // carries the MID, user id, card data and totals set
                                            // above.
                                            if (objTransactionRequest.IsSplitGiftCard)
                                            {
                                                objResponse = RedeemGiftCardBalancePartialy(objTransactionRequest, userDetails);
                                            }
                                            else
                                            {
                                                objResponse = RedeemGiftCardBalance(objTransactionRequest);
                                            }
                                            // Parsed exactly as after a load: status "00" in the
                                            // first pair triggers the wallet refresh, and an
                                            // OrderId triggers saving the sale id from the fifth
                                            // pair.
                                            if (objResponse != null)
                                            {
                                                string responseData = objResponse.ToString();
                                                if (!string.IsNullOrEmpty(responseData))
                                                {
                                                    string[] responseParts = responseData.Split('&');
                                                    string[] statusParts = responseParts[0].Split('=');
                                                    int saleId = 0;
                                                    if (responseParts != null && responseParts.Length != 0)
                                                    {
                                                        if (statusParts != null && statusParts.Length != 0)
                                                        {
                                                            if (statusParts[1].Equals("00"))
                                                            {
                                                                if (!string.IsNullOrEmpty(objTransactionRequest.Track2Data))
                                                                {
                                                                    byte[] trackBytes = Convert.FromBase64String(objTransactionRequest.Track2Data);
                                                                    string decodedGiftCardNumber = Encoding.UTF8.GetString(trackBytes);
                                                                    if (!objTransactionRequest.IsQRCode)
                                                                    {
                                                                        decodedGiftCardNumber = db.MobileDigitalGiftCardDetails.Where(x => x.GiftCardNumber == decodedGiftCardNumber).Select(x => x.QRCode).FirstOrDefault();
                                                                    }
                                                                    if (!string.IsNullOrEmpty(decodedGiftCardNumber))
                                                                    {
                                                                        DigitalGiftCard.GiftCardHandler giftCardHandler = new DigitalGiftCard.GiftCardHandler();
                                                                        giftCardHandler.UpdateGiftCardBalanceOnGPay(decodedGiftCardNumber);
                                                                        giftCardHandler.NotifyAppleDevices(decodedGiftCardNumber);
                                                                    }
                                                                }
                                                                if (!string.IsNullOrEmpty(objTransactionRequest.OrderId))
                                                                {
                                                                    string[] saleParts = responseParts[4].Split('=');
                                                                    if (saleParts != null && saleParts.Length != 0)
                                                                    {
                                                                        int.TryParse(saleParts[1].ToString(), out saleId);
                                                                    }
                                                                    if (saleId != 0)
                                                                    {
                                                                        dLTransaction.SaveGiftCardSaleDetails(saleId, objTransactionRequest.OrderId);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                        // Reset resolves identity, overwrites the request's UserID and MID with
                        // the checked values, derives the card number, and passes the whole
                        // request to ResetGiftCard.
                        case 704:
                            {
                                TransactionRequest objTransactionRequest = (TransactionRequest)FillData(Requestdata, functionCode);
                                if (objTransactionRequest != null)
                                {
                                    if (!string.IsNullOrEmpty(objTransactionRequest.MID))
                                    {
                                        using (GiftCardDataContextEntities db = new GiftCardDataContextEntities())
                                        {
                                            User user = db.User.Where(x => x.UserId == objTransactionRequest.UserID).FirstOrDefault();
                                            if (user != null)
                                            {
                                                if (user.IsPFACId)
                                                {
                                                    objTransactionRequest.MID = user.UserMerchantID;
                                                    objTransactionRequest.ISPFAC = true;
                                                }
                                                else
                                                {
                                                    objTransactionRequest.ISPFAC = false;
                                                }
                                            }
                                            db.usp_AddBelviriaMerchantInsertIntoGiftCardUser(objTransactionRequest.MID, objTransactionRequest.ISPFAC);
                                            UserDetailsModel userDetails = new UserDetailsModel();
                                            userDetails = checkUserExist(objTransactionRequest.IsBelviriaMerchant, objTransactionRequest.MID, objTransactionRequest.MerchantType, objTransactionRequest.UserID, objTransactionRequest.ISPFAC);
                                            if (userDetails == null)
                                            {
                                                return FormatErrorMesaageData("Invalid User");
                                            }
                                            // Both fields are overwritten here, unlike redemption,
                                            // which only fills UserID when it is 0.
                                            objTransactionRequest.UserID = userDetails.userid;
                                            objTransactionRequest.MID = userDetails.MID;
                                            if (objTransactionRequest.EncryptedPIN.ToString().Length > 0)
                                            {
                                                string cardNumber = GetCardNumber(objTransactionRequest.Track2Data, objTransactionRequest.EncryptedPIN, objTransactionRequest.IsBelviriaMerchant, userDetails.MID, objTransactionRequest.MerchantType, ref cardCVV, ref isQRCode, objTransactionRequest.ISPFAC);
                                                objTransactionRequest.CardNumber = cardNumber.Length > 4 ? cardNumber.Trim() : string.Empty;
                                                objTransactionRequest.CardCVV = cardCVV;
                                                objTransactionRequest.IsQRCode = isQRCode;
                                            }
                                            else
                                            {
                                                string cardNumber = GetCardNumber(objTransactionRequest.Track2Data, string.Empty, objTransactionRequest.IsBelviriaMerchant, userDetails.MID, objTransactionRequest.MerchantType, ref cardCVV, ref isQRCode, objTransactionRequest.ISPFAC);
                                                objTransactionRequest.CardNumber = cardNumber.Length > 4 ? cardNumber.Trim() : string.Empty;
                                                objTransactionRequest.CardCVV = cardCVV;
                                                objTransactionRequest.IsQRCode = isQRCode;
                                            }
                                            // The result of ResetGiftCard is returned as it is,
                                            // with no status parsing afterwards.
                                            objResponse = ResetGiftCard(objTransactionRequest);
                                        }
                                    }
                                }
                                break;
                            }
                        // Report reads a TransactionDetails object, resolves the merchant the same
                        // way, and hands it to GiftCardReport without any card number derivation.
                        case 703:
                            {
                                WriteLog(GiftCardResource.PassedToGiftcardMethodMsg);
                                TransactionDetails objTransactionRequest = (TransactionDetails)FillData(Requestdata, functionCode);
                                if (objTransactionRequest != null)
                                {
                                    // The user id is converted to text before the empty check, so
                                    // this tests its string form.
                                    if (!string.IsNullOrEmpty(Convert.ToString(objTransactionRequest.UserId)))
                                    {
                                        WriteLog(GiftCardResource.EnterGiftcardMethodMsg);
                                        using (GiftCardDataContextEntities db = new GiftCardDataContextEntities())
                                        {
                                            // Here the lookup key is the request's UserId property
                                            // rather than UserID.
                                            User user = db.User.Where(x => x.UserId == objTransactionRequest.UserId).FirstOrDefault();
                                            if (user != null)
                                            {
                                                if (user.IsPFACId)
                                                {
                                                    objTransactionRequest.MID = user.UserMerchantID;
                                                    objTransactionRequest.ISPFAC = true;
                                                }
                                                else
                                                {
                                                    objTransactionRequest.ISPFAC = false;
                                                }
                                            }
                                            db.usp_AddBelviriaMerchantInsertIntoGiftCardUser(objTransactionRequest.MID, objTransactionRequest.ISPFAC);
                                            UserDetailsModel userDetails = new UserDetailsModel();
                                            userDetails = checkUserExist(objTransactionRequest.IsBelviriaMerchant, objTransactionRequest.MID, objTransactionRequest.MerchantType, objTransactionRequest.UserId, objTransactionRequest.ISPFAC);
                                            if (userDetails == null)
                                            {
                                                return FormatErrorMesaageData("Invalid User");
                                            }
                                            // GiftCardReport receives the user id and MID found by
                                            // checkUserExist rather than those sent in the
                                            // request.
                                            objTransactionRequest.UserId = userDetails.userid;
                                            objTransactionRequest.MID = userDetails.MID;
                                            objResponse = GiftCardReport(objTransactionRequest);
                                        }
                                    }
                                }
                                break;
                            }
                        // An unrecognized positive code, such as 705, throws with the
                        // InvalidFunctionCode resource text. The catch below turns it into the
                        // generic error response, so callers never see this message directly.
                        default:
                            throw new Exception(ParadigmGateway.Utility.GenericHandler.GetResourceValue(GiftCardResource.InvalidFunctionCode));
                    }
                }
                else
                {
                    // The same exception as the default case, here for a function code of zero or
                    // less. It is caught below like any other failure.
                    throw new Exception(ParadigmGateway.Utility.GenericHandler.GetResourceValue(GiftCardResource.InvalidFunctionCode));
                }
            }
            catch (Exception ex)
            {
                // The full exception, including its stack trace, goes to the local log and also to
                // ErrorLogging.LogError.
                WriteLog("Error into gift card load balance: " + ex?.ToString());
                ParadigmGateway.Utility.ErrorLogging.LogError(ex);
                // Every failure, whatever its cause, produces the same "05" response with the
                // ErrorResponseMsg resource text, replacing any result already assigned.
                objResponse = ErrorFormatResponse("05", ParadigmGateway.Utility.GenericHandler.GetResourceValue(GiftCardResource.ErrorResponseMsg));
            }
            // Also reached with null when a branch breaks before assigning a result.
            return objResponse;
        }
    }
}
