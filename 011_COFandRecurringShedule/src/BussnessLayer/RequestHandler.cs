using COFandRecurringShedule.Models;
using COFandRecurringShedule.Utility;
using WCFGlobalBinAPI.Model;
using WCFGlobalBinAPI.BL;
using System;
using System.Linq;
using System.Text;

namespace COFandRecurringShedule.BussnessLayer
{
    /// <summary>
    /// Static helper with no state of its own. It only touches the request passed in, so concurrent
    /// calls share nothing but that argument.
    /// </summary>
    public static class RequestHandler
    {
        /// <summary>
        /// Generates the request object.
        /// </summary>
        /// <param name="objRequest">The request get from API.</param>
        /// <param name="objMidTid">The mid tid object get from configuration.</param>
        /// <returns></returns>
        public static string GenerateEcommerceCOFRequest(COFandRecurringRequest objRequest, ConfiguredMIDTID objMidTid)
        {
            // Both name parts stay empty when the holder name is null or empty. FieldValue then
            // sends S17 and S18 as empty values.
            string firstName = string.Empty;
            string LastName = string.Empty;
           

            // Null and empty names skip the split, so Split is never called on null here.
            if (!string.IsNullOrEmpty(objRequest.CardDetails.CardHolderName))
            {
                // Splits on single spaces only, so each extra space adds an empty entry. For
                // example, "Ann  Lee" with two spaces yields ["Ann", "", "Lee"] and takes the
                // three-part branch, giving first "Ann" and last " Lee".
                var nameoncard = objRequest.CardDetails.CardHolderName.Split(' ');
                // With three or more parts, the first part is the first name and parts two and
                // three are joined as the last name. For example, "Ann Marie Lee" gives "Ann" /
                // "Marie Lee", and with four parts "A B C D" the fourth part "D" is not sent.
                if (nameoncard.Length > 2)
                {
                    firstName = nameoncard[0].ToString();
                    LastName = nameoncard[1].ToString() + " " + nameoncard[2].ToString();
                }
                else if(nameoncard.Length == 2)
                {
                    // For exactly two parts, "Ann Lee" gives first "Ann" and last "Lee".
                    firstName = nameoncard[0].ToString();
                    LastName = nameoncard[1].ToString();
                }
                else
                {
                    // A single-word name goes entirely into the first name, and the last name
                    // stays empty.
                    firstName = nameoncard[0].ToString();
                }
              
            }

            // Builds a query-style string of S00 to S58 pairs joined by "&". Every field is
            // appended even when empty, and the last field has no trailing "&". Values are not
            // URL-encoded. FieldValue only replaces "&", so "=" or other characters in a value
            // pass through unchanged.
            StringBuilder builder = new StringBuilder();

            // 00 function
            builder.Append("S00=" + (int)EncodedFunction.SendTransaction + "&");

            // 01 User ID
            builder.Append("S01=" + objRequest.UserID.ToString() + "&");
          
            // 02 Transaction amount
            builder.Append("S02=" + objRequest.PaymentDetail.TotalAmount.ToString() + "&");
         
            // 03 Card Number
            builder.Append("S03=" + FieldValue(objRequest.CardDetails.CardNumber) + "&");

            // 04 Expiration date
            builder.Append("S04=" + FieldValue(objRequest.CardDetails.ExpYear) + FieldValue(objRequest.CardDetails.ExpMonth) + "&");

            // 05 Card Type Indicator
            builder.Append("S05=" + FieldValue(objRequest.CardDetails.CardType) + "&");
         
            // 06 CVV
            builder.Append("S06=" + FieldValue(objRequest.CardDetails.CVV) + "&");

            // 07 MagnePrint Card Data
            builder.Append("S07=" + string.Empty + "&");

            //08 Electronic Payment Information
            builder.Append("S08=" + string.Empty + "&");

            // 09 Transaction Type 1 ECommerce
            builder.Append("S09=" + 1 + "&");

            // 10 Billing Zip Code
            builder.Append("S10=" + FieldValue(objRequest.CustomerDetails.ZipCode) + "&");

            // 11 Billing Address
            builder.Append("S11=" + FieldValue(objRequest.CustomerDetails.Address) + "&");

            // 12 Shipping Zip Code
            builder.Append("S12=" + string.Empty + "&");

            // 13 Shipping Address
            builder.Append("S13=" + string.Empty + "&");

            // 14
            builder.Append("S14=" + string.Empty + "&");

            // 15
            builder.Append("S15=" + string.Empty + "&");

            // 16
            builder.Append("S16=" + string.Empty + "&");

            // 17 FirstName
            builder.Append("S17=" + FieldValue(firstName) + "&");

            // 18 Last Name
            builder.Append("S18=" + FieldValue(LastName) + "&");

            // 19 Customer email
            builder.Append("S19=" + FieldValue(objRequest.CustomerDetails.EmailId) + "&");

            // 20 Invoice Number
            builder.Append("S20=" + FieldValue(objRequest.RecurringDetails.Description) + "&");

            // 21 Bill To Company Name
            builder.Append("S21=" + FieldValue(objRequest.CustomerDetails.CompanyName) + "&");

            // 22 Freight charge
            builder.Append("S22=" + "0" + "&");

            // 23 Duty charge
            builder.Append("S23=" + string.Empty + "&");

            // 24 Customer Reference Number
            builder.Append("S24=" + string.Empty + "&");

            // 25
            builder.Append("S25=" + string.Empty + "&");

            // 26 State tax included in S02
            builder.Append("S26=" + objRequest.PaymentDetail.StateTax.ToString() + "&");

            // 27 Municipal tax
            builder.Append("S27=" + objRequest.PaymentDetail.MunicipalTax.ToString() + "&");

            // 28 Sponsor Merchant fraction
            builder.Append("S28=" + string.Empty + "&");

            // 29 POS Entry Mode and auth type, 
            //A= Unspecified / manual,
            //AM = Manual input with signature-only authorization
            builder.Append("S29=" + "A" + "&");

            // 30 Service Fee
            builder.Append("S30=" + string.Empty + "&");

            // 31 Surcharge
            builder.Append("S31=" + string.Empty + "&");

            // 32 Merchdant ID
            builder.Append("S32=" + objMidTid.MerchantId + "&");

            // 33 Terminal ID 1
            builder.Append("S33=" + objMidTid.TerminalId + "&");

            // 34 Ecommerce Indicator
            builder.Append("S34=" + string.Empty + "&");

            // 35
            builder.Append("S35=" + string.Empty + "&");

            // 36
            builder.Append("S36=" + string.Empty + "&");

            // 37
            builder.Append("S37=" + string.Empty + "&");

            // 38 Order Mode,Phone
            builder.Append("S38=" + "Keyed" + "&");

            // 39 Ship to Phone 
            builder.Append("S39=" + string.Empty + "&");

            // 40 Ship To Email
            builder.Append("S40=" + string.Empty + "&");

            // 41 Resubmit true/false
            builder.Append("S41=" + string.Empty + "&");

            // 42 Special shipping information(2nd shipment option)
            builder.Append("S42=" + string.Empty + "&");

            // 43
            builder.Append("S43=" + string.Empty + "&");

            // 44
            builder.Append("S44=" + string.Empty + "&");

            // 45
            builder.Append("S45=" + string.Empty + "&");

            // 46 expiration date MMYY
            builder.Append("S46=" + string.Empty + "&");

            // 47 indicator for cvv field
            builder.Append("S47=" + "VC" + "&");

            // 48 gateway id number
            builder.Append("S48=" + string.Empty + "&");

            // 49 Currency Code
            builder.Append("S49=" + string.Empty + "&");

            builder.Append("S49=" + string.Empty + "&");

            // 50
            builder.Append("S50=" + string.Empty + "&");

            // 51
            builder.Append("S51=" + string.Empty + "&");

            // 52
            builder.Append("S52=" + string.Empty + "&");

            // 53 Debt count, used when paymen method is debt
            builder.Append("S53=" + string.Empty + "&");

            // 54 Debt Share memberId
            builder.Append("S54=" + string.Empty + "&");

            // 55 Public Cardholder Key
            builder.Append("S55=" + string.Empty + "&");

            // 56 Token
            builder.Append("S56=" + string.Empty + "&");

            // 57 Payment Method
            builder.Append("S57=" + string.Empty + "&");

            // 58 MCC
            builder.Append("S58=" + string.Empty);

            // Both the card number (S03) and the CVV (S06) are in this returned string.
            return builder.ToString();
        }

        /// <summary>
        /// Formats a field value so that it cannot contain the field separator.
        /// </summary>
        /// <param name="value">The field value.</param>
        /// <returns></returns>
        private static string FieldValue(object value)
        {
            // "&" separates the fields, so any "&" inside a value is turned into a space to keep
            // field boundaries intact. For example, "A&B Ltd" becomes "A B Ltd". A null value
            // becomes an empty field, and non-strings are formatted with their own ToString().
            return value == null ? string.Empty : value.ToString().Replace("&", " ");
        }


        /// <summary>
        /// Processes the ecommerce transaction.
        /// </summary>
        /// <param name="objRequest">The request from API.</param>
        /// <param name="objMidTid">The mid-tid object.</param>
        /// <returns></returns>
        public static string ProcessEcommerceTransaction(COFandRecurringRequest objRequest, ConfiguredMIDTID objMidTid)
        {
            // Stays empty unless the gateway call completes. Callers therefore see an empty string
            // for any failure inside the try block.
            string strResponse = string.Empty;

            // Created before the try block, so an exception from this constructor is not caught
            // here.
            ParadigmGateway.Business.ECommerceHandleRequest objEcommHanldler = new ParadigmGateway.Business.ECommerceHandleRequest();

            GlobalBinBL objGlobalBinBl = new GlobalBinBL();
            // This default instance is replaced by the lookup result inside the try block.
            GlobalBinResp objGlobalBinResp = new GlobalBinResp();
            // Card type and brand are written onto objRequest before the request is built.
            // GenerateEcommerceCOFRequest reads CardType into S05, so this order matters, and the
            // caller's object is left changed.
            try
            {

                // Get Card type
                objGlobalBinResp = objGlobalBinBl.GetGlobalBinDetail(objRequest.CardDetails.CardNumber);
                // A lookup with no card indicator falls back to "Credit", so S05 is never left as
                // the caller's value when the lookup returns. A null response object throws, and
                // the catch block turns that into an empty result.
                if (objGlobalBinResp.DetailCardIndicator != null)
                {
                    objRequest.CardDetails.CardType = objGlobalBinResp.DetailCardIndicator.CardIssueType;
                }
                else
                {
                    // Default will be Credit
                    objRequest.CardDetails.CardType = "Credit";
                }
                
                // Sorting out Card brand
                objRequest.CardDetails.CardBrand = GenericHandler.GetCardIssuer(objRequest.CardDetails.CardNumber);
               
                // Generating Merchant and ParadigmGateway request String
                var Request = GenerateEcommerceCOFRequest(objRequest, objMidTid);

                // Routing request String to ParadigmGateway to check OMID.
                strResponse= objEcommHanldler.ProcessRequest(Request);
            }
            catch (Exception)
            {
            }

            // Any exception from the BIN lookup, request building or gateway call ends here as an
            // empty string, with no details kept.
            return strResponse;
        }
    }
}
