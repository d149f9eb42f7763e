/*
 * Exposes a set of gateway service operations. Most of them follow one pattern: log the method
 * name and the request serialized with JavaScriptSerializer, hand the request to a business-layer
 * object, log the result, and on any exception log it and return the response object they already
 * hold instead of throwing. CNPTransaction does more. It validates a card-not-present request and
 * folds discount, tip and surcharge into the amount. It then builds an ampersand-joined S00 to S77
 * field string from keyed card data or from a decrypted Google Pay or Apple Pay token, checks a
 * token before sending the string through ECommerceHandleRequest, and maps the reply's status,
 * message and surcharge fields back. Every operation creates its own business objects on each
 * call.
 */
using ECommerce.Business;
using ParadigmGateway.Business;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web.Script.Serialization;
using MobileApp.Model;
using MobileApp.Business;
using EMVRetail.TransactionBuilder;
using System.Reflection;
using System.Configuration;
using GiftCardTransaction.Model;
using GiftCardTransaction.Business;
using AdditionalAPI.BAL;
using AdditionalAPI.Model;
using System.ComponentModel.DataAnnotations;
using PayeezyTransaction.Model;
using Newtonsoft.Json;
using GooglePay.PaymentDataCryptography;
using System.Security.Cryptography;
using System.ServiceModel.Activation;

namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {
        /// <summary>
        /// Processes a card-not-present sale. ResponseMessage is set only when validation fails,
        /// and StatusCode, StatusMessage, SurchargeAmount and Status are set only when the first
        /// field of the gateway reply carries a value. The request object is changed along the way:
        /// DiscountAmount, SurchargeFlag, SurchargePercentage, SurchargeAmount, TransactionAmount
        /// and UserID are overwritten, and for wallets so are CardNumber, ExpiryDate, AuthMethod or
        /// Cavv. Callers should not reuse it expecting the values they sent.
        /// </summary>
        public EcommThreeDsecureTransactionResponse CNPTransaction(EcommThreeDsecureTransactionRequest objThreeDRequest)
        {
            string outData = string.Empty;
            EcommThreeDsecureTransactionResponse oResponse = new EcommThreeDsecureTransactionResponse();

            // Runs the request's data-annotation attributes. validateAllProperties true makes it
            // check every attribute, such as ranges and lengths, not only Required. Properties
            // that are themselves objects are not validated recursively.
            var context = new ValidationContext(objThreeDRequest, serviceProvider: null, items: null);
            var validationResults = new List<ValidationResult>();
            bool isValid = Validator.TryValidateObject(objThreeDRequest, context, validationResults, validateAllProperties: true);

            // Only the first error message is reported, because the loop returns on its first
            // pass. Status and StatusCode stay unset in that response.
            if (!isValid)
            {
                foreach (var validationResult in validationResults)
                {
                    oResponse.ResponseMessage = validationResult.ErrorMessage;
                    return oResponse;
                }
            }
            
            // The discount is one percent of the amount as received, before tip and surcharge are
            // added. For example, TransactionAmount 200.00 gives DiscountAmount 2.00.
            if(objThreeDRequest.IsDiscount)
            {
                objThreeDRequest.DiscountAmount = (objThreeDRequest.TransactionAmount * Convert.ToDecimal(1))/100;
            }
            else
            {
                objThreeDRequest.DiscountAmount = 0.00M;
            }
            // The tip is added after the discount is computed, so the discount never includes the
            // tip. Continuing the example, TipAmount 10.00 makes the amount 210.00.
            if(objThreeDRequest.IsTips)
            {
                objThreeDRequest.TransactionAmount = objThreeDRequest.TransactionAmount + objThreeDRequest.TipAmount;
            }
            // The boolean from CheckNoSurchargeZipcode, based on zip code, card number, country
            // and state, becomes SurchargeFlag. When IsSurcharge is false the flag is forced off,
            // whatever the caller sent.
            if (objThreeDRequest.IsSurcharge)
            {
                objThreeDRequest.SurchargeFlag = CheckNoSurchargeZipcode(objThreeDRequest.ZipCode, objThreeDRequest.CardNumber, objThreeDRequest.CountryCode, objThreeDRequest.StateCode);
            }
            else
            {
                objThreeDRequest.SurchargeFlag = false;
            }
            
            // A surcharge is computed only for a flagged request whose CardType is "credit" in any
            // letter case.
            if (objThreeDRequest.SurchargeFlag)
            {
                if (objThreeDRequest.CardType.ToLower() == "credit")
                {
                    objThreeDRequest.SurchargePercentage = Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["SurchargePercentage"]);
                    // Divides the percentage by 100, multiplies by the amount and rounds to two
                    // decimals with Math.Round's default banker's rounding. GetValueOrDefault
                    // turns a null product into 0. With a setting of 3 the example gives 0.03 ×
                    // 210.00 = 6.30.
                    objThreeDRequest.SurchargeAmount = Math.Round(((objThreeDRequest.SurchargePercentage / 100) * Convert.ToDouble(objThreeDRequest.TransactionAmount)).GetValueOrDefault(), 2);
                    // Adds the surcharge and subtracts the discount in one step: 210.00 + 6.30 −
                    // 2.00 = 214.30, which is the amount sent in S02.
                    objThreeDRequest.TransactionAmount = (objThreeDRequest.TransactionAmount + Convert.ToDecimal(objThreeDRequest.SurchargeAmount))- objThreeDRequest.DiscountAmount;
                }
            }
            else
            {
                // Without a surcharge only the discount is removed: 210.00 − 2.00 = 208.00.
                objThreeDRequest.TransactionAmount = objThreeDRequest.TransactionAmount - objThreeDRequest.DiscountAmount;
            }

            // Reads ExpiryDate as two two-character halves around position 2 and swaps them, so
            // "AB/CD" becomes "CDAB". This runs before the wallet branch, so wallet requests also
            // need an ExpiryDate of at least five characters, or Substring throws
            // ArgumentOutOfRangeException before the try block.
            string myb = objThreeDRequest.ExpiryDate.Substring(0, 2);
            string myy = objThreeDRequest.ExpiryDate.Substring(3, 2);
            string mmyy = myy + myb;

            // Every branch below fills this builder with fields S00 through S77 in order. S00 to
            // S36 are each followed by '&' and S37 onward are each preceded by it, so the string
            // splits into 78 parts. Values are appended as they are, without any encoding.
            StringBuilder sb = new StringBuilder();


            // Wallet requests replace the caller's card data with data decrypted from the wallet
            // token before the field string is built. The Google and Apple variants differ in
            // where S04 comes from and in S57, S58, S65 and S76.
            if (objThreeDRequest.IsWallet)
            {

                if (objThreeDRequest.IsGoogle)
                {
                    string request = string.Empty;
                    request = objThreeDRequest.GooglePayToken;
                    ECommerce.Business.GooglePayDecryptedToken token = new GooglePayDecryptedToken();
                    // GetDecryptGooglePaymentToken turns the raw token string into a decrypted
                    // token whose paymentMethodDetails supply the PAN, expiry and auth method. The
                    // empty object created on the line above is replaced. This call is outside the
                    // try block, so a decryption failure reaches the service caller rather than
                    // becoming a declined response.
                    token = GetDecryptGooglePaymentToken(request);


                    objThreeDRequest.CardNumber = token.paymentMethodDetails.pan;
                    // Takes the year from its third character onward and appends the month. A
                    // four-digit year and a two-digit month therefore give the same
                    // year-then-month order that the keyed branch produces in mmyy.
                    objThreeDRequest.ExpiryDate = token.paymentMethodDetails.expirationYear.Substring(2) + token.paymentMethodDetails.expirationMonth; 
                    objThreeDRequest.AuthMethod = token.paymentMethodDetails.authMethod;

                    // In the Google branch S01 is always 0, unlike the keyed branch, which may
                    // send a user id. S02 already includes the tip, surcharge and discount
                    // adjustments, and decimal.ToString formats it with the server's current
                    // culture.
                    sb.Append("S00=102&");
                    sb.Append("S01=0&");
                    sb.Append("S02=" + objThreeDRequest.TransactionAmount.ToString() + "&");
                    sb.Append("S03=" + objThreeDRequest.CardNumber + "&");
                    sb.Append("S04=" + objThreeDRequest.ExpiryDate + "&");
                    // S05 here, and S36 further down, are "Credit" in every branch, whatever
                    // CardType says.
                    sb.Append("S05=" + "Credit" + "&");
                    sb.Append("S06=" + objThreeDRequest.CardCVV + "&");
                    sb.Append("S07=" + "" + "&");
                    sb.Append("S08=" + "" + "&");
                    sb.Append("S09=" + "1" + "&");
                    sb.Append("S10=" + objThreeDRequest.ZipCode + "&");
                    sb.Append("S11=" + (objThreeDRequest.StreetAddress).Replace(Environment.NewLine, "") + "&");
                    sb.Append("S12=" + "" + "&");
                    sb.Append("S13=" + "" + "&");
                    sb.Append("S14=" + "" + "&");
                    sb.Append("S15=" + "" + "&");
                    sb.Append("S16=" + objThreeDRequest.InvoiceNumber + "&");
                    sb.Append("S17=" + objThreeDRequest.FirstName + "&");
                    sb.Append("S18=" + objThreeDRequest.LastName + "&");
                    sb.Append("S19=" + objThreeDRequest.EMailId + "&");
                    sb.Append("S20=" + "" + "&");
                    sb.Append("S21=" + "" + "&");
                    sb.Append("S22=" + "" + "&");
                    sb.Append("S23=" + objThreeDRequest.RecurringType + "&");
                    sb.Append("S24=" + "" + "&");
                    sb.Append("S25=" + "" + "&");
                    sb.Append("S26=" + "" + "&");
                    sb.Append("S27=" + "" + "&");
                    sb.Append("S28=" + "" + "&");
                    sb.Append("S29=" + "" + "&");
                    sb.Append("S30=" + "" + "&");
                    sb.Append("S31=" + "" + "&");
                    sb.Append("S32=" + objThreeDRequest.MerchantId + "&");
                    sb.Append("S33=" + objThreeDRequest.TerminalId + "&");
                    sb.Append("S34=" + "" + "&");
                    sb.Append("S35=" + "" + "&");
                    sb.Append("S36=" + "Credit" + "&");
                    sb.Append("S37=" + "");
                    // S38 is "Keyed" in all three branches, the wallet ones included.
                    sb.Append("&S38=" + "Keyed");
                    sb.Append("&S39=" + "");
                    // Writes S40 to S43 as four empty fields in one append.
                    sb.Append("&S40=&S41=&S42=&S43=");
                    sb.Append("&S44=" + "");
                    sb.Append("&S45=" + "");
                    sb.Append("&S46=" + "");
                    sb.Append("&S47=" + "");
                    // S48 to S54 carry the request's own Cavv, Eci, UCAF, Xid, Indicator, Version
                    // and directory server transaction id. In the Google branch none of them come
                    // from the decrypted token.
                    sb.Append("&S48=" + objThreeDRequest.Cavv);
                    sb.Append("&S49=" + objThreeDRequest.Eci);
                    sb.Append("&S50=" + objThreeDRequest.UCAF);
                    sb.Append("&S51=" + objThreeDRequest.Xid);
                    sb.Append("&S52=" + objThreeDRequest.Indicator);
                    sb.Append("&S53=" + objThreeDRequest.Version);
                    sb.Append("&S54=" + objThreeDRequest.directoryServerTransactionId);
                    sb.Append("&S55=" + "");
                    sb.Append("&S56=" + "");
                    sb.Append("&S57=" + objThreeDRequest.IsLevel2);
                    sb.Append("&S58=" + objThreeDRequest.PurchaseIdentifier.ToString());
                    sb.Append("&S59=" + "");
                    sb.Append("&S60=" + "");
                    sb.Append("&S61=" + "");
                    sb.Append("&S62=" + "");
                    sb.Append("&S63=" + "");
                    sb.Append("&S64=" + "");
                    // S65 is "4" in this branch and "1" in the Apple branch; the keyed branch
                    // leaves it empty.
                    sb.Append("&S65=" + "4");
                    sb.Append("&S66=" + "");
                    sb.Append("&S67=" + "");
                    sb.Append("&S68=" + "");
                    sb.Append("&S69=" + "");
                    sb.Append("&S70=" + "");
                    sb.Append("&S71=" + "");
                    sb.Append("&S72=" + "");
                    sb.Append("&S73=" + "");
                    sb.Append("&S74=" + objThreeDRequest.IsSubsequentRecurring);
                    sb.Append("&S75=" + "Wallet");
                    // S76 is "0" only when the decrypted auth method is exactly CRYPTOGRAM_3DS.
                    // Any other value, including null, gives "1".
                    sb.Append("&S76=" + (objThreeDRequest.AuthMethod == "CRYPTOGRAM_3DS" ? "0" : "1"));
                    sb.Append("&S77=");
                }
                else
                {

                    // In the Apple branch, the request's ApplePayToken is wrapped in an
                    // ApplePayDeviceRequest and decrypted by DecryptApplePaymentToken. As with
                    // Google, this happens outside the try block.
                    ApplePayDeviceRequest applePayDeviceRequest = new ApplePayDeviceRequest();
                    applePayDeviceRequest.token = objThreeDRequest.ApplePayToken;


                    AppleDecryptedPayment decryptPayment = DecryptApplePaymentToken(applePayDeviceRequest);

                    objThreeDRequest.CardNumber = decryptPayment.ApplicationPrimaryAccountNumber;
                    // Keeps the first four characters of the decrypted expiration date for S04.
                    objThreeDRequest.ExpiryDate = decryptPayment.ApplicationExpirationDate.Substring(0, 4);
                    // The decrypted online payment cryptogram replaces any Cavv the caller
                    // supplied and is sent in S48.
                    objThreeDRequest.Cavv = decryptPayment.PaymentData.OnlinePaymentCryptogram;

                    sb.Append("S00=102&");
                    sb.Append("S01=0&");
                    sb.Append("S02=" + objThreeDRequest.TransactionAmount.ToString() + "&");
                    sb.Append("S03=" + objThreeDRequest.CardNumber + "&");
                    sb.Append("S04=" + objThreeDRequest.ExpiryDate + "&");
                    sb.Append("S05=" + "Credit" + "&");
                    sb.Append("S06=" + objThreeDRequest.CardCVV + "&");
                    sb.Append("S07=" + "" + "&");
                    sb.Append("S08=" + "" + "&");
                    sb.Append("S09=" + "1" + "&");
                    sb.Append("S10=" + objThreeDRequest.ZipCode + "&");
                    sb.Append("S11=" + (objThreeDRequest.StreetAddress).Replace(Environment.NewLine, "") + "&");
                    sb.Append("S12=" + "" + "&");
                    sb.Append("S13=" + "" + "&");
                    sb.Append("S14=" + "" + "&");
                    sb.Append("S15=" + "" + "&");
                    sb.Append("S16=" + objThreeDRequest.InvoiceNumber + "&");
                    sb.Append("S17=" + objThreeDRequest.FirstName + "&");
                    sb.Append("S18=" + objThreeDRequest.LastName + "&");
                    sb.Append("S19=" + objThreeDRequest.EMailId + "&");
                    sb.Append("S20=" + "" + "&");
                    sb.Append("S21=" + "" + "&");
                    sb.Append("S22=" + "" + "&");
                    sb.Append("S23=" + objThreeDRequest.RecurringType + "&");
                    sb.Append("S24=" + "" + "&");
                    sb.Append("S25=" + "" + "&");
                    sb.Append("S26=" + "" + "&");
                    sb.Append("S27=" + "" + "&");
                    sb.Append("S28=" + "" + "&");
                    sb.Append("S29=" + "" + "&");
                    sb.Append("S30=" + "" + "&");
                    sb.Append("S31=" + "" + "&");
                    sb.Append("S32=" + objThreeDRequest.MerchantId + "&");
                    sb.Append("S33=" + objThreeDRequest.TerminalId + "&");
                    sb.Append("S34=" + "" + "&");
                    sb.Append("S35=" + "" + "&");
                    sb.Append("S36=" + "Credit" + "&");
                    sb.Append("S37=" + "");
                    sb.Append("&S38=" + "Keyed");
                    sb.Append("&S39=" + "");
                    sb.Append("&S40=&S41=&S42=&S43=");
                    sb.Append("&S44=" + "");
                    sb.Append("&S45=" + "");
                    sb.Append("&S46=" + "");
                    sb.Append("&S47=" + "");
                    sb.Append("&S48=" + objThreeDRequest.Cavv);
                    sb.Append("&S49=" + objThreeDRequest.Eci);
                    sb.Append("&S50=" + objThreeDRequest.UCAF);
                    sb.Append("&S51=" + objThreeDRequest.Xid);
                    sb.Append("&S52=" + objThreeDRequest.Indicator);
                    sb.Append("&S53=" + objThreeDRequest.Version);
                    sb.Append("&S54=" + objThreeDRequest.directoryServerTransactionId);
                    sb.Append("&S55=" + "");
                    sb.Append("&S56=" + "");
                    // Unlike the Google branch, S57 and S58 are left empty here.
                    sb.Append("&S57=" + "");
                    sb.Append("&S58=" + "");
                    sb.Append("&S59=" + "");
                    sb.Append("&S60=" + "");
                    sb.Append("&S61=" + "");
                    sb.Append("&S62=" + "");
                    sb.Append("&S63=" + "");
                    sb.Append("&S64=" + "");
                    sb.Append("&S65=" + "1");
                    sb.Append("&S66=" + "");
                    sb.Append("&S67=" + "");
                    sb.Append("&S68=" + "");
                    sb.Append("&S69=" + "");
                    sb.Append("&S70=" + "");
                    sb.Append("&S71=" + "");
                    sb.Append("&S72=" + "");
                    sb.Append("&S73=" + "");
                    sb.Append("&S74=" + objThreeDRequest.IsSubsequentRecurring);
                    sb.Append("&S75=" + "Wallet");
                    sb.Append("&S76=" + "");
                    sb.Append("&S77=" + "");
                }
            }

            else
            {
                // In the keyed branch, the card number and CVV come straight from the request and
                // the expiry is the swapped mmyy value.
                sb.Append("S00=102&");
                // GetUserID is called with the merchant, the terminal and "Ecom". Its result is
                // stored on the request and sent in S01 only when positive; otherwise S01 is 0.
                objThreeDRequest.UserID = GetUserID(objThreeDRequest.MerchantId, objThreeDRequest.TerminalId, "Ecom");
                if (objThreeDRequest.UserID > 0)
                {
                    sb.Append("S01=" + objThreeDRequest.UserID + "&");
                }
                else
                {
                    sb.Append("S01=0&");
                }

                sb.Append("S02=" + objThreeDRequest.TransactionAmount.ToString() + "&");
                sb.Append("S03=" + objThreeDRequest.CardNumber + "&");
                // Uses mmyy from above rather than ExpiryDate, so keyed requests always send the
                // swapped form.
                sb.Append("S04=" + mmyy + "&");
                sb.Append("S05=" + "Credit" + "&");
                sb.Append("S06=" + objThreeDRequest.CardCVV + "&");
                sb.Append("S07=" + "" + "&");
                // A SystemTrace of zero or less sends an empty S08.
                if (objThreeDRequest.SystemTrace > 0)
                {
                    sb.Append("S08=" + objThreeDRequest.SystemTrace + "&");
                }
                else
                {
                    sb.Append("S08=" + "" + "&");
                }

                // A MessageType that is not positive defaults to 1, the same fixed value the
                // wallet branches send.
                if (objThreeDRequest.MessageType > 0)
                {
                    sb.Append("S09=" + objThreeDRequest.MessageType + "&");
                }
                else
                {
                    sb.Append("S09=" + "1" + "&");
                }
                sb.Append("S10=" + objThreeDRequest.ZipCode + "&");
                // Environment.NewLine sequences are removed from StreetAddress; other characters
                // are kept. A null StreetAddress makes Replace throw here.
                sb.Append("S11=" + (objThreeDRequest.StreetAddress).Replace(Environment.NewLine, "") + "&");
                sb.Append("S12=" + "" + "&");
                sb.Append("S13=" + "" + "&");
                sb.Append("S14=" + "" + "&");
                sb.Append("S15=" + "" + "&");
                sb.Append("S16=" + objThreeDRequest.InvoiceNumber + "&");
                sb.Append("S17=" + objThreeDRequest.FirstName + "&");
                sb.Append("S18=" + objThreeDRequest.LastName + "&");
                sb.Append("S19=" + objThreeDRequest.EMailId + "&");
                sb.Append("S20=" + "" + "&");
                sb.Append("S21=" + "" + "&");
                sb.Append("S22=" + "" + "&");
                sb.Append("S23=" + objThreeDRequest.RecurringType + "&");
                sb.Append("S24=" + "" + "&");
                sb.Append("S25=" + "" + "&");
                sb.Append("S26=" + "" + "&");
                sb.Append("S27=" + "" + "&");
                sb.Append("S28=" + "" + "&");
                sb.Append("S29=" + "" + "&");
                sb.Append("S30=" + "" + "&");
                sb.Append("S31=" + "" + "&");
                sb.Append("S32=" + objThreeDRequest.MerchantId + "&");
                sb.Append("S33=" + objThreeDRequest.TerminalId + "&");
                sb.Append("S34=" + "" + "&");
                sb.Append("S35=" + "" + "&");
                sb.Append("S36=" + "Credit" + "&");
                sb.Append("S37=" + "");
                sb.Append("&S38=" + "Keyed");
                sb.Append("&S39=" + "");
                sb.Append("&S40=&S41=&S42=&S43=");
                sb.Append("&S44=" + "");
                sb.Append("&S45=" + "");
                sb.Append("&S46=" + "");
                sb.Append("&S47=" + "");
                sb.Append("&S48=" + objThreeDRequest.Cavv);
                sb.Append("&S49=" + objThreeDRequest.Eci);
                sb.Append("&S50=" + objThreeDRequest.UCAF);
                sb.Append("&S51=" + objThreeDRequest.Xid);
                sb.Append("&S52=" + objThreeDRequest.Indicator);
                sb.Append("&S53=" + objThreeDRequest.Version);
                sb.Append("&S54=" + objThreeDRequest.directoryServerTransactionId);
                sb.Append("&S55=" + "");
                sb.Append("&S56=" + "");
                sb.Append("&S57=" + objThreeDRequest.IsLevel2);
                sb.Append("&S58=" + objThreeDRequest.PurchaseIdentifier.ToString());
                sb.Append("&S59=" + "");
                sb.Append("&S60=" + "");
                sb.Append("&S61=" + "");
                sb.Append("&S62=" + "");
                sb.Append("&S63=" + "");
                sb.Append("&S64=" + "");
                sb.Append("&S65=" + "");
                // S66 and S67 are filled only when a surcharge was applied above, meaning the flag
                // is set and the card is credit: S66 is "D" and S67 is the configured percentage,
                // for example 3. Every other case sends both empty, and the wallet branches never
                // fill them.
                if (objThreeDRequest.SurchargeFlag)
                {
                    if (objThreeDRequest.CardType.ToLower() == "credit")
                    {
                        sb.Append("&S66=" + "D");
                        sb.Append("&S67=" + objThreeDRequest.SurchargePercentage);
                    }
                    else
                    {
                        sb.Append("&S66=" + "");
                        sb.Append("&S67=" + "");
                    }
                }
                else
                {
                    sb.Append("&S66=" + "");
                    sb.Append("&S67=" + "");
                }
                sb.Append("&S68=" + "");
                sb.Append("&S69=" + "");
                sb.Append("&S70=" + "");
                sb.Append("&S71=" + "");
                sb.Append("&S72=" + "");
                sb.Append("&S73=" + "");
                sb.Append("&S74=" + "");
                sb.Append("&S75=" + "");
                sb.Append("&S76=" + "");
                // S77 is "0" for keyed requests, while both wallet branches leave it empty.
                sb.Append("&S77=" + "0");
            }
            string request2 = sb.ToString();
            try
            {
                // The field string is sent only when TokenHandler.ValidateToken returns true.
                // Otherwise outData becomes Resource.TokenExpireMessage and no gateway call is
                // made.
                var tokenValid = EMVRetail.TransactionBuilder.TokenHandler.ValidateToken();
                if (tokenValid)
                {
                    ECommerceHandleRequest objECommerceHandle = new ECommerceHandleRequest();
                    String maskedRequest = request2;
                    // Masking affects only the log; ProcessRequest receives the unmasked request2.
                    // A three-part string goes through RemovePassword and anything over 12 parts
                    // through RemoveCardInformation, so the 78-part strings built above always
                    // take the second path.
                    string[] pos = request2.Split('&');
                    if (pos.Length == 3)
                    {
                        maskedRequest = RemovePassword(request2);
                    }
                    else if (pos.Length > 12)
                    {
                        maskedRequest = RemoveCardInformation(request2);
                    }
                    // ProcessRequest returns the gateway reply as an ampersand-joined string,
                    // which is parsed below.
                    outData = objECommerceHandle.ProcessRequest(request2);
                    string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                    // These entries are written only after ProcessRequest returns. When it throws,
                    // the catch block logs the exception instead.
                    WriteLog("start function " + methodName);
                    WriteLog("Request : " + maskedRequest);
                }
                else
                {
                    outData = Resource.TokenExpireMessage;
                }
            }
            catch (Exception ex)
            {
                WriteLog(DateTime.Now.ToString());
                WriteLog("ECommerce Inner Exception : " + Convert.ToString(ex.InnerException));
                WriteLog("ECommerce Exception Message : " + Convert.ToString(ex.Message));
                outData = WCFStaticValue.TransactionDeclinedByGateway;
            }

            // This runs after the try, so the reply is logged for approved, expired-token and
            // exception outcomes alike.
            WriteLog("Response : " + outData);
            WriteLog("End function " + System.Reflection.MethodBase.GetCurrentMethod().Name);

            // Parsing reads the reply's fields by fixed position: index 0 holds the status as
            // key=value, index 1 the status message and index 28 the surcharge amount.
            string[] dataParse = outData.Split('&');

            // When the first field has no '=', the response is returned without any status fields.
            string[] fieldStatus = dataParse[0].Split('=');
            if (fieldStatus.Length > 1)
            {

                string responsestatus = fieldStatus[1];
                // Remove(0, 4) drops the first four characters of the field and keeps the rest.
                // The reply must have at least 29 fields for the index 28 read on the next line to
                // succeed.
                string responseStatusMessage = dataParse[1].Remove(0, 4);
                string surchargeamount = dataParse[28].Remove(0, 4);

                // The request counts as approved on either a "00" status or the exact message
                // "Transaction Approved.". Both outcomes copy the same three fields and differ
                // only in Status.
                if (responsestatus == "00" || responseStatusMessage.Equals("Transaction Approved."))
                {
                    oResponse.StatusCode = responsestatus;
                    oResponse.StatusMessage = responseStatusMessage;
                    oResponse.SurchargeAmount = surchargeamount;
                    oResponse.Status = "Success";
                }
                else
                {
                    oResponse.StatusCode = responsestatus;
                    oResponse.StatusMessage = responseStatusMessage;
                    oResponse.SurchargeAmount = surchargeamount;
                    oResponse.Status = "Failed";

                }
            }
            return oResponse;
        }

        /// <summary>
        /// Issues a token with role "User" for the request's merchant and terminal. Its expiry
        /// string is one day ahead in UTC, formatted by DateTime.ToString in the current culture.
        /// If CreateToken throws, the exception is discarded and the response comes back with Token
        /// unset.
        /// </summary>
        public TokenResp TokenforEcommerceTransaction(TokenReq tokenRequest)
        {
            TokenResp tokenResp = new TokenResp();
            
            try
            {
                tokenResp.Token = TokenHandler.CreateToken(tokenRequest.MerchantId, tokenRequest.TerminalId, DateTime.UtcNow.AddDays(1).ToString(), "User");
            }
            catch (Exception e)
            {

            }
            return tokenResp;
        }

        #region Mobile App API

        #region Set ATH Movil Token

        /// <summary>
        /// Hands the request to BLInventory.SetATHMovilToken and returns its result, logging the
        /// request and response as JSON. On exception only the inner exception and message are
        /// logged, and the freshly created response is returned instead of an error.
        /// </summary>
        public SetATHMovilResponse SetATHMovilToken(SetATHMovilRequest request)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("SetATHMovilToken Request: " + new JavaScriptSerializer().Serialize(request));
            WriteLog("start function " + methodName);
            SetATHMovilResponse fetchResponse = new SetATHMovilResponse();
            BLInventory obj = new BLInventory();

            try
            {
                fetchResponse = obj.SetATHMovilToken(request);
                WriteLog("SetATHMovilToken Response : " + new JavaScriptSerializer().Serialize(fetchResponse));
            }
            catch (Exception ex)
            {
                WriteLog("SetATHMovilToken Exception  : " + Convert.ToString(ex.InnerException));
                WriteLog("SetATHMovilToken Exception Message : " + Convert.ToString(ex.Message));
            }
            return fetchResponse;
        }

        #endregion

        #region Get ATH Movil Token

        /// <summary>
        /// Same flow as SetATHMovilToken, but calls BLInventory.GetATHMovilToken with the same
        /// request and response types.
        /// </summary>
        public SetATHMovilResponse GetATHMovilToken(SetATHMovilRequest request)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("GetATHMovilToken Request: " + new JavaScriptSerializer().Serialize(request));
            WriteLog("start function " + methodName);
            SetATHMovilResponse fetchResponse = new SetATHMovilResponse();
            BLInventory obj = new BLInventory();

            try
            {
                fetchResponse = obj.GetATHMovilToken(request);
                WriteLog("GetATHMovilToken Response : " + new JavaScriptSerializer().Serialize(fetchResponse));

            }
            catch (Exception ex)
            {
                WriteLog("GetATHMovilToken Exception  : " + Convert.ToString(ex.InnerException));
                WriteLog("GetATHMovilToken Exception Message : " + Convert.ToString(ex.Message));
            }
            return fetchResponse;
        }

        #endregion

        # region Get Digital Gift Card By RequestId

        /// <summary>
        /// Looks up offer details through BLDetail by request id, offer type and id, without
        /// logging the request. On exception the response carries the exception message,
        /// Resource.StatusFailed and status code "04"; the return inside the catch gives the same
        /// result as the final return.
        /// </summary>
        public MobileDigitalGiftCardDetailsResponse GetDigitalGiftCardSocialOffersDetails(string RequestId, string OfferType, int Id)
        {
            MobileDigitalGiftCardDetailsResponse response = new MobileDigitalGiftCardDetailsResponse();
            BLDetail objBLDetail = new BLDetail();

            try
            {
                response = objBLDetail.GetDigitalGiftCardSocialOffersDetails(RequestId, OfferType, Id);
            }
            catch (Exception ex)
            {
                WriteLog("Get Digital Gift Card Details By RequestId Exception: " + Convert.ToString(ex.InnerException));
                WriteLog("Get Digital Gift Card Details By RequestId Exception Message : " + Convert.ToString(ex.Message));
                response.Message = ex.Message;
                response.Status = Resource.StatusFailed;
                response.StatusCode = "04";
                return response;
            }
            return response;
        }

        #endregion
        #endregion

        #region PayeezyTransaction API's

        #region Payeezy Transaction 

        /// <summary>
        /// Passes the request to a PayeezyHandleRequest and returns its raw string reply unchanged.
        /// On exception it logs the type, message, stack trace and inner exception and returns an
        /// empty string.
        /// </summary>
        public string PayeezyTransaction(PayeezyRequest request)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("PayeezyTransaction Request: " + new JavaScriptSerializer().Serialize(request));
            WriteLog("start function " + methodName);
            string objPayeezyTransactionResposne = "";
            PayeezyTransactionResponse transResponse = new PayeezyTransactionResponse();

            try
            {
                global::PayeezyTransaction.PayeezyHandleRequest payeezyhandle = new global::PayeezyTransaction.PayeezyHandleRequest();
                objPayeezyTransactionResposne = payeezyhandle.ProcessTransaction(request);
                WriteLog("PayeezyTransaction Response: " + objPayeezyTransactionResposne);
            }
            catch (Exception ex)
            {
                transResponse.message = "fail";
                WriteLog("PayeezyTransaction Exception : " + Environment.NewLine + ex.GetType().FullName + Environment.NewLine + ex.Message.ToString() + Environment.NewLine + ex.StackTrace + Environment.NewLine + ex.InnerException?.ToString());
            }
            return objPayeezyTransactionResposne;
        }

        #endregion

        #region Payeezy Transaction 

        /// <summary>
        /// Recurring variant of PayeezyTransaction. It logs the same way and returns an empty
        /// string on exception, but calls ProcessPayeezyRecurringTransaction.
        /// </summary>
        public string PayeezyRecurringTransaction(PayeezyRecurringRequest requestR)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("PayeezyRecurringTransaction Request: " + new JavaScriptSerializer().Serialize(requestR));
            WriteLog("start function " + methodName);
            string objPayeezyTransactionResposneR = "";
            PayeezyRecurringTransactionResponse transResponse = new PayeezyRecurringTransactionResponse();

            try
            {
                global::PayeezyTransaction.PayeezyHandleRequest payeezyhandle = new global::PayeezyTransaction.PayeezyHandleRequest();
                objPayeezyTransactionResposneR = payeezyhandle.ProcessPayeezyRecurringTransaction(requestR);
                WriteLog("PayeezyRecurringTransaction Response: " + objPayeezyTransactionResposneR);
            }
            catch (Exception ex)
            {
                transResponse.message = "fail";
                WriteLog("PayeezyRecurringTransaction Exception : " + Environment.NewLine + ex.GetType().FullName + Environment.NewLine + ex.Message.ToString() + Environment.NewLine + ex.StackTrace + Environment.NewLine + ex.InnerException?.ToString());
            }
            return objPayeezyTransactionResposneR;
        }

        #endregion

        #region Payeezy Refund Transaction

        /// <summary>
        /// Routes refunds and voids through ProcessVoidRefundTransaction. It logs the request but
        /// not the reply, and returns string.Empty when an exception is caught.
        /// </summary>
        public string PayeezyRefundVoidTransaction(PayeezyRefundRequest request)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("PayeezyRefundVoidTransaction Request: " + new JavaScriptSerializer().Serialize(request));
            WriteLog("start function " + methodName);
            string objPayeezyRefundResponse = string.Empty;
            PayeezyRefundTransactionResponse transResponse = new PayeezyRefundTransactionResponse();

            try
            {
                global::PayeezyTransaction.PayeezyHandleRequest payeezyhandle = new global::PayeezyTransaction.PayeezyHandleRequest();
                objPayeezyRefundResponse = payeezyhandle.ProcessVoidRefundTransaction(request);
            }
            catch (Exception ex)
            {
                transResponse.message = "fail";
                WriteLog("PayeezyRefundVoidTransaction Exception : " + Environment.NewLine + ex.GetType().FullName + Environment.NewLine + ex.Message.ToString() + Environment.NewLine + ex.StackTrace + Environment.NewLine + ex.InnerException?.ToString());
            }
            return objPayeezyRefundResponse;
        }

        #endregion

        #endregion


        /// <summary>
        /// Deletes an open order through BLDetail and returns its response. On exception it logs
        /// and returns the empty response created at the start.
        /// </summary>
        public DeleteOpenOrderResponse DeleteOpenOrder(DeleteOpenOrderRequest request)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("DeleteOpenOrder Request: " + new JavaScriptSerializer().Serialize(request));
            WriteLog("start function " + methodName);
            DeleteOpenOrderResponse objDeleteOpenOrder = new DeleteOpenOrderResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                objDeleteOpenOrder = objBLDetail.DeleteOpenOrder(request);
                WriteLog("DeleteOpenOrder Response : " + new JavaScriptSerializer().Serialize(objDeleteOpenOrder));
            }
            catch (Exception ex)
            {
                WriteLog("DeleteOpenOrder Exception  : " + Convert.ToString(ex.InnerException));
                WriteLog("DeleteOpenOrder Exception Message : " + Convert.ToString(ex.Message));
            }
            return objDeleteOpenOrder;
        }

        /// <summary>
        /// Same wrapper pattern over BLDetail.GetBatchReport: on exception the empty
        /// BatchReportResponse is returned.
        /// </summary>
        public BatchReportResponse GetBatchReport(BatchReportRequest request)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("GetBatchRequest Request: " + new JavaScriptSerializer().Serialize(request));
            WriteLog("start function " + methodName);
            BatchReportResponse objBatchReport = new BatchReportResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                objBatchReport = objBLDetail.GetBatchReport(request);
                WriteLog("GetBatchReport Response : " + new JavaScriptSerializer().Serialize(objBatchReport));

            }
            catch (Exception ex)
            {
                WriteLog("GetBatchReport Exception  : " + Convert.ToString(ex.InnerException));
                WriteLog("GetBatchReport Exception Message : " + Convert.ToString(ex.Message));
            }
            return objBatchReport;
        }

        /// <summary>
        /// Same wrapper pattern over BLDetail.GetBatchLists, logged under the GetBatchList name.
        /// </summary>
        public BatchListResponse GetBatchLists(BatchListRequest request)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("GetBatchList Request: " + new JavaScriptSerializer().Serialize(request));
            WriteLog("start function " + methodName);
            BatchListResponse objBatchList = new BatchListResponse();
            try
            {
                BLDetail objBLDetail = new BLDetail();
                objBatchList = objBLDetail.GetBatchLists(request);
                WriteLog("GetBatchList Response : " + new JavaScriptSerializer().Serialize(objBatchList));
            }
            catch (Exception ex)
            {
                WriteLog("GetBatchList Exception  : " + Convert.ToString(ex.InnerException));
                WriteLog("GetBatchList Exception Message : " + Convert.ToString(ex.Message));
            }
            return objBatchList;
        }

        #region Gift Card
        /// <summary>
        /// Generates digital gift cards through GiftCardHandleRequest.GenerateDigitalGiftCardMulti.
        /// The response is logged only when an exception occurs. At that point the logged object is
        /// still the empty one, and it is then marked failed with code "04" and the exception
        /// message.
        /// </summary>
        public DigitalGIftCardResponse GenerateDigitalGiftCardById(DigitalGiftCardRequest objDigitalGiftCard)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            WriteLog("start function " + methodName);

            WriteLog("GenerateDigitalGiftCard Request: " + new JavaScriptSerializer().Serialize(objDigitalGiftCard));
            DigitalGIftCardResponse objOutput = new DigitalGIftCardResponse();
            // Left-pads a non-empty MerchantId with zeros to 15 characters, so "12345" becomes
            // "000000000012345". PadLeft never truncates, so longer ids are left as they are, and
            // null or empty ids pass through unchanged.
            if (!string.IsNullOrEmpty(objDigitalGiftCard.MerchantId))
            {
                objDigitalGiftCard.MerchantId = objDigitalGiftCard.MerchantId.PadLeft(15, '0');
            }
            try
            {

                GiftCardTransaction.Business.GiftCardHandleRequest objGiftCardHandle = new GiftCardTransaction.Business.GiftCardHandleRequest();
                objOutput = objGiftCardHandle.GenerateDigitalGiftCardMulti(objDigitalGiftCard);

            }
            catch (Exception ex)
            {
                WriteLog("GenerateDigitalGiftCard Response: " + new JavaScriptSerializer().Serialize(objOutput));
                WriteLog("GenerateDigitalGiftCard Exception: " + Convert.ToString(ex.InnerException));
                WriteLog("GenerateDigitalGiftCard Exception Message : " + Convert.ToString(ex.Message));
                objOutput.Message = ex.Message;
                objOutput.Status = Resource.StatusFailed;
                objOutput.StatusCode = "04";
                return objOutput;

            }
            return objOutput;
        }
        #endregion

        /// <summary>
        /// Creates a customer profile through BLAddDetails and returns its response. On exception
        /// it logs the inner exception and message and returns the empty response object.
        /// </summary>
        public CreateCustomerProfileResponse CreateCustomerProfile(AdditionalAPI.CreateCustomerProfileRequest ObjcreateCustProfileRequest)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            WriteLog("Create Customer Profile Request: " + new JavaScriptSerializer().Serialize(ObjcreateCustProfileRequest));
            WriteLog("start function " + methodName);
            CreateCustomerProfileResponse ObjcreateCustProfileResponse = new CreateCustomerProfileResponse();

            try
            {
                BLAddDetails objBLAddDetails = new BLAddDetails();
                ObjcreateCustProfileResponse = objBLAddDetails.CreateCustomerProfile(ObjcreateCustProfileRequest);
                WriteLog("Create Customer Profile Response: " + new JavaScriptSerializer().Serialize(ObjcreateCustProfileResponse));
            }
            catch (Exception ex)
            {
                WriteLog("Create Customer Profile : " + Convert.ToString(ex.InnerException));
                WriteLog("Create Customer Profile Message : " + Convert.ToString(ex.Message));
            }

            return ObjcreateCustProfileResponse;
        }

    }

}
