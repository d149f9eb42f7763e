/*
 * Builds the fixed-width text blocks, codes and amounts used when a card transaction is prepared,
 * and answers two lookups against ECommerceEntities: a card BIN range check and a short list of
 * recent system traces. The bit 43 and bit 48 helpers turn address fields from the transaction
 * entity or request into padded blocks. SetPOSConditions writes POS condition and entry-mode
 * values into the entity from the request and the card issuer, and the remaining helpers derive
 * reference numbers, short codes, message types and taxes. Most helpers start a GenericHandler
 * trace, work inside a try, and on an exception log it through ErrorLogging and return the value
 * set so far. Every method is static and shares no state with the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using PelbeTo.Entities;
using PelbeTo.Utility;
using ECommerce.Entities;
using Iso8583TransactionEntities = ParadigmGateway.Entities.Iso8583TransactionEntities;

namespace PelbeTo.Business
{
    public partial class ParseXmlNAction
    {
        private string response = string.Empty;

        /// <summary>
        /// Builds the merchant name-and-location block from the entity's merchant and PFAC address
        /// fields, and returns an empty string unless all six of name, street, city, state, zip and
        /// country are non-empty. Each field is trimmed, right-padded to its width with the Hash
        /// character, and then every Hash and every space is replaced by the PI20 token. The result
        /// is a run of fields in this order: name 30, street 25, city 20, state 2, a literal
        /// filler, zip 9, country 3, then a 15-wide SE number or filler.
        /// </summary>
        private static string GetBit43data(Iso8583TransactionEntities objTransEntity)
        {
            // The parameter text built here only feeds the start trace. The end trace at the
            // bottom runs only when no exception occurs, so a failed call leaves a start entry
            // with no matching end.
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder dynParameters = new StringBuilder();

            
            dynParameters.Append("objTransRequest : ");
            dynParameters.Append(objTransEntity);
            dynParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, dynParameters.ToString());
            string bit43 = string.Empty;
            try
            {
                StringBuilder bit43StringBuilder = new StringBuilder("");
                if ( !string.IsNullOrEmpty(objTransEntity.MerchantName) && !string.IsNullOrEmpty(objTransEntity.PFAC_StreetAddress)
                    && !string.IsNullOrEmpty(objTransEntity.PFAC_City) && !string.IsNullOrEmpty(objTransEntity.PFAC_State) 
                    && !string.IsNullOrEmpty(objTransEntity.PFAC_ZipCode) && !string.IsNullOrEmpty(objTransEntity.PFAC_CountryCode))
                {
                    // PadRight never shortens, so a name longer than 30 characters after trimming
                    // is appended whole and shifts every later field. Example: "Acme Shop" (9
                    // characters) gains 21 Hash characters, and the two replaces then turn those
                    // 21 plus the inner space into 22 PI20 tokens. Any Hash character already in
                    // the name is replaced too.
                    string merchantName = objTransEntity.MerchantName.Trim().PadRight(30, Convert.ToChar(PelbeTo.Utility.ParadigmStaticValue.Hash));
                    merchantName = merchantName.Replace(PelbeTo.Utility.ParadigmStaticValue.Hash, PelbeTo.Utility.ParadigmStaticValue.PI20);
                    merchantName = merchantName.Replace(" ", PelbeTo.Utility.ParadigmStaticValue.PI20);
                    bit43StringBuilder.Append(merchantName);

                    string streetAddress = objTransEntity.PFAC_StreetAddress.Trim().PadRight(25, Convert.ToChar(PelbeTo.Utility.ParadigmStaticValue.Hash));
                    streetAddress = streetAddress.Replace(PelbeTo.Utility.ParadigmStaticValue.Hash, PelbeTo.Utility.ParadigmStaticValue.PI20);
                    streetAddress = streetAddress.Replace(" ", PelbeTo.Utility.ParadigmStaticValue.PI20);
                    bit43StringBuilder.Append(streetAddress);

                    string cityName = objTransEntity.PFAC_City.Trim().PadRight(20, Convert.ToChar(PelbeTo.Utility.ParadigmStaticValue.Hash));
                    cityName = cityName.Replace(PelbeTo.Utility.ParadigmStaticValue.Hash, PelbeTo.Utility.ParadigmStaticValue.PI20);
                    cityName = cityName.Replace(" ", PelbeTo.Utility.ParadigmStaticValue.PI20);
                    bit43StringBuilder.Append(cityName);

                    string statecode = objTransEntity.PFAC_State.Trim().PadRight(2, Convert.ToChar(PelbeTo.Utility.ParadigmStaticValue.Hash));
                    statecode = statecode.Replace(PelbeTo.Utility.ParadigmStaticValue.Hash, PelbeTo.Utility.ParadigmStaticValue.PI20);
                    statecode = statecode.Replace(" ", PelbeTo.Utility.ParadigmStaticValue.PI20);
                    bit43StringBuilder.Append(statecode);

                    // This literal is appended unchanged between the state and the zip code and
                    // does not go through the padding path, so its text stays fixed whatever PI20
                    // holds.
                    string addressLine = "|20|20|20";
                    bit43StringBuilder.Append(addressLine);

                    string zipCode = objTransEntity.PFAC_ZipCode.Trim().PadRight(9, Convert.ToChar(PelbeTo.Utility.ParadigmStaticValue.Hash));
                    zipCode = zipCode.Replace(PelbeTo.Utility.ParadigmStaticValue.Hash, PelbeTo.Utility.ParadigmStaticValue.PI20);
                    zipCode = zipCode.Replace(" ", PelbeTo.Utility.ParadigmStaticValue.PI20);
                    bit43StringBuilder.Append(zipCode);

                    string countrycode = objTransEntity.PFAC_CountryCode.Trim().PadRight(3, Convert.ToChar(PelbeTo.Utility.ParadigmStaticValue.Hash));
                    countrycode = countrycode.Replace(PelbeTo.Utility.ParadigmStaticValue.Hash, PelbeTo.Utility.ParadigmStaticValue.PI20);
                    countrycode = countrycode.Replace(" ", PelbeTo.Utility.ParadigmStaticValue.PI20);
                    bit43StringBuilder.Append(countrycode);

                    // The card issuer is derived from the entity here, and it decides only which
                    // of the two SE branches runs.
                    PelbeTo.Utility.CardIssuer issuer2 = PelbeTo.Utility.GenericHandler.GetCardIssuer(objTransEntity);
                    // The SE number is sent only for Elvibex cards; every other case gets fixed
                    // filler in the same position.
                    if (!string.IsNullOrEmpty(objTransEntity.PFAC_SENumber) && issuer2 == PelbeTo.Utility.CardIssuer.Elvibex)
                    {
                        string seNumber = objTransEntity.PFAC_SENumber.Trim().PadRight(15, Convert.ToChar(PelbeTo.Utility.ParadigmStaticValue.Hash));
                        seNumber = seNumber.Replace(PelbeTo.Utility.ParadigmStaticValue.Hash, PelbeTo.Utility.ParadigmStaticValue.PI20);
                        seNumber = seNumber.Replace(" ", PelbeTo.Utility.ParadigmStaticValue.PI20);
                        bit43 = bit43StringBuilder.Append(seNumber).ToString();
                    }
                    else
                    {
                        // Filler for the SE position: fifteen "|20" groups, the same count as the
                        // 15-character width used for a real SE number.
                        string seNumber = "|20|20|20|20|20|20|20|20|20|20|20|20|20|20|20";
                        bit43 = bit43StringBuilder.Append(seNumber).ToString();
                    }
                }
               

                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex) { ErrorLogging.LogError(ex); }
            // bit43 is assigned only by the final append in either SE branch, so a missing address
            // field or any exception before that point yields an empty string.
            return bit43;
        }
        /// <summary>
        /// Builds the address-verification block from the request's zip code and street address,
        /// prefixed with the literal "|00|3199", and returns empty when either value is null or
        /// empty. The zip is padded to 9 and the street to 20 with the same Hash-then-PI20
        /// replacement used for bit 43.
        /// </summary>
        private static string GetBit48data(TransactionRequest objTransRequest)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder dynParameters = new StringBuilder();
            dynParameters.Append("objTransRequest : ");
            dynParameters.Append(objTransRequest);
            dynParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, dynParameters.ToString());
            string bit48 = string.Empty;
            try
            {
                // The truncation writes back to objTransRequest.StreetAddress, so the caller's
                // request keeps the 20-character value after this call. The cut happens before
                // trimming, so a value with leading spaces keeps fewer than 20 real characters
                // before the padding restores the width.
                if (!string.IsNullOrEmpty(objTransRequest.StreetAddress) && objTransRequest.StreetAddress.Length > 20)
                {
                    objTransRequest.StreetAddress = objTransRequest.StreetAddress.Substring(0, 20);
                }
                // The prefix is concatenated from a string and chars, giving "|00|3199". It is
                // always in the builder but reaches the result only when both address values
                // exist.
                StringBuilder bit48StringBuilder = new StringBuilder("" + '|' + '0' + '0' + '|' + '3' + '1' + '9' + '9');
                if (!string.IsNullOrEmpty(objTransRequest.ZipCode) && !string.IsNullOrEmpty(objTransRequest.StreetAddress))
                {
                    string zipCode = objTransRequest.ZipCode.Trim().PadRight(9, Convert.ToChar(PelbeTo.Utility.ParadigmStaticValue.Hash));
                    zipCode = zipCode.Replace(PelbeTo.Utility.ParadigmStaticValue.Hash, PelbeTo.Utility.ParadigmStaticValue.PI20);
                    zipCode = zipCode.Replace(" ", PelbeTo.Utility.ParadigmStaticValue.PI20);
                    bit48StringBuilder.Append(zipCode);

                    string streetAddress = objTransRequest.StreetAddress.Trim().PadRight(20, Convert.ToChar(PelbeTo.Utility.ParadigmStaticValue.Hash));
                    streetAddress = streetAddress.Replace(PelbeTo.Utility.ParadigmStaticValue.Hash, PelbeTo.Utility.ParadigmStaticValue.PI20);
                    streetAddress = streetAddress.Replace(" ", PelbeTo.Utility.ParadigmStaticValue.PI20);
                    bit48 = bit48StringBuilder.Append(streetAddress).ToString();
                }
                
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex) { ErrorLogging.LogError(ex); }
            return bit48;
        }
        /// <summary>
        /// Returns the fixed prefix "|00|06", the reason code "25" and a sub-code chosen by isTOR.
        /// The result is "|00|06254021" when isTOR is true and "|00|06254000" when it is false;
        /// nothing else affects it.
        /// </summary>
        private static string GetBit48dataForReversalreason(bool isTOR)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder dynParameters = new StringBuilder();
            dynParameters.Append("isTOR : ");
            dynParameters.Append(isTOR);
            dynParameters.Append(Environment.NewLine);
        
            GenericHandler.CreateFunctionStartTrace(functionName, dynParameters.ToString());
            string bit48 = string.Empty;
            try
            {
                StringBuilder bit48StringBuilder = new StringBuilder("" + '|' + '0' + '0' + '|' + '0' + '6');
                string reasonCode = "25";
                string reasonSubCode = isTOR ? "4021" : "4000";
                bit48 = bit48StringBuilder.Append(reasonCode).Append(reasonSubCode).ToString();
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex) { ErrorLogging.LogError(ex); }
            return bit48;
            }
        /// <summary>
        /// Builds a retrieval reference number by joining three parts: number left-padded to four
        /// characters with the Zero character, the last two characters of TerminalId, and
        /// systemTrace unchanged. When systemTrace equals MaxsystemTrace, number is raised by one
        /// first; because it is passed by value, the caller's counter does not change. Example:
        /// number 7, a TerminalId ending "AB" and trace "000123" give the padded 7, then "AB", then
        /// "000123". A null TerminalId or one shorter than two characters throws, and the exception
        /// is logged and an empty string returned.
        /// </summary>
        private static string SetRetrievalRefNumber(int number, string systemTrace, string TerminalId)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder dynParameters = new StringBuilder();
            dynParameters.Append("number : ");
            dynParameters.Append(number);
            dynParameters.Append(Environment.NewLine);
            dynParameters.Append("systemTrace : ");
            dynParameters.Append(systemTrace);
            dynParameters.Append(Environment.NewLine);
            dynParameters.Append("TerminalId : ");
            dynParameters.Append(TerminalId);
            dynParameters.Append(Environment.NewLine);
           
            GenericHandler.CreateFunctionStartTrace(functionName, dynParameters.ToString());
            string str = string.Empty;
            try
            {
                string subStr = TerminalId.Substring(TerminalId.Length - 2); 
                if (systemTrace.Equals(PelbeTo.Utility.ParadigmStaticValue.MaxsystemTrace))
                {
                    number++;
                }
                // PadLeft does not truncate, so a number of five or more digits makes the
                // reference longer than four plus two plus the trace length.
                string str2 = number.ToString().PadLeft(4, PelbeTo.Utility.ParadigmStaticValue.Zero);
                str = str2 + subStr + systemTrace;

                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex) { ErrorLogging.LogError(ex); }
            return str;
            }
        /// <summary>
        /// Converts a numeric string into a short code by value range. Below 100000 the number is
        /// left-padded to five characters with Zero. From 100000 to 359999 the first two digits (10
        /// to 35) index ParadigmStaticValue.KeyArray, and that character goes in front of the last
        /// four digits, so "123456" becomes KeyArray[12] followed by "3456". At 360000 and above
        /// only the last four digits are returned. Null or empty input returns an empty string.
        /// Non-numeric or out-of-range input makes Convert throw, which is logged and also yields
        /// an empty string.
        /// </summary>
        private static string GetUniqueAlphaNumericSizeFive(string pNumber)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;  
            StringBuilder dynParameters = new StringBuilder();
            dynParameters.Append("pNumber : ");
            dynParameters.Append(pNumber);
            dynParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, dynParameters.ToString());
            string startConvert = string.Empty;
            try
            {
                // The middle range reads indices 10 through 35, so KeyArray must hold at least 36
                // characters; a shorter one makes the lookup throw and leaves the result empty.
                string letters = PelbeTo.Utility.ParadigmStaticValue.KeyArray;
                if (!string.IsNullOrEmpty(pNumber))
                {
                    int numInDigits = Convert.ToInt32(pNumber);
                    if (numInDigits < 100000)
                        startConvert = numInDigits.ToString().PadLeft(5, PelbeTo.Utility.ParadigmStaticValue.Zero);
                    else if (numInDigits >= 100000 && numInDigits < 360000)
                    {
                        int letterPosition = string.IsNullOrEmpty(pNumber.Substring(0, 2)) ? 0 : Convert.ToInt32(pNumber.Substring(0, 2));
                        string firstAlphabet = string.IsNullOrEmpty(letters[letterPosition].ToString()) ? Convert.ToString(PelbeTo.Utility.ParadigmStaticValue.Zero) : Convert.ToString(letters[letterPosition]);
                        startConvert = firstAlphabet + pNumber.Substring((pNumber.Length - 4));
                    }
                    else
                        startConvert = pNumber.Substring((pNumber.Length - 4));
                }
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex) { ErrorLogging.LogError(ex); }
            return startConvert;
            }
        /// <summary>
        /// Maps a card type and an id string to a numeric message type. For an empty card type, or
        /// one equal to the Credit enum name ignoring case, the id is parsed and returned as the
        /// number. For Debit, ids 1, 2, 3, 4 and 11 map to 6, 7, 8, 26 and 12, and any other id
        /// maps to 0. Any other card type gives 0. A non-numeric id makes Convert.ToInt32 throw,
        /// which is logged, and 0 is returned.
        /// </summary>
        private static int GetMessageType(string cardType, string id)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder dynParameters = new StringBuilder();
            dynParameters.Append("cardType : ");
            dynParameters.Append(cardType);
            dynParameters.Append(Environment.NewLine);
            dynParameters.Append("id : ");
            dynParameters.Append(id);
            dynParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, dynParameters.ToString());
            int messageType = 0;
            try
            {
                if (string.IsNullOrEmpty(cardType))
                    messageType = string.IsNullOrEmpty(id) ? 0 : Convert.ToInt32(id);
                if (cardType.ToLower().Equals(PelbeTo.Utility.CardType.Credit.ToString().ToLower()))
                    messageType = string.IsNullOrEmpty(id) ? 0 : Convert.ToInt32(id);
                if (cardType.ToLower().Equals(PelbeTo.Utility.CardType.Debit.ToString().ToLower()))
                {
                    // Debit ids are matched as exact strings, so values such as "01" or " 1" fall
                    // to the default and give 0.
                    switch (id)
                    {
                        case "1":
                            messageType = 6;
                            break;
                        case "2":
                            messageType = 7;
                            break;
                        case "3":
                            messageType = 8;
                            break;
                        case "4":
                            messageType = 26;
                            break;
                        case "11":
                            messageType = 12;
                            break;
                        default:
                            messageType = 0;
                            break;
                    }
                }
                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex) { ErrorLogging.LogError(ex); }
            return messageType;
            }
        /// <summary>
        /// Returns percentage of amount, rounded to two decimals with midpoints going away from
        /// zero. Example: amount 12.34 at 10 percent gives 1.234, which rounds to 1.23. Because the
        /// inputs are double, a value that looks like an exact decimal midpoint may already sit
        /// slightly above or below it before rounding.
        /// </summary>
        private static double CalculateTaxes(double amount, double percentage)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder dynParameters = new StringBuilder();
            dynParameters.Append("amount : ");
            dynParameters.Append(amount);
            dynParameters.Append(Environment.NewLine);
            dynParameters.Append("percentage : ");
            dynParameters.Append(percentage);
            dynParameters.Append(Environment.NewLine);
            
            GenericHandler.CreateFunctionStartTrace(functionName, dynParameters.ToString());
            double taxAmount = 0.0;
            try
            {
                taxAmount = (percentage * amount) / 100;
                taxAmount = Math.Round(taxAmount, 2, MidpointRounding.AwayFromZero);

                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex) { ErrorLogging.LogError(ex); }
            return taxAmount;
            }
        /// <summary>
        /// Returns true only for the credit and debit sale, credit and debit cashback, and cash
        /// message types. The four reversal and refund types and every other value return false;
        /// their explicit cases give the same result as the default.
        /// </summary>
        private static bool IsTaxCalculative(PelbeTo.Utility.MessageType msgType)
        {
            string functionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder dynParameters = new StringBuilder();
            dynParameters.Append("msgType : ");
            dynParameters.Append(msgType);
            dynParameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(functionName, dynParameters.ToString());
            bool result = true;
            try
            {
                switch (msgType)
                {
                    case PelbeTo.Utility.MessageType.CreditSale:
                    case PelbeTo.Utility.MessageType.DebitSale:
                    case PelbeTo.Utility.MessageType.CreditCashback:
                    case PelbeTo.Utility.MessageType.DebitCashBack:
                    case PelbeTo.Utility.MessageType.Cash:
                        result = true;
                        break;
                    case PelbeTo.Utility.MessageType.CreditReversalRequest:
                    case PelbeTo.Utility.MessageType.CreditRefundRequest:
                    case PelbeTo.Utility.MessageType.DebitReversalRequest:
                    case PelbeTo.Utility.MessageType.DebitrefundRequest:
                        result = false;
                        break;
                    default:
                        result = false;
                        break;
                }

                GenericHandler.CreateFunctionEndTrace(functionName);
            }
            catch (Exception ex) { ErrorLogging.LogError(ex); }
            return result;
        }
        /// <summary>
        /// Looks up the card number through the usp_CheckGlobalBinRange stored procedure, takes the
        /// first row, and copies the card indicator, product, pinless field and issuer bank name
        /// into a GlobalBinResponse. It then splits the pinless field into a two-character debit
        /// network indicator and a one-character PINless indicator. The object goes to
        /// ResponseHandler.FormatGlobalBinResponse with status 1 when a row was found or 2 when
        /// none was. Exceptions are logged and an empty string is returned, and no function traces
        /// are written here.
        /// </summary>
        private static string GetBinRangeDetail(EMVRetail.Business.GlobalBinRequest objGlobalBinRequest)
        {
            string strResponse = string.Empty;
            try
            {
                using (var entity = new ECommerceEntities())
                {
                    EMVRetail.Business.GlobalBinResponse response = entity.usp_CheckGlobalBinRange(objGlobalBinRequest.CardNumber)
                                     .Select(x => new EMVRetail.Business.GlobalBinResponse()
                                     {
                                         detailCardIndicator = x.detailCardIndicator,
                                         detailCardproduct = x.detailCardproduct,
                                         debitNetworkPinlessIndicator = x.debitNetworkPinlessIndicator,
                                         BankName = x.issuerBankName
                                     }).FirstOrDefault();

                    if (response != null)
                    {
                        // Spaces are stripped and trailing '0' characters trimmed so that
                        // zero-filled groups at the end do not count as entries. Example: "AA1
                        // BB2000" becomes "AA1BB2".
                        string subfieldValue = response.debitNetworkPinlessIndicator.Replace(" ","");
                        subfieldValue = subfieldValue.TrimEnd('0');
                        if (!string.IsNullOrEmpty(subfieldValue))
                        {
                            // The first three characters set the default pair. The loop below
                            // overwrites it with each later group whose tag IfDebitNetwork
                            // accepts, so the last accepted group wins. Example: with "AA1BB2" and
                            // only "BB" accepted, the result is network "BB" and PINless "2". The
                            // loop reads whole three-character groups, so the trimmed length must
                            // be a multiple of three; otherwise Substring throws and the method
                            // returns an empty string.
                            response.DebitNetworkIndicator = subfieldValue.Substring(0, 2);
                            response.PINlessIndicator = subfieldValue.Substring(2, 1);

                            for (int i = 0; i < subfieldValue.Length; i = i + 3)
                            {
                                string tempStr = subfieldValue.Substring(i, 3);

                                string strTag = tempStr.Substring(0, 2);

                                if (PelbeTo.Utility.ParadigmStaticValue.IfDebitNetwork(strTag))
                                {
                                    response.DebitNetworkIndicator = tempStr.Substring(0, 2);
                                    response.PINlessIndicator = tempStr.Substring(2, 1);
                                }
                            }
                        }
                        else
                        {
                            // A blank or all-zero field gives both indicators the marker "@@",
                            // which is two characters even in the one-character PINless slot.
                            response.DebitNetworkIndicator = "@@";
                            response.PINlessIndicator = "@@";
                        }
                        
                    }

                    ResponseHandler objResponseHandler = new ResponseHandler();
                    // response is null only when the procedure returned no row, because the found
                    // branch never clears it. In that case the formatter receives null together
                    // with status 2.
                    if (!object.Equals(response, null))
                    {
                        // Format response as success here
                        strResponse = objResponseHandler.FormatGlobalBinResponse(response, objGlobalBinRequest, 1);
                    }
                    else
                    {
                        //failure/no record found
                        strResponse = objResponseHandler.FormatGlobalBinResponse(response, objGlobalBinRequest, 2);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return strResponse;
        }

        /// <summary>
        /// Returns up to five transactions for one user, merchant, card number and terminal as a
        /// tagged response: ResponseTag0 with a status code, ResponseTag1 with a message and
        /// ResponseTag2 with the data, with parts separated by splitand. Status "00" carries a list
        /// of system trace and amount pairs, and "03" carries an empty data section. Exceptions are
        /// logged and whatever the builder holds at that point is returned, which is empty when the
        /// failure comes from the user id conversion or the query.
        /// </summary>
        private static string GetSystemTraceList(EMVRetail.Business.SystemTraceListRequest objSystemTraceList)
        {
            string functionName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            GenericHandler.CreateFunctionStartTrace(functionName, "Entry");
            StringBuilder response = new StringBuilder();
            try
            {
                using (var entity = new ECommerceEntities())
                {
                    // userid is converted before the query so it can be compared with the integer
                    // UserId column. A non-numeric value throws here, before anything is appended.
                    int userID = Convert.ToInt32(objSystemTraceList.userid);
                    // Take(5) caps the list at five rows. With no OrderBy, the database decides
                    // which matching rows are returned.
                    List<TransactionInfo> resultList = entity.TransactionInfo.Where(x => x.UserId == userID && x.MerchantID == objSystemTraceList.MerchantId && x.CardNumber == objSystemTraceList.CardNumber && x.TerminalID == objSystemTraceList.TerminalId)
                                                        .Take(5).ToList();

                    if (resultList.Any())
                    {
                        

                         int i = 0;
                        response.Append(PelbeTo.Utility.ParadigmStaticValue.ResponseTag0);
                        response.Append("00");
                        response.Append(PelbeTo.Utility.ParadigmStaticValue.splitand.ToString());
                        response.Append(PelbeTo.Utility.ParadigmStaticValue.ResponseTag1);
                        response.Append("System Trace List Found");
                        response.Append(PelbeTo.Utility.ParadigmStaticValue.splitand.ToString());
                        response.Append(PelbeTo.Utility.ParadigmStaticValue.ResponseTag2);
                        foreach (var trans in resultList)
                        {
                            // Each entry is the system trace, a pipe, then the amount, with commas
                            // between entries and none before the first, so two rows give
                            // "trace1|amount1,trace2|amount2".
                            response.Append(i == 0 ? trans.SystemTrace.ToString() + '|' + trans.TransactionAmount.ToString() : "," + trans.SystemTrace.ToString() + '|' + trans.TransactionAmount.ToString());
                            i++;
                        }
                    }
                    else
                    {
                        response.Append(PelbeTo.Utility.ParadigmStaticValue.ResponseTag0);
                        response.Append("03");
                        response.Append(PelbeTo.Utility.ParadigmStaticValue.splitand.ToString());
                        response.Append(PelbeTo.Utility.ParadigmStaticValue.ResponseTag1);
                        response.Append("System Trace List Failed");
                        response.Append(PelbeTo.Utility.ParadigmStaticValue.splitand.ToString());
                        response.Append(PelbeTo.Utility.ParadigmStaticValue.ResponseTag2);
                        // Appending string.Empty adds nothing, so the failure response ends
                        // directly after ResponseTag2.
                        response.Append(string.Empty);


                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // The exit is recorded through the start-trace call with the text "Exit". It runs
            // after the catch, so it is written on both success and failure.
            GenericHandler.CreateFunctionStartTrace(functionName, "Exit");
            return response.ToString();

            }//SystemTraceList

        /// <summary>
        /// Copies RecurringType from the request into the entity. Based on that value and the card
        /// issuer, it then sets the POS condition code, the POS entry mode PIN capability and, in
        /// some cases, the additional POS data. Case "0" layers several rules, and later
        /// assignments replace earlier ones. Cases "1" to "5" each set a fixed or issuer-based
        /// combination, and any other value, including null, leaves those fields untouched. Any
        /// exception is swallowed with no logging, and fields assigned before it keep their values.
        /// </summary>
        private static void SetPOSConditions(TransactionRequest objTransRequest, ref Iso8583TransactionEntities objTransEntity)
        {
            try
            {
                objTransEntity.RecurringType = objTransRequest.RecurringType;
                // The issuer is read after RecurringType is copied, and only cases "0" and "1" use
                // it.
                PelbeTo.Utility.CardIssuer issuer2 = PelbeTo.Utility.GenericHandler.GetCardIssuer(objTransEntity);
                switch (objTransEntity.RecurringType)
                {
                    case "0":
                        objTransEntity.PosConditionCode = PelbeTo.Utility.ParadigmStaticValue.PosConditionCode;
                        objTransEntity.PosEntryModePinCapability = PelbeTo.Utility.ParadigmStaticValue.POSEntryModePinCapabilityForManualEcom;

                        // The AVS-check code for a zero amount lasts only if Installment converts
                        // to less than 1, because both installment branches below reset
                        // PosConditionCode and the issuer rules after them may replace it again.
                        // An AmountOfTransaction that cannot be converted throws here, leaving
                        // only the two values set just above.
                        if (Convert.ToDecimal(objTransEntity.AmountOfTransaction) == 0.00M)
                            objTransEntity.PosConditionCode = PelbeTo.Utility.ParadigmStaticValue.PosConditionCodeAVSCheck;

                        if (Convert.ToInt32(objTransRequest.Installment) == 1)
                        {
                            // single transaction, send regular Auth Only transaction code
                            objTransEntity.PosConditionCode = PelbeTo.Utility.ParadigmStaticValue.PosConditionCode;
                            objTransEntity.PosEntryModePinCapability = PelbeTo.Utility.ParadigmStaticValue.POSEntryModePinCapabilityForManualEcom;
                        }
                        else if (Convert.ToInt32(objTransRequest.Installment) > 1)
                        {
                            objTransEntity.PosConditionCode = PelbeTo.Utility.ParadigmStaticValue.PosConditionCode;
                            objTransEntity.PosEntryModePinCapability = PelbeTo.Utility.ParadigmStaticValue.POSentryModePinCapabilityForRecurring;


                        }
                        // An Elvibex or DCI card overrides the installment-based settings, and DCI
                        // also gets the wallet condition code and the additional POS data.
                        // Example: a DCI card with Installment 3 ends with the wallet code and
                        // wallet capability rather than the recurring capability.
                        if (issuer2 == PelbeTo.Utility.CardIssuer.Elvibex)
                        {
                            objTransEntity.PosConditionCode = PelbeTo.Utility.ParadigmStaticValue.PosConditionCode;
                            objTransEntity.PosEntryModePinCapability = PelbeTo.Utility.ParadigmStaticValue.POSentryModePinCapabilityForWalletElvibex;
                        }
                        else if (issuer2 == PelbeTo.Utility.CardIssuer.DCI)
                        {
                            objTransEntity.PosConditionCode = PelbeTo.Utility.ParadigmStaticValue.PosConditionCodeWallet;
                            objTransEntity.PosEntryModePinCapability = PelbeTo.Utility.ParadigmStaticValue.POSentryModePinCapabilityForWalletDisc;
                            objTransEntity.AdditionalPosData = PelbeTo.Utility.ParadigmStaticValue.AdditionalPossDataDS;
                        }


                        // For an initial Elvibex or MC transaction, the recurring condition code is
                        // applied last and overrides every earlier setting.
                        if ((issuer2 == PelbeTo.Utility.CardIssuer.Elvibex || issuer2 == PelbeTo.Utility.CardIssuer.MC) && objTransRequest.InitialOrSubsequent == "0")
                            objTransEntity.PosConditionCode = PelbeTo.Utility.ParadigmStaticValue.PosConditionCodeRecurring;

                        break;

                    case "1":
                        objTransEntity.PosConditionCode = PelbeTo.Utility.ParadigmStaticValue.PosConditionCodeRecurring;

                        // Issuers other than Visa, Elvibex, MC and DCI keep whatever
                        // PosEntryModePinCapability the entity already held.
                        if (issuer2 == PelbeTo.Utility.CardIssuer.Visa)
                            objTransEntity.PosEntryModePinCapability = PelbeTo.Utility.ParadigmStaticValue.POSEntryModePinCapabilityForManualEcom;
                        else if (issuer2 == PelbeTo.Utility.CardIssuer.Elvibex)
                            objTransEntity.PosEntryModePinCapability = PelbeTo.Utility.ParadigmStaticValue.POSentryModePinCapabilityForWalletElvibex;
                        else if (issuer2 == PelbeTo.Utility.CardIssuer.MC)
                        {
                            // For MC, an InitialOrSubsequent value other than "0" or "1" also
                            // leaves the capability unchanged.
                            if (objTransRequest.InitialOrSubsequent == "0")
                                objTransEntity.PosEntryModePinCapability = PelbeTo.Utility.ParadigmStaticValue.POSEntryModePinCapabilityForManualEcom;
                            if (objTransRequest.InitialOrSubsequent == "1")
                                objTransEntity.PosEntryModePinCapability = PelbeTo.Utility.ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                        }
                        else if (issuer2 == PelbeTo.Utility.CardIssuer.DCI)
                        {
                            objTransEntity.PosEntryModePinCapability = PelbeTo.Utility.ParadigmStaticValue.POSentryModePinCapabilityForWalletDisc;
                            objTransEntity.AdditionalPosData = PelbeTo.Utility.ParadigmStaticValue.AdditionalPossDataDS;
                        }
                        break;

                    // Cases "2" and "3" set identical values.
                    case "2":
                        objTransEntity.PosConditionCode = PelbeTo.Utility.ParadigmStaticValue.PosConditionCode;
                        objTransEntity.PosEntryModePinCapability = PelbeTo.Utility.ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                        break;

                    case "3":
                        objTransEntity.PosConditionCode = PelbeTo.Utility.ParadigmStaticValue.PosConditionCode;
                        objTransEntity.PosEntryModePinCapability = PelbeTo.Utility.ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                        break;


                    // Cases "4" and "5" apply the Elvibex and DCI wallet settings without checking
                    // the card issuer.
                    case "4":
                        objTransEntity.PosConditionCode = PelbeTo.Utility.ParadigmStaticValue.PosConditionCode;
                        objTransEntity.PosEntryModePinCapability = PelbeTo.Utility.ParadigmStaticValue.POSentryModePinCapabilityForWalletElvibex;

                        break;

                    case "5":
                        objTransEntity.PosConditionCode = PelbeTo.Utility.ParadigmStaticValue.PosConditionCodeWallet;
                        objTransEntity.PosEntryModePinCapability = PelbeTo.Utility.ParadigmStaticValue.POSentryModePinCapabilityForWalletDisc;
                        objTransEntity.AdditionalPosData = PelbeTo.Utility.ParadigmStaticValue.AdditionalPossDataDS;
                        break;


                    default:
                        break;


                }
            }
            catch
            {
                //do nothing
            }
        }

        
    }
}
