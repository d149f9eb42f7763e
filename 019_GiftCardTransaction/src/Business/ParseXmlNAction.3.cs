/*
 * Routes a raw gift card request to one of seven handlers, chosen by the numeric function code
 * that GetFunctionCode reads from the request text, and returns the response object that handler
 * builds. Cases 700, 701, 702, 704 and 703 follow one pattern: FillData parses the text into a
 * request, the caller's user row may swap in a merchant ID for PFAC users,
 * usp_AddBelviriaMerchantInsertIntoGiftCardUser runs, and checkUserExist must return details
 * before the case resolves a card number (where it needs one) and calls its handler. Cases 705 and
 * 706 parse with FillData1 instead and work from a gift card's linked offer row. After a "00"
 * result from a load (700) or a sale (702), the response string is parsed so the card can be
 * handed to GiftCardHandler and the order link can be saved. Exceptions outside the offer cases'
 * own try blocks, including an unknown function code, end in the outer catch as an error response
 * with code 05.
 */
namespace GiftCardTransaction.Business
{
    #region

    using DigitalGiftCard;

    using GiftCardTransaction.Entities;

    using GiftCardTransaction.Model;
    using GiftCardTransaction.TransactionEntities.Request_Response;

    using ParadigmGateway.Utility;

    using System;
    using System.Linq;
    using System.Text;
    using ElvaDor.Utility;

    #endregion

    /// <summary>
    ///     The parse xml n action.
    /// </summary>
    public partial class ParseXmlNAction
    {
        #region Public Methods 
        #region Function Code 700-706
 
        /// <summary>
        /// Parses the n send request1.
        /// </summary>
        /// <param name="Requestdata">The requestdata.</param>
        /// <returns>Object.</returns>
        public object ParseNSendRequest1(string Requestdata)
        {
            // objResult stays null unless a case assigns it, so a request that passes the function
            // code check but fails a guard such as an empty MID returns null rather than an error
            // response. cardCvv is filled by GetCardNumber through ref. language is set by
            // GetUserLanguage; when no login row is found it stays empty, and that empty string is
            // what the handlers receive.
            object objResult = null; int cardCvv = 0; string language = string.Empty;

            // GetCardNumber writes this flag through ref, and it is then copied into the request's
            // IsQRCode. Later that flag decides whether the decoded Track2Data is used directly or
            // is first swapped for a stored QRCode value. Only one case runs per call, so the
            // value never carries over between cases.
            bool isAppleGPay = false;

            // The catch at the end turns any exception thrown in the switch into a formatted error
            // response instead of letting it propagate. This includes the deliberate throws for
            // unknown or non-positive function codes.
            try
            {
                // Only the length is logged, with 0 for a null request, so the request text itself
                // is not written here.
                WriteLog("Request Data length: " + (Requestdata == null ? 0 : Requestdata.Length));

                // GetFunctionCode extracts the numeric code from the raw text. A value at or below
                // zero is rejected by the else branch further down, which throws the same
                // invalid-code exception as the default case.
                int intFunctionCode = GetFunctionCode(Requestdata);
                WriteLog("Request Data : " + intFunctionCode);
                if (intFunctionCode > 0)
                {
                    // Each case builds its own request object and database context. No state
                    // passes between cases apart from the method-level locals declared above. The
                    // cases appear in the order 700, 701, 702, 704, 705, 706, 703, which has no
                    // effect on matching.
                    switch (intFunctionCode)
                    {
                        // Function code 700 : For gift card load balance
                        case 700:
                            {
                                #region GiftCardSale
                                // The request is wrapped in an anonymous object with one read-only
                                // property, so the reference cannot be swapped, but its fields are
                                // changed in place throughout the case. FillData picks the
                                // concrete type by function code. The cast throws if FillData
                                // returns another type. A null result skips the whole case and
                                // leaves objResult null.
                                var objService = new
                                {
                                    objTransactionRequest = (TransactionRequest)FillData(Requestdata, intFunctionCode),                                   
                                };                                        
                                WriteLog("Passed to CreditBalance");
                                if (objService.objTransactionRequest != null)
                                {
                                    // An empty MID ends the case without a response, leaving
                                    // objResult null. This test runs on the MID parsed from the
                                    // request, before any PFAC replacement below.
                                    if (!string.IsNullOrEmpty(objService.objTransactionRequest.MID))
                                    {
                                        WriteLog("Enter to CreditBalance");                                           
                                        // The context is disposed when the case leaves this block,
                                        // including on the early return for an invalid user. Every
                                        // query that uses it must therefore stay inside, including
                                        // the QRCode lookup after a successful load.
                                        using (GiftCardDataContextEntities dataContext = new GiftCardDataContextEntities())
                                        {
                                            // The caller is looked up by the request's UserID.
                                            // When the row is flagged IsPFACId, its UserMerchantID
                                            // replaces the parsed MID and ISPFAC is set; a row
                                            // without the flag clears ISPFAC. When no row matches,
                                            // ISPFAC keeps whatever FillData set and the MID is
                                            // unchanged. For example, UserID 42 with IsPFACId true
                                            // and UserMerchantID M1 turns a request for MID M0
                                            // into one for M1 with ISPFAC true.
                                            var FindMerchantidIsPfid = dataContext.User.Where(x => x.UserId == objService.objTransactionRequest.UserID).FirstOrDefault();
                                            if (!object.Equals(FindMerchantidIsPfid, null))
                                            {
                                                if (FindMerchantidIsPfid.IsPFACId == true)
                                                {
                                                    objService.objTransactionRequest.MID = FindMerchantidIsPfid.UserMerchantID;
                                                    objService.objTransactionRequest.ISPFAC = true;
                                                }
                                                else
                                                {
                                                    objService.objTransactionRequest.ISPFAC = false;
                                                }
                                            }
                                            WriteLog("Execute usp_AddBelviriaMerchantInsertIntoGiftCardUser " + objService.objTransactionRequest.MID);
                                            // The stored procedure runs with the possibly replaced
                                            // MID and the PFAC flag. It runs before
                                            // checkUserExist, so its effects are in place when the
                                            // user check reads the data.
                                            dataContext.usp_AddBelviriaMerchantInsertIntoGiftCardUser(objService.objTransactionRequest.MID, objService.objTransactionRequest.ISPFAC);
                                            WriteLog("Executed usp_AddBelviriaMerchantInsertIntoGiftCardUser ");
                                            // The new UserDetailsModel is replaced at once. What
                                            // counts is the value checkUserExist returns, and a
                                            // null return is treated as an unknown user below.
                                            UserDetailsModel objUserDetails = new UserDetailsModel();
                                            // checkUserExist receives the Belviria flag, the
                                            // current MID, the merchant type, the user ID and the
                                            // PFAC flag. The MID and userid it returns, not the
                                            // parsed ones, are what GetCardNumber and the balance
                                            // handlers are given.
                                            objUserDetails = checkUserExist(objService.objTransactionRequest.IsBelviriaMerchant,
                                            objService.objTransactionRequest.MID, objService.objTransactionRequest.MerchantType, objService.objTransactionRequest.UserID, objService.objTransactionRequest.ISPFAC);

                                            // The login record is resolved from the EmailId of the
                                            // user row found above, so that row must exist at this
                                            // point.
                                            var FindIsSubUser = dataContext.usp_UserLoginByEmailId(FindMerchantidIsPfid.EmailId).FirstOrDefault();
                                            if (!object.Equals(FindIsSubUser, null))
                                            {
                                                // GetUserLanguage takes the login's UserId and
                                                // IsSubUser flag, each converted with Convert. With
                                                // no login row, language stays empty and the
                                                // handlers receive an empty string.
                                                language = GetUserLanguage(Convert.ToInt32(FindIsSubUser.UserId), Convert.ToBoolean(FindIsSubUser.IsSubUser));
                                            }

                                            WriteLog("User information : " + objUserDetails);
                                            // An unknown user ends case 700 at once with an
                                            // "Invalid User" error response. The return also
                                            // disposes the context and skips the post-processing
                                            // block below.
                                            if (object.Equals(objUserDetails, null))
                                            {
                                                WriteLog("user not here");
                                                objResult = FormatErrorMesaageData("Invalid User");
                                                return objResult;
                                            }
                                            else
                                            {
                                                WriteLog("Restore balance");
                                                // EncryptedPIN is tested through ToString(), so it
                                                // must be non-null here. A non-empty PIN is passed
                                                // on to GetCardNumber; otherwise an empty string is
                                                // passed. Apart from that argument, both branches
                                                // make the same call and copy the same three results
                                                // into the request.
                                                if (objService.objTransactionRequest.EncryptedPIN.ToString().Length > 0)
                                                {
                                                    string Cardnumber = string.Empty;
                                                    

                                                        // GetCardNumber derives the card number from
                                                        // Track2Data and writes the CVV and the QR flag back
                                                        // through the two ref locals. It is given the MID
                                                        // from checkUserExist rather than the parsed one.
                                                        Cardnumber = GetCardNumber(objService.objTransactionRequest.Track2Data, objService.objTransactionRequest.EncryptedPIN, objService.objTransactionRequest.IsBelviriaMerchant, objUserDetails.MID, objService.objTransactionRequest.MerchantType, ref cardCvv, ref isAppleGPay, objService.objTransactionRequest.ISPFAC  );
                                                   

                                                    // A result of four characters or fewer becomes an
                                                    // empty card number. The length is checked before
                                                    // trimming, so " 123 " (five characters) is kept as
                                                    // "123", while "1234" becomes empty.
                                                    objService.objTransactionRequest.CardNumber = Cardnumber.Length > 4 ? Cardnumber.Trim() : string.Empty;
                                                    objService.objTransactionRequest.CardCVV = cardCvv;
                                                    objService.objTransactionRequest.IsQRCode = isAppleGPay;
                                                }
                                                else
                                                {
                                                    string Cardnumber = string.Empty;
                                                    
                                                        Cardnumber = GetCardNumber(objService.objTransactionRequest.Track2Data, string.Empty, objService.objTransactionRequest.IsBelviriaMerchant, objUserDetails.MID, objService.objTransactionRequest.MerchantType, ref cardCvv, ref isAppleGPay, objService.objTransactionRequest.ISPFAC );
                                                   
                                                    objService.objTransactionRequest.CardNumber = Cardnumber.Length > 4 ? Cardnumber.Trim() : string.Empty;
                                                    objService.objTransactionRequest.CardCVV = cardCvv;
                                                    objService.objTransactionRequest.IsQRCode = isAppleGPay;
                                                }

                                                #region "Get gift card type"
                                                // A load type is derived from the card number
                                                // through GetGiftCardType only when the request
                                                // gives none. With no card number, the type stays
                                                // empty.
                                                if (string.IsNullOrEmpty(objService.objTransactionRequest.GiftLoadRequestType))
                                                {
                                                    if (!string.IsNullOrEmpty(objService.objTransactionRequest.CardNumber))
                                                    {
                                                        objService.objTransactionRequest.GiftLoadRequestType = GetGiftCardType(objService.objTransactionRequest.CardNumber);
                                                    }
                                                }
                                                #endregion
                                                
                                                // The type is a string converted with
                                                // Convert.ToInt32. A null type gives 0, skips the
                                                // switch and leaves objResult null. An empty or
                                                // non-numeric string throws and ends in the outer
                                                // catch's error response.
                                                if (Convert.ToInt32(objService.objTransactionRequest.GiftLoadRequestType) > 0)
                                                {
                                                    // Types 1, 2 and 3 dispatch to GiftCardLoadBalance,
                                                    // GiftCardRefundBalance and
                                                    // GiftCardPromotionalBalance. Each gets the same
                                                    // arguments in the same order: device type, card
                                                    // number, CVV, amount, TID, the checked user's MID,
                                                    // merchant type, QR flag, the checked user's ID,
                                                    // employee ID and language. Any other positive type
                                                    // matches no case and leaves objResult null.
                                                    switch (Convert.ToInt32(objService.objTransactionRequest.GiftLoadRequestType))
                                                    {
                                                        case 1:
                                                            WriteLog("Enter in  GiftCardLoadBalance: " + objUserDetails);

                                                            objResult = GiftCardLoadBalance(objService.objTransactionRequest.DeviceType, objService.objTransactionRequest.CardNumber, objService.objTransactionRequest.CardCVV, objService.objTransactionRequest.TransactionAmount, objService.objTransactionRequest.TID, objUserDetails.MID, objService.objTransactionRequest.MerchantType, objService.objTransactionRequest.IsQRCode, objUserDetails.userid, objService.objTransactionRequest.EmployeeId, language);
                                                            break;

                                                        case 2:
                                                            objResult = GiftCardRefundBalance(objService.objTransactionRequest.DeviceType, objService.objTransactionRequest.CardNumber, objService.objTransactionRequest.CardCVV, objService.objTransactionRequest.TransactionAmount, objService.objTransactionRequest.TID, objUserDetails.MID, objService.objTransactionRequest.MerchantType, objService.objTransactionRequest.IsQRCode, objUserDetails.userid, objService.objTransactionRequest.EmployeeId, language);
                                                            break;

                                                        case 3:
                                                            objResult = GiftCardPromotionalBalance(objService.objTransactionRequest.DeviceType, objService.objTransactionRequest.CardNumber, objService.objTransactionRequest.CardCVV, objService.objTransactionRequest.TransactionAmount, objService.objTransactionRequest.TID, objUserDetails.MID, objService.objTransactionRequest.MerchantType, objService.objTransactionRequest.IsQRCode, objUserDetails.userid, objService.objTransactionRequest.EmployeeId, language);
                                                            break;
                                                    }
                                                }
                                            }

                                             // Post-processing works on the string form of
                                             // whatever the handler returned. That string is
                                             // expected as key=value pairs joined by '&', with the
                                             // result code as the value of the first pair.
                                             if (objResult != null)
                                            {
                                                var strGiftcardResult = objResult.ToString();

                                                if (!string.IsNullOrEmpty(strGiftcardResult))
                                                {
                                                    var responseArray = strGiftcardResult.Split('&');
                                                    // For a response such as
                                                    // "code=00&a=1&b=2&c=3&id=57", the first pair splits
                                                    // into "code" and "00". A first pair without '=' has
                                                    // no element 1, so the comparison below throws, and
                                                    // the outer catch turns that into an error response.
                                                    var responsetype = responseArray[0].Split('=');
                                                    int transationId = 0;
                                                    if (responseArray != null)
                                                    {
                                                        if (responsetype != null)
                                                        {
                                                            // Only the success code "00" triggers the follow-up
                                                            // work. Any other code returns the handler's
                                                            // response untouched.
                                                            if (responsetype[1].Equals("00"))
                                                            {
                                                                // Track2Data is treated as Base64 text and decoded
                                                                // as UTF-8 to get the card identifier. Text that is
                                                                // not valid Base64 throws FormatException, which the
                                                                // outer catch handles.
                                                                if (!string.IsNullOrEmpty(objService.objTransactionRequest.Track2Data))
                                                                {
                                                                    // An anonymous object serves as a small holder so
                                                                    // the value can be replaced below with an object of
                                                                    // the same shape. The compiler treats both
                                                                    // initializers as one anonymous type, which makes
                                                                    // that reassignment legal.
                                                                    var GiftcardNumber = new
                                                                    {
                                                                        decodedGiftCardNumber = Encoding.UTF8.GetString(Convert.FromBase64String(objService.objTransactionRequest.Track2Data))
                                                                    };
                                                                    // When the card was not read as a QR code, the
                                                                    // decoded value is a gift card number, and the
                                                                    // stored QRCode of the matching
                                                                    // MobileDigitalGiftCardDetails row is used instead.
                                                                    // FirstOrDefault runs the query while the variable
                                                                    // still holds the decoded number, so the filter
                                                                    // compares against that number. No matching row
                                                                    // yields null, which the check below skips.
                                                                    if (objService.objTransactionRequest.IsQRCode == false)
                                                                    {
                                                                        GiftcardNumber = new
                                                                        {
                                                                            decodedGiftCardNumber = dataContext.MobileDigitalGiftCardDetails.Where(x => x.GiftCardNumber == GiftcardNumber.decodedGiftCardNumber).Select(x => x.QRCode).FirstOrDefault(),
                                                                        };
                                                                    }

                                                                    // Only a non-empty identifier reaches
                                                                    // GiftCardHandler. The same value goes first to
                                                                    // UpdateGiftCardBalanceOnGPay and then to
                                                                    // NotifyAppleDevices.
                                                                    if (!string.IsNullOrEmpty(GiftcardNumber.decodedGiftCardNumber))
                                                                    {
                                                                        GiftCardHandler giftCardHandler = new GiftCardHandler();
                                                                        giftCardHandler.UpdateGiftCardBalanceOnGPay(GiftcardNumber.decodedGiftCardNumber);
                                                                        giftCardHandler.NotifyAppleDevices(GiftcardNumber.decodedGiftCardNumber);
                                                                    }
                                                                }

                                                                // When the request carries an OrderId, the fifth
                                                                // '&'-separated pair of the response is read as the
                                                                // transaction ID. With "code=00&a=1&b=2&c=3&id=57",
                                                                // responseArray[4] is "id=57" and transationId
                                                                // becomes 57. A response with fewer than five pairs
                                                                // throws here, and the outer catch handles it.
                                                                if (!string.IsNullOrEmpty(objService.objTransactionRequest.OrderId))
                                                                {
                                                                    string[] responseTransactionId = responseArray[4].Split('=');
                                                                    if (responseTransactionId != null)
                                                                    {
                                                                        // TryParse leaves transationId at 0 when the value
                                                                        // is not an integer, and 0 is the value that skips
                                                                        // the save below.
                                                                        int.TryParse(responseTransactionId[1].ToString(), out transationId);
                                                                    }

                                                                    if (transationId != 0)
                                                                    {
                                                                        // SaveGiftCardSaleDetails on dLTransaction stores
                                                                        // the transaction ID together with the request's
                                                                        // OrderId. This is reached only after a "00" result.
                                                                        dLTransaction.SaveGiftCardSaleDetails(transationId, objService.objTransactionRequest.OrderId);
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

                                #endregion
                            }

                            break;
                        // Function code 701 : For gift card balance enquiry
                        case 701:
                            {
                                #region Gift Card Balance Enquiry
                                // The balance enquiry follows the same steps as case 700 up to the
                                // card number: parse, PFAC swap, stored procedure, checkUserExist,
                                // language and card resolution. It then calls
                                // GiftCardBalanceEnquiry and has no post-processing.
                                var objService = new
                                {
                                    objTransactionRequest = (TransactionRequest)FillData(Requestdata, intFunctionCode),
                                };

                                if (objService.objTransactionRequest != null)
                                {                                    
                                    if (!string.IsNullOrEmpty(objService.objTransactionRequest.MID))
                                    {
                                        using (GiftCardDataContextEntities dataContext = new GiftCardDataContextEntities())
                                        {
                                            var FindMerchantidIsPfid = dataContext.User.Where(x => x.UserId == objService.objTransactionRequest.UserID).FirstOrDefault();
                                            if (!object.Equals(FindMerchantidIsPfid, null))
                                            {
                                                if (FindMerchantidIsPfid.IsPFACId == true)
                                                {
                                                    objService.objTransactionRequest.MID = FindMerchantidIsPfid.UserMerchantID;
                                                    objService.objTransactionRequest.ISPFAC = true;
                                                }
                                                else {
                                                    objService.objTransactionRequest.ISPFAC = false;
                                                }
                                            }
                                            // This is the same PFAC-aware procedure call as in
                                            // case 700, run with the possibly replaced MID before
                                            // checkUserExist.
                                            dataContext.usp_AddBelviriaMerchantInsertIntoGiftCardUser(objService.objTransactionRequest.MID, objService.objTransactionRequest.ISPFAC);
                                            UserDetailsModel objUserDetails = new UserDetailsModel();
                                            objUserDetails = checkUserExist(objService.objTransactionRequest.IsBelviriaMerchant, objService.objTransactionRequest.MID, objService.objTransactionRequest.MerchantType, objService.objTransactionRequest.UserID, objService.objTransactionRequest.ISPFAC);

                                            var FindIsSubUser = dataContext.usp_UserLoginByEmailId(FindMerchantidIsPfid.EmailId).FirstOrDefault();
                                            if (!object.Equals(FindIsSubUser, null))
                                            {
                                                language = GetUserLanguage(Convert.ToInt32(FindIsSubUser.UserId), Convert.ToBoolean(FindIsSubUser.IsSubUser));
                                            }

                                            // An unknown user here only sets objResult. The using
                                            // block then ends normally, and the error response is
                                            // returned by the common return after the switch.
                                            if (object.Equals(objUserDetails, null))
                                            {
                                                objResult = FormatErrorMesaageData("Invalid User");
                                            }
                                            else
                                            {
                                                // Card resolution is the same as in case 700. The
                                                // PIN, when present, goes to GetCardNumber, and its
                                                // ref outputs fill CardCVV and IsQRCode.
                                                if (objService.objTransactionRequest.EncryptedPIN.ToString().Length > 0)
                                                {
                                                    string Cardnumber = string.Empty;
                                                    Cardnumber = GetCardNumber(objService.objTransactionRequest.Track2Data, objService.objTransactionRequest.EncryptedPIN, objService.objTransactionRequest.IsBelviriaMerchant, objUserDetails.MID, objService.objTransactionRequest.MerchantType, ref cardCvv, ref isAppleGPay, objService.objTransactionRequest.ISPFAC);
                                                    objService.objTransactionRequest.CardNumber = Cardnumber.Length > 4 ? Cardnumber.Trim() : string.Empty;
                                                    objService.objTransactionRequest.CardCVV = cardCvv;
                                                    objService.objTransactionRequest.IsQRCode = isAppleGPay;
                                                }
                                                else
                                                {
                                                    string Cardnumber = string.Empty;
                                                    Cardnumber = GetCardNumber(objService.objTransactionRequest.Track2Data, string.Empty, objService.objTransactionRequest.IsBelviriaMerchant, objUserDetails.MID, objService.objTransactionRequest.MerchantType,ref cardCvv,ref isAppleGPay, objService.objTransactionRequest.ISPFAC);
                                                    objService.objTransactionRequest.CardNumber = Cardnumber.Length > 4 ? Cardnumber.Trim() : string.Empty;
                                                    objService.objTransactionRequest.CardCVV = cardCvv;
                                                    objService.objTransactionRequest.IsQRCode = isAppleGPay;
                                                }

                                                // Only the card number, the checked user's MID, the
                                                // merchant type and the language are passed. The CVV
                                                // and QR flag stored on the request are not given to
                                                // GiftCardBalanceEnquiry.
                                                objResult = GiftCardBalanceEnquiry(objService.objTransactionRequest.CardNumber, objUserDetails.MID, objService.objTransactionRequest.MerchantType, language);
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }

                            break;

                        // Function code 702 : For normal sale transaction
                        case 702:
                            {
                                #region NormalSale
                                // The normal sale works out taxes and totals, resolves the card,
                                // and then redeems the balance in full or as part of a split
                                // payment. It ends with the same "00" post-processing as a load.
                                var objService = new
                                {
                                    objTransactionRequest = (TransactionRequest)FillData(Requestdata, intFunctionCode),
                                };
                                if (objService.objTransactionRequest != null)
                                {
                                    // These are the working values for the tax calculation. They
                                    // stay zero unless a branch below sets them. A merchant that
                                    // is neither Belviria nor auto-calculating therefore ends with
                                    // every tax at zero and a total equal to the sale amount, plus
                                    // any tip.
                                    decimal servicetax = 0.00M;
                                    decimal staxPer = 0.000M;
                                    decimal stax = 0.00M;
                                    decimal municipalTax = 0.00M;
                                    decimal municipalTaxPer = 0.000M;
                                    decimal ServiceTaxPercent = 0.000M;
                                    decimal Amt = 0.00M;
                                    decimal ReducedTaxPercentage = 0.00M;
                                    decimal ReducedTaxAmount = 0.00M;
                                    if (!string.IsNullOrEmpty(objService.objTransactionRequest.MID))
                                    {
                                        using (GiftCardDataContextEntities dataContext = new GiftCardDataContextEntities())
                                        {
                                            var FindMerchantidIsPfid = dataContext.User.Where(x => x.UserId == objService.objTransactionRequest.UserID).FirstOrDefault();
                                            if (!object.Equals(FindMerchantidIsPfid, null))
                                            {
                                                if (FindMerchantidIsPfid.IsPFACId == true)
                                                {
                                                    objService.objTransactionRequest.MID = FindMerchantidIsPfid.UserMerchantID;
                                                    objService.objTransactionRequest.ISPFAC = true;
                                                }
                                                else {
                                                    objService.objTransactionRequest.ISPFAC = false;
                                                }
                                            }
                                            // In this case the stored procedure receives false as
                                            // its second argument, whatever ISPFAC holds, while
                                            // checkUserExist below still receives ISPFAC.
                                            dataContext.usp_AddBelviriaMerchantInsertIntoGiftCardUser(objService.objTransactionRequest.MID, false);
                                            UserDetailsModel objUserDetails = new UserDetailsModel();
                                            objUserDetails = checkUserExist(objService.objTransactionRequest.IsBelviriaMerchant, objService.objTransactionRequest.MID, objService.objTransactionRequest.MerchantType, objService.objTransactionRequest.UserID, objService.objTransactionRequest.ISPFAC);

                                            if (object.Equals(objUserDetails, null))
                                            {
                                                objResult = FormatErrorMesaageData("Invalid User");
                                            }
                                            else
                                            {
                                                // There are three tax paths. An IsIxdaRaRequest
                                                // request that is not a split payment brings its own
                                                // tax amounts, which are copied into the Calculated
                                                // fields and summed. A non-split request without
                                                // that flag has its taxes computed in the else-if
                                                // branch. A split gift card payment skips both paths
                                                // and keeps the amounts it arrived with.
                                                if (objService.objTransactionRequest.IsIxdaRaRequest == true && objService.objTransactionRequest.IsSplitGiftCard == false)
                                                {                                                 
                                                    objService.objTransactionRequest.CalculatedServiceTax = objService.objTransactionRequest.ServiceTax;
                                                    objService.objTransactionRequest.CalculatedSaleTax = objService.objTransactionRequest.StateTax;
                                                    objService.objTransactionRequest.CalculatedMunicipalTax = Convert.ToDecimal(objService.objTransactionRequest.MunicipalTax);
                                                    objService.objTransactionRequest.TransactionAmount = objService.objTransactionRequest.TransactionAmount;
                                                    objService.objTransactionRequest.ReducedStateTax = objService.objTransactionRequest.ReducedStateTax;
                                                    // Total = amount + state tax + municipal tax +
                                                    // service tax + reduced state tax, rounded to two
                                                    // places with midpoint values away from zero. For
                                                    // example, 10.00 + 0.70 + 0.10 + 0.50 + 0.005 =
                                                    // 11.305, which rounds to 11.31.
                                                    objService.objTransactionRequest.TotalAmount = Math.Round(Convert.ToDecimal(objService.objTransactionRequest.TransactionAmount) + objService.objTransactionRequest.StateTax + Convert.ToDecimal(objService.objTransactionRequest.MunicipalTax) + objService.objTransactionRequest.ServiceTax + objService.objTransactionRequest.ReducedStateTax, 2, MidpointRounding.AwayFromZero);

                                                    // A tip is added after rounding, so it is never part
                                                    // of the rounded sum. With IsTip false, the tip is
                                                    // left out here and zeroed further down.
                                                    if (objService.objTransactionRequest.IsTip) objService.objTransactionRequest.TotalAmount = objService.objTransactionRequest.TotalAmount + objService.objTransactionRequest.TipAmount;
                                                }
                                                else if (objService.objTransactionRequest.IsSplitGiftCard == false)
                                                {
                    
                                                    // Amt starts as the requested amount. Only the
                                                    // auto-calculation block changes it, recomputing it
                                                    // as the pre-tax part of the total.
                                                    Amt = Convert.ToDecimal(objService.objTransactionRequest.TransactionAmount);
                                                    // The tax rules in this block apply only to Belviria
                                                    // merchants. For other merchants, state, municipal,
                                                    // reduced and service taxes stay zero unless
                                                    // auto-calculation sets them.
                                                    if (objService.objTransactionRequest.IsBelviriaMerchant == true)
                                                    {
                                                        // IsTaxesEnabled != false gates state, municipal and
                                                        // reduced taxes together with lotto generation.
                                                        // Service tax, further down, sits outside this gate.
                                                        if (objService.objTransactionRequest.IsTaxesEnabled != false)
                                                        {
                                                            #region "Sale tax"

                                                            // ReturnTax.GetStateTax computes state tax from the
                                                            // request, the user details and the amount. Its
                                                            // amount and percent are kept for the Calculated and
                                                            // Percent fields written later.
                                                            StateTaxModel stateTaxModel = ReturnTax.GetStateTax(objService.objTransactionRequest, objUserDetails, objService.objTransactionRequest.TransactionAmount);
                                                            stax = Convert.ToDecimal(stateTaxModel.salesTaxAmount);
                                                            staxPer = stateTaxModel.stateTaxPercent;
                                                          
                                                            #endregion

                                                            #region "Municipal Tax"
                                                            // A municipal tax on the request takes precedence
                                                            // over the merchant's setting. A positive value with
                                                            // ManualTaxType "A" is used as a fixed amount, so
                                                            // ManualTaxType must be set whenever such a value
                                                            // arrives. Any other type passes the value to
                                                            // CalculateTaxes with the amount and records it as
                                                            // the percent. With no request value, the merchant's
                                                            // MunicipalTaxs rate applies only when
                                                            // IsTaxesEnables is set, and ManualTaxType is then
                                                            // set to "P".
                                                            if (objService.objTransactionRequest.MunicipalTax > 0.00M)
                                                            {
                                                                if (objService.objTransactionRequest.ManualTaxType.Equals("A"))
                                                                {                                                                    
                                                                   
                                                                    municipalTax = objService.objTransactionRequest.MunicipalTax;
                                                                }
                                                                else
                                                                {
                                                                    municipalTax = CalculateTaxes(Convert.ToDecimal(objService.objTransactionRequest.TransactionAmount), objService.objTransactionRequest.MunicipalTax);
                                                                    municipalTaxPer = Convert.ToDecimal(objService.objTransactionRequest.MunicipalTax);

                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (objUserDetails.IsTaxesEnables == true) 
                                                                {                                                                    
                                                                    objService.objTransactionRequest.ManualTaxType = "P";
                                                                    municipalTax = CalculateTaxes(Convert.ToDecimal(objService.objTransactionRequest.TransactionAmount), Convert.ToDecimal(objUserDetails.MunicipalTaxs));
                                                                    municipalTaxPer = Convert.ToDecimal(objUserDetails.MunicipalTaxs);
                                                                }

                                                            }
                                                            #endregion


                                                             #region "Reduce Tax"
                                                            // ReturnTax.GetReduceTax supplies the reduced-rate
                                                            // tax. Its amount is rounded to two places away from
                                                            // zero and written both to the local and straight
                                                            // onto the request's ReducedStateTax; for example,
                                                            // 0.125 becomes 0.13.
                                                            var model = ReturnTax.GetReduceTax(objService.objTransactionRequest, objUserDetails);
                                                            ReducedTaxAmount = objService.objTransactionRequest.ReducedStateTax = Math.Round(Convert.ToDecimal(model.reducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                                                       
                                                            ReducedTaxPercentage = Convert.ToDecimal(model.reducedTaxPercentage);

                                                              objService.objTransactionRequest.AllowLotoGeneration = true;


                                                            #region "Generate Lotto"
                                                            //by default set true for lotto , in below code it was not assigned any value
                                                            if (objService.objTransactionRequest.AllowLotoGeneration != null && objService.objTransactionRequest.AllowLotoGeneration == false ) objService.objTransactionRequest.AllowLotoGeneration = false;

                                                            // UpdateTransactionNAssignLotto returns a request
                                                            // object that is cast back to TransactionRequest.
                                                            // The anonymous property is read-only, so the whole
                                                            // wrapper is replaced. Every later step, including
                                                            // service tax, card lookup and redemption, then
                                                            // works on the returned request.
                                                            GenerateLotoUpdateTransaction generateLotoUpdateTransaction = new GenerateLotoUpdateTransaction();
                                                              objService = new { objTransactionRequest = (TransactionRequest)generateLotoUpdateTransaction.UpdateTransactionNAssignLotto(objService.objTransactionRequest) };
                                                            #endregion


                                                            #endregion

                                                        }

                                                        #region "Service Tax"
                                                        // Service tax applies unless AllowServiceTax is
                                                        // false. A positive ServiceTax on the request is
                                                        // used as the rate with the amount. Otherwise the
                                                        // merchant's ServiceTax rate applies when its
                                                        // IsServiceTax flag is set. Both the amount and the
                                                        // rate are kept for the request fields written
                                                        // later.
                                                        if (objService.objTransactionRequest.AllowServiceTax != false)
                                                        {
                                                            if (objService.objTransactionRequest.ServiceTax > 0.00M)
                                                            {
                                                                servicetax = CalculateTaxes(Convert.ToDecimal(objService.objTransactionRequest.TransactionAmount), objService.objTransactionRequest.ServiceTax);
                                                                ServiceTaxPercent = Convert.ToDecimal(objService.objTransactionRequest.ServiceTax);
                                                            }
                                                            else
                                                            {
                                                                if (objUserDetails.IsServiceTax == true)
                                                                {
                                                                        servicetax = CalculateTaxes(Convert.ToDecimal(objService.objTransactionRequest.TransactionAmount), Convert.ToDecimal(objUserDetails.ServiceTax));
                                                                        ServiceTaxPercent = Convert.ToDecimal(objUserDetails.ServiceTax);
                                                                }
                                                            }
                                                        }
                                                        #endregion
                                                    }

                                                    #region "Auto calculated taxes"
                                                    // A null IsTaxAutoCalculate counts as false. When it
                                                    // is true and the request has taxes enabled, this
                                                    // block overrides every tax computed above, for any
                                                    // merchant, not only Belviria ones.
                                                    bool? isTaxAutoCalculate = objUserDetails.IsTaxAutoCalculate.HasValue ? objUserDetails.IsTaxAutoCalculate : false;
                                                    if (Convert.ToBoolean(isTaxAutoCalculate) && objService.objTransactionRequest.IsTaxesEnabled)
                                                    {
                                                        // TotalAmount is set to the entered amount, which is
                                                        // treated here as already including tax. The helpers
                                                        // split that amount into tax parts, and Amt is what
                                                        // remains.
                                                        objService.objTransactionRequest.TotalAmount = Convert.ToDecimal(objService.objTransactionRequest.TransactionAmount);
                                                        // The helpers return an array in which index 0 is
                                                        // state tax, 1 municipal tax, 2 service tax and 3
                                                        // reduced state tax. The remaining elements are not
                                                        // read here.
                                                        double[] calculatedTaxes = new double[6];
                                                        // The helper is chosen by the merchant's service-tax
                                                        // flag and by how much of the sale is food; with
                                                        // service tax off, 0 is passed as the service rate.
                                                        // A FoodTransactionAmount of 0 means a non-food sale
                                                        // taxed at SaleTax. A food amount equal to the whole
                                                        // sale uses only ReducedStateTax. Any other split
                                                        // passes both rates and both amounts.
                                                        if (!objUserDetails.IsServiceTax)
                                                        {
                                                            if (objService.objTransactionRequest.FoodTransactionAmount == 0.00M)
                                                            {
                                                                calculatedTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxServiceTaxDisabledForNonFoodAmount(0, Convert.ToDouble(objUserDetails.MunicipalTaxs), Convert.ToDouble(objUserDetails.SaleTax), objService.objTransactionRequest.TransactionAmount);
                                                            }
                                                            else if (objService.objTransactionRequest.TransactionAmount - Convert.ToDouble(objService.objTransactionRequest.FoodTransactionAmount) == 0)
                                                            {
                                                                calculatedTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForFoodAmount(0, Convert.ToDouble(objUserDetails.MunicipalTaxs), Convert.ToDouble(objUserDetails.ReducedStateTax), Convert.ToDouble(objService.objTransactionRequest.FoodTransactionAmount));
                                                            }
                                                            else
                                                            {
                                                                calculatedTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxIsServiceTaxDisabledForNonFoodAndFoodAmountI(0, Convert.ToDouble(objUserDetails.MunicipalTaxs), Convert.ToDouble(objUserDetails.SaleTax), objService.objTransactionRequest.TransactionAmount, Convert.ToDouble(objUserDetails.ReducedStateTax), Convert.ToDouble(objService.objTransactionRequest.FoodTransactionAmount));
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // This is the same three-way split, with the
                                                            // merchant's ServiceTax rate passed as the first
                                                            // argument.
                                                            if (objService.objTransactionRequest.FoodTransactionAmount == 0.00M)
                                                            {
                                                                calculatedTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAmount(Convert.ToDouble(objUserDetails.ServiceTax), Convert.ToDouble(objUserDetails.MunicipalTaxs), Convert.ToDouble(objUserDetails.SaleTax), objService.objTransactionRequest.TransactionAmount);
                                                            }
                                                            else if (objService.objTransactionRequest.TransactionAmount - Convert.ToDouble(objService.objTransactionRequest.FoodTransactionAmount) == 0)
                                                            {
                                                                calculatedTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForFoodAmount(Convert.ToDouble(objUserDetails.ServiceTax), Convert.ToDouble(objUserDetails.MunicipalTaxs), Convert.ToDouble(objUserDetails.ReducedStateTax), Convert.ToDouble(objService.objTransactionRequest.FoodTransactionAmount));
                                                            }
                                                            else
                                                            {
                                                                calculatedTaxes = ElvaDor.Utility.CalculateTaxes.calculateTaxForNonFoodAndFoodAmount(Convert.ToDouble(objUserDetails.ServiceTax), Convert.ToDouble(objUserDetails.MunicipalTaxs), Convert.ToDouble(objUserDetails.SaleTax), objService.objTransactionRequest.TransactionAmount, Convert.ToDouble(objUserDetails.ReducedStateTax), Convert.ToDouble(objService.objTransactionRequest.FoodTransactionAmount));
                                                            }
                                                        }

                                                        stax = Convert.ToDecimal(calculatedTaxes[0]);
                                                        municipalTax = Convert.ToDecimal(calculatedTaxes[1]);
                                                        servicetax = Convert.ToDecimal(calculatedTaxes[2]);
                                                        ReducedTaxAmount = calculatedTaxes[3] == 0 ? 0.00M : Convert.ToDecimal(calculatedTaxes[3]);
                                                        // Amt = total − (state + municipal + service +
                                                        // reduced), rounded to two places. With an entered
                                                        // amount of 11.50 and taxes of 1.00, 0.25, 0.25 and
                                                        // 0, Amt is 10.00, and the total rebuilt further
                                                        // down is again 11.50.
                                                        Amt = Math.Round(objService.objTransactionRequest.TotalAmount - (stax + municipalTax + servicetax + ReducedTaxAmount), 2, MidpointRounding.AwayFromZero);
                                                    }
                                                    #endregion
                                                }

                                                    // This runs on every path of this case, split
                                                    // payments included. Without a tip, any tip amount
                                                    // and server ID sent by the client are cleared
                                                    // before the redeem call.
                                                    if (!objService.objTransactionRequest.IsTip)
                                                    {
                                                        objService.objTransactionRequest.TipAmount = 0.00M;
                                                        objService.objTransactionRequest.ServerId = 0;
                                                    }

                                                    // Only the locally computed path writes its results
                                                    // back. TransactionAmount becomes the pre-tax Amt,
                                                    // and TotalAmount is rebuilt from it. Without
                                                    // auto-calculation, Amt is the entered amount, so
                                                    // 10.00 with state tax 0.70, municipal 0.10 and
                                                    // service 0.50 gives a total of 11.30, and a tip is
                                                    // added after rounding.
                                                    if (objService.objTransactionRequest.IsIxdaRaRequest == false && objService.objTransactionRequest.IsSplitGiftCard == false)
                                                    {
                                                        objService.objTransactionRequest.CalculatedServiceTax = servicetax;
                                                        objService.objTransactionRequest.CalculatedSaleTax = stax;
                                                        objService.objTransactionRequest.CalculatedMunicipalTax = municipalTax;
                                                        objService.objTransactionRequest.ReducedStateTax = ReducedTaxAmount;
                                                        objService.objTransactionRequest.ServiceTaxPercent = ServiceTaxPercent;
                                                        objService.objTransactionRequest.StateTaxPercent = staxPer;
                                                        objService.objTransactionRequest.MunicipalTaxPercent = municipalTaxPer;

                                                        // TransactionAmount is a double while the tax values
                                                        // are decimal, so Amt is converted back here.
                                                        objService.objTransactionRequest.TransactionAmount = Convert.ToDouble(Amt);
                                                        objService.objTransactionRequest.TotalAmount = Math.Round(Convert.ToDecimal(Amt) + stax + municipalTax + servicetax + ReducedTaxAmount, 2, MidpointRounding.AwayFromZero);
                                                        if (objService.objTransactionRequest.IsTip) objService.objTransactionRequest.TotalAmount = objService.objTransactionRequest.TotalAmount + objService.objTransactionRequest.TipAmount;
                                                    }

                                                // From here on, the request carries the checked
                                                // user's MID, so the redeem handlers see that value
                                                // whatever the parsed or PFAC-swapped MID was.
                                                objService.objTransactionRequest.MID = objUserDetails.MID;

                                                // The card number is resolved only after the tax
                                                // work. When the lotto step ran, it is resolved on
                                                // the request that step returned.
                                                if (objService.objTransactionRequest.EncryptedPIN.ToString().Length > 0)
                                                {
                                                    string Cardnumber = string.Empty;
                                                    Cardnumber = GetCardNumber(objService.objTransactionRequest.Track2Data, objService.objTransactionRequest.EncryptedPIN, objService.objTransactionRequest.IsBelviriaMerchant, objUserDetails.MID, objService.objTransactionRequest.MerchantType, ref cardCvv, ref isAppleGPay, objService.objTransactionRequest.ISPFAC);
                                                    objService.objTransactionRequest.CardNumber = Cardnumber.Length > 4 ? Cardnumber.Trim() : string.Empty;
                                                    objService.objTransactionRequest.CardCVV = cardCvv;
                                                    objService.objTransactionRequest.IsQRCode = isAppleGPay;
                                                }
                                                else
                                                {
                                                    string Cardnumber = string.Empty;
                                                    Cardnumber = GetCardNumber(objService.objTransactionRequest.Track2Data, string.Empty, objService.objTransactionRequest.IsBelviriaMerchant, objUserDetails.MID, objService.objTransactionRequest.MerchantType, ref cardCvv, ref isAppleGPay, objService.objTransactionRequest.ISPFAC);
                                                    objService.objTransactionRequest.CardNumber = Cardnumber.Length > 4 ? Cardnumber.Trim() : string.Empty;
                                                    objService.objTransactionRequest.CardCVV = cardCvv;
                                                    objService.objTransactionRequest.IsQRCode = isAppleGPay;
                                                }

                                                // A zero UserID is replaced with the checked user's
                                                // ID. A non-zero UserID from the request is kept.
                                                if (objService.objTransactionRequest.UserID == 0)
                                                {
                                                    objService.objTransactionRequest.UserID = objUserDetails.userid;
                                                }

                                                // Split payments go to
                                                // RedeemGiftCardBalancePartialy, which also receives
                                                // the user details. All other payments go to
                                                // RedeemGiftCardBalance with the request alone.
                                                if (objService.objTransactionRequest.IsSplitGiftCard)
                                                {
                                                    objResult = RedeemGiftCardBalancePartialy(objService.objTransactionRequest, objUserDetails);
                                                }
                                                else {

                                                objResult = RedeemGiftCardBalance(objService.objTransactionRequest);
                                                }

                                                if (objResult != null)
                                                {                                                    
                                                    // Parsing is the same as after a load. On "00", the
                                                    // decoded Track2Data (or its stored QRCode) goes to
                                                    // GiftCardHandler, and with an OrderId the fifth
                                                    // response pair supplies the transaction ID to save.
                                                    var strGiftcardResult = objResult.ToString();

                                                    if (!string.IsNullOrEmpty(strGiftcardResult))
                                                    {
                                                        var responseArray = strGiftcardResult.Split('&');
                                                        var responsetype = responseArray[0].Split('=');

                                                        int transationId = 0;
                                                        if (responseArray != null)
                                                        {
                                                            if (responsetype != null)
                                                            {
                                                                if (responsetype[1].Equals("00"))
                                                                {
                                                                    if (!string.IsNullOrEmpty(objService.objTransactionRequest.Track2Data))
                                                                    {
                                                                        var GiftcardNumber = new
                                                                        { 
                                                                         decodedGiftCardNumber = Encoding.UTF8.GetString(Convert.FromBase64String(objService.objTransactionRequest.Track2Data))
                                                                        };
                                                                        if (objService.objTransactionRequest.IsQRCode == false)
                                                                        {
                                                                            GiftcardNumber = new
                                                                            {                                                                              
                                                                                decodedGiftCardNumber = dataContext.MobileDigitalGiftCardDetails.Where(x => x.GiftCardNumber == GiftcardNumber.decodedGiftCardNumber).Select(x => x.QRCode).FirstOrDefault(),
                                                                            };
                                                                        }

                                                                        if (!string.IsNullOrEmpty(GiftcardNumber.decodedGiftCardNumber))
                                                                        {
                                                                            GiftCardHandler giftCardHandler = new GiftCardHandler();
                                                                            giftCardHandler.UpdateGiftCardBalanceOnGPay(GiftcardNumber.decodedGiftCardNumber);
                                                                            giftCardHandler.NotifyAppleDevices(GiftcardNumber.decodedGiftCardNumber);
                                                                        }
                                                                    }
                                                                    if (!string.IsNullOrEmpty(objService.objTransactionRequest.OrderId))
                                                                    {
                                                                        string[] responseTransactionId = responseArray[4].Split('=');
                                                                        if (responseTransactionId != null)
                                                                        {
                                                                            int.TryParse(responseTransactionId[1].ToString(), out transationId);
                                                                        }

                                                                        if (transationId != 0)
                                                                        {
                                                                            dLTransaction.SaveGiftCardSaleDetails(transationId, objService.objTransactionRequest.OrderId);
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
                                #endregion
                            }

                            break;

                        // Function code 704 : For gift card reset
                        case 704:
                            {
                                #region ResetGiftCard
                                // The reset case runs the common user checks and then resolves the
                                // card on a request whose identity fields come from
                                // checkUserExist.
                                var objService = new
                                {
                                    objTransactionRequest = (TransactionRequest)FillData(Requestdata, intFunctionCode),
                                };

                                if (objService.objTransactionRequest != null)
                                {
                                    if (!string.IsNullOrEmpty(objService.objTransactionRequest.MID))
                                    {
                                        using (GiftCardDataContextEntities dataContext = new GiftCardDataContextEntities())
                                        {
                                            var FindMerchantidIsPfid = dataContext.User.Where(x => x.UserId == objService.objTransactionRequest.UserID).FirstOrDefault();
                                            if (!object.Equals(FindMerchantidIsPfid, null))
                                            {
                                                if (FindMerchantidIsPfid.IsPFACId == true)
                                                {
                                                    objService.objTransactionRequest.MID = FindMerchantidIsPfid.UserMerchantID;
                                                    objService.objTransactionRequest.ISPFAC = true;
                                                }
                                                else {
                                                    objService.objTransactionRequest.ISPFAC = false;
                                                }
                                            }

                                            dataContext.usp_AddBelviriaMerchantInsertIntoGiftCardUser(objService.objTransactionRequest.MID,objService.objTransactionRequest.ISPFAC);
                                            UserDetailsModel objUserDetails = new UserDetailsModel();
                                            objUserDetails = checkUserExist(objService.objTransactionRequest.IsBelviriaMerchant, objService.objTransactionRequest.MID, objService.objTransactionRequest.MerchantType, objService.objTransactionRequest.UserID, objService.objTransactionRequest.ISPFAC);

                                            if (object.Equals(objUserDetails, null))
                                            {
                                                objResult = FormatErrorMesaageData("Invalid User");
                                            }
                                            else
                                            {
                                                // UserID and MID are both overwritten with the
                                                // checked values before card resolution, so
                                                // ResetGiftCard never sees the parsed ones.
                                                objService.objTransactionRequest.UserID = objUserDetails.userid;
                                                objService.objTransactionRequest.MID = objUserDetails.MID;

                                                if (objService.objTransactionRequest.EncryptedPIN.ToString().Length > 0)
                                                {
                                                    string Cardnumber = string.Empty;
                                                    Cardnumber = GetCardNumber(objService.objTransactionRequest.Track2Data, objService.objTransactionRequest.EncryptedPIN, objService.objTransactionRequest.IsBelviriaMerchant, objUserDetails.MID, objService.objTransactionRequest.MerchantType, ref cardCvv, ref isAppleGPay, objService.objTransactionRequest.ISPFAC);
                                                    
                                                        objService.objTransactionRequest.CardNumber = Cardnumber.Length > 4 ? Cardnumber.Trim() : string.Empty;
                                                        objService.objTransactionRequest.CardCVV = cardCvv;
                                                        objService.objTransactionRequest.IsQRCode = isAppleGPay;

                                                   
                                                }
                                                else
                                                {
                                                    string Cardnumber = string.Empty;
                                                    Cardnumber = GetCardNumber(objService.objTransactionRequest.Track2Data, string.Empty, objService.objTransactionRequest.IsBelviriaMerchant, objUserDetails.MID, objService.objTransactionRequest.MerchantType, ref cardCvv, ref isAppleGPay, objService.objTransactionRequest.ISPFAC);
                                                    objService.objTransactionRequest.CardNumber = Cardnumber.Length > 4 ? Cardnumber.Trim() : string.Empty;
                                                    objService.objTransactionRequest.CardCVV = cardCvv;
                                                    objService.objTransactionRequest.IsQRCode = isAppleGPay;
                                                }

                                                // ResetGiftCard receives the whole request, carrying
                                                // the checked user's IDs and the resolved card
                                                // number, CVV and QR flag.
                                                objResult = ResetGiftCard(objService.objTransactionRequest);
                                            }
                                        }
                                    }
                                }
                                #endregion 
                            }

                            break;

                        // Function code 705 : For gift card vouchers 
                        case 705:
                            {
                                #region "Offer Balance Enquiry"
                                WriteLog(GiftCardResource.PassedToOfferBalanceEnquiryMethod);
                                // The offer balance enquiry parses with FillData1 instead of
                                // FillData and runs no merchant or user checks; it works from the
                                // gift card row and the offer that row points to. Its own try
                                // block turns any failure into the same 05 error response.
                                var objService = new
                                {
                                    objTransactionRequest = (TransactionRequest)FillData1(Requestdata, intFunctionCode)
                                };
                                SuccessResponseClass objSuccess = new SuccessResponseClass();
                                try
                                {
                                    if (objService.objTransactionRequest != null)
                                    {
                                        // A gift card number and a positive purchase amount are
                                        // required. Without them, objResult stays null and the
                                        // method returns null.
                                        if (!string.IsNullOrEmpty(objService.objTransactionRequest.GiftCardNumber) && objService.objTransactionRequest.PurchaseAmount > 0)
                                        {                                            
                                            using (GiftCardDataContextEntities dataContext = new GiftCardDataContextEntities())
                                            {
                                                double paidamount = 0.00;
                                                // The card is matched by exact GiftCardNumber. A
                                                // missing card gives the InvalidCardDetails message
                                                // with Type 2, the type these offer cases use for
                                                // refusals.
                                                var GetGiftCard = dataContext.GiftCard.Where(x => x.GiftCardNumber == objService.objTransactionRequest.GiftCardNumber).FirstOrDefault();
                                                if (GetGiftCard != null)
                                                {
                                                    if (!string.IsNullOrEmpty(GetGiftCard.GiftCardNumber))
                                                    {
                                                        // Card number, offer ID and used flag are copied
                                                        // from the database row onto the request, so later
                                                        // steps use stored values. OfferId goes through
                                                        // Convert.ToInt32, so a null OfferId becomes 0.
                                                        objService.objTransactionRequest.GiftCardNumber = GetGiftCard.GiftCardNumber;
                                                        objService.objTransactionRequest.OfferId = Convert.ToInt32(GetGiftCard.OfferId);
                                                        objService.objTransactionRequest.IsUsedCard = GetGiftCard.IsUsedCard;

                                                        // The offer row is found through the card's OfferId.
                                                        // A missing offer row makes the reads that follow
                                                        // throw, and the catch below turns that into the 05
                                                        // error response. MaxDiscount is taken from the
                                                        // offer's TotalAmountSpent column.
                                                        var GetOfferDetails = dataContext.GiftCardOfferAd.Where(x => x.ID == objService.objTransactionRequest.OfferId).FirstOrDefault();
                                                        objService.objTransactionRequest.AssignedAmount = Convert.ToDouble(GetOfferDetails.AssignedAmount);
                                                        objService.objTransactionRequest.OrderAmount = Convert.ToDouble(GetOfferDetails.OrderAmount);
                                                        objService.objTransactionRequest.IsPercentage = GetOfferDetails.IsPercentage;
                                                        objService.objTransactionRequest.MaxDiscount = Convert.ToDouble(GetOfferDetails.TotalAmountSpent);
                                                        objService.objTransactionRequest.StartDate = Convert.ToDateTime(GetOfferDetails.StartDate);
                                                        objService.objTransactionRequest.EndDate = Convert.ToDateTime(GetOfferDetails.EndDate);
                                                        objService.objTransactionRequest.IsRedeemed = GetOfferDetails.IsRedeemed;

                                                        // GiftCardBalanceEnquiry1 evaluates an unused card
                                                        // with the order amount, purchase amount, percentage
                                                        // flag, assigned amount, offer ID and maximum
                                                        // discount. A used card gets the IsUsedCard message
                                                        // with Type 2 and is not evaluated.
                                                        if (objService.objTransactionRequest.IsUsedCard == false)
                                                        {
                                                            objResult = GiftCardBalanceEnquiry1(objService.objTransactionRequest.OrderAmount, objService.objTransactionRequest.PurchaseAmount, objService.objTransactionRequest.IsPercentage, Convert.ToDouble(GetOfferDetails.AssignedAmount), Convert.ToInt32(objService.objTransactionRequest.OfferId), objService.objTransactionRequest.MaxDiscount);                                                            
                                                        }
                                                        else
                                                        {
                                                            objSuccess.StrgMsg = GiftCardResource.IsUsedCard;
                                                            objSuccess.Type = 2;
                                                            objResult = CreateSuccessResponseGiftCard1(objSuccess);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    objSuccess.StrgMsg = GiftCardResource.InvalidCardDetails;
                                                    objSuccess.Type = 2;
                                                    objResult = CreateSuccessResponseGiftCard1(objSuccess);
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    WriteLog("Error into gift card Offer balance enquiry: " + ex);
                                    ErrorLogging.LogError(ex);
                                    objResult = ErrorFormatResponse("05", GenericHandler.GetResourceValue(GiftCardResource.ErrorResponseMsg));
                                }
                                #endregion
                            }

                            break;

                        // Function code 706 : For gift card voucher Redeem enquiry
                        case 706:
                            {
                                #region "Offer Redeem Request"
                                WriteLog(GiftCardResource.PassedToOfferRedeemGiftcardMethod);
                                // Offer redemption repeats the card and offer lookups of case 705
                                // and also reads the offer's MerchantId. It then computes the
                                // discount and, when GiftCardBalanceEnquiry2 accepts the offer,
                                // records the redemption.
                                var objService = new
                                {
                                    objTransactionRequest = (TransactionRequest)FillData1(Requestdata, intFunctionCode)
                                };
                                SuccessResponseClass objSuccess = new SuccessResponseClass();
                                 try
                                {

                                    if (objService.objTransactionRequest != null)
                                    {
                                        if (!string.IsNullOrEmpty(objService.objTransactionRequest.GiftCardNumber) && objService.objTransactionRequest.PurchaseAmount > 0)
                                        {
                                            using (GiftCardDataContextEntities dataContext = new GiftCardDataContextEntities())
                                            {
                                                // paidamount is what the customer still owes,
                                                // discountamt is the reduction, and maxDiscount is
                                                // the cap taken from the offer's TotalAmountSpent.
                                                double paidamount = 0.00;
                                                double discountamt = 0.00;
                                                double maxDiscount = 0.00;

                                                var GetGiftCard = dataContext.GiftCard.Where(x => x.GiftCardNumber == objService.objTransactionRequest.GiftCardNumber).FirstOrDefault();
                                                if (GetGiftCard != null)
                                                {
                                                    if (!string.IsNullOrEmpty(GetGiftCard.GiftCardNumber))
                                                    {
                                                        objService.objTransactionRequest.GiftCardNumber = GetGiftCard.GiftCardNumber;
                                                        objService.objTransactionRequest.OfferId = Convert.ToInt32(GetGiftCard.OfferId);
                                                        objService.objTransactionRequest.IsUsedCard = GetGiftCard.IsUsedCard;

                                                        var GetOfferDetails = dataContext.GiftCardOfferAd.Where(x => x.ID == objService.objTransactionRequest.OfferId).FirstOrDefault();

                                                        objService.objTransactionRequest.AssignedAmount = Convert.ToDouble(GetOfferDetails.AssignedAmount);
                                                        objService.objTransactionRequest.OrderAmount = Convert.ToDouble(GetOfferDetails.OrderAmount);
                                                        objService.objTransactionRequest.IsPercentage = GetOfferDetails.IsPercentage;
                                                        objService.objTransactionRequest.MaxDiscount = Convert.ToDouble(GetOfferDetails.TotalAmountSpent);
                                                        objService.objTransactionRequest.StartDate = Convert.ToDateTime(GetOfferDetails.StartDate);
                                                        objService.objTransactionRequest.EndDate = Convert.ToDateTime(GetOfferDetails.EndDate);
                                                        objService.objTransactionRequest.IsRedeemed = GetOfferDetails.IsRedeemed;
                                                        objService.objTransactionRequest.MerchantID = GetOfferDetails.MerchantId;
                                                        maxDiscount = objService.objTransactionRequest.MaxDiscount;

                                                        // A used card is refused before any amount is
                                                        // computed.
                                                        if (objService.objTransactionRequest.IsUsedCard == true)
                                                        {
                                                            objSuccess.StrgMsg = GiftCardResource.IsUsedCard;
                                                            objSuccess.Type = 2;
                                                            objResult = CreateSuccessResponseGiftCard1(objSuccess);
                                                        }
                                                        else
                                                        {
                                                            // A fixed-amount offer whose OrderAmount threshold
                                                            // is met takes off exactly AssignedAmount. For
                                                            // example, purchase 50 with OrderAmount 40 and
                                                            // AssignedAmount 5 gives a discount of 5 and 45 to
                                                            // pay. No cap applies in this branch.
                                                            if (objService.objTransactionRequest.PurchaseAmount >= objService.objTransactionRequest.OrderAmount && objService.objTransactionRequest.IsPercentage == false)
                                                            {
                                                                paidamount = Convert.ToDouble(objService.objTransactionRequest.PurchaseAmount) - Convert.ToDouble(objService.objTransactionRequest.AssignedAmount);
                                                                discountamt = Convert.ToDouble(objService.objTransactionRequest.AssignedAmount);
                                                            }
                                                            else
                                                            {
                                                                discountamt = (Convert.ToDouble(objService.objTransactionRequest.PurchaseAmount) * Convert.ToDouble(objService.objTransactionRequest.AssignedAmount) / 100);// total bill* offer percentage/100
                                                                // The percentage discount is capped at maxDiscount.
                                                                // Purchase 200 with AssignedAmount 10 gives 20; with
                                                                // maxDiscount 15 it drops to 15, and paidamount is
                                                                // 185. This branch is taken for percentage offers
                                                                // and for any purchase below OrderAmount.
                                                                if (discountamt > maxDiscount)
                                                                {
                                                                    discountamt = maxDiscount;
                                                                }
                                                                paidamount = Convert.ToDouble(objService.objTransactionRequest.PurchaseAmount) - discountamt;
                                                            }                                                            
                                                            // GiftCardBalanceEnquiry2 decides whether the offer
                                                            // applies. Only a positive code leads to
                                                            // Ups_GiftCardOfferRedeemrequest, which receives the
                                                            // offer ID, the card number, the offer's merchant
                                                            // ID, the discount and the device type.
                                                            var Code = GiftCardBalanceEnquiry2(objService.objTransactionRequest.OrderAmount, objService.objTransactionRequest.PurchaseAmount, objService.objTransactionRequest.IsPercentage, Convert.ToDouble(GetOfferDetails.AssignedAmount), Convert.ToInt32(objService.objTransactionRequest.OfferId));
                                                            if (Code > 0)
                                                            {
                                                                var result = dataContext.Ups_GiftCardOfferRedeemrequest(objService.objTransactionRequest.OfferId, GetGiftCard.GiftCardNumber, objService.objTransactionRequest.MerchantID, discountamt, objService.objTransactionRequest.DeviceType).FirstOrDefault();

                                                                // The amounts computed above are converted from
                                                                // double to decimal for the response, and Type 1
                                                                // marks the accepted offer.
                                                                objSuccess.AmountToPaid = Convert.ToDecimal(paidamount);
                                                                objSuccess.DiscountAmount = Convert.ToDecimal(discountamt);
                                                                objSuccess.MaxDiscount = Convert.ToDecimal(maxDiscount);
                                                                objSuccess.Type = 1;

                                                                objResult = CreateSuccessResponseGiftCard1(objSuccess);
                                                            }
                                                            else
                                                            {
                                                                // A zero or negative code returns the NoOffer
                                                                // message with Type 2, and nothing is recorded.
                                                                objSuccess.Type = 2;
                                                                objSuccess.StrgMsg = GiftCardResource.NoOffer;
                                                                objResult = CreateSuccessResponseGiftCard1(objSuccess);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // An unknown card in this case gets the
                                                    // InvalidGiftCard message, not the
                                                    // InvalidCardDetails message that case 705 uses.
                                                    objSuccess.StrgMsg = GiftCardResource.InvalidGiftCard;
                                                    objSuccess.Type = 2;
                                                    objResult = CreateSuccessResponseGiftCard1(objSuccess);
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex1)
                                {
                                    WriteLog("Error into gift card Offer Redeem enquiry: " + ex1);
                                    ErrorLogging.LogError(ex1);
                                    objResult = ErrorFormatResponse("05", GenericHandler.GetResourceValue(GiftCardResource.ErrorResponseMsg));
                                }
                                #endregion
                            }
                            break;

                        // Function code 703 : For gift card report
                        case 703:
                            {
                                #region Gift Card Report
                                WriteLog(GiftCardResource.PassedToGiftcardMethodMsg);
                                // The report case expects FillData to return a TransactionDetails
                                // object for this code; the cast throws otherwise. Its fields use
                                // UserId rather than UserID.
                                var objService = new
                                {
                                    objTransactionRequest = (TransactionDetails)FillData(Requestdata, intFunctionCode),                           
                                };

                                if (objService.objTransactionRequest != null)
                                {
                                    // UserId is tested through Convert.ToString. A null value
                                    // converts to an empty string and skips the report, while any
                                    // non-null value passes.
                                    if (!string.IsNullOrEmpty(Convert.ToString(objService.objTransactionRequest.UserId)))
                                    {
                                        WriteLog(GiftCardResource.EnterGiftcardMethodMsg);
                                        using (GiftCardDataContextEntities dataContext = new GiftCardDataContextEntities())
                                        {
                                            var FindMerchantidIsPfid = dataContext.User.Where(x => x.UserId == objService.objTransactionRequest.UserId).FirstOrDefault();
                                            if (!object.Equals(FindMerchantidIsPfid, null))
                                            {
                                                if (FindMerchantidIsPfid.IsPFACId == true)
                                                {
                                                    objService.objTransactionRequest.MID = FindMerchantidIsPfid.UserMerchantID;
                                                    objService.objTransactionRequest.ISPFAC = true;
                                                }
                                                else {
                                                    objService.objTransactionRequest.ISPFAC = false;
                                                }
                                            }
                                            dataContext.usp_AddBelviriaMerchantInsertIntoGiftCardUser(objService.objTransactionRequest.MID, objService.objTransactionRequest.ISPFAC);

                                            UserDetailsModel objUserDetails = new UserDetailsModel();
                                            objUserDetails = checkUserExist(objService.objTransactionRequest.IsBelviriaMerchant, objService.objTransactionRequest.MID, objService.objTransactionRequest.MerchantType, objService.objTransactionRequest.UserId, objService.objTransactionRequest.ISPFAC);

                                            if (object.Equals(objUserDetails, null))
                                            {
                                                objResult = FormatErrorMesaageData("Invalid User");
                                            }
                                            else
                                            {
                                                // Before GiftCardReport runs, UserId and MID are
                                                // replaced by the values from checkUserExist, so the
                                                // report is built for the checked merchant.
                                                objService.objTransactionRequest.UserId = objUserDetails.userid;
                                                objService.objTransactionRequest.MID = objUserDetails.MID;
                                                objResult = GiftCardReport(objService.objTransactionRequest);
                                            }


                                        }
                                    }
                                }
                                #endregion
                            }
                            break;

                        default:
                            // Any code not handled above throws. The outer catch logs it and
                            // returns the 05 error response, so an unknown code looks to the
                            // caller like any other failure.
                            throw new Exception(GenericHandler.GetResourceValue(GiftCardResource.InvalidFunctionCode));
                    }
                }
                else
                {
                    // A function code of zero or below is rejected the same way as an unknown one.
                    throw new Exception(GenericHandler.GetResourceValue(GiftCardResource.InvalidFunctionCode));
                }

                // This returns the handler's or error builder's response, or null when a case's
                // guards stopped it before either ran.
                return objResult;
            }
            catch (Exception ex)
            {
                // The exception is logged twice, through WriteLog and through ErrorLogging. The
                // caller gets response code 05 with the resource error message instead of the
                // exception text.
                WriteLog("Error into gift card load balance: " + ex);
                ErrorLogging.LogError(ex);
                objResult = ErrorFormatResponse("05", GenericHandler.GetResourceValue(GiftCardResource.ErrorResponseMsg));
                return objResult;
            }
        }
        #endregion
        #endregion
    }
}
