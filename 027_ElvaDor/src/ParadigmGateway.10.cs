/*
 * Decides whether a card payment may carry a surcharge, decrypts Apple Pay tokens, and builds and
 * submits an e-commerce 3-D Secure card sale as an ampersand-joined string of numbered S-fields.
 * EcomTransaction validates the request and adjusts its amount for discount, tip and surcharge,
 * calling CheckNoSurchargeZipcode for the surcharge decision. It then picks one of three field
 * layouts: Google Pay wallet, Apple Pay wallet (decrypted through DecryptApplePaymentToken), or
 * keyed card. The string is handed to the request handler only when TokenHandler.ValidateToken
 * succeeds, a masked copy is logged, and the reply string is split back into status, message,
 * surcharge amount and system trace.
 */
using ECommerce.Business;
using ECommerce.Entities;
using EMVRetail.TransactionBuilder;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace ElvaDor
{
    public partial class ParadigmGateway : IParadigmGateway
    {
        #region Surcharge rule
        /// <summary>
        /// Returns true only when all of these hold: the zip is not blank, the bin lookup on the
        /// first six card digits finds a row, its trimmed detailCardIndicator is C, R, T or X,
        /// countryCode is exactly "USA", stateCode is not CT, MA or PR, and the zip is not listed
        /// in NoSurchargeZipcode. Every other outcome, including any exception, returns false.
        /// </summary>
        public bool CheckNoSurchargeZipcode(string ZipCode, string cardNumber, string countryCode, string stateCode)
        {
            bool SurchargeFlag = false;
            // States for which the flag is never set; Contains compares exactly, so "ct" or " CT"
            // would not match.
            List<string> lstVaildStates = new List<string>(new string[] { "CT", "MA", "PR" });
            // Card indicator values that allow a surcharge, compared after trailing spaces are
            // trimmed from the bin row.
            List<string> lstCardCategory = new List<string>(new string[] { "C", "R", "T", "X" });
            try
            {
                // A null or whitespace zip skips both database lookups, so even a qualifying card
                // gets no surcharge.
                if (!string.IsNullOrWhiteSpace(ZipCode))
                {
                    using (ECommerceEntities objMasterEntity = new ECommerceEntities())
                    {

                        // Only the first six digits are sent to the bin range procedure. A card
                        // number shorter than six characters makes Substring throw, which the
                        // catch below turns into false.
                        var dsResult = objMasterEntity.usp_CheckGlobalBinRange(cardNumber.Substring(0, 6)).FirstOrDefault();

                        var ZipcodeDetails = objMasterEntity.NoSurchargeZipcode.AsNoTracking().Where(x => x.Zipcode == ZipCode.Trim()).FirstOrDefault();

                        // No bin row means the flag keeps its initial false.
                        if (dsResult != null)
                        {
                            // Example: indicator "C " trims to "C", country "USA" and state "TX"
                            // set the flag. The same card with state "MA" or country "CAN" leaves
                            // it false.
                            if (lstCardCategory.Contains(dsResult.detailCardIndicator.TrimEnd()) && countryCode == "USA" && !lstVaildStates.Contains(stateCode))
                            {
                                SurchargeFlag = true;
                            }
                            // A listed zip overrides the card and state rule and clears the flag
                            // set just above. This lookup compares ZipCode exactly as passed, with
                            // no trimming.
                            if (!string.IsNullOrEmpty(ZipCode))
                            {
                                var ZipDetails = objMasterEntity.NoSurchargeZipcode.Where(x => x.Zipcode == ZipCode).FirstOrDefault();
                                if (ZipDetails != null)
                                {
                                    SurchargeFlag = false;
                                }
                            }


                        }
                    }
                }
                else
                {
                    SurchargeFlag = false;
                }

            }
            catch (Exception ex)
            {
                // Any database or input failure yields "no surcharge" rather than an error for the
                // caller.
                SurchargeFlag = false;
            }
            return SurchargeFlag;
        }
        #endregion
        #region Apple Pay

        /// <summary>
        /// Copies the header fields and encrypted data from the device token into an
        /// ApplePayRequest. It reads the private key bytes from the file named by the
        /// PrivateKeyAppleCertificate setting and passes the path from
        /// PaymentProcessingAppleCertificate, then decrypts and deserializes the JSON result. On
        /// any exception it logs the details and returns the empty AppleDecryptedPayment created at
        /// the start, not null.
        /// </summary>
        public AppleDecryptedPayment DecryptApplePaymentToken(ApplePayDeviceRequest applePayRequest)
        {
            AppleDecryptedPayment resolvedData = new AppleDecryptedPayment();
            try
            {

               
                string paymentToken = @"D:\Certificates\paymentToken.json";
                // A missing app setting yields null, and ToString then throws; the catch below
                // logs it and the empty result is returned.
                string AppleCertificateVCNAProduction = System.Configuration.ConfigurationManager.AppSettings["PrivateKeyAppleCertificate"].ToString();
                string AppleCertificateProduction = System.Configuration.ConfigurationManager.AppSettings["PaymentProcessingAppleCertificate"].ToString();
                // token, paymentData and header must all be present, since each member is
                // dereferenced while the request is built.
                ECommerce.Business.token token = applePayRequest.token;
                ApplePayRequest req = new ApplePayRequest
                {
                    ApplePayHeader = new ApplePayHeader()
                    {
                        TransactionId = token.paymentData.header.transactionId,
                        EphemeralPublicKey = token.paymentData.header.ephemeralPublicKey,
                        PublicKeyHash = token.paymentData.header.publicKeyHash
                    },
                    Data = token.paymentData.data,
                    PrivateKeyBytes = File.ReadAllBytes(AppleCertificateVCNAProduction),
                    ApplePayP12Path = AppleCertificateProduction
                };
                ApplePayDecrypt applePay = new ApplePayDecrypt(req);

                // Decryption needs both the key bytes and the certificate path set on req; the
                // resulting plain text is the JSON parsed on the next line.
                string decryptedData = applePay.Decrypt();

                resolvedData = JsonConvert.DeserializeObject<AppleDecryptedPayment>(decryptedData);
            }
            catch (Exception ex)
            {
                // The log line carries exception type, message, stack trace and inner exception,
                // each separated by a newline.
                WriteLog(Environment.NewLine + ex.GetType().FullName + Environment.NewLine + ex.Message.ToString() + Environment.NewLine + ex.StackTrace + Environment.NewLine + ex.InnerException);
            }
            return resolvedData;
        }
        #endregion


        /// <summary>
        /// Validates the request, adjusts TransactionAmount in place, builds the S00 to S77 field
        /// string for the chosen payment path, and sends it. It then parses the reply into the
        /// response object. Request properties such as CardNumber, ExpiryDate, Cavv and
        /// TransactionAmount are overwritten along the way, so a caller reusing the request sees
        /// the changed values.
        /// </summary>
        public EcommThreeDsecureTransactionResponse EcomTransaction(EcommThreeDsecureTransactionRequest objThreeDRequest)
        {
            string token = string.Empty;
            EcommThreeDsecureTransactionResponse objTransactionResponse = new EcommThreeDsecureTransactionResponse();
            System.ComponentModel.DataAnnotations.ValidationContext context = new System.ComponentModel.DataAnnotations.ValidationContext(objThreeDRequest, null, null);
            List<System.ComponentModel.DataAnnotations.ValidationResult> result = new List<System.ComponentModel.DataAnnotations.ValidationResult>();
            // Passing true checks every data-annotation attribute, not only Required ones.
            bool valid = System.ComponentModel.DataAnnotations.Validator.TryValidateObject(objThreeDRequest, context, result, true);
            if (!valid)
            {
                // The loop returns on its first pass, so only the first validation message is
                // reported and every other response field keeps its default.
                foreach (System.ComponentModel.DataAnnotations.ValidationResult val in result)
                {
                    objTransactionResponse.ResponseMessage = val.ErrorMessage;
                    return objTransactionResponse;
                }
            }
            if (objThreeDRequest.IsDiscount)
            {
                // The discount is a fixed 1 percent of the amount before the tip is added; for
                // example, 200.00 gives 2.00.
                objThreeDRequest.DiscountAmount = (objThreeDRequest.TransactionAmount * Convert.ToDecimal(1)) / 100;
            }
            else
            {
                objThreeDRequest.DiscountAmount = 0;
            }
            if (objThreeDRequest.IsTips)
            {
                // The tip is added after the discount is computed, so the discount ignores the tip
                // while the surcharge base below includes it.
                objThreeDRequest.TransactionAmount = objThreeDRequest.TransactionAmount + objThreeDRequest.TipAmount;

            }
            if (objThreeDRequest.IsSurcharge)
            {
                // The surcharge check runs only when the merchant opts in; its result is kept on
                // the request and reused for S66 and S67 in the keyed layout.
                objThreeDRequest.SurchargeFlag = CheckNoSurchargeZipcode(objThreeDRequest.ZipCode, objThreeDRequest.CardNumber, objThreeDRequest.CountryCode, objThreeDRequest.StateCode);
            }
            else
            {
                objThreeDRequest.SurchargeFlag = false;
            }
            // If the flag is set but the card type is not "credit", neither surcharge nor discount
            // is applied to the amount.
            if (objThreeDRequest.SurchargeFlag)
            {
                if (objThreeDRequest.CardType.ToLower() == "credit")
                {
                    objThreeDRequest.SurchargePercentage = Convert.ToDouble(System.Configuration.ConfigurationManager.AppSettings["SurchargePercentage"]);

                    // Example: setting 3, amount 102.00 (100 plus a 2.00 tip), discount 1.00. The
                    // surcharge is 3.06, rounded to two places, and the amount becomes 102 + 3.06
                    // - 1.00 = 104.06.
                    objThreeDRequest.SurchargeAmount = Math.Round(((objThreeDRequest.SurchargePercentage / 100) * Convert.ToDouble(objThreeDRequest.TransactionAmount)) ?? 0, 2);
                    objThreeDRequest.TransactionAmount = objThreeDRequest.TransactionAmount + Convert.ToDecimal(objThreeDRequest.SurchargeAmount) - objThreeDRequest.DiscountAmount;
                }

            }
            else
            {
                // Without a surcharge only the discount is taken off; for example, 100.00 with a
                // 1.00 discount becomes 99.00.
                objThreeDRequest.TransactionAmount = objThreeDRequest.TransactionAmount - objThreeDRequest.DiscountAmount;

            }

            // Expects ExpiryDate as two month digits, a separator, then two year digits. For
            // example, "07/27" gives month "07", year "27" and expiryDate "2707". A value shorter
            // than five characters throws before any try block; only the keyed layout uses
            // expiryDate.
            string month = objThreeDRequest.ExpiryDate.Substring(0, 2);
            string Year = objThreeDRequest.ExpiryDate.Substring(3, 2);
            string expiryDate = Year + month;
            var sb = new StringBuilder();

            // The wallet path uses the Google layout when IsGoogle is set, otherwise the Apple
            // layout. Non-wallet requests use the keyed layout with user lookup and surcharge
            // fields.
            if (objThreeDRequest.IsWallet)
            {
                if (objThreeDRequest.IsGoogle)
                {



                    string googlepaytoken = string.Empty;
                    googlepaytoken = objThreeDRequest.GooglePayToken;
                    GooglePayDecryptedToken googleDecryptedToken = new GooglePayDecryptedToken();

                    // Card number, expiry and auth method all come from the decrypted Google token
                    // and replace what the request carried.
                    googleDecryptedToken = GetDecryptGooglePaymentToken(googlepaytoken);

                    objThreeDRequest.CardNumber = googleDecryptedToken.paymentMethodDetails.pan;
                    // Keeps the last two year digits followed by the month as given. For example,
                    // "2027" and "07" give "2707", the same year-month order as the keyed path.
                    objThreeDRequest.ExpiryDate = googleDecryptedToken.paymentMethodDetails.expirationYear.Substring(2) + googleDecryptedToken.paymentMethodDetails.expirationMonth;
                    objThreeDRequest.AuthMethod = googleDecryptedToken.paymentMethodDetails.authMethod;




                    // In this layout S01 is always 0, whereas the keyed layout sends a looked-up
                    // user id when one exists.
                    sb.Append("S00=102&");
                    sb.Append("S01=0&");
                    sb.Append("S02=" + objThreeDRequest.TransactionAmount.ToString() + "&");
                    sb.Append("S03=" + objThreeDRequest.CardNumber + "&");
                    sb.Append("S04=" + objThreeDRequest.ExpiryDate + "&");
                    sb.Append("S05=" + "Credit" + "&");
                    sb.Append("S06=" + objThreeDRequest.CardCVV + "&");
                    sb.Append("S07=" + "" + "&");
                    sb.Append("S08=" + "" + "&");
                    sb.Append("S09=" + 1 + "&");
                    sb.Append("S10=" + objThreeDRequest.ZipCode + "&");
                    // Newline sequences are stripped from the street address before it is
                    // appended.
                    sb.Append("S11=" + objThreeDRequest.StreetAddress.Replace(Environment.NewLine, "") + "&");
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
                    // From S38 onward the ampersand is written before each field instead of after
                    // it, so S37 ends without one and every field is still separated by exactly
                    // one ampersand.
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
                    // S65 is "4" in the Google layout, "1" in the Apple layout and empty in the
                    // keyed layout.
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
                    sb.Append("&S75=Wallet");
                    // S76 is "0" only when the auth method is exactly CRYPTOGRAM_3DS and "1" for
                    // any other value, including null.
                    sb.Append("&S76=" + (objThreeDRequest.AuthMethod == "CRYPTOGRAM_3DS" ? "0" : "1"));
                    sb.Append("&S77="  );


                }
                else
                {
                    // Wraps the request's Apple Pay token so it can go through the same decryption
                    // method used for device requests.
                    ApplePayDeviceRequest dataToken = new ApplePayDeviceRequest();
                    dataToken.token = objThreeDRequest.ApplePayToken;
                    // If decryption failed, resolvedData is the empty default object, and the
                    // following lines read its members as they are.
                    AppleDecryptedPayment resolvedData = DecryptApplePaymentToken(dataToken);


                    objThreeDRequest.CardNumber = resolvedData.ApplicationPrimaryAccountNumber;
                    // Only the first four characters of the decrypted expiration date are kept;
                    // for example, "270731" gives "2707".
                    objThreeDRequest.ExpiryDate = resolvedData.ApplicationExpirationDate.Substring(0, 4);
                    // The decrypted online payment cryptogram is sent as S48, the field that
                    // carries Cavv in every layout.
                    objThreeDRequest.Cavv = resolvedData.PaymentData.OnlinePaymentCryptogram;



                    sb.Append("S00=102&");
                    sb.Append("S01=0&");
                    sb.Append("S02=" + objThreeDRequest.TransactionAmount.ToString() + "&");
                    sb.Append("S03=" + objThreeDRequest.CardNumber + "&");
                    sb.Append("S04=" + objThreeDRequest.ExpiryDate + "&");
                    sb.Append("S05=" + "Credit" + "&");
                    sb.Append("S06=" + objThreeDRequest.CardCVV + "&");
                    sb.Append("S07=" + "" + "&");
                    sb.Append("S08=" + "" + "&");
                    sb.Append("S09=" + 1 + "&");
                    sb.Append("S10=" + objThreeDRequest.ZipCode + "&");
                    sb.Append("S11=" + objThreeDRequest.StreetAddress.Replace(Environment.NewLine, "") + "&");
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
                    // Unlike the Google layout, the Apple layout leaves S57, S58 and S76 empty.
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
                    sb.Append("&S75=Wallet");
                    sb.Append("&S76=");
                    sb.Append("&S77="  );
                }
            }
            else
            {
                sb.Append("S00=102&");
                // Looks up a user id for this merchant and terminal under "Ecom"; only a positive
                // id is sent in S01, and anything else becomes 0.
                objThreeDRequest.UserID = GetUserID(objThreeDRequest.MerchantId, objThreeDRequest.TerminalId, "Ecom");

                if (objThreeDRequest.UserID > 0)
                {
                    sb.Append("S01=" + objThreeDRequest.UserID.ToString() + "&");
                }
                else
                {
                    sb.Append("S01=0&");
                }
                sb.Append("S02=" + objThreeDRequest.TransactionAmount.ToString() + "&");
                sb.Append("S03=" + objThreeDRequest.CardNumber + "&");
                sb.Append("S04=" + expiryDate + "&");
                sb.Append("S05=" + "Credit" + "&");
                sb.Append("S06=" + objThreeDRequest.CardCVV + "&");
                sb.Append("S07=" + "" + "&");
                // SystemTrace is sent only when positive. MessageType falls back to 1 when it is
                // zero or negative, which matches the fixed 1 in the wallet layouts.
                if (objThreeDRequest.SystemTrace > 0)
                {
                    sb.Append("S08=" + objThreeDRequest.SystemTrace.ToString() + "&");
                }
                else
                {
                    sb.Append("S08=" + "" + "&");
                }
                if (objThreeDRequest.MessageType > 0)
                {
                    sb.Append("S09=" + objThreeDRequest.MessageType.ToString() + "&");
                }
                else
                {
                    sb.Append("S09=" + 1 + "&");
                }
                sb.Append("S10=" + objThreeDRequest.ZipCode + "&");
                sb.Append("S11=" + objThreeDRequest.StreetAddress.Replace(Environment.NewLine, "") + "&");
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
                // S66 "D" and the percentage in S67 go out only when a surcharge was actually
                // added to a credit card amount above. With a setting of 3, for example, S67 is
                // "3".
                if (objThreeDRequest.SurchargeFlag)
                {
                    if (objThreeDRequest.CardType.ToLower() == "credit")
                    {
                        sb.Append("&S66=" + "D");
                        sb.Append("&S67=" + objThreeDRequest.SurchargePercentage.ToString());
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
                // S75 is "API" here and "Wallet" in both wallet layouts; only this layout fills
                // S77, with "0".
                sb.Append("&S75=API");
                sb.Append("&S76=");
                sb.Append("&S77=0");

            }


            // The same variable holds the outgoing field string, then the reply, then the text
            // that is parsed below.
            token = sb.ToString();
            try
            {
                // When ValidateToken fails, the token-expired message replaces the reply and is
                // parsed below exactly like a gateway reply.
                if (TokenHandler.ValidateToken())
                {
                    global::ParadigmGateway.Business.ECommerceHandleRequest objECommHandleRequest = new global::ParadigmGateway.Business.ECommerceHandleRequest();
                    string request = token;
                    // Only the copy written to the log is masked. A three-field string goes
                    // through RemovePassword and a string with more than twelve fields through
                    // RemoveCardInformation; the 78-field strings built above take the second
                    // path.
                    string[] requests = token.Split('&');
                    if (requests.Length == 3)
                    {
                        request = RemovePassword(token);
                    }
                    else if (requests.Length > 12)
                    {
                        request = RemoveCardInformation(token);
                    }

                    // The unmasked string is what gets processed; the masked copy in request is
                    // used only for logging.
                    token = objECommHandleRequest.ProcessRequest(token);



                    // These log lines come after ProcessRequest, so the request is logged only if
                    // processing returned without throwing.
                    string methodName = MethodBase.GetCurrentMethod().Name;
                    WriteLog("start function " + methodName);
                    WriteLog("Request : " + request);
                }
                else
                {
                    token = Resource.TokenExpireMessage;
                }
            }
            catch (Exception ex)
            {
                WriteLog(DateTime.Now.ToString());
                WriteLog("ECommerce Inner Exception : " + Convert.ToString(ex.InnerException));
                WriteLog("ECommerce Exception Message : " + Convert.ToString(ex.Message));
                // Any exception while handling the request replaces the reply with the
                // gateway-declined value, which is then parsed below.
                token = WCFStaticValue.TransactionDeclinedByGateway;
            }
            WriteLog("Response : " + token);
            WriteLog("End function " + MethodBase.GetCurrentMethod().Name);
            // The text after '=' in the first field is the status code. Fields 1, 8 and 28 lose
            // their first four characters, their name prefix, to give message, trace and
            // surcharge, so the reply needs at least 29 fields. If the first field has no '=', the
            // response is returned with default values.
            string[] allTokens = token.Split('&');
            string[] statusindex = allTokens[0].Split('=');
            if (statusindex.Length > 1)
            {
                string statusCode = statusindex[1];
                string statusMessage = allTokens[1].Remove(0, 4);
                string SurchargeAmount = allTokens[28].Remove(0, 4);
                string SystemTrace = allTokens[8].Remove(0, 4);
                // Success is decided by code "00" or by the exact message "Transaction Approved.";
                // both branches fill the same fields and differ only in Status.
                if (statusCode == "00" || statusMessage.Equals("Transaction Approved."))
                {
                    objTransactionResponse.StatusCode = statusCode;
                    objTransactionResponse.StatusMessage = statusMessage;
                    objTransactionResponse.SurchargeAmount = SurchargeAmount;
                    objTransactionResponse.Status = "Success";
                    objTransactionResponse.SystemTrace = SystemTrace;
                }
                else
                {
                    objTransactionResponse.StatusCode = statusCode;
                    objTransactionResponse.StatusMessage = statusMessage;
                    objTransactionResponse.SurchargeAmount = SurchargeAmount;
                    objTransactionResponse.Status = "Failed";
                    objTransactionResponse.SystemTrace = SystemTrace;
                }
            }

            return objTransactionResponse;
        }
    }
}
