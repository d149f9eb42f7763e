/*
 * Builds the text pieces the Paradigm gateway sends or returns: a fixed-width merchant-location
 * string for ISO 8583 bit 43, a formatted BIN range lookup response, a list of system trace
 * numbers, and a list of user records. The methods are independent static helpers on the shared
 * partial class and keep no state between calls. The BIN and trace methods open and dispose their
 * own data context, while GetUserDetails uses a context the caller passes in. The three string
 * builders log and swallow exceptions, so a failure reaches the caller only as an empty or partly
 * built string.
 */
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EMVRetail.Business;
using EMVRetail.Entities;

namespace ParadigmGateway.Business
{
    public partial class ParseXmlNAction
    {
        #region Private Methods

        #region Function Entity

        /// <summary>
        /// Returns an empty string unless all six of merchant name, street, city, state, zip and
        /// country are non-empty. Otherwise it joins them at widths 30, 25, 20, 2, 9 and 3, then
        /// appends the SE block. An exception also leaves the result empty, because bit43Code is
        /// assigned only at the final append.
        /// </summary>
        static string GetBit43data(Iso8583TransactionEntities objTransEntity)
        {
            string sMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder sbInputParameter = new StringBuilder();

            sbInputParameter.Append("objTransRequest : ");
            sbInputParameter.Append(objTransEntity);
            sbInputParameter.Append(Environment.NewLine);

            // The entity's ToString output is written to the start trace as the input parameter.
            GenericHandler.CreateFunctionStartTrace(sMethod, sbInputParameter.ToString());

            string bit43Code = string.Empty;
            try
            {
                StringBuilder sbBit43Data = new StringBuilder("");

                // [BS][402] '[ |20|20MON#STREET#20#20#20#20CTYK1|20|200MOBILE1|20|201006|20]' : Set if VAL 
                if (!string.IsNullOrEmpty(objTransEntity.MerchantName) && !string.IsNullOrEmpty(objTransEntity.PFAC_StreetAddress)
                    && !string.IsNullOrEmpty(objTransEntity.PFAC_City) && !string.IsNullOrEmpty(objTransEntity.PFAC_State)
                    && !string.IsNullOrEmpty(objTransEntity.PFAC_ZipCode) && !string.IsNullOrEmpty(objTransEntity.PFAC_CountryCode))
                {
                    // Each field follows the same steps: trim it, right-pad it to its width with
                    // the Hash character, then turn every Hash and every space into a PI20 token.
                    // This covers padding, inner spaces and any Hash already in the input.
                    // PadRight never shortens, so a value longer than its width is kept whole. For
                    // example, state "N" becomes "N" plus a Hash, and then "N" plus one PI20
                    // token. A name of only spaces trims to empty and becomes 30 PI20 tokens.
                    // Convert.ToChar throws unless Hash is exactly one character, and that
                    // exception lands in the catch.
                    string sMerchantName = objTransEntity.MerchantName.Trim().PadRight(30, Convert.ToChar(ParadigmStaticValue.Hash));
                    sMerchantName = sMerchantName.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                    sMerchantName = sMerchantName.Replace(" ", ParadigmStaticValue.PI20);
                    sbBit43Data.Append(sMerchantName);

                    string sStreetAddressName = objTransEntity.PFAC_StreetAddress.Trim().PadRight(25, Convert.ToChar(ParadigmStaticValue.Hash));
                    sStreetAddressName = sStreetAddressName.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                    sStreetAddressName = sStreetAddressName.Replace(" ", ParadigmStaticValue.PI20);
                    sbBit43Data.Append(sStreetAddressName);

                    string sCity = objTransEntity.PFAC_City.Trim().PadRight(20, Convert.ToChar(ParadigmStaticValue.Hash));
                    sCity = sCity.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                    sCity = sCity.Replace(" ", ParadigmStaticValue.PI20);
                    sbBit43Data.Append(sCity);

                    string sState = objTransEntity.PFAC_State.Trim().PadRight(2, Convert.ToChar(ParadigmStaticValue.Hash));
                    sState = sState.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                    sState = sState.Replace(" ", ParadigmStaticValue.PI20);
                    sbBit43Data.Append(sState);

                    // Three fixed PI20 tokens always sit between the state and zip fields,
                    // whatever the input holds.
                    string sEmailAddressState = "|20|20|20";
                    sbBit43Data.Append(sEmailAddressState);

                    string sZipCode = objTransEntity.PFAC_ZipCode.Trim().PadRight(9, Convert.ToChar(ParadigmStaticValue.Hash));
                    sZipCode = sZipCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                    sZipCode = sZipCode.Replace(" ", ParadigmStaticValue.PI20);
                    sbBit43Data.Append(sZipCode);

                    string sCountryCode = objTransEntity.PFAC_CountryCode.Trim().PadRight(3, Convert.ToChar(ParadigmStaticValue.Hash));
                    sCountryCode = sCountryCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                    sCountryCode = sCountryCode.Replace(" ", ParadigmStaticValue.PI20);
                    sbBit43Data.Append(sCountryCode);

                    // The issuer, together with whether an SE number is present, chooses the SE
                    // branch below.
                    CardIssuer eCardIssuer = GenericHandler.GetCardIssuer(objTransEntity);

                    // The SE number is sent only for Elvibex cards that have one. Otherwise the
                    // filler below adds fifteen PI20 tokens, matching the 15-wide SE field.
                    if (!string.IsNullOrEmpty(objTransEntity.PFAC_SENumber) && eCardIssuer == CardIssuer.Elvibex)
                    {
                        string sPFAC_SENumber = objTransEntity.PFAC_SENumber.Trim().PadRight(15, Convert.ToChar(ParadigmStaticValue.Hash));
                        sPFAC_SENumber = sPFAC_SENumber.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                        sPFAC_SENumber = sPFAC_SENumber.Replace(" ", ParadigmStaticValue.PI20);

                        bit43Code = sbBit43Data.Append(sPFAC_SENumber).ToString();
                    }
                    else
                    {
                        string sEmptySEData = "|20|20|20|20|20|20|20|20|20|20|20|20|20|20|20";
                        bit43Code = sbBit43Data.Append(sEmptySEData).ToString();
                    }
                }

                // The end trace is reached only on the success path, so an exception skips it.
                GenericHandler.CreateFunctionEndTrace(sMethod);

            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller gets the empty string.
                ErrorLogging.LogError(ex);
            }

            return bit43Code;
        }






        #endregion

        #region Function Business Rule
        /// <summary>
        /// Looks up the card's BIN range through a stored procedure, splits the indicator column
        /// into debit network and PINless codes, and formats the reply with ResponseHandler. Mode 1
        /// means a range was found and mode 2 means none was. Any exception returns an empty
        /// string, including one from a null indicator column.
        /// </summary>
        private static string GetBinRangeDetail(GlobalBinRequest objGlobalBinRequest)
        {

            string res = string.Empty;
            GlobalBinResponse global_Bin_Response;
            ResponseHandler objResponseHandler;
            try
            {
                using (EMVRetailParadigmDataContext db = new EMVRetailParadigmDataContext())
                {
                    // FirstOrDefault gives null when no range matches, and any rows after the
                    // first are ignored.
                    global_Bin_Response = db.usp_CheckGlobalBinRange(objGlobalBinRequest.CardNumber)
                .Select(x => new GlobalBinResponse()
                {
                    detailCardIndicator = x.detailCardIndicator,
                    detailCardproduct = x.detailCardproduct,
                    debitNetworkPinlessIndicator = x.debitNetworkPinlessIndicator,
                    BankName = x.issuerBankName
                }).FirstOrDefault();


                    if (global_Bin_Response!=null)
                    { 
                    // Spaces and trailing '0' characters are removed before the string is split
                    // into groups. For example, "ABY CDN 000" becomes "ABYCDN".
                    string st = global_Bin_Response.debitNetworkPinlessIndicator.Replace(" ", "");
                    st = st.TrimEnd('0');
                    if (!string.IsNullOrEmpty(st))
                    {
                        // The first three-character group is the default pair, so st must hold at
                        // least three characters here.
                        global_Bin_Response.DebitNetworkIndicator = st.Substring(0, 2);
                        global_Bin_Response.PINlessIndicator = st.Substring(2, 1);
                        // Walks the string in groups of three, where each group is a two-character
                        // network code plus a one-character PINless flag. Every group whose code
                        // IfDebitNetwork accepts overwrites the pair, so the last accepted group
                        // wins. Substring(j, 3) needs the length to be a multiple of three.
                        // Tracing "ABYCDN": the defaults are AB and Y, and if only CD is accepted
                        // the result becomes CD and N.
                        for (int j = 0; j < st.Length; j += 3)
                        {
                            var X1 = st.Substring(j, 3);
                            var X2 = X1.Substring(0, 2);
                            if (ParadigmStaticValue.IfDebitNetwork(X2))
                            {
                                global_Bin_Response.DebitNetworkIndicator = X1.Substring(0, 2);
                                global_Bin_Response.PINlessIndicator = X1.Substring(2, 1);
                            }
                        }

                    }
                    else
                    {
                        // When the string is empty after trimming, both fields get the "@@"
                        // marker.
                        global_Bin_Response.DebitNetworkIndicator = "@@";
                        global_Bin_Response.PINlessIndicator = "@@";
                    }

                }

                objResponseHandler = new ResponseHandler();

                // Formatting happens inside the using block, and the third argument tells the
                // formatter whether a range was found.
                if (!object.Equals(global_Bin_Response, null))
                {
                    res = objResponseHandler.FormatGlobalBinResponse(global_Bin_Response, objGlobalBinRequest, 1);
                }
                else
                {
                    res = objResponseHandler.FormatGlobalBinResponse(global_Bin_Response, objGlobalBinRequest, 2);
                }

                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return res;
        }

        /// <summary>
        /// Returns up to five matching transactions as a tagged response string with status "00"
        /// when found and "03" when none are found. The exit trace is written through the
        /// start-trace call with the text "Exit".
        /// </summary>
        private static string GetSystemTraceList(SystemTraceListRequest objSystemTraceList)
        {
            string GLOBAL_Bin_URL = System.Reflection.MethodBase.GetCurrentMethod().Name;
            GenericHandler.CreateFunctionStartTrace(GLOBAL_Bin_URL, "Entry");
            
            StringBuilder result = new StringBuilder();

            try
            {
                List<TransactionInfo> transactionInfoList;
                using (EMVRetailParadigmDataContext db = new EMVRetailParadigmDataContext())
                {
                    // A non-numeric userid makes Convert.ToInt32 throw, and that exception ends in
                    // the catch below.
                    int userID = Convert.ToInt32(objSystemTraceList.userid);

                    // All four filters must match, and Take(5) has no OrderBy, so the database
                    // decides which five rows come back.
                    transactionInfoList = db.TransactionInfo
                        .Where(x => x.UserId == userID && x.MerchantID == objSystemTraceList.MerchantId && x.CardNumber == objSystemTraceList.CardNumber && x.TerminalID == objSystemTraceList.TerminalId)
                        .Take(5).ToList();

                    if (transactionInfoList.Any())
                    {
                        // The layout is ResponseTag0 with the status, a separator, ResponseTag1
                        // with the message, a separator, then ResponseTag2 with the data.
                        result.Append(ParadigmStaticValue.ResponseTag0);
                        result.Append("00");
                        result.Append(ParadigmStaticValue.splitand.ToString());
                        result.Append(ParadigmStaticValue.ResponseTag1);
                        result.Append("System Trace List Found");
                        result.Append(ParadigmStaticValue.splitand.ToString());

                        int count = 0;

                        result.Append(ParadigmStaticValue.ResponseTag2);
                        foreach (var Emp in transactionInfoList)
                        {
                            // The first item has no leading comma. For example, traces 101 and 102
                            // with amounts 10 and 5 give "101|10,102|5".
                            result.Append(count == 0 ? Emp.SystemTrace.ToString() + "|" + Emp.TransactionAmount.ToString() : "," + Emp.SystemTrace.ToString() + "|" + Emp.TransactionAmount.ToString());
                            count++;
                        }                        
                    }
                    else
                    {
                        // The failure layout matches the success layout but carries status "03"
                        // and an empty data section.
                        result.Append(ParadigmStaticValue.ResponseTag0);
                        result.Append("03");
                        result.Append(ParadigmStaticValue.splitand.ToString());
                        result.Append(ParadigmStaticValue.ResponseTag1);
                        result.Append("System Trace List Failed");
                        result.Append(ParadigmStaticValue.splitand.ToString());
                        result.Append(ParadigmStaticValue.ResponseTag2);
                        result.Append(string.Empty);
                    }
                }

            }
            catch (Exception ex)
            {
                // If the exception happens after appending has started, the partly built string is
                // still returned.
                ErrorLogging.LogError(ex);
            }
            GenericHandler.CreateFunctionStartTrace(GLOBAL_Bin_URL, "Exit");

            return result.ToString();
        }
        /// <summary>
        /// Copies every field of each GetUserDetails row into a UserModel and returns an empty list
        /// when no rows come back. The data context belongs to the caller and is not disposed here.
        /// </summary>
        private static List<UserModel> GetUserDetails(int userId, EMVRetailParadigmDataContext db)
        {
            List<UserModel> result = new List<UserModel>();

            // The list created above is replaced by the query result.
            result = db.GetUserDetails(userId).Select(x => new UserModel()
            {
                UserId = x.UserId,
                UserName = x.UserName,
                Password = x.Password,
                FirstName = x.FirstName,
                MiddleName = x.MiddleName,
                LastName = x.LastName,
                Address = x.Address,
                EmailId = x.EmailId,
                CreatedOn = x.CreatedOn,
                CreatedBy = x.CreatedBy,
                ModifiedOn = x.ModifiedOn,
                ModifiedBy = x.ModifiedBy,
                CreditMerchantID = x.CreditMerchantID,
                CreditTerminalID = x.CreditTerminalID,
                DebitMerchantID = x.DebitMerchantID,
                DebitTerminalID = x.DebitTerminalID,
                UserMerchantID = x.UserMerchantID,
                IsActive = x.IsActive,
                CustomerNumber = x.CustomerNumber,
                EcomUrl = x.EcomUrl,
                PhoneNumber = x.PhoneNumber,
                LaneNumber = x.LaneNumber,
                MerchantCategoryCode = x.MerchantCategoryCode,
                MerchantZipCode = x.MerchantZipCode,
                CountryCode = x.CountryCode,
                CurrencyCode = x.CurrencyCode,
                SystemTrace = x.SystemTrace,
                RetrievalRefNo = x.RetrievalRefNo,
                IsAdmin = x.IsAdmin,
                SellerID = x.SellerID,
                PasswordResetOn = x.PasswordResetOn,
                IsTaxesEnables = x.IsTaxesEnables,
                MunicipalTaxs = x.MunicipalTaxs,
                SaleTax = x.SaleTax,
                IsFirstTimeLogin = x.IsFirstTimeLogin,
                IsTaxAutoCalculate = x.IsTaxAutoCalculate,
                IsServiceTax = x.IsServiceTax,
                ServiceTax = x.ServiceTax,
                IsPartialAuth = x.IsPartialAuth,
                IsAllowLotoGeneration = x.IsAllowLotoGeneration,
                TokenStatus = x.TokenStatus,
                TokenCreatedDate = x.TokenCreatedDate,
                Token = x.Token,
                ReducedStateTax = x.ReducedStateTax,
                IsReducedStateTax = x.IsReducedStateTax,
                IsPFACId = x.IsPFACId,
                VISAMVV = x.VISAMVV,
                MasterCardAssignedID = x.MasterCardAssignedID
            }).ToList();

            return result;
        }

        #endregion
        #endregion
    }
}
