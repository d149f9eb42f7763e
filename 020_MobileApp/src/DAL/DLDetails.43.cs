/*
 * Handles several mobile-merchant tasks against the app's entity context and outside services. An
 * ACH send-money request is built from the incoming request, the merchant's stored profile and app
 * settings, and its reply is saved to MobileACHSendMoneyDetails. On approval, the merchant gets an
 * email in Spanish or English and a text message. Account numbers are masked before they reach
 * logs or messages. A bin lookup maps a card's indicator to credit or debit, gift-card image URLs
 * fall back to defaults when files are missing, and decrypted EMV data is scanned tag by tag.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;
using MobileApp.Model;
using MobileApp;
using MobileApp.Utility;
using System.Data;
using System.Data.Entity;
using System.Xml.XPath;
using System.Data.Entity.Validation;
using System.Web;
using System.Text.RegularExpressions;
using ACHProfitStar;
using TwilioMessageServices.BusinessLayer;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using DigitalGiftCard;
using System.Data.Entity.Infrastructure;
using ClosedXML.Excel;
using System.Web.UI;
using System.Web.UI.WebControls;
using ElvaDor.Utility;
using System.Text.RegularExpressions;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Drawing.Imaging;
using GiactServices;
using EmailRequest = MobileApp.Model.EmailRequest;
namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Sends money out over ACH for the merchant and returns a status object. A row is stored
        /// for every reply received, approved or not, but email and text go out only on approval.
        /// Any exception yields Failed with the ACHPaymentFailed text in the resolved language. If
        /// the failure came before the language was found, that language is empty.
        /// </summary>
        public ACHInvoiceResponse ProcessMobileACHRequst(MobileACHRequest objMobileACHRequest, String header)
        {
            ACHInvoiceResponse objinvoice = new ACHInvoiceResponse();
            ACHRequest objACHRequest = new ACHRequest();
            MerchantInfo objmerchant = new MerchantInfo();
            ACHResponse objACHResponse = new ACHResponse();
            MobileACHSendMoneyDetails objachsummary = new MobileACHSendMoneyDetails();
            EmailRequest objemail = new EmailRequest();
            SendMessageDetail objSendMessageDetail = new SendMessageDetail();
            String lang = String.Empty;
            string emailmessage = string.Empty;
            string subject = String.Empty;
            string emailBody = String.Empty;
            string loggedInUserEmail = string.Empty;
            JavaScriptSerializer requestSerializer = new JavaScriptSerializer();
            // Round-trips the request through the serializer into a dictionary, so sensitive
            // fields can be overwritten for the log without touching the request object itself.
            Dictionary<string, object> requestLog = requestSerializer.Deserialize<Dictionary<string, object>>(requestSerializer.Serialize(objMobileACHRequest));
            if (requestLog != null)
            {
                if (requestLog.ContainsKey("AccountNumber"))
                {
                    // Only the last four characters stay visible in the log, so 123456789 is
                    // logged as *****6789.
                    requestLog["AccountNumber"] = MaskAccountNumber(Convert.ToString(objMobileACHRequest.AccountNumber));
                }
                if (requestLog.ContainsKey("RoutingNumber"))
                {
                    requestLog["RoutingNumber"] = MaskAccountNumber(Convert.ToString(objMobileACHRequest.RoutingNumber));
                }
            }
            ErrorLogging.LogInfo("ProcessMobileAchRequest Request:" + requestSerializer.Serialize(requestLog));
            try
            {
                using (MobileApp_Entities objmobile_entity = new MobileApp_Entities())
                {
                    // A main user's own id goes on the ACH request. For a sub-user, the request's
                    // UserId is replaced by the parent's id, so the merchant profile read below is
                    // the parent's. If no MobileUserDetails row matches, the lookup throws and the
                    // catch returns Failed.
                    if (!objMobileACHRequest.IsSubUser)
                    {
                        objACHRequest.UserID = objMobileACHRequest.UserId;
                    }
                    else
                    {
                        int SubUserId = Convert.ToInt32(objmobile_entity.MobileUserDetails.Where(x => x.SubUserId == objMobileACHRequest.UserId).FirstOrDefault().Parent_UserId);
                        objMobileACHRequest.UserId = SubUserId;
                    }

                    // The language comes from the logged-in name and parent id. When no row is
                    // found, lang stays empty, and that empty value is what the resource lookups
                    // and the MX check receive.
                    usp_MultipleMobileMerchantIdByEmailId_Result muliplemobilemerchant = objmobile_entity.usp_MultipleMobileMerchantIdByEmailId(objMobileACHRequest.LoggedInUserName, objMobileACHRequest.ParentUserId).FirstOrDefault();

                    if (!object.Equals(muliplemobilemerchant, null))
                    {
                        lang = GetUserLanguage(Convert.ToInt32(muliplemobilemerchant.UserId), Convert.ToBoolean(muliplemobilemerchant.IsSubUser));
                    }
                    // Reads the merchant profile for the possibly replaced user id. Null receipt
                    // header and footer texts become empty strings. With no rows, objmerchant is
                    // null, the name reads below throw, and the catch returns Failed.
                    List<usp_MobileMerchantInfoByUserId_Result1> uspmerchant = objmobile_entity.usp_MobileMerchantInfoByUserId(Convert.ToInt32(objMobileACHRequest.UserId), false).ToList();
                    objmerchant = uspmerchant.Select(x => new MerchantInfo
                    {
                        Address = x.Address,
                        AlternateEmailId = x.AlternateEmailId,
                        EmailId = x.EmailId,
                        CountryCode = x.UpdatedCountryCode,
                        FirstName = x.FirstName,
                        LastName = x.LastName,
                        UserFullName = x.UserFullName,
                        TerminalId = x.TerminalId,
                        MerchantId = x.MerchantId,
                        IsNotification = Convert.ToBoolean(x.IsNotification),
                        MerchantName = x.MerchantName,
                        PhoneNumber = x.PhoneNumber,
                        SaleTax = x.SaleTax,
                        MunicipalTax = x.MunicipalTaxs,
                        ServiceTax = x.ServiceTax,
                        ReduceStateTax = Convert.ToDouble(x.ReducedStateTax),
                        IsTaxesEnables = x.IsTaxesEnables,
                        IsCustomerInformationEnable = Convert.ToBoolean(x.IsCustomerInformationEnable),
                        RcCustomerHeaderText = x.RcCustomHeaderText == null ? String.Empty : x.RcCustomHeaderText,
                        RcCustomerFooterText = x.RcCustomFooterText == null ? String.Empty : x.RcCustomFooterText,
                    }).FirstOrDefault();

                    // Fields not taken from the request or the merchant profile come from fixed
                    // app settings keys. A missing key gives null, ToString throws, and the call
                    // ends as Failed.
                    objACHRequest.TERMINAL_ID = String.Empty; ;
                    objACHRequest.ACCOUNT_TYPE = objMobileACHRequest.AccountType;
                    objACHRequest.ACCOUNT_NUMBER = objMobileACHRequest.AccountNumber;
                    // The amount text gets a leading minus sign, so an Amount of 25 is sent as
                    // "-25".
                    objACHRequest.CHECK_AMOUNT = "-" + Convert.ToString(objMobileACHRequest.Amount);
                    objACHRequest.ROUTING_NUMBER = objMobileACHRequest.RoutingNumber;
                    objACHRequest.IDENTIFIER = ConfigurationManager.AppSettings["IDENTIFIER"].ToString();
                    objACHRequest.SEC_CODE = ConfigurationManager.AppSettings["SecCode"].ToString();
                    objACHRequest.CHECK_NUMBER = ConfigurationManager.AppSettings["CHECK_NUMBER"].ToString();
                    objACHRequest.CITY = ConfigurationManager.AppSettings["CITY"].ToString();
                    objACHRequest.STATE = ConfigurationManager.AppSettings["STATE"].ToString();
                    objACHRequest.PHONE_NUMBER = ConfigurationManager.AppSettings["PHONE_NUMBER"].ToString();
                    objACHRequest.ZIP = ConfigurationManager.AppSettings["ZIP"].ToString();
                    objACHRequest.COURTESY_CARD_ID = String.Empty;
                    objACHRequest.COMPANY_NAME = ConfigurationManager.AppSettings["CompanyName"].ToString();
                    objACHRequest.ADDRESS1 = ConfigurationManager.AppSettings["ADDRESS1"].ToString();
                    objACHRequest.ADDRESS2 = ConfigurationManager.AppSettings["ADDRESS2"].ToString();
                    objACHRequest.DL_NUMBER = String.Empty;
                    objACHRequest.FIRST_NAME = objmerchant.FirstName;
                    objACHRequest.LAST_NAME = objmerchant.LastName;

                    // The reply's ResultId and Result feed both the stored row and the approval
                    // check below.
                    objACHResponse = GenericHandler.SendACHServer(objACHRequest, header);

                    objachsummary.AccountNumber = objACHRequest.ACCOUNT_NUMBER;
                    objachsummary.RoutingNumber = objACHRequest.ROUTING_NUMBER;
                    objachsummary.RequestId = objACHResponse.ResultId;
                    objachsummary.CreatedBy = objMobileACHRequest.LoggedInUserName;
                    objachsummary.CreatedDate = DateTime.UtcNow;
                    // Invoice and receipt numbers come from Get6Digits. The receipt takes 9
                    // characters starting at index 2 of two joined calls, so the joined text must
                    // be at least 11 characters long.
                    objachsummary.InvoiceNumber = Get6Digits();
                    objachsummary.ReceiptNumber = (Get6Digits() + Get6Digits()).Substring(2, 9);
                    objachsummary.Amount = Convert.ToDecimal(objMobileACHRequest.Amount);
                    objachsummary.PaymentStatus = objACHResponse.Result.ToString();
                    // The row is saved before the result is inspected, so declined requests are
                    // recorded with their status too.
                    objmobile_entity.MobileACHSendMoneyDetails.Add(objachsummary);
                    objmobile_entity.SaveChanges();

                    // Approval is matched case-insensitively against the text of Result. Any other
                    // value takes the Failed branch and notifies no one.
                    if (objACHResponse.Result.ToString().ToLower().Equals("approval"))
                    {
                        // The email and text messages carry the masked account number but the full
                        // routing number.
                        string maskedAccountNumber = MaskAccountNumber(Convert.ToString(objMobileACHRequest.AccountNumber));
                        // "MX" in any case selects the Spanish email body and subject. The text
                        // message stays in English in both branches.
                        if (lang.ToUpper().Equals("MX"))
                        {
                            emailmessage = " Hello " + objmerchant.FirstName + " " + objmerchant.LastName + ",\n You have sent money through ACH Payment. Account number is " + maskedAccountNumber
                                               + " Routing number is " + objMobileACHRequest.RoutingNumber + " with Amount $" + objMobileACHRequest.Amount.ToString()
                                               + ". Invoice Number: " + objachsummary.InvoiceNumber + " and Request Id: " + objACHResponse.ResultId;
                            emailBody = "<html><body><br> Hola " + objmerchant.FirstName + " " + objmerchant.LastName + ", <br/> Has enviado dinero a través de Pago ACH. Número de cuenta es " + maskedAccountNumber
                                           + " El número de ruta es " + objMobileACHRequest.RoutingNumber + " con Monto $" + objMobileACHRequest.Amount.ToString()
                                           + ". Número de factura:" + objachsummary.InvoiceNumber + " y solicitud de identificación:" + objACHResponse.ResultId + "<br/><br/><br/><br/><br/>Regards<br/>AldaTix Support</p></body></html>";
                            subject = "Dinero pagado a través de ACH.";
                        }
                        else
                        {
                            emailmessage = " Hello " + objmerchant.FirstName + " " + objmerchant.LastName + ",\n You have paid money through ACH Payment. Account number is " + maskedAccountNumber
                                               + " Routing number is " + objMobileACHRequest.RoutingNumber + " with Amount $" + objMobileACHRequest.Amount.ToString()
                                               + ". Invoice Number: " + objachsummary.InvoiceNumber + " and Request Id: " + objACHResponse.ResultId;
                            emailBody = "<html><body><br> Hello " + objmerchant.FirstName + " " + objmerchant.LastName + ", <br/> You have sent money through ACH Payment. Account number is " + maskedAccountNumber
                                           + " Routing number is " + objMobileACHRequest.RoutingNumber + " with Amount $" + objMobileACHRequest.Amount.ToString()
                                           + ". Invoice Number: " + objachsummary.InvoiceNumber + " and Request Id: " + objACHResponse.ResultId + "<br/><br/><br/><br/><br/>Regards<br/>AldaTix Support</p></body></html>";
                            subject = "Paid Money through ACH.";
                        }
                        // Mail settings come from SetEmailConfiguration first, then the body and
                        // subject are filled in over them.
                        objemail = SetEmailConfiguration();
                        objemail.Body = emailBody;
                        objemail.Subject = subject;
                        // With notifications on, a non-empty alternate address wins over the main
                        // one. With them off, the main address is used.
                        if (objmerchant.IsNotification)
                        {
                            objemail.ToEmailId = string.IsNullOrEmpty(objmerchant.AlternateEmailId) ?
                                            objmerchant.EmailId : objmerchant.AlternateEmailId;
                        }
                        else
                        {
                            objemail.ToEmailId = objmerchant.EmailId;
                        }
                        SendEmail(objemail, "ProcessMobileACHRequst  for merchant.", objMobileACHRequest.AppName, objMobileACHRequest.UserId, loggedInUserEmail);

                        // A text message goes only to merchants with a phone number. It carries
                        // the plain-text message, not the HTML body.
                        if (!string.IsNullOrEmpty(objmerchant.PhoneNumber))
                        {
                            objSendMessageDetail.SendTwilioMessage(objmerchant.PhoneNumber, emailmessage);
                        }


                        // Only the approval path writes the response to the info log.
                        objinvoice.Status = GenericHandler.GetResourceValue("Success", lang);
                        objinvoice.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        ErrorLogging.LogInfo("ProcessMobileAchRequest Response:" + new JavaScriptSerializer().Serialize(objinvoice));
                    }
                    else
                    {
                        objinvoice.Status = GenericHandler.GetResourceValue("Failed", lang);
                        objinvoice.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        objinvoice.Message = GenericHandler.GetResourceValue("ACHPaymentFailed", lang);
                    }
                }
            }
            catch (Exception ex)
            {
                objinvoice.Status = GenericHandler.GetResourceValue("Failed", lang);
                objinvoice.StatusCode = MobileAppStaticValue.statusCodeFailed;
                objinvoice.Message = GenericHandler.GetResourceValue("ACHPaymentFailed", lang);
                ErrorLogging.LogError(ex);
            }
            return objinvoice;
        }

        /// <summary>
        /// Keeps the last four characters and stars the rest. Null or empty input gives an empty
        /// string, and four characters or fewer are fully starred, so "1234" becomes "****". Longer
        /// input keeps its tail, so "0012345678" becomes "******5678".
        /// </summary>
        private static string MaskAccountNumber(string accountNumber)
        {
            if (string.IsNullOrEmpty(accountNumber))
                return string.Empty;
            if (accountNumber.Length <= 4)
                return new string('*', accountNumber.Length);
            return new string('*', accountNumber.Length - 4) + accountNumber.Substring(accountNumber.Length - 4);
        }

        /// <summary>
        /// Asks the bin lookup service for a card's type. The result is the Credit or Debit text,
        /// an empty string for an unmatched indicator, or "NA" when the result code is not "1".
        /// </summary>
        public string GetCardTypeFromGlobalBin(String cardNumber, string merchantId, string terminalId, int userId)
        {
            // The request is a query-style string of S-numbered fields, with the card number in
            // S02 and the user, merchant and terminal in the others.
            string globalbinrequest = "S00=113&S01=" + userId + "&S02=" + cardNumber + "&S03=" + merchantId + "&S04=" + terminalId;

            String carddatawithindicator = string.Empty;
            string response = GenericHandler.SendToServer(globalbinrequest, "Globalbin", true);
            // Both branches read the same layout: field 0 holds the result code and field 4 the
            // indicator, each as name=value. A reply with fewer than five fields, or no '=' in
            // those two, throws to the caller.
            if (response.Contains('&'))
            {
                String[] parsedata = response.Split('&');
                String resultcode = parsedata[0].Split('=')[1].ToString();
                String indicator = parsedata[4].Split('=')[1].ToString();
                if (resultcode.Equals("1"))
                {
                    carddatawithindicator = checkCardTypeWithIndicator(indicator.Trim().ToLower());
                }
                else
                {
                    carddatawithindicator = "NA";
                }
            }
            else
            {
                // In this branch, backslashes are stripped from the reply before it is split on
                // '&'.
                String[] pasedata = response.Replace(Regex.Unescape("&"), "&").Replace("\\", "").Split('&');
                String resultcode = pasedata[0].Split('=')[1].ToString();
                String indicator = pasedata[4].Split('=')[1].ToString();
                if (resultcode.Equals("1"))
                {
                    carddatawithindicator = checkCardTypeWithIndicator(indicator.Trim().ToLower());

                }
                else
                {
                    carddatawithindicator = "NA";
                }
            }
            return carddatawithindicator;
        }

        /// <summary>
        /// Compares the lowercased indicator against the lowercased text of each listed indicator
        /// constant. Three constants map to Credit and ten to Debit; anything else returns an empty
        /// string. The bin lookup caller trims and lowercases first, so matching there ignores
        /// case.
        /// </summary>
        public string checkCardTypeWithIndicator(string value)
        {
            string cardType = string.Empty;
            if (value.Equals(MobileAppStaticValue.cardIndicatior_C.ToString().ToLower()) ||
                value.Equals(MobileAppStaticValue.cardIndicatior_R.ToString().ToLower()) || value.Equals(MobileAppStaticValue.cardIndicatior_X.ToString().ToLower()))
            {
                cardType = MobileAppStaticValue.Credit.ToString();
            }
            else if (value.Equals(MobileAppStaticValue.cardIndicatior_E.ToString().ToLower()) || value.Equals(MobileAppStaticValue.cardIndicatior_H.ToString().ToLower()) ||
                    value.Equals(MobileAppStaticValue.cardIndicatior_J.ToString().ToLower()) || value.Equals(MobileAppStaticValue.cardIndicatior_K.ToString().ToLower()) ||
                    value.Equals(MobileAppStaticValue.cardIndicatior_L.ToString().ToLower()) || value.Equals(MobileAppStaticValue.cardIndicatior_M.ToString().ToLower()) ||
                    value.Equals(MobileAppStaticValue.cardIndicatior_N.ToString().ToLower()) || value.Equals(MobileAppStaticValue.cardIndicatior_O.ToString().ToLower()) ||
                    value.Equals(MobileAppStaticValue.cardIndicatior_P.ToString().ToLower()) || value.Equals(MobileAppStaticValue.cardIndicatior_S.ToString().ToLower()))
            {
                cardType = MobileAppStaticValue.Debit.ToString();
            }
            return cardType;

        }

        /// <summary>
        /// Returns the logo and background image URLs for the merchant's gift cards. Sub-users
        /// resolve to their parent's user id, so they get the parent's images.
        /// </summary>
        public DigitalGiftCardImageResponse GetGiftCardMerchantLogoImage(string merchantId, string LoggedInUserName, int ParentUserId)
        {
            DigitalGiftCardImageResponse resizeImageResponse = new DigitalGiftCardImageResponse();
            DigitalGiftCardImageResponseData resizeImageResponseData = new DigitalGiftCardImageResponseData();
            string lang = string.Empty;
            int userId = 0;
            string appSettingBucketName = ConfigurationManager.AppSettings["BucketPath"];
            string appSettingPath = "/Logo";
            try
            {
                using (MobileApp_Entities objmobile_entity = new MobileApp_Entities())
                {
                    var multipleMerchantResult = objmobile_entity.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    // A missing lookup row throws here, and the catch returns the fixed English
                    // "Logo Image Not found" message instead of a resource text.
                    if (multipleMerchantResult.IsSubUser == true)
                    {
                        userId = Convert.ToInt32(multipleMerchantResult.Parent_UserId);
                    }
                    else
                    {
                        userId = Convert.ToInt32(multipleMerchantResult.UserId);
                    }
                    merchantId = multipleMerchantResult.MerchantId;

                    if (!object.Equals(multipleMerchantResult, null))
                    {
                        lang = GetUserLanguage(Convert.ToInt32(multipleMerchantResult.UserId), Convert.ToBoolean(multipleMerchantResult.IsSubUser));
                    }
                    // Reads the image file names from the User table for the resolved id. The URLs
                    // below are built from that row's UserId.
                    var usp_GetGiftCardMerchantLogoImageResponse = objmobile_entity.User.Where(x => x.UserId == userId).Select(x => new DigitalGiftCardImageResponseData
                    {
                        BackgroundImagePath = x.BackgroundImagePath,
                        LogoImagePath = x.LogoImagePath,
                        UserId = x.UserId,
                        MerchantId = x.CreditMerchantID
                    }).FirstOrDefault();

                    if (!object.Equals(usp_GetGiftCardMerchantLogoImageResponse, null))
                    {

                        // Sets the URL layout. The logo is BucketPath + userId + "/Logo/" + file,
                        // and the background is BucketPath + "GiftCard/" + userId + "/GiftCard/" +
                        // file. For user 42 and file a.png, the logo URL ends in "42/Logo/a.png".
                        string path = "GiftCard/" + usp_GetGiftCardMerchantLogoImageResponse.UserId.ToString() + "/GiftCard";
                        resizeImageResponseData.LogoImagePath = appSettingBucketName + usp_GetGiftCardMerchantLogoImageResponse.UserId.ToString() + appSettingPath + "/" + (!string.IsNullOrEmpty(usp_GetGiftCardMerchantLogoImageResponse.LogoImagePath) ? usp_GetGiftCardMerchantLogoImageResponse.LogoImagePath : String.Empty);
                        resizeImageResponseData.BackgroundImagePath = appSettingBucketName + path + "/" + (!string.IsNullOrEmpty(usp_GetGiftCardMerchantLogoImageResponse.BackgroundImagePath) ? usp_GetGiftCardMerchantLogoImageResponse.BackgroundImagePath : String.Empty);
                        // Existence is checked on the bucket key without the BucketPath prefix. If
                        // the file is not there, the logo URL is replaced by the default from
                        // BucketLogoImage.
                        string filePath = usp_GetGiftCardMerchantLogoImageResponse.UserId.ToString() + appSettingPath + "/" + usp_GetGiftCardMerchantLogoImageResponse.LogoImagePath;
                        string bucketName = ConfigurationManager.AppSettings["BucketName"];
                        if (!S3Bucket.Exists(filePath, bucketName))
                        {
                            resizeImageResponseData.LogoImagePath = ConfigurationManager.AppSettings["BucketLogoImage"];
                        }
                        // Applies the same fallback to the background, using the
                        // BucketBackgroundImage setting.
                        string filePaths = path + "/" + usp_GetGiftCardMerchantLogoImageResponse.BackgroundImagePath;
                        if (!S3Bucket.Exists(filePaths, bucketName))
                        {
                            resizeImageResponseData.BackgroundImagePath = ConfigurationManager.AppSettings["BucketBackgroundImage"];
                        }
                        resizeImageResponse.ResponseData = resizeImageResponseData;
                        resizeImageResponse.Status = GenericHandler.GetResourceValue("Success", lang);
                        resizeImageResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess.ToString();
                    }
                    else
                    {
                        resizeImageResponse.Status = GenericHandler.GetResourceValue("Failed", lang);
                        resizeImageResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        resizeImageResponse.Message = GenericHandler.GetResourceValue("LogoImagenotfound", lang);
                    }
                    objmobile_entity.Dispose();
                }
            }
            catch (Exception ex)
            {
                resizeImageResponse.Status = MessageLog.Failed.ToString();
                resizeImageResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                resizeImageResponse.Message = "Logo Image Not found";
                ErrorLogging.LogError(ex);
            }
            return resizeImageResponse;
        }

        /// <summary>
        /// Removes the first tag from the decrypted data, then repeatedly finds and removes further
        /// tags, collecting each removed piece in tagsInformation. The result is the last collected
        /// character when the collected text has odd length, and an empty string otherwise.
        /// Exceptions from the helpers reach the caller.
        /// </summary>
        public string GetEMVContactTagDataFromTlv(String decryptedICData)
        {

            bool isTagExists = false;
            string tagInformation = string.Empty;
            string lrcTagInformation = string.Empty;
            StringBuilder tagsInformation = new StringBuilder();
            string strDecryptedData = string.Empty;
            // The two helpers work as a pair: element 0 of the array is the piece that is removed
            // and collected. The first removal deletes element 1 followed by element 0; later
            // removals delete element 0 alone.
            string tagName = GetTagNameFromIcDecryptedData(decryptedICData, out isTagExists, ref tagInformation);
            string[] tagValueArray = getTagValueWithTagName(decryptedICData, tagName);
            strDecryptedData = decryptedICData;

            string newstrDd = strDecryptedData.Replace(tagValueArray[1] + tagValueArray[0], string.Empty);
            tagsInformation.Append(tagValueArray[0]);

            var strDDLength = newstrDd.Length;
            // strDDLength counts down the characters still to scan. When no tag is found, or
            // removal changes nothing, one leading character is dropped and the count falls by
            // one. Otherwise the count falls by the removed piece's length. Replace removes every
            // occurrence while the count falls by one piece's length, so the string can empty
            // first; the else branch then ends the loop.
            while (strDDLength > 0)
            {
                var decode = newstrDd;
                if (decode.Length > 0)
                {
                    tagName = GetTagNameFromIcDecryptedData(newstrDd, out isTagExists, ref tagInformation);
                    if (isTagExists)
                    {
                        tagValueArray = getTagValueWithTagName(newstrDd, tagName);
                        newstrDd = newstrDd.Replace(tagValueArray[0], string.Empty);
                    }
                    if (decode.Equals(newstrDd))
                    {
                        strDDLength -= 1;
                        newstrDd = newstrDd.Substring(1, newstrDd.Length - 1);
                    }
                    else
                    {
                        strDDLength = strDDLength - (tagValueArray[0].Length);
                        tagsInformation.Append(tagValueArray[0]);
                    }
                }
                else { strDDLength = 0; }
            }
            // With 7 collected characters, the 7th is returned. An even length leaves the result
            // empty.
            if (tagsInformation.Length % 2 == 1)
                lrcTagInformation = tagsInformation.ToString().Substring(tagsInformation.Length - 1, 1);

            return lrcTagInformation.ToString();
        }

        /// <summary>
        /// Runs the same scan as the contact version. Here any exception is logged, and the result
        /// collected so far, usually empty, is returned.
        /// </summary>
        public string GetEMVContactLessTagDataFromTlv(String decryptedICData)
        {
            bool isTagExists = false;
            StringBuilder tagsInformation = new StringBuilder();
            string tagInformation = string.Empty;
            string lrcTagInformation = string.Empty;
            try
            {
                // Only the length of the decrypted data is logged, never its content, and null is
                // logged as 0.
                ErrorLogging.LogInfo("GetEMVContactLessTagDataFromTlv Decrypted data length " + (decryptedICData == null ? 0 : decryptedICData.Length));
                string strDecryptedData = string.Empty;
                //Get the TLV Tag from encrypted string
                string tagName = GetTagNameFromIcDecryptedData(decryptedICData, out isTagExists, ref tagInformation);
                //Get the tag and length from Decrypted Data
                string[] tagValueArray = getTagValueWithTagName(decryptedICData, tagName);
                strDecryptedData = decryptedICData;

                //check the new string after replacing tag and length
                string newstrDd = strDecryptedData.Replace(tagValueArray[1] + tagValueArray[0], string.Empty);
                tagsInformation.Append(tagValueArray[0]);

                var strDDLength = newstrDd.Length;
                while (strDDLength > 0)
                {
                    var decode = newstrDd;
                    if (decode.Length > 0)
                    {
                        tagName = GetTagNameFromIcDecryptedData(newstrDd, out isTagExists, ref tagInformation);
                        if (isTagExists)
                        {
                            tagValueArray = getTagValueWithTagName(newstrDd, tagName);
                            newstrDd = newstrDd.Replace(tagValueArray[0], string.Empty);
                        }
                        if (decode.Equals(newstrDd))
                        {
                            strDDLength -= 1;
                            newstrDd = newstrDd.Substring(1, newstrDd.Length - 1);
                        }
                        else
                        {
                            strDDLength = strDDLength - (tagValueArray[0].Length);
                            tagsInformation.Append(tagValueArray[0]);
                        }
                    }
                    else { strDDLength = 0; }
                }
                if (tagsInformation.Length % 2 == 1)
                    lrcTagInformation = tagsInformation.ToString().Substring(tagsInformation.Length - 1, 1);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogInfo("GetEMVContactLessTagDataFromTlv Method Exception:");
                ErrorLogging.LogError(ex);
            }
            return lrcTagInformation.ToString();

        }
    }



}
