/*
 * Dispatches one incoming gift-card request string to the handler for its function code and
 * returns that handler's response object. GetFunctionCode picks the case, FillData or FillData1
 * turns the same string into a request object, and most cases then resolve the merchant user
 * through a GiftCardDataContextEntities context and checkUserExist, turn track data into a card
 * number with GetCardNumber, and call a load, refund, promotional, enquiry, redemption, reset,
 * offer or report helper. The locals cvv, isPFAC, userlanguage and cardNumber are filled by these
 * steps in that order. An exception not handled inside a case ends in the outer catch, which logs
 * it and returns an '05' error response.
 */
using GiftCardTransaction.Entities;
using GiftCardTransaction.Model.GiftCardStructureAndEnum;
using GiftCardTransaction.Model;
using GiftCardTransaction.TransactionEntities.Request_Response;
using ParadigmGateway.Utility;
using System;
using System.Linq;
using System.Text;
using log4net;
using GiftCardTransaction.TransactionEntities;
using DigitalGiftCard;
using ElvaDor.Utility;

namespace GiftCardTransaction.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// The Actions Method is to parse the requestXML and take necessary Actions
        /// </summary>
        public object ParseNSendRequest(string Requestdata)
        {

            // Stays null when a case's preconditions fail, for example an empty MID or a failed
            // FillData parse, so callers can receive null rather than an error response.
            object response = null;
            //This function code will decide the request to be handled.
            int FunctionCode = 0;
            // cvv and isPFAC are the targets of GetCardNumber's ref parameters; each case copies
            // them into CardCVV and IsQRCode right after the call, and nothing resets them between
            // calls.
            int cvv = 0;
            bool isPFAC = false;
            // Filled from GetUserLanguage only when a user row and its usp_UserLoginByEmailId
            // result both exist; otherwise the load, refund, promotional and enquiry helpers
            // receive the empty string.
            string userlanguage = string.Empty;

            // Set only in the redemption case, from the card number GetCardNumber resolved; an
            // empty value skips the offer lookup entirely.
            string cardNumber = string.Empty;

            try
            {
                WriteLog("Request Data received");
                // GetFunctionCode reads the code from the raw request; zero or a negative value
                // goes to the else branch, which throws, so the caller gets the '05' error from
                // the outer catch.
                FunctionCode = GetFunctionCode(Requestdata);
                WriteLog("Request Data : " + FunctionCode);
                if (FunctionCode > 0)
                {
                    switch (FunctionCode)
                    {
                        // Token verification: the user is found by matching the request's MID and
                        // TID against CreditMerchantID and CreditTerminalID, and
                        // GetTranResponseDuplicate then builds the response. If either MID or TID
                        // is empty the case does nothing and response stays null.
                        case (int)eGiftCardFunctionCode.GiftCardVerifiTokenise:
                            // FillData parses the same raw string into the request type for this
                            // function code; a null result skips the case and leaves response
                            // null.
                            TransactionDetails giftCardRequest = (TransactionDetails)FillData(Requestdata, FunctionCode);
                            if (!object.Equals(giftCardRequest, null))
                            {
                                string requestMID = giftCardRequest.MID;
                                string requestTID = giftCardRequest.TID;
                                int userId = 0;
                                if (!string.IsNullOrEmpty(requestMID) && !string.IsNullOrEmpty(requestTID))
                                {
                                    // Each case opens its own context and disposes it when its
                                    // using block ends, so no context is shared between cases.
                                    using (GiftCardDataContextEntities _dbGiftCard = new GiftCardDataContextEntities())
                                    {
                                        UserDetailsModel m_UserModel = new UserDetailsModel();
                                        // FirstOrDefault returns the first matching user or null;
                                        // the next line reads UserId from it, so a matching row is
                                        // a precondition of this path.
                                        User objUserModel = _dbGiftCard.User.Where(x => x.CreditMerchantID == requestMID && x.CreditTerminalID == requestTID).FirstOrDefault();
                                        userId = objUserModel.UserId;
                                        // checkUserExist receives the UserId found here plus the
                                        // request's merchant flags; a null result ends the method
                                        // with an 'Invalid User' error before
                                        // GetTranResponseDuplicate is called.
                                        m_UserModel = checkUserExist(giftCardRequest.IsBelviriaMerchant, giftCardRequest.MID, giftCardRequest.MerchantType, userId, giftCardRequest.ISPFAC);
                                        if (object.Equals(m_UserModel, null))
                                        {
                                            response = FormatErrorMesaageData("Invalid User");
                                            return response;
                                        }
                                        // The resolved UserId and the checked MID and TID are
                                        // written onto the request before
                                        // GetTranResponseDuplicate, which receives the whole
                                        // TransactionDetails object.
                                        giftCardRequest.UserId = userId;
                                        giftCardRequest.MID = requestMID;
                                        giftCardRequest.TID = requestTID;
                                        response = GetTranResponseDuplicate(giftCardRequest);
                                    }

                                }
                            }

                            break;
                        // Load, refund and promotional top-ups share this case.
                        // GiftLoadRequestType selects which helper runs, and a successful result
                        // also pushes the new balance to the digital wallet handlers and can link
                        // the card to an order.
                        case (int)eGiftCardFunctionCode.GiftCardLoadBalance:
                            // FillData returns object; this case casts it to TransactionRequest,
                            // while the tokenise and report cases cast the same call's result to
                            // TransactionDetails.
                            TransactionRequest objTransactionRequest = (TransactionRequest)FillData(Requestdata, FunctionCode);
                            WriteLog("Passed to CreditBalance");
                            if (objTransactionRequest != null)
                            {
                                if (!string.IsNullOrEmpty(objTransactionRequest.MID))
                                {
                                    WriteLog("Enter to CreditBalance");
                                    using (GiftCardDataContextEntities _dbGiftCard = new GiftCardDataContextEntities())
                                    {
                                        // The user is looked up by the UserID the request carries,
                                        // not by MID; when no row matches, MID and ISPFAC keep the
                                        // values parsed from the request.
                                        User objUserModel = _dbGiftCard.User.Where(x => x.UserId == objTransactionRequest.UserID).FirstOrDefault();
                                        if (!object.Equals(objUserModel, null))
                                        {
                                            // For a user flagged IsPFACId the request's MID is
                                            // replaced by the user's UserMerchantID, and that
                                            // replaced MID is what the stored procedure,
                                            // checkUserExist and GetCardNumber see from here on.
                                            if (objUserModel.IsPFACId)
                                            {
                                                objTransactionRequest.MID = objUserModel.UserMerchantID;
                                                objTransactionRequest.ISPFAC = true;
                                            }
                                            else
                                            {
                                                objTransactionRequest.ISPFAC = false;
                                            }
                                        }
                                        WriteLog("Execute usp_AddBelviriaMerchantInsertIntoGiftCardUser " + objTransactionRequest.MID);
                                        // Runs with the resolved MID and ISPFAC before
                                        // checkUserExist, so whatever rows the procedure writes
                                        // are already present when the user check runs.
                                        _dbGiftCard.usp_AddBelviriaMerchantInsertIntoGiftCardUser(objTransactionRequest.MID, objTransactionRequest.ISPFAC);
                                        WriteLog("Executed usp_AddBelviriaMerchantInsertIntoGiftCardUser ");
                                        UserDetailsModel m_UserModel = new UserDetailsModel();
                                        m_UserModel = checkUserExist(
                                            objTransactionRequest.IsBelviriaMerchant,
                                            objTransactionRequest.MID,
                                            objTransactionRequest.MerchantType,
                                            objTransactionRequest.UserID,
                                            objTransactionRequest.ISPFAC);

                                        // The login procedure is only called when a user row
                                        // exists; its first result supplies the UserId and
                                        // IsSubUser values that GetUserLanguage uses to pick the
                                        // language.
                                        usp_UserLoginByEmailId_Result objApp = object.Equals(objUserModel, null) ? null :
                                            _dbGiftCard.usp_UserLoginByEmailId(objUserModel.EmailId).FirstOrDefault();

                                        if (!object.Equals(objApp, null))
                                        {
                                            userlanguage = GetUserLanguage(Convert.ToInt32(objApp.UserId), Convert.ToBoolean(objApp.IsSubUser));
                                        }
                                        WriteLog("User information : " + m_UserModel?.ToString());
                                        // A null user model returns immediately with 'Invalid
                                        // User'; nothing below this point runs, including the card
                                        // lookup and the top-up helpers.
                                        if (object.Equals(m_UserModel, null))
                                        {
                                            WriteLog("user not here");

                                            response = FormatErrorMesaageData("Invalid User");
                                            return response;
                                        }
                                        else
                                        {
                                            WriteLog("Restore balance");

                                            // The two branches differ only in the PIN argument:
                                            // the encrypted PIN when present, otherwise an empty
                                            // string. m_UserModel.MID, not the request MID, is
                                            // what GetCardNumber receives.
                                            if (objTransactionRequest.EncryptedPIN.ToString().Length > 0)
                                            {
                                                string cardNo = GetCardNumber(objTransactionRequest.Track2Data,
                                                    objTransactionRequest.EncryptedPIN, objTransactionRequest.IsBelviriaMerchant, m_UserModel.MID, objTransactionRequest.MerchantType, ref cvv,
                                                    ref isPFAC, objTransactionRequest.ISPFAC);
                                                // A result of four characters or fewer counts as no
                                                // card: '1234' becomes empty, while '
                                                // 4111222233334444 ' is trimmed and kept. The length
                                                // test runs before trimming, so surrounding spaces
                                                // count toward it.
                                                objTransactionRequest.CardNumber = cardNo.Length > 4 ? cardNo.Trim() : string.Empty;
                                                objTransactionRequest.CardCVV = cvv;
                                                objTransactionRequest.IsQRCode = isPFAC;
                                            }
                                            else
                                            {
                                                string cardNo = GetCardNumber(objTransactionRequest.Track2Data, string.Empty,
                                                    objTransactionRequest.IsBelviriaMerchant, m_UserModel.MID, objTransactionRequest.MerchantType, ref cvv, ref isPFAC, objTransactionRequest.ISPFAC);
                                                objTransactionRequest.CardNumber = cardNo.Length > 4 ? cardNo.Trim() : string.Empty;
                                                objTransactionRequest.CardCVV = cvv;
                                                objTransactionRequest.IsQRCode = isPFAC;
                                            }

                                            // When the request gives no load type, GetGiftCardType
                                            // derives it from the resolved card number; with no
                                            // card number the type stays as it was received.
                                            if (string.IsNullOrEmpty(objTransactionRequest.GiftLoadRequestType))
                                            {
                                                if (!string.IsNullOrEmpty(objTransactionRequest.CardNumber))
                                                {
                                                    objTransactionRequest.GiftLoadRequestType =
                                                        GetGiftCardType(objTransactionRequest
                                                            .CardNumber); //1 load, 2 = refund, 3 = promotional
                                                }
                                            }

                                            // Only a positive type reaches the switch; a type
                                            // matching none of the three cases leaves response
                                            // null, which also skips the success handling below.
                                            if (Convert.ToInt32(objTransactionRequest.GiftLoadRequestType) > 0)
                                            {
                                                switch (Convert.ToInt32(objTransactionRequest.GiftLoadRequestType))
                                                {
                                                    // All three helpers take the same arguments in the
                                                    // same order: the request's device type, card, CVV,
                                                    // amount and TID, the user model's MID, the merchant
                                                    // type, the QR flag, the user model's userid, the
                                                    // employee and the language.
                                                    case (int)GiftCardRequestType.Load:
                                                        WriteLog("Enter in  GiftCardLoadBalance: " + m_UserModel?.ToString());
                                                        response = GiftCardLoadBalance(objTransactionRequest.DeviceType,
                                                        objTransactionRequest.CardNumber,
                                                        objTransactionRequest.CardCVV,
                                                        objTransactionRequest.TransactionAmount,
                                                        objTransactionRequest.TID,
                                                        m_UserModel.MID,
                                                        objTransactionRequest.MerchantType,
                                                        objTransactionRequest.IsQRCode,
                                                        m_UserModel.userid,
                                                        objTransactionRequest.EmployeeId,
                                                        userlanguage
                                                        );
                                                        break;

                                                    // Refund differs from load only in the helper
                                                    // called; the argument list is identical, so a
                                                    // change to one call usually has to be mirrored in
                                                    // the other two.
                                                    case (int)GiftCardRequestType.Refund:
                                                        response = GiftCardRefundBalance(objTransactionRequest.DeviceType,
                                                            objTransactionRequest.CardNumber,
                                                            objTransactionRequest.CardCVV,
                                                            objTransactionRequest.TransactionAmount,
                                                            objTransactionRequest.TID,
                                                            m_UserModel.MID, objTransactionRequest.MerchantType, objTransactionRequest.IsQRCode,
                                                            m_UserModel.userid,
                                                            objTransactionRequest.EmployeeId,
                                                            userlanguage
                                                            );
                                                        break;

                                                    case (int)GiftCardRequestType.Promotional:
                                                        response = GiftCardPromotionalBalance(objTransactionRequest.DeviceType,
                                                            objTransactionRequest.CardNumber,
                                                            objTransactionRequest.CardCVV,
                                                            objTransactionRequest.TransactionAmount,
                                                            objTransactionRequest.TID,
                                                            m_UserModel.MID, objTransactionRequest.MerchantType, objTransactionRequest.IsQRCode,
                                                            m_UserModel.userid,
                                                             objTransactionRequest.EmployeeId,
                                                            userlanguage
                                                            );
                                                        break;
                                                }
                                            }

                                            if (response != null)
                                            {
                                                // The helper's response is read as '&'-separated
                                                // 'key=value' pairs. The first pair's value is the
                                                // status, and '00' is the only value that triggers
                                                // the wallet update and order link below; for
                                                // example 'x=00&...' splits into statuscod ['x',
                                                // '00'].
                                                string[] output = response.ToString().Split('&');
                                                string val = output[0];
                                                if (!string.IsNullOrEmpty(val))
                                                {
                                                    string[] statuscod = output[0].Split('=');
                                                    int GiftCardId = 0;
                                                    if (output != null && output.Length > 0)
                                                    {
                                                        if (statuscod != null && statuscod.Length > 0)
                                                        {
                                                            // statuscod[1] is the text after the first '='; any
                                                            // other status leaves the response exactly as the
                                                            // helper returned it, with no follow-up work.
                                                            if (statuscod[1].Equals("00"))
                                                            {
                                                                // Track2Data is base64 text whose UTF-8 decoding is
                                                                // the card identifier. For a non-QR card the decoded
                                                                // value is treated as a gift card number and
                                                                // replaced by that card's QRCode from
                                                                // MobileDigitalGiftCardDetails, or by null if no row
                                                                // matches, which skips the notifications.
                                                                if (!string.IsNullOrEmpty(objTransactionRequest.Track2Data))
                                                                {
                                                                    DigitalGiftCard.GiftCardHandler giftCardHandler;
                                                                    byte[] data = Convert.FromBase64String(objTransactionRequest.Track2Data);
                                                                    string decodedGiftCardNumber = Encoding.UTF8.GetString(data);
                                                                    if (!objTransactionRequest.IsQRCode)
                                                                    {
                                                                        decodedGiftCardNumber = _dbGiftCard.MobileDigitalGiftCardDetails.Where(x => x.GiftCardNumber == decodedGiftCardNumber).Select(x => x.QRCode).FirstOrDefault();
                                                                    }
                                                                    if (!string.IsNullOrEmpty(decodedGiftCardNumber))
                                                                    {
                                                                        giftCardHandler = new DigitalGiftCard.GiftCardHandler();
                                                                        // Both handler calls receive the same QR identifier,
                                                                        // UpdateGiftCardBalanceOnGPay first and
                                                                        // NotifyAppleDevices second; an exception from
                                                                        // either reaches the outer catch, which returns the
                                                                        // '05' error response in place of the helper's
                                                                        // response.
                                                                        giftCardHandler.UpdateGiftCardBalanceOnGPay(decodedGiftCardNumber);
                                                                        giftCardHandler.NotifyAppleDevices(decodedGiftCardNumber);
                                                                    }

                                                                }
                                                                // With an OrderId, the fifth '&' segment is read as
                                                                // the gift card id: its text after '=' is parsed, so
                                                                // a fifth segment 'k=57' yields 57. TryParse leaves
                                                                // 0 for non-numeric text, and only a positive id is
                                                                // saved against the order through
                                                                // dLTransaction.SaveGiftCardSaleDetails.
                                                                if (!string.IsNullOrEmpty(objTransactionRequest.OrderId))
                                                                {
                                                                    string[] valgiftcardid = output[4].Split('=');
                                                                    if (valgiftcardid != null && valgiftcardid.Length > 0)
                                                                    {
                                                                        int.TryParse(valgiftcardid[1].ToString(), out GiftCardId);
                                                                    }
                                                                    if (GiftCardId > 0)
                                                                    {
                                                                        dLTransaction.SaveGiftCardSaleDetails(GiftCardId, objTransactionRequest.OrderId);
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
                            }
                            break;



                        // Balance enquiry follows the same user and card resolution as the load
                        // case, then GiftCardBalanceEnquiry_new answers using the user model's
                        // MID, the merchant type, the request amount and the language; no wallet
                        // update or order link follows.
                        case (int)eGiftCardFunctionCode.GiftCardBalanceEnquiry:
                            // The new instance is replaced at once by FillData's result, so a null
                            // from FillData skips the case and leaves response null.
                            TransactionRequest objTransactionRequestEnquiry = new TransactionRequest();
                            WriteLog("started the gift card balance enquiry: ");
                            objTransactionRequestEnquiry = (TransactionRequest)FillData(Requestdata, FunctionCode);
                            if (objTransactionRequestEnquiry != null)
                            {
                                if (!string.IsNullOrEmpty(objTransactionRequestEnquiry.MID))
                                {
                                    using (GiftCardDataContextEntities _dbGiftCard = new GiftCardDataContextEntities())
                                    {
                                        User objUserModel = _dbGiftCard.User.Where(x => x.UserId == objTransactionRequestEnquiry.UserID).FirstOrDefault();
                                        if (!object.Equals(objUserModel, null))
                                        {
                                            if (objUserModel.IsPFACId)
                                            {
                                                objTransactionRequestEnquiry.MID = objUserModel.UserMerchantID; // agar PFAC MID BELVIRIA K SAATH COMBINE METHOD HE TO HMARE PAS USER K NAAM SE GIFT CARD ATTACH NA HO PAYE TO KOI PROBLEM NAHI HAI 
                                                objTransactionRequestEnquiry.ISPFAC = true;
                                            }
                                            else
                                            {
                                                objTransactionRequestEnquiry.ISPFAC = false;
                                            }
                                        }

                                        _dbGiftCard.usp_AddBelviriaMerchantInsertIntoGiftCardUser(objTransactionRequestEnquiry.MID, objTransactionRequestEnquiry.ISPFAC);
                                        UserDetailsModel m_UserModel = new UserDetailsModel();
                                        m_UserModel = checkUserExist(
                                            objTransactionRequestEnquiry.IsBelviriaMerchant,
                                            objTransactionRequestEnquiry.MID,
                                            objTransactionRequestEnquiry.MerchantType,
                                            objTransactionRequestEnquiry.UserID,
                                            objTransactionRequestEnquiry.ISPFAC);

                                        usp_UserLoginByEmailId_Result objApp = object.Equals(objUserModel, null) ? null :
                                            _dbGiftCard.usp_UserLoginByEmailId(objUserModel.EmailId).FirstOrDefault();

                                        if (!object.Equals(objApp, null))
                                        {
                                            userlanguage = GetUserLanguage(Convert.ToInt32(objApp.UserId), Convert.ToBoolean(objApp.IsSubUser));
                                        }

                                        if (object.Equals(m_UserModel, null))
                                        {
                                            response = FormatErrorMesaageData("Invalid User");
                                            return response;
                                        }
                                        else
                                        {
                                            // Same PIN-or-empty branching as the load case; card
                                            // resolution is repeated in the load, enquiry,
                                            // redemption and reset cases, so a change to it has to
                                            // be kept in step across them.
                                            if (objTransactionRequestEnquiry.EncryptedPIN.ToString().Length > 0)
                                            {
                                                string cardNo = GetCardNumber(objTransactionRequestEnquiry.Track2Data,
                                                    objTransactionRequestEnquiry.EncryptedPIN, objTransactionRequestEnquiry.IsBelviriaMerchant, m_UserModel.MID, objTransactionRequestEnquiry.MerchantType, ref cvv,
                                                    ref isPFAC, objTransactionRequestEnquiry.ISPFAC);
                                                objTransactionRequestEnquiry.CardNumber = cardNo.Length > 4 ? cardNo.Trim() : string.Empty;
                                                objTransactionRequestEnquiry.CardCVV = cvv;
                                                objTransactionRequestEnquiry.IsQRCode = isPFAC;
                                            }
                                            else
                                            {
                                                string cardNo = GetCardNumber(objTransactionRequestEnquiry.Track2Data, string.Empty,
                                                    objTransactionRequestEnquiry.IsBelviriaMerchant, m_UserModel.MID, objTransactionRequestEnquiry.MerchantType, ref cvv, ref isPFAC, objTransactionRequestEnquiry.ISPFAC);
                                                objTransactionRequestEnquiry.CardNumber = cardNo.Length > 4 ? cardNo.Trim() : string.Empty;
                                                objTransactionRequestEnquiry.CardCVV = cvv;
                                                objTransactionRequestEnquiry.IsQRCode = isPFAC;
                                            }
                                            // The enquiry helper receives the card number as
                                            // resolved above, even when it was emptied for being
                                            // four characters or shorter.
                                            response = GiftCardBalanceEnquiry_new(objTransactionRequestEnquiry.CardNumber, m_UserModel.MID,
                                                objTransactionRequestEnquiry.MerchantType,
                                                objTransactionRequestEnquiry.TransactionAmount,
                                                userlanguage
                                                );
                                        }
                                    }
                                }
                            }
                            break;
                        // Redemption has two paths. If the card carries an offer and the redeeming
                        // merchant matches the offer card's user, an offer discount is applied and
                        // returnVariable becomes 1. Otherwise returnVariable stays 0 and the card
                        // balance is redeemed with taxes computed below, either fully or as a
                        // split payment.
                        case (int)eGiftCardFunctionCode.GiftCardRedemption:
                            TransactionRequest objGiftCardRedemption = new TransactionRequest();
                            objGiftCardRedemption = (TransactionRequest)FillData(Requestdata, FunctionCode);
                            SuccessResponseClass objSuccessResponse = new SuccessResponseClass();
                            // DiscountAmount ends as the amount left to pay after the offer
                            // discount, CalculatedDiscountAmount as the discount itself, and
                            // MaxDiscount as the offer's cap.
                            double DiscountAmount = 0;
                            double MaxDiscount = 0;
                            double CalculatedDiscountAmount = 0;
                            // Stays 0 unless the offer path runs; the tax-and-redeem block further
                            // down runs only while it is still 0.
                            int returnVariable = 0;
                            if (objGiftCardRedemption != null)
                            {
                                try
                                {
                                    // This first card resolution uses the request's own MID; it is
                                    // repeated later with the user model's MID before the actual
                                    // balance redemption.
                                    if (objGiftCardRedemption.EncryptedPIN.ToString().Length > 0)
                                    {
                                        string cardNo = GetCardNumber(objGiftCardRedemption.Track2Data,
                                            objGiftCardRedemption.EncryptedPIN, objGiftCardRedemption.IsBelviriaMerchant, objGiftCardRedemption.MID, objGiftCardRedemption.MerchantType, ref cvv,
                                            ref isPFAC, objGiftCardRedemption.ISPFAC);
                                        objGiftCardRedemption.CardNumber = cardNo.Length > 4 ? cardNo.Trim() : string.Empty;
                                        objGiftCardRedemption.CardCVV = cvv;
                                        objGiftCardRedemption.IsQRCode = isPFAC;
                                    }
                                    else
                                    {
                                        string cardNo = GetCardNumber(objGiftCardRedemption.Track2Data, string.Empty,
                                            objGiftCardRedemption.IsBelviriaMerchant, objGiftCardRedemption.MID, objGiftCardRedemption.MerchantType, ref cvv, ref isPFAC, objGiftCardRedemption.ISPFAC);
                                        objGiftCardRedemption.CardNumber = cardNo.Length > 4 ? cardNo.Trim() : string.Empty;
                                        objGiftCardRedemption.CardCVV = cvv;
                                        objGiftCardRedemption.IsQRCode = isPFAC;
                                    }
                                    // An empty card number skips the offer lookup and leads
                                    // straight to the balance redemption with returnVariable still
                                    // 0.
                                    cardNumber = objGiftCardRedemption.CardNumber;
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }




                                if (!string.IsNullOrEmpty(cardNumber))
                                {
                                    using (GiftCardDataContextEntities _dbGiftCard = new GiftCardDataContextEntities())
                                    {
                                        string merchantId = string.Empty;
                                        bool isOfferAplicable = false;
                                        // Both the GiftCard row and any
                                        // MobileDigitalGiftCardDetails row are fetched by card
                                        // number; a mobile row supplies the card's merchant id,
                                        // otherwise GetGiftCardMID is asked with the card number
                                        // and merchant type and its first result is used.
                                        GiftCard giftCardDetails = _dbGiftCard.GiftCard.Where(x => x.GiftCardNumber == cardNumber).FirstOrDefault();
                                        MobileDigitalGiftCardDetails mobileDigitalGiftCardDetails = _dbGiftCard.MobileDigitalGiftCardDetails.Where(x => x.GiftCardNumber == cardNumber).FirstOrDefault();
                                        if (!object.Equals(mobileDigitalGiftCardDetails, null))
                                        {
                                            merchantId = mobileDigitalGiftCardDetails.MerchantId;
                                        }
                                        else
                                        {
                                            string merchantType = objGiftCardRedemption.MerchantType;
                                            merchantId = _dbGiftCard.GetGiftCardMID(cardNumber, merchantType).FirstOrDefault();
                                        }

                                        // The card's merchant id is matched against either
                                        // CreditMerchantID or UserMerchantID to find the owning
                                        // user; the merchant-information and business lookups that
                                        // follow chain from that user's id.
                                        User userDetail = _dbGiftCard.User.Where(x => x.CreditMerchantID == merchantId || x.UserMerchantID == merchantId).FirstOrDefault();
                                        MerchantBasicInformation merchantBasicDetail = _dbGiftCard.MerchantBasicInformations.Where(y => y.UserID == userDetail.UserId).FirstOrDefault();
                                        BusinessDetail bsdetail = _dbGiftCard.BusinessDetails.Where(z => z.MerchantId == merchantBasicDetail.ID).FirstOrDefault();
                                        // The offer path needs a user row and an offer id above 0
                                        // on the card. A card without an offer, or with no
                                        // matching user, skips this block and is redeemed as an
                                        // ordinary balance card.
                                        if (!object.Equals(userDetail, null) && giftCardDetails.OfferId > 0)
                                        {
                                            if (!object.Equals(giftCardDetails, null))
                                            {

                                                // isOfferAplicable is set only when the merchant
                                                // user found from the card's merchant id and the
                                                // user recorded on the GiftCard row share the same
                                                // UserMerchantID.
                                                User offeruser = _dbGiftCard.User.Where(x => x.UserId == giftCardDetails.UserID).FirstOrDefault();

                                                if (userDetail.UserMerchantID == offeruser.UserMerchantID)
                                                {
                                                    isOfferAplicable = true;
                                                }
                                            }
                                            if (isOfferAplicable)
                                            {
                                                if (!object.Equals(giftCardDetails, null))
                                                {
                                                    if (giftCardDetails.OfferId > 0)
                                                    {
                                                        // Marks the offer path as taken, so the balance
                                                        // redemption further down is skipped whatever this
                                                        // block goes on to return.
                                                        returnVariable = 1;
                                                        objGiftCardRedemption.OfferId = Convert.ToInt32(giftCardDetails.OfferId);

                                                        objGiftCardRedemption.IsUsedCard = giftCardDetails.IsUsedCard;
                                                        objGiftCardRedemption.GiftCardNumber = cardNumber;
                                                        // Offer terms come from the GiftCardOfferAd row with
                                                        // the card's OfferId; the discount cap is read from
                                                        // its TotalAmountSpent column, and MerchantID is
                                                        // taken from the offer rather than from the
                                                        // redeeming terminal.
                                                        GiftCardOfferAd objOfferAd = _dbGiftCard.GiftCardOfferAd.Where(x => x.ID == objGiftCardRedemption.OfferId).FirstOrDefault();
                                                        objGiftCardRedemption.AssignedAmount = Convert.ToDouble(objOfferAd.AssignedAmount);
                                                        objGiftCardRedemption.OrderAmount = Convert.ToDouble(objOfferAd.OrderAmount);
                                                        objGiftCardRedemption.IsPercentage = objOfferAd.IsPercentage;
                                                        objGiftCardRedemption.MaxDiscount = Convert.ToDouble(objOfferAd.TotalAmountSpent);
                                                        objGiftCardRedemption.StartDate = Convert.ToDateTime(objOfferAd.StartDate);
                                                        objGiftCardRedemption.EndDate = Convert.ToDateTime(objOfferAd.EndDate);
                                                        objGiftCardRedemption.IsRedeemed = objOfferAd.IsRedeemed;
                                                        objGiftCardRedemption.MerchantID = objOfferAd.MerchantId;

                                                        MaxDiscount = objGiftCardRedemption.MaxDiscount;

                                                        // An unused card goes on to the offer-limit and
                                                        // amount checks; a card already flagged IsUsedCard
                                                        // is answered with the IsUsedCard resource message.
                                                        if (!objGiftCardRedemption.IsUsedCard)
                                                        {
                                                            GiftCardOfferAd offer = _dbGiftCard.GiftCardOfferAd.Where(x => x.ID == giftCardDetails.OfferId).FirstOrDefault();

                                                            // Counts the offer's cards already marked used. With
                                                            // GenerateCards 100, a count of 100 rejects the
                                                            // redemption as no longer valid; a count of 0 never
                                                            // rejects, because the second test also requires a
                                                            // non-zero count.
                                                            int GeneratedCardCount = _dbGiftCard.GiftCard.Where(y => y.OfferId == giftCardDetails.OfferId && y.IsUsedCard == true).Count();
                                                            int GeneratedCardCountRedeemed = Convert.ToInt32(GeneratedCardCount);
                                                            if (GeneratedCardCount >= offer.GenerateCards && GeneratedCardCountRedeemed != 0)
                                                            {
                                                                objGiftCardRedemption.ApprovedOrDeclinedMessage =
                                                                    "Offer is no longer Valid.";
                                                                response = CreateErrorResponseGiftCard(objGiftCardRedemption.ApprovedOrDeclinedMessage);
                                                                return response;
                                                            }
                                                            else
                                                            {
                                                                // The discount needs TransactionAmount to be at
                                                                // least OrderAmount; otherwise the minimum-order
                                                                // error response carries OrderAmount back to the
                                                                // caller.
                                                                if (objGiftCardRedemption.TransactionAmount >= objGiftCardRedemption.OrderAmount)
                                                                {
                                                                    // Fixed offer: the discount is AssignedAmount.
                                                                    // Percentage offer: TransactionAmount ×
                                                                    // AssignedAmount / 100, so 50.00 at 20 percent gives
                                                                    // 10.00. Either result is then capped at
                                                                    // MaxDiscount, and the amount left to pay is
                                                                    // recomputed after the cap as TransactionAmount
                                                                    // minus the capped discount.
                                                                    if (!objGiftCardRedemption.IsPercentage)
                                                                    {
                                                                        DiscountAmount = Convert.ToDouble(objGiftCardRedemption.TransactionAmount) - Convert.ToDouble(objGiftCardRedemption.AssignedAmount);
                                                                        CalculatedDiscountAmount = Convert.ToDouble(objGiftCardRedemption.AssignedAmount);
                                                                    }
                                                                    else
                                                                    {
                                                                        CalculatedDiscountAmount = Convert.ToDouble(objGiftCardRedemption.TransactionAmount) *
                                                                                                   Convert.ToDouble(objGiftCardRedemption.AssignedAmount) / 100;
                                                                    }
                                                                    // With a cap of 8.00, the 10.00 discount above
                                                                    // becomes 8.00 and the amount left to pay is 50.00 -
                                                                    // 8.00 = 42.00.
                                                                    if (CalculatedDiscountAmount > MaxDiscount)
                                                                    {
                                                                        CalculatedDiscountAmount = MaxDiscount;
                                                                    }
                                                                    DiscountAmount = Convert.ToDouble(objGiftCardRedemption.TransactionAmount) - CalculatedDiscountAmount;

                                                                    // The offer check procedure must return the string
                                                                    // "1" for the discount to be recorded; any other
                                                                    // value, including null, gives the 'Offer is not
                                                                    // Valid.' error.
                                                                    string valGiftCardOfferCheck = _dbGiftCard.Ups_GiftCardOfferCheckdemo2(Convert.ToInt32(objGiftCardRedemption.OfferId))
                                                                        .FirstOrDefault();
                                                                    if (valGiftCardOfferCheck == "1")
                                                                    {
                                                                        // Records the redemption with the offer id, the card
                                                                        // number, the offer's MerchantId, the capped
                                                                        // discount and the device type.
                                                                        int? valGiftCardOfferRedeemrequest =
                                                                            _dbGiftCard.Ups_GiftCardOfferRedeemrequest(Convert.ToInt32(objGiftCardRedemption.OfferId),
                                                                            cardNumber,
                                                                            objGiftCardRedemption.MerchantID,
                                                                            CalculatedDiscountAmount,
                                                                            objGiftCardRedemption.DeviceType
                                                                            ).FirstOrDefault();

                                                                        objGiftCardRedemption.AmountAfterDiscount = DiscountAmount;
                                                                        objSuccessResponse.RemainingPaidAmount = Convert.ToDecimal(DiscountAmount);
                                                                        // Decimal.Round with two places rounds midpoints to
                                                                        // even, so 12.345 becomes 12.34 and 12.355 becomes
                                                                        // 12.36.
                                                                        objSuccessResponse.RemainingPaidAmount = Decimal.Round(objSuccessResponse.RemainingPaidAmount, 2);
                                                                        // The success response carries only the remaining
                                                                        // amount to pay, tagged with the RemainingPaidAmount
                                                                        // type; the case then ends through the
                                                                        // returnVariable check with this response.
                                                                        objSuccessResponse.Type = (int)SuccessTypeResponse.RemainingPaidAmount;


                                                                        response = CreateSuccessResponseGiftCard(objSuccessResponse);
                                                                    }
                                                                    else
                                                                    {
                                                                        objGiftCardRedemption.ApprovedOrDeclinedMessage =
                                                                            "Offer is not Valid.";
                                                                        response = CreateErrorResponseGiftCard(objGiftCardRedemption.ApprovedOrDeclinedMessage);
                                                                        return response;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    objGiftCardRedemption.ApprovedOrDeclinedMessage =
                                                                        "Transaction Amount is low.";
                                                                    response = CreateErrorResponseGiftCardMinOrderAmount(objGiftCardRedemption.ApprovedOrDeclinedMessage, objGiftCardRedemption.OrderAmount);
                                                                    return response;
                                                                }

                                                            }
                                                        }
                                                        else
                                                        {
                                                            objGiftCardRedemption.ApprovedOrDeclinedMessage = "Offer has Already Redeemed.";
                                                            response = CreateErrorResponseGiftCard(GiftCardResource.IsUsedCard);
                                                            return response;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Reached when the card has an offer but the two
                                                // merchant users differ, so such a card is refused
                                                // here instead of being redeemed as plain balance.
                                                objGiftCardRedemption.ApprovedOrDeclinedMessage = "Invalid Merchant.";
                                                response = CreateErrorResponseGiftCard(objGiftCardRedemption.ApprovedOrDeclinedMessage);
                                                return response;
                                            }
                                        }
                                    }
                                }


                                // Plain balance redemption. These amounts stay zero unless a tax
                                // branch below sets them, and the non-IxdaRa, non-split path
                                // copies them onto the request afterwards.
                                if (returnVariable == 0)
                                {
                                    decimal SaleTax = 0.00m;
                                    decimal MunicipalTaxPercentage = 0.000m;
                                    decimal TaxAmount = 0.00m;
                                    decimal TaxAmountPercentage = 0.000m;
                                    decimal ReducedTaxAmount = 0.00m;
                                    decimal ReducedTaxPercentage = 0.00m;
                                    decimal TransactionAmount = 0.00m;
                                    decimal ServiceTax = 0.00m;
                                    decimal ServiceTaxPercentage = 0.000m;
                                    if (!string.IsNullOrEmpty(objGiftCardRedemption.MID))
                                    {
                                        using (GiftCardDataContextEntities _dbGiftCard = new GiftCardDataContextEntities())
                                        {
                                            // The user row is ensured with ISPFAC false here,
                                            // unlike the other cases, which pass the flag resolved
                                            // from the user's IsPFACId.
                                            _dbGiftCard.usp_AddBelviriaMerchantInsertIntoGiftCardUser(
                                                objGiftCardRedemption.MID, false);
                                            UserDetailsModel m_UserModel = new UserDetailsModel();
                                            m_UserModel = checkUserExist(
                                                objGiftCardRedemption.IsBelviriaMerchant,
                                                objGiftCardRedemption.MID,
                                                objGiftCardRedemption.MerchantType,
                                                objGiftCardRedemption.UserID,
                                                objGiftCardRedemption.ISPFAC);

                                            if (object.Equals(m_UserModel, null))
                                            {
                                                response = FormatErrorMesaageData("Invalid User");
                                                return response;
                                            }
                                            // Three tax modes: a non-split IxdaRa request keeps
                                            // the taxes it sent and only totals them; any other
                                            // non-split request computes taxes here; a split
                                            // request skips tax work and is handled by
                                            // RedeemGiftCardBalancePartialy.
                                            if (objGiftCardRedemption.IsIxdaRaRequest && !objGiftCardRedemption.IsSplitGiftCard)
                                            {
                                                objGiftCardRedemption.CalculatedServiceTax = objGiftCardRedemption.ServiceTax;
                                                objGiftCardRedemption.CalculatedSaleTax = objGiftCardRedemption.StateTax;
                                                objGiftCardRedemption.CalculatedMunicipalTax = Convert.ToDecimal(objGiftCardRedemption.MunicipalTax);
                                                objGiftCardRedemption.TransactionAmount = objGiftCardRedemption.TransactionAmount;
                                                objGiftCardRedemption.ReducedStateTax = objGiftCardRedemption.ReducedStateTax;
                                                // Total = amount + state + municipal + service +
                                                // reduced tax, rounded to two places with midpoints
                                                // away from zero: 10.00 + 0.70 + 0.125 gives 10.825,
                                                // which becomes 10.83. A tip is added after rounding
                                                // when IsTip is set.
                                                objGiftCardRedemption.TotalAmount = Math.Round((Convert.ToDecimal(objGiftCardRedemption.TransactionAmount) + objGiftCardRedemption.StateTax + Convert.ToDecimal(objGiftCardRedemption.MunicipalTax) + objGiftCardRedemption.ServiceTax + objGiftCardRedemption.ReducedStateTax), 2, MidpointRounding.AwayFromZero);
                                                if (objGiftCardRedemption.IsTip)
                                                    objGiftCardRedemption.TotalAmount = objGiftCardRedemption.TotalAmount + objGiftCardRedemption.TipAmount;

                                                // AllowLotoGeneration is true when
                                                // UpdateTransactionNAssignLotto is called, and the
                                                // request object is replaced by the one it returns,
                                                // so every later step reads the returned object.
                                                objGiftCardRedemption.AllowLotoGeneration = true;
                                                if (!object.Equals(objGiftCardRedemption.AllowLotoGeneration, null))
                                                    if (objGiftCardRedemption.AllowLotoGeneration == false)
                                                        objGiftCardRedemption.AllowLotoGeneration = false;
                                                GenerateLotoUpdateTransaction generateLotoUpdateTransaction = new GenerateLotoUpdateTransaction();
                                                objGiftCardRedemption = generateLotoUpdateTransaction.UpdateTransactionNAssignLotto(objGiftCardRedemption);

                                            }
                                            else if (!objGiftCardRedemption.IsSplitGiftCard)
                                            {
                                                // TransactionAmount starts as the request amount;
                                                // only the auto-calculation branch below changes it,
                                                // by backing the taxes out of the total.
                                                TransactionAmount = Convert.ToDecimal(objGiftCardRedemption.TransactionAmount);
                                                #region
                                                // Tax steps for IsBelviriaMerchant requests; other
                                                // merchants keep zero state, municipal, reduced and
                                                // service taxes unless auto-calculation applies.
                                                if (objGiftCardRedemption.IsBelviriaMerchant)
                                                {
                                                    if (objGiftCardRedemption.IsTaxesEnabled)
                                                    {
                                                        // ReturnTax.GetStateTax supplies both the sales tax
                                                        // amount and the state tax percentage for this
                                                        // request, user and amount.
                                                        StateTaxModel stateTax =
                                                            ReturnTax.GetStateTax(objGiftCardRedemption, m_UserModel,
                                                                objGiftCardRedemption.TransactionAmount);
                                                        SaleTax = Convert.ToDecimal(stateTax.salesTaxAmount);
                                                        TaxAmountPercentage = stateTax.stateTaxPercent;
                                                        // A municipal tax sent with the request wins over
                                                        // the user's setting. ManualTaxType 'A' takes
                                                        // MunicipalTax as an amount; any other type treats
                                                        // it as a rate passed to CalculateTaxes with the
                                                        // transaction amount and records it as
                                                        // MunicipalTaxPercentage.
                                                        if (objGiftCardRedemption.MunicipalTax > 0.00m)
                                                        {
                                                            if (objGiftCardRedemption.ManualTaxType.Equals("A"))
                                                            {
                                                                TaxAmount = objGiftCardRedemption.MunicipalTax;
                                                            }
                                                            else
                                                            {
                                                                TaxAmount = CalculateTaxes(
                                                                    Convert.ToDecimal(objGiftCardRedemption.TransactionAmount),
                                                                    objGiftCardRedemption.MunicipalTax);
                                                                MunicipalTaxPercentage =
                                                                    Convert.ToDecimal(objGiftCardRedemption.MunicipalTax);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // With no request municipal tax, the user's
                                                            // MunicipalTaxs rate is used when IsTaxesEnables is
                                                            // set, and ManualTaxType is set to 'P'.
                                                            if (m_UserModel.IsTaxesEnables)
                                                            {
                                                                objGiftCardRedemption.ManualTaxType = "P";
                                                                TaxAmount = CalculateTaxes(
                                                                    Convert.ToDecimal(objGiftCardRedemption.TransactionAmount),
                                                                    Convert.ToDecimal(m_UserModel.MunicipalTaxs));
                                                                MunicipalTaxPercentage =
                                                                    Convert.ToDecimal(m_UserModel.MunicipalTaxs);
                                                            }
                                                        }
                                                        // The reduced tax amount is rounded to two places
                                                        // away from zero and written both to the local and
                                                        // to the request's ReducedStateTax; its percentage
                                                        // is kept only in the local.
                                                        ReduceTaxModel reduceTaxModel = ReturnTax.GetReduceTax(objGiftCardRedemption, m_UserModel);
                                                        ReducedTaxAmount = objGiftCardRedemption.ReducedStateTax = Math.Round(Convert.ToDecimal(reduceTaxModel.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                                                        ReducedTaxPercentage = Convert.ToDecimal(reduceTaxModel.reducedTaxPercentage);
                                                        objGiftCardRedemption.AllowLotoGeneration = true;
                                                        if (!object.Equals(objGiftCardRedemption.AllowLotoGeneration, null))
                                                            if (objGiftCardRedemption.AllowLotoGeneration == false)
                                                                objGiftCardRedemption.AllowLotoGeneration = false;
                                                        // In this branch the lotto update runs only when
                                                        // IsTaxesEnabled is set, and its returned request
                                                        // replaces the current one before the service tax
                                                        // step reads it.
                                                        GenerateLotoUpdateTransaction generateLotoUpdateTransaction = new GenerateLotoUpdateTransaction();
                                                        objGiftCardRedemption = generateLotoUpdateTransaction.UpdateTransactionNAssignLotto(objGiftCardRedemption);
                                                    }
                                                    // Service tax follows the same precedence as
                                                    // municipal tax: a positive request ServiceTax is
                                                    // the rate, otherwise the user's ServiceTax rate
                                                    // when IsServiceTax is set. Both go through
                                                    // CalculateTaxes on the transaction amount.
                                                    if (objGiftCardRedemption.AllowServiceTax)
                                                    {
                                                        if (objGiftCardRedemption.ServiceTax > 0.00m)
                                                        {
                                                            ServiceTax = CalculateTaxes(
                                                                Convert.ToDecimal(objGiftCardRedemption.TransactionAmount),
                                                                objGiftCardRedemption.ServiceTax);
                                                            ServiceTaxPercentage = Convert.ToDecimal(objGiftCardRedemption.ServiceTax);
                                                        }
                                                        else
                                                        {
                                                            if (m_UserModel.IsServiceTax)
                                                            {
                                                                ServiceTax = CalculateTaxes(
                                                                    Convert.ToDecimal(objGiftCardRedemption.TransactionAmount),
                                                                    Convert.ToDecimal(m_UserModel.ServiceTax));
                                                                ServiceTaxPercentage = Convert.ToDecimal(m_UserModel.ServiceTax);
                                                            }
                                                        }
                                                    }
                                                }

                                                // A null IsTaxAutoCalculate counts as false.
                                                // Auto-calculation also needs the request's
                                                // IsTaxesEnabled and is not limited to
                                                // IsBelviriaMerchant requests; its amounts replace
                                                // the sale, municipal, service and reduced amounts
                                                // computed above, while the percentages stay as they
                                                // were.
                                                bool? TaxAutoCalculation = !m_UserModel.IsTaxAutoCalculate.HasValue ? false : m_UserModel.IsTaxAutoCalculate;
                                                if (Convert.ToBoolean(TaxAutoCalculation) && objGiftCardRedemption.IsTaxesEnabled)
                                                {
                                                    // In this mode the request amount is treated as the
                                                    // tax-inclusive total, and the net amount is derived
                                                    // from it after the tax helpers run.
                                                    objGiftCardRedemption.TotalAmount = Convert.ToDecimal(objGiftCardRedemption.TransactionAmount);
                                                    double[] taxResult = new double[6];
                                                    // Without service tax on the user, the service rate
                                                    // argument is 0.00. The helper is chosen by the food
                                                    // share: FoodTransactionAmount 0 uses the non-food
                                                    // helper with SaleTax, an amount equal to the food
                                                    // amount uses the food helper with ReducedStateTax,
                                                    // and anything else uses the mixed helper with both
                                                    // rates.
                                                    if (!m_UserModel.IsServiceTax)
                                                    {
                                                        if (objGiftCardRedemption.FoodTransactionAmount == 0.00m)
                                                        {
                                                            taxResult =
                                                                ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(
                                                                    0.00,
                                                                    Convert.ToDouble(m_UserModel.MunicipalTaxs),
                                                                    Convert.ToDouble(m_UserModel.SaleTax),
                                                                    objGiftCardRedemption.TransactionAmount
                                                                );
                                                        }
                                                        else if (
                                                            (objGiftCardRedemption.TransactionAmount -
                                                             Convert.ToDouble(objGiftCardRedemption.FoodTransactionAmount)) == 0.00)
                                                        {
                                                            taxResult =
                                                                ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(
                                                                    0.00,
                                                                    Convert.ToDouble(m_UserModel.MunicipalTaxs),
                                                                    Convert.ToDouble(m_UserModel.ReducedStateTax),
                                                                    Convert.ToDouble(objGiftCardRedemption.FoodTransactionAmount)
                                                                );
                                                        }
                                                        else
                                                        {
                                                            taxResult =
                                                                ElvaDor.Utility.CalculateTaxes.
                                                                    calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(
                                                                        0.00,
                                                                        Convert.ToDouble(m_UserModel.MunicipalTaxs),
                                                                        Convert.ToDouble(m_UserModel.SaleTax),
                                                                        objGiftCardRedemption.TransactionAmount,
                                                                        Convert.ToDouble(m_UserModel.ReducedStateTax),
                                                                        Convert.ToDouble(objGiftCardRedemption.FoodTransactionAmount)
                                                                    );
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Same three-way choice, with the user's ServiceTax
                                                        // rate as the first argument. The all-food test
                                                        // compares doubles exactly, so a 20.00 amount
                                                        // against 20.00 of food picks the food helper while
                                                        // 20.01 picks the mixed one.
                                                        if (objGiftCardRedemption.FoodTransactionAmount == 0.00m)
                                                        {
                                                            taxResult =
                                                                ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(
                                                                    Convert.ToDouble(m_UserModel.ServiceTax),
                                                                    Convert.ToDouble(m_UserModel.MunicipalTaxs),
                                                                    Convert.ToDouble(m_UserModel.SaleTax),
                                                                    objGiftCardRedemption.TransactionAmount
                                                                );
                                                        }
                                                        else if (
                                                            (objGiftCardRedemption.TransactionAmount -
                                                             Convert.ToDouble(objGiftCardRedemption.FoodTransactionAmount)) == 0.00)
                                                        {
                                                            taxResult =
                                                                ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(
                                                                    Convert.ToDouble(m_UserModel.ServiceTax),
                                                                    Convert.ToDouble(m_UserModel.MunicipalTaxs),
                                                                    Convert.ToDouble(m_UserModel.ReducedStateTax),
                                                                    Convert.ToDouble(objGiftCardRedemption.FoodTransactionAmount)
                                                                );
                                                        }
                                                        else
                                                        {
                                                            taxResult =
                                                                ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(
                                                                    Convert.ToDouble(m_UserModel.ServiceTax),
                                                                    Convert.ToDouble(m_UserModel.MunicipalTaxs),
                                                                    Convert.ToDouble(m_UserModel.SaleTax),
                                                                    objGiftCardRedemption.TransactionAmount,
                                                                    Convert.ToDouble(m_UserModel.ReducedStateTax),
                                                                    Convert.ToDouble(objGiftCardRedemption.FoodTransactionAmount)
                                                                );
                                                        }
                                                    }

                                                    // The helpers return an array whose first four slots
                                                    // are read as sale, municipal, service and reduced
                                                    // tax amounts; a reduced value of exactly 0.0
                                                    // becomes 0.00m.
                                                    SaleTax = Convert.ToDecimal(taxResult[0]);
                                                    TaxAmount = Convert.ToDecimal(taxResult[1]);
                                                    ServiceTax = Convert.ToDecimal(taxResult[2]);
                                                    ReducedTaxAmount = taxResult[3] == 0.00 ? 0.00m : Convert.ToDecimal(taxResult[3]);
                                                    // The net amount is the total minus the four taxes,
                                                    // rounded away from zero: a total of 11.50 with
                                                    // taxes 0.70, 0.25, 0.30 and 0.00 leaves 10.25.
                                                    TransactionAmount =
                                                        Math.Round((objGiftCardRedemption.TotalAmount -
                                                                    (SaleTax + TaxAmount + ServiceTax + ReducedTaxAmount)), 2,
                                                            MidpointRounding.AwayFromZero);
                                                    #endregion
                                                }
                                            }
                                            // Without the tip flag any incoming tip amount and
                                            // server id are cleared, so neither reaches the
                                            // redemption.
                                            if (!objGiftCardRedemption.IsTip)
                                            {
                                                objGiftCardRedemption.TipAmount = 0.00m;
                                                objGiftCardRedemption.ServerId = 0;
                                            }
                                            // Non-IxdaRa, non-split requests receive the computed
                                            // taxes, percentages and net amount here, and their
                                            // total is rebuilt as net plus taxes: 10.25 + 1.25 =
                                            // 11.50, plus TipAmount when IsTip is set. IxdaRa
                                            // requests keep the values set in their own branch.
                                            if (!objGiftCardRedemption.IsIxdaRaRequest && !objGiftCardRedemption.IsSplitGiftCard)
                                            {
                                                objGiftCardRedemption.CalculatedServiceTax = ServiceTax;
                                                objGiftCardRedemption.CalculatedSaleTax = SaleTax;
                                                objGiftCardRedemption.CalculatedMunicipalTax = TaxAmount;
                                                objGiftCardRedemption.ReducedStateTax = ReducedTaxAmount;
                                                objGiftCardRedemption.ServiceTaxPercent = ServiceTaxPercentage;
                                                objGiftCardRedemption.StateTaxPercent = TaxAmountPercentage;
                                                objGiftCardRedemption.MunicipalTaxPercent = MunicipalTaxPercentage;
                                                objGiftCardRedemption.TransactionAmount = Convert.ToDouble(TransactionAmount);
                                                objGiftCardRedemption.TotalAmount = Math.Round(Convert.ToDecimal((TransactionAmount + SaleTax + TaxAmount + ServiceTax + ReducedTaxAmount)), 2, MidpointRounding.AwayFromZero);
                                                if (objGiftCardRedemption.IsTip) objGiftCardRedemption.TotalAmount = objGiftCardRedemption.TotalAmount + objGiftCardRedemption.TipAmount;
                                            }

                                            // The request MID is replaced by the user model's MID
                                            // and the card is resolved again with it, so
                                            // CardNumber, CardCVV and IsQRCode now reflect that
                                            // MID rather than the first resolution.
                                            objGiftCardRedemption.MID = m_UserModel.MID;
                                            if (objGiftCardRedemption.EncryptedPIN.ToString().Length > 0)
                                            {
                                                string cardNo = GetCardNumber(objGiftCardRedemption.Track2Data,
                                                    objGiftCardRedemption.EncryptedPIN, objGiftCardRedemption.IsBelviriaMerchant, m_UserModel.MID, objGiftCardRedemption.MerchantType, ref cvv,
                                                    ref isPFAC, objGiftCardRedemption.ISPFAC);
                                                objGiftCardRedemption.CardNumber = cardNo.Length > 4 ? cardNo.Trim() : string.Empty;
                                                objGiftCardRedemption.CardCVV = cvv;
                                                objGiftCardRedemption.IsQRCode = isPFAC;
                                            }
                                            else
                                            {
                                                string cardNo = GetCardNumber(objGiftCardRedemption.Track2Data, string.Empty,
                                                    objGiftCardRedemption.IsBelviriaMerchant, m_UserModel.MID, objGiftCardRedemption.MerchantType, ref cvv, ref isPFAC, objGiftCardRedemption.ISPFAC);
                                                objGiftCardRedemption.CardNumber = cardNo.Length > 4 ? cardNo.Trim() : string.Empty;
                                                objGiftCardRedemption.CardCVV = cvv;
                                                objGiftCardRedemption.IsQRCode = isPFAC;
                                            }
                                            // A request without a UserID takes the user model's
                                            // userid; a non-zero UserID is kept as sent.
                                            if (objGiftCardRedemption.UserID == 0)
                                            {
                                                objGiftCardRedemption.UserID = m_UserModel.userid;
                                            }
                                            // Split requests go to RedeemGiftCardBalancePartialy
                                            // together with the user model; others go to
                                            // RedeemGiftCardBalance with the request alone.
                                            if (objGiftCardRedemption.IsSplitGiftCard)
                                            {
                                                response = RedeemGiftCardBalancePartialy(objGiftCardRedemption, m_UserModel);
                                            }
                                            else
                                            {
                                                response = RedeemGiftCardBalance(objGiftCardRedemption);
                                            }
                                            // Success handling mirrors the load case: status '00'
                                            // triggers the wallet balance push for the decoded
                                            // card, and an OrderId links the id from the fifth
                                            // response segment to the order.
                                            if (response != null)
                                            {
                                                string[] output = response.ToString().Split('&');
                                                string val = output[0];
                                                if (!string.IsNullOrEmpty(val))
                                                {
                                                    string[] statuscod = output[0].Split('=');
                                                    int GiftCardId = 0;
                                                    if (output != null && output.Length > 0)
                                                    {
                                                        if (statuscod != null && statuscod.Length > 0)
                                                        {
                                                            if (statuscod[1].Equals("00"))
                                                            {
                                                                if (!string.IsNullOrEmpty(objGiftCardRedemption.Track2Data))
                                                                {
                                                                    DigitalGiftCard.GiftCardHandler giftCardHandler;
                                                                    byte[] data = Convert.FromBase64String(objGiftCardRedemption.Track2Data);
                                                                    string decodedGiftCardNumber = Encoding.UTF8.GetString(data);
                                                                    if (!objGiftCardRedemption.IsQRCode)
                                                                    {
                                                                        // _dbGiftCard here is the context opened for the
                                                                        // balance redemption, still in scope inside its
                                                                        // using block.
                                                                        decodedGiftCardNumber = _dbGiftCard.MobileDigitalGiftCardDetails.Where(x => x.GiftCardNumber == decodedGiftCardNumber).Select(x => x.QRCode).FirstOrDefault();
                                                                    }
                                                                    if (!string.IsNullOrEmpty(decodedGiftCardNumber))
                                                                    {
                                                                        giftCardHandler = new DigitalGiftCard.GiftCardHandler();
                                                                        giftCardHandler.UpdateGiftCardBalanceOnGPay(decodedGiftCardNumber);
                                                                        giftCardHandler.NotifyAppleDevices(decodedGiftCardNumber);
                                                                    }

                                                                }
                                                                if (!string.IsNullOrEmpty(objGiftCardRedemption.OrderId))
                                                                {
                                                                    string[] valgiftcardid = output[4].Split('=');
                                                                    if (valgiftcardid != null && valgiftcardid.Length > 0)
                                                                    {
                                                                        int.TryParse(valgiftcardid[1].ToString(), out GiftCardId);
                                                                    }
                                                                    if (GiftCardId > 0)
                                                                    {
                                                                        dLTransaction.SaveGiftCardSaleDetails(GiftCardId, objGiftCardRedemption.OrderId);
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
                            }
                            break;
                        // Reset resolves the user and card like the load case, then overwrites
                        // UserID and MID with the user model's values before ResetGiftCard
                        // receives the whole request.
                        case (int)eGiftCardFunctionCode.GiftCardReset:
                            TransactionRequest objGiftCardReset = new TransactionRequest();
                            objGiftCardReset = (TransactionRequest)FillData(Requestdata, FunctionCode);
                            if (objGiftCardReset != null)
                            {
                                if (!string.IsNullOrEmpty(objGiftCardReset.MID))
                                {
                                    using (GiftCardDataContextEntities _dbGiftCard = new GiftCardDataContextEntities())
                                    {
                                        User objUserModel = _dbGiftCard.User.Where(x => x.UserId == objGiftCardReset.UserID).FirstOrDefault();
                                        if (!object.Equals(objUserModel, null))
                                        {
                                            if (objUserModel.IsPFACId)
                                            {
                                                objGiftCardReset.MID = objUserModel.UserMerchantID; // agar PFAC MID BELVIRIA K SAATH COMBINE METHOD HE TO HMARE PAS USER K NAAM SE GIFT CARD ATTACH NA HO PAYE TO KOI PROBLEM NAHI HAI 
                                                objGiftCardReset.ISPFAC = true;
                                            }
                                            else
                                            {
                                                objGiftCardReset.ISPFAC = false;
                                            }
                                        }

                                        _dbGiftCard.usp_AddBelviriaMerchantInsertIntoGiftCardUser(objGiftCardReset.MID, objGiftCardReset.ISPFAC);
                                        UserDetailsModel m_UserModel = new UserDetailsModel();
                                        m_UserModel = checkUserExist(
                                            objGiftCardReset.IsBelviriaMerchant,
                                            objGiftCardReset.MID,
                                            objGiftCardReset.MerchantType,
                                            objGiftCardReset.UserID,
                                            objGiftCardReset.ISPFAC);

                                        if (object.Equals(m_UserModel, null))
                                        {
                                            response = FormatErrorMesaageData("Invalid User");
                                            return response;
                                        }

                                        // Unlike redemption, UserID is replaced here even when the
                                        // request carried one.
                                        objGiftCardReset.UserID = m_UserModel.userid;
                                        objGiftCardReset.MID = m_UserModel.MID;
                                        if (objGiftCardReset.EncryptedPIN.ToString().Length > 0)
                                        {
                                            string cardNo = GetCardNumber(objGiftCardReset.Track2Data,
                                                     objGiftCardReset.EncryptedPIN, objGiftCardReset.IsBelviriaMerchant, m_UserModel.MID, objGiftCardReset.MerchantType, ref cvv,
                                                     ref isPFAC, objGiftCardReset.ISPFAC);
                                            objGiftCardReset.CardNumber = cardNo.Length > 4 ? cardNo.Trim() : string.Empty;
                                            objGiftCardReset.CardCVV = cvv;
                                            objGiftCardReset.IsQRCode = isPFAC;
                                        }
                                        else
                                        {
                                            string cardNo = GetCardNumber(objGiftCardReset.Track2Data, string.Empty,
                                                objGiftCardReset.IsBelviriaMerchant, m_UserModel.MID, objGiftCardReset.MerchantType, ref cvv, ref isPFAC, objGiftCardReset.ISPFAC);
                                            objGiftCardReset.CardNumber = cardNo.Length > 4 ? cardNo.Trim() : string.Empty;
                                            objGiftCardReset.CardCVV = cvv;
                                            objGiftCardReset.IsQRCode = isPFAC;
                                        }
                                        response = ResetGiftCard(objGiftCardReset);
                                    }
                                }
                            }


                            break;

                        // Offer enquiry parses with FillData1 and needs a gift card number and a
                        // PurchaseAmount above zero; otherwise the null response is returned
                        // directly from inside the case.
                        case (int)eGiftCardFunctionCode.GiftCardOfferEnquiry:
                            TransactionRequest objTransactionRequestGiftOfferEnquiry = new TransactionRequest();
                            WriteLog(GiftCardResource.PassedToOfferBalanceEnquiryMethod);

                            objTransactionRequestGiftOfferEnquiry = (TransactionRequest)FillData1(Requestdata, FunctionCode);
                            SuccessResponseClass objGiftCardOfferEnquiry = new SuccessResponseClass();
                            try
                            {
                                if (objTransactionRequestGiftOfferEnquiry != null)
                                {
                                    if (!string.IsNullOrEmpty(objTransactionRequestGiftOfferEnquiry.GiftCardNumber) && objTransactionRequestGiftOfferEnquiry.PurchaseAmount > 0)
                                    {
                                        using (GiftCardDataContextEntities _dbGiftCard = new GiftCardDataContextEntities())
                                        {
                                            // The GiftCard row is found by number. A missing row
                                            // returns the InvalidCardDetails message under the
                                            // CardAlreadyRedeemed type; a found row with an empty
                                            // number leaves response null.
                                            GiftCard giftcard = _dbGiftCard.GiftCard.Where(x => x.GiftCardNumber == objTransactionRequestGiftOfferEnquiry.GiftCardNumber).FirstOrDefault();
                                            if (!object.Equals(giftcard, null))
                                            {
                                                if (!string.IsNullOrEmpty(giftcard.GiftCardNumber))
                                                {
                                                    objTransactionRequestGiftOfferEnquiry.GiftCardNumber = giftcard.GiftCardNumber;
                                                    objTransactionRequestGiftOfferEnquiry.OfferId = Convert.ToInt32(giftcard.OfferId);
                                                    objTransactionRequestGiftOfferEnquiry.IsUsedCard = (bool)giftcard.IsUsedCard;

                                                    GiftCardOfferAd objOfferAd = _dbGiftCard.GiftCardOfferAd.Where(x => x.ID == objTransactionRequestGiftOfferEnquiry.OfferId).FirstOrDefault();
                                                    objTransactionRequestGiftOfferEnquiry.AssignedAmount = Convert.ToDouble(objOfferAd.AssignedAmount);
                                                    objTransactionRequestGiftOfferEnquiry.OrderAmount = Convert.ToDouble(objOfferAd.OrderAmount);
                                                    objTransactionRequestGiftOfferEnquiry.IsPercentage = (bool)objOfferAd.IsPercentage;
                                                    objTransactionRequestGiftOfferEnquiry.MaxDiscount = Convert.ToDouble(objOfferAd.TotalAmountSpent);
                                                    objTransactionRequestGiftOfferEnquiry.StartDate = Convert.ToDateTime(objOfferAd.StartDate);
                                                    objTransactionRequestGiftOfferEnquiry.EndDate = Convert.ToDateTime(objOfferAd.EndDate);
                                                    objTransactionRequestGiftOfferEnquiry.IsRedeemed = (bool)objOfferAd.IsRedeemed;
                                                    // An unused card is priced by
                                                    // GiftCardBalanceEnquiry1 from the offer's order
                                                    // amount, the purchase amount, the percentage flag,
                                                    // the assigned amount, the offer id and the cap; a
                                                    // used card gets the IsUsedCard message under the
                                                    // CardAlreadyRedeemed type.
                                                    if (!objTransactionRequestGiftOfferEnquiry.IsUsedCard)
                                                    {
                                                        response = GiftCardBalanceEnquiry1(objTransactionRequestGiftOfferEnquiry.OrderAmount, objTransactionRequestGiftOfferEnquiry.PurchaseAmount, objTransactionRequestGiftOfferEnquiry.IsPercentage, Convert.ToDouble(objOfferAd.AssignedAmount), Convert.ToInt32(objTransactionRequestGiftOfferEnquiry.OfferId), objTransactionRequestGiftOfferEnquiry.MaxDiscount);

                                                    }
                                                    else
                                                    {
                                                        objGiftCardOfferEnquiry.StrgMsg = GiftCardResource.IsUsedCard;
                                                        objGiftCardOfferEnquiry.Type = (int)SuccessTypeResponse.CardAlreadyRedeemed;
                                                        response = CreateSuccessResponseGiftCard1(objGiftCardOfferEnquiry);
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                objGiftCardOfferEnquiry.StrgMsg = GiftCardResource.InvalidCardDetails;
                                                objGiftCardOfferEnquiry.Type = (int)SuccessTypeResponse.CardAlreadyRedeemed;
                                                response = CreateSuccessResponseGiftCard1(objGiftCardOfferEnquiry);
                                            }
                                        }
                                    }
                                }
                                // This case returns from inside its own try, so it never reaches
                                // the shared return after the switch.
                                return response;
                            }
                            catch (Exception ex)
                            {
                                // Errors in this case are logged and answered with the same '05'
                                // error format as the outer catch, without reaching it.
                                WriteLog("Error into gift card Offer balance enquiry: " + ex);
                                ErrorLogging.LogError(ex);
                                response = ErrorFormatResponse("05", GenericHandler.GetResourceValue(GiftCardResource.ErrorResponseMsg));
                                return response;
                            }
                        // Offer redeem computes the discount itself, asks GiftCardBalanceEnquiry2
                        // whether the offer can be applied, and records the redemption only when
                        // that call returns a positive value.
                        case (int)eGiftCardFunctionCode.GiftCardOfferRedeem:
                            TransactionRequest objTransactionRequestOfferRedeem = new TransactionRequest();
                            WriteLog(GiftCardResource.PassedToOfferRedeemGiftcardMethod);

                            objTransactionRequestOfferRedeem = (TransactionRequest)FillData1(Requestdata, FunctionCode);
                            SuccessResponseClass objGiftCardOfferRedeem = new SuccessResponseClass();
                            try
                            {
                                if (objTransactionRequestOfferRedeem != null)
                                {
                                    if (!string.IsNullOrEmpty(objTransactionRequestOfferRedeem.GiftCardNumber) && objTransactionRequestOfferRedeem.PurchaseAmount > 0)
                                    {
                                        using (GiftCardDataContextEntities _dbGiftCard = new GiftCardDataContextEntities())
                                        {
                                            double discountAmount = 0;
                                            double calculatedDiscountAmount = 0;
                                            double maxDiscount = 0;
                                            int convertedFlagToBool = 0;
                                            GiftCard giftcard = _dbGiftCard.GiftCard.Where(x => x.GiftCardNumber == objTransactionRequestOfferRedeem.GiftCardNumber).FirstOrDefault();
                                            if (!object.Equals(giftcard, null))
                                            {
                                                if (!string.IsNullOrEmpty(giftcard.GiftCardNumber))
                                                {
                                                    objTransactionRequestOfferRedeem.GiftCardNumber = giftcard.GiftCardNumber;
                                                    objTransactionRequestOfferRedeem.OfferId = Convert.ToInt32(giftcard.OfferId);
                                                    objTransactionRequestOfferRedeem.IsUsedCard = (bool)giftcard.IsUsedCard;

                                                    GiftCardOfferAd objOfferAd = _dbGiftCard.GiftCardOfferAd.Where(x => x.ID == objTransactionRequestOfferRedeem.OfferId).FirstOrDefault();
                                                    objTransactionRequestOfferRedeem.AssignedAmount = Convert.ToDouble(objOfferAd.AssignedAmount);
                                                    objTransactionRequestOfferRedeem.OrderAmount = Convert.ToDouble(objOfferAd.OrderAmount);
                                                    objTransactionRequestOfferRedeem.IsPercentage = (bool)objOfferAd.IsPercentage;
                                                    objTransactionRequestOfferRedeem.MaxDiscount = Convert.ToDouble(objOfferAd.TotalAmountSpent);
                                                    objTransactionRequestOfferRedeem.StartDate = Convert.ToDateTime(objOfferAd.StartDate);
                                                    objTransactionRequestOfferRedeem.EndDate = Convert.ToDateTime(objOfferAd.EndDate);
                                                    objTransactionRequestOfferRedeem.IsRedeemed = (bool)objOfferAd.IsRedeemed;
                                                    objTransactionRequestOfferRedeem.MerchantID = objOfferAd.MerchantId;

                                                    maxDiscount = objTransactionRequestOfferRedeem.MaxDiscount;

                                                    // A used card is answered with the IsUsedCard
                                                    // message and no redemption is recorded.
                                                    if (objTransactionRequestOfferRedeem.IsUsedCard)
                                                    {
                                                        objGiftCardOfferRedeem.StrgMsg = GiftCardResource.IsUsedCard;
                                                        objGiftCardOfferRedeem.Type = (int)SuccessTypeResponse.CardAlreadyRedeemed;
                                                        response = CreateSuccessResponseGiftCard1(objGiftCardOfferRedeem);
                                                    }
                                                    else
                                                    {
                                                        // Only a fixed offer with the purchase at or above
                                                        // OrderAmount takes AssignedAmount as the discount,
                                                        // with no cap applied. Every other case uses the
                                                        // percentage formula with the cap: a fixed offer of
                                                        // 10 on a 30.00 purchase below a 50.00 order amount
                                                        // gives 30.00 × 10 / 100 = 3.00 and 27.00 to pay,
                                                        // given a cap of at least 3.00.
                                                        if (objTransactionRequestOfferRedeem.PurchaseAmount >= objTransactionRequestOfferRedeem.OrderAmount && !objTransactionRequestOfferRedeem.IsPercentage)
                                                        {
                                                            discountAmount = Convert.ToDouble(objTransactionRequestOfferRedeem.PurchaseAmount) - Convert.ToDouble(objTransactionRequestOfferRedeem.AssignedAmount);
                                                            calculatedDiscountAmount = Convert.ToDouble(objTransactionRequestOfferRedeem.AssignedAmount);
                                                        }
                                                        else
                                                        {
                                                            calculatedDiscountAmount = Convert.ToDouble(objTransactionRequestOfferRedeem.PurchaseAmount) * Convert.ToDouble(objTransactionRequestOfferRedeem.AssignedAmount) / 100;
                                                            if (calculatedDiscountAmount > maxDiscount)
                                                            {
                                                                calculatedDiscountAmount = maxDiscount;
                                                            }
                                                            discountAmount = Convert.ToDouble(objTransactionRequestOfferRedeem.PurchaseAmount) - calculatedDiscountAmount;
                                                        }
                                                        // GiftCardBalanceEnquiry2 returns an int; a value
                                                        // above 0 lets the redemption be recorded, while 0
                                                        // or less answers with the NoOffer message.
                                                        convertedFlagToBool = GiftCardBalanceEnquiry2(objTransactionRequestOfferRedeem.OrderAmount, objTransactionRequestOfferRedeem.PurchaseAmount, objTransactionRequestOfferRedeem.IsPercentage, Convert.ToDouble(objOfferAd.AssignedAmount), Convert.ToInt32(objTransactionRequestOfferRedeem.OfferId));
                                                        if (convertedFlagToBool > 0)
                                                        {
                                                            // Records the offer redemption with the card number
                                                            // from the database row, the offer's MerchantId, the
                                                            // computed discount and the device type.
                                                            int? valGiftCardOfferRedeemrequest =
                                                            _dbGiftCard.Ups_GiftCardOfferRedeemrequest(Convert.ToInt32(objTransactionRequestOfferRedeem.OfferId),
                                                            giftcard.GiftCardNumber,
                                                            objTransactionRequestOfferRedeem.MerchantID,
                                                            calculatedDiscountAmount,
                                                            objTransactionRequestOfferRedeem.DeviceType
                                                            ).FirstOrDefault();

                                                            // AmountToPaid is the purchase minus the discount,
                                                            // for example 50.00 - 10.00 = 40.00, sent with the
                                                            // discount and the cap under the OfferApplied type.
                                                            objGiftCardOfferRedeem.AmountToPaid = Convert.ToDecimal(discountAmount);
                                                            objGiftCardOfferRedeem.DiscountAmount = Convert.ToDecimal(calculatedDiscountAmount);
                                                            objGiftCardOfferRedeem.MaxDiscount = Convert.ToDecimal(maxDiscount);
                                                            objGiftCardOfferRedeem.Type = (int)SuccessTypeResponse.OfferApplied;
                                                            response = CreateSuccessResponseGiftCard1(objGiftCardOfferRedeem);

                                                        }
                                                        else
                                                        {
                                                            objGiftCardOfferRedeem.Type = (int)SuccessTypeResponse.CardAlreadyRedeemed;
                                                            objGiftCardOfferRedeem.StrgMsg = GiftCardResource.NoOffer;
                                                            response = CreateSuccessResponseGiftCard1(objGiftCardOfferRedeem);
                                                        }
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                // An unknown card number is answered with the
                                                // InvalidGiftCard message, still under the
                                                // CardAlreadyRedeemed type.
                                                objGiftCardOfferRedeem.StrgMsg = GiftCardResource.InvalidGiftCard;
                                                objGiftCardOfferRedeem.Type = (int)SuccessTypeResponse.CardAlreadyRedeemed;
                                                response = CreateSuccessResponseGiftCard1(objGiftCardOfferRedeem);
                                            }
                                        }
                                    }
                                }

                            }
                            catch (Exception ex)
                            {
                                WriteLog("Error into gift card Offer Redeem enquiry: " + ex);
                                ErrorLogging.LogError(ex);
                                response = ErrorFormatResponse("05", GenericHandler.GetResourceValue(GiftCardResource.ErrorResponseMsg));
                                return response;
                            }
                            // Success and no-offer responses leave the case here and reach the
                            // shared return; only the catch returns from inside this case.
                            break;
                        // The report case resolves the user from the request's UserId, replaces
                        // MID for IsPFACId users, ensures the user row, checks it with
                        // checkUserExist and then hands the request, now carrying the user model's
                        // userid and MID, to GiftCardReport.
                        case (int)eGiftCardFunctionCode.GiftCardReport:

                            TransactionDetails objGiftCardReport = new TransactionDetails();
                            WriteLog(GiftCardResource.PassedToGiftcardMethodMsg);

                            objGiftCardReport = (TransactionDetails)FillData(Requestdata, FunctionCode);
                            if (objGiftCardReport != null)
                            {
                                if (!string.IsNullOrEmpty(Convert.ToString(objGiftCardReport.UserId)))
                                {
                                    WriteLog(GiftCardResource.EnterGiftcardMethodMsg);

                                    using (GiftCardDataContextEntities _dbGiftCard = new GiftCardDataContextEntities())
                                    {
                                        User objUserModel = _dbGiftCard.User.Where(x => x.UserId == objGiftCardReport.UserId).FirstOrDefault();
                                        if (!object.Equals(objUserModel, null))
                                        {
                                            if (objUserModel.IsPFACId)
                                            {
                                                objGiftCardReport.MID = objUserModel.UserMerchantID;
                                                objGiftCardReport.ISPFAC = true;
                                            }
                                            else
                                            {
                                                objGiftCardReport.ISPFAC = false;
                                            }
                                        }
                                        _dbGiftCard.usp_AddBelviriaMerchantInsertIntoGiftCardUser(objGiftCardReport.MID, objGiftCardReport.ISPFAC);
                                        UserDetailsModel m_UserModel = new UserDetailsModel();
                                        m_UserModel = checkUserExist(
                                            objGiftCardReport.IsBelviriaMerchant,
                                            objGiftCardReport.MID,
                                            objGiftCardReport.MerchantType,
                                            objGiftCardReport.UserId,
                                            objGiftCardReport.ISPFAC);

                                        if (object.Equals(m_UserModel, null))
                                        {
                                            response = FormatErrorMesaageData("Invalid User");
                                            return response;
                                        }
                                        objGiftCardReport.UserId = m_UserModel.userid;
                                        objGiftCardReport.MID = m_UserModel.MID;

                                        response = GiftCardReport(objGiftCardReport);


                                    }
                                }
                            }
                            break;

                        // Any code outside the handled cases throws the InvalidFunctionCode
                        // resource message, which the outer catch turns into the '05' response, so
                        // callers never see the thrown text.
                        default:
                            throw new Exception(GenericHandler.GetResourceValue(GiftCardResource.InvalidFunctionCode));
                    }
                }
                else
                {
                    throw new Exception(GenericHandler.GetResourceValue(GiftCardResource.InvalidFunctionCode));
                }
                // Reached by every case that ends with break; it returns whatever response the
                // case set, which can still be null.
                return response;
            }
            catch (Exception ex)
            {
                // Whatever the function code, the caller receives the '05' code with the
                // ErrorResponseMsg resource text rather than the exception message, which goes
                // only to the log.
                WriteLog("Error into gift card load balance: " + ex);
                ErrorLogging.LogError(ex);
                response = ErrorFormatResponse("05", GenericHandler.GetResourceValue(GiftCardResource.ErrorResponseMsg));
                return response;
            }
        }
    }
}
