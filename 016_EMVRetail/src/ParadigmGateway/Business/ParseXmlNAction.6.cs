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

        static string GetBit43data(Iso8583TransactionEntities objTransEntity)
        {
            string sMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder sbInputParameter = new StringBuilder();

            sbInputParameter.Append("objTransRequest : ");
            sbInputParameter.Append(objTransEntity);
            sbInputParameter.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(sMethod, sbInputParameter.ToString());

            // The result stays empty unless all six location fields are non-empty. It is assigned
            // only at the end, so an exception also returns an empty string.
            string bit43Code = string.Empty;
            try
            {
                StringBuilder sbBit43Data = new StringBuilder("");

                // [BS][402] '[ |20|20MON#STREET#20#20#20#20CTYK1|20|200MOBILE1|20|201006|20]' : Set if VAL 
                if (!string.IsNullOrEmpty(objTransEntity.MerchantName) && !string.IsNullOrEmpty(objTransEntity.PFAC_StreetAddress)
                    && !string.IsNullOrEmpty(objTransEntity.PFAC_City) && !string.IsNullOrEmpty(objTransEntity.PFAC_State)
                    && !string.IsNullOrEmpty(objTransEntity.PFAC_ZipCode) && !string.IsNullOrEmpty(objTransEntity.PFAC_CountryCode))
                {
                    // Each field is padded with Hash to a fixed width, and then every Hash and
                    // every space is replaced by PI20. Padding has to come before the replace, and
                    // any Hash or interior space in the input is converted too. PadRight never
                    // shortens a value, so the widths hold only when the input fits them.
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

                    // Three fixed PI20 tokens sit between the state and zip fields.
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

                GenericHandler.CreateFunctionEndTrace(sMethod);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return bit43Code;
        }

        static string GetBit48dataForReversalreason(bool isTOR)
        {
            string sMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder sbInputParameter = new StringBuilder();
            sbInputParameter.Append("isTOR : ");
            sbInputParameter.Append(isTOR);
            sbInputParameter.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(sMethod, sbInputParameter.ToString());

            string result = string.Empty;
            try
            {
                StringBuilder sbBit48Data = new StringBuilder("|00|06");

                // The output is always "|00|06254021" for a TOR or "|00|06254000" for a reversal.
                result = sbBit48Data
                    .Append("25")
                    .Append(isTOR ? "4021" : "4000")  // For TOR : 4021, for reversals : 4000
                    .ToString();

               
                GenericHandler.CreateFunctionEndTrace(sMethod);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return result;
        }

        /// <summary>
        /// Method to get Retrieval Ref Number for requested number
        /// </summary>
        /// <param name="number">Number to get the reference</param>
        /// <param name="systemTrace">System Trace to be added in Retrieval Reference Number</param>
        /// <param name="TerminalId">Terminal Id whose last two characters are added in Retrieval Reference Number</param>
        /// <returns>Retrieval Reference Number</returns>
        static string SetRetrievalRefNumber(int number, string systemTrace, string TerminalId)
        {
            string sMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder sbInputParameter = new StringBuilder();
            sbInputParameter.Append("number : ");
            sbInputParameter.Append(number);
            sbInputParameter.Append(Environment.NewLine);
            sbInputParameter.Append("systemTrace : ");
            sbInputParameter.Append(systemTrace);
            sbInputParameter.Append(Environment.NewLine);

            sbInputParameter.Append("TerminalId : ");
            sbInputParameter.Append(TerminalId);
            sbInputParameter.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(sMethod, sbInputParameter.ToString());

            string refnumber = string.Empty;
            try
            {
                // TerminalId must be at least two characters long. A shorter or null value throws,
                // and the method returns an empty string.
                string TerminalPart = TerminalId.Substring(TerminalId.Length - 2);
                // When the trace has reached MaxsystemTrace, the counter part is advanced by one.
                if (systemTrace.Equals(ParadigmStaticValue.MaxsystemTrace))
                {
                    number++;
                }

                string Numberpart = number.ToString().PadLeft(4, ParadigmStaticValue.Zero);
                // For example, number 7, TerminalId "TERM0042" and trace "123456" give "0007" +
                // "42" + "123456" = "000742123456". A number above 9999 makes the result longer,
                // because PadLeft does not cut.
                refnumber = Numberpart + TerminalPart + systemTrace;

                GenericHandler.CreateFunctionEndTrace(sMethod);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return refnumber;
        }

        static string GetUniqueAlphaNumericSizeFive(string pNumber)
        {
            string sMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder sbInputParameter = new StringBuilder();
            sbInputParameter.Append("pNumber : ");
            sbInputParameter.Append(pNumber);
            sbInputParameter.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(sMethod, sbInputParameter.ToString());

            string number = string.Empty;
            try
            {
                string split = ParadigmStaticValue.KeyArray;

                if (!string.IsNullOrEmpty(pNumber))
                {
                    // Non-numeric input throws here and the method returns an empty string. Null
                    // or empty input also returns an empty string.
                    int Num = Convert.ToInt32(pNumber);
                    if (Num < 100000)
                    {
                        // Values below 100000 are zero-padded to five digits, so "42" becomes
                        // "00042".
                        number = Num.ToString().PadLeft(5, ParadigmStaticValue.Zero);
                    }
                    else if (Num >= 100000 && Num < 360000)
                    {
                        // Numbers from 100000 to 359999 start with 10 to 35, so those two digits
                        // index KeyArray, which must hold at least 36 characters. For example,
                        // "123456" becomes KeyArray[12] + "3456", which is five characters.
                        int d = (string.IsNullOrEmpty(pNumber.Substring(0, 2))) ? 0 : Convert.ToInt32(pNumber.Substring(0, 2));
                        string aa = (string.IsNullOrEmpty(split[d].ToString())) ? Convert.ToString(ParadigmStaticValue.Zero) : Convert.ToString(split[d]);
                        number = aa + pNumber.Substring(pNumber.Length - 4);
                    }
                    else
                        number = pNumber.Substring(pNumber.Length - 4);
                }

                GenericHandler.CreateFunctionEndTrace(sMethod);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return number;
        }

        static int GetMessageType(string cardType, string id)
        {
            string sMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder sbInputParameter = new StringBuilder();
            sbInputParameter.Append("cardType : ");
            sbInputParameter.Append(cardType);
            sbInputParameter.Append(Environment.NewLine);
            sbInputParameter.Append("id : ");
            sbInputParameter.Append(id);
            sbInputParameter.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(sMethod, sbInputParameter.ToString());

            int msgType = 0;
            try
            {
                // A null cardType sets msgType from id here, and then the ToLower call below
                // throws. The catch keeps the value already set, so a null card type still returns
                // id as a number.
                if (string.IsNullOrEmpty(cardType)) msgType = string.IsNullOrEmpty(id) ? 0 : Convert.ToInt32(id);
                if (cardType.ToLower().Equals(CardType.Credit.ToString().ToLower())) msgType = string.IsNullOrEmpty(id) ? 0 : Convert.ToInt32(id);
                // Debit ids are renumbered (1→6, 2→7, 3→8, 11→12, 14→14), and any other id gives
                // 0. Credit ids pass through unchanged. The card type is matched without regard to
                // case.
                if (cardType.ToLower().Equals(CardType.Debit.ToString().ToLower()))
                {
                    switch (id)
                    {
                        case "1": msgType = 6; break;
                        case "2": msgType = 7; break;
                        case "3": msgType = 8; break;
                        case "11": msgType = 12; break;
                        case "14":
                            msgType = 14; break;
                        default: msgType = 0; break;
                    }
                }

                GenericHandler.CreateFunctionEndTrace(sMethod);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return msgType;
        }

        static double CalculateTaxes(double amount, double percentage)
        {
            string sMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder sbInputParameter = new StringBuilder();
            sbInputParameter.Append("amount : ");
            sbInputParameter.Append(amount);
            sbInputParameter.Append(Environment.NewLine);
            sbInputParameter.Append("percentage : ");
            sbInputParameter.Append(percentage);
            sbInputParameter.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(sMethod, sbInputParameter.ToString());

            double res = 0;
            try
            {
                // For example, 19.99 at 8.25 percent is 1.649175, which rounds to 1.65. Halves
                // round away from zero, so 0.125 becomes 0.13.
                res = (percentage * amount) / 100;
                res = Math.Round(res, 2, MidpointRounding.AwayFromZero);

                GenericHandler.CreateFunctionEndTrace(sMethod);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return res;
        }

        static bool IsTaxCalculative(MessageType msgType)
        {
            string sMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;

            StringBuilder sbInputParameter = new StringBuilder();
            sbInputParameter.Append("msgType : ");
            sbInputParameter.Append(msgType);
            sbInputParameter.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(sMethod, sbInputParameter.ToString());

            bool result = true;
            try
            {
                // Reversals return false, and so does any message type not listed. Sales,
                // cashback, cash and refunds return true.
                switch (msgType)
                {
                    case MessageType.CreditSale: result = true; break;
                    case MessageType.DebitSale: result = true; break;
                    case MessageType.CreditCashback: result = true; break;
                    case MessageType.DebitCashBack: result = true; break;
                    case MessageType.Cash: result = true; break;
                    case MessageType.CreditReversalRequest: result = false; break;
                    case MessageType.DebitReversalRequest: result = false; break;
                    case MessageType.CreditRefundRequest: result = true; break;
                    case MessageType.DebitrefundRequest: result = true; break;
                    default: result = false; break;
                }

                GenericHandler.CreateFunctionEndTrace(sMethod);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return result;
        }
        #endregion

        #region Function Business Rule
        private static string GetBinRangeDetail(GlobalBinRequest objGlobalBinRequest)
        {

            string res = string.Empty;
            GlobalBinResponse global_Bin_Response;
            ResponseHandler objResponseHandler;
            try
            {
                using (EMVRetailParadigmDataContext db = new EMVRetailParadigmDataContext())
                {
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
                    // Spaces are removed and trailing '0' characters are trimmed before grouping,
                    // so trailing zero padding never forms a group.
                    string st = global_Bin_Response.debitNetworkPinlessIndicator.Replace(" ", "");
                    st = st.TrimEnd('0');
                    if (!string.IsNullOrEmpty(st))
                    {
                        global_Bin_Response.DebitNetworkIndicator = st.Substring(0, 2);
                        global_Bin_Response.PINlessIndicator = st.Substring(2, 1);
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
                        global_Bin_Response.DebitNetworkIndicator = "@@";
                        global_Bin_Response.PINlessIndicator = "@@";
                    }

                }

                objResponseHandler = new ResponseHandler();

                // Mode 1 formats a found BIN row. Mode 2 formats a not-found result with a null
                // response.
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
                    // A non-numeric userid throws here, and the method returns an empty string.
                    int userID = Convert.ToInt32(objSystemTraceList.userid);

                    transactionInfoList = db.TransactionInfo
                        .Where(x => x.UserId == userID && x.MerchantID == objSystemTraceList.MerchantId && x.CardNumber == objSystemTraceList.CardNumber && x.TerminalID == objSystemTraceList.TerminalId)
                        .Take(5).ToList();

                    // A match gives code "00". No match gives "03" with an empty list after
                    // ResponseTag2.
                    if (transactionInfoList.Any())
                    {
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
                            // The list is written as "trace|amount" pairs separated by commas with
                            // no trailing comma, for example "12|5.00,13|7.25".
                            result.Append(count == 0 ? Emp.SystemTrace.ToString() + "|" + Emp.TransactionAmount.ToString() : "," + Emp.SystemTrace.ToString() + "|" + Emp.TransactionAmount.ToString());
                            count++;
                        }                        
                    }
                    else
                    {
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
                ErrorLogging.LogError(ex);
            }
            GenericHandler.CreateFunctionStartTrace(GLOBAL_Bin_URL, "Exit");

            return result.ToString();
        }
        /// <summary>
        /// The caller owns and disposes the context. ToList runs the query before return, so the
        /// list stays usable after the context is gone.
        /// </summary>
        private static List<UserModel> GetUserDetails(int userId, EMVRetailParadigmDataContext db)
        {
            List<UserModel> result = new List<UserModel>();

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

        private static bool IsSurchage(string countryCode, string stateCode, string cardNumber, string ZipCode, string ChipType)
        {
            bool result = false;
            List<string> stateList = new List<string>() { "CT", "MA", "PR" };
            List<string> cardList = new List<string>() { "C", "R", "T", "X" };
            using (EMVRetailParadigmDataContext db = new EMVRetailParadigmDataContext())
            {
                // Only the first six digits are looked up, so a cardNumber shorter than six
                // characters throws. This method has no catch, so exceptions reach the caller.
                var cardtype = db.usp_CheckGlobalBinRange(cardNumber.Substring(0, 6)).FirstOrDefault();
                if (cardtype != null)
                {
                    // A surcharge applies only when the indicator, with trailing spaces trimmed,
                    // is C, R, T or X, the country is exactly "USA", and the state is not CT, MA
                    // or PR. All of these comparisons are case-sensitive.
                    if (cardList.Contains(cardtype.detailCardIndicator.TrimEnd()) && countryCode == "USA" && !stateList.Contains(stateCode))
                    {
                        result = true;
                    }
                    // A zip listed in NoSurchargeZipcode overrides the result to false. This check
                    // runs only when a BIN row was found, and when none is found the result stays
                    // false.
                    if (!string.IsNullOrEmpty(ZipCode))
                    {
                        var Exist = db.NoSurchargeZipcode.Where(x => x.Zipcode == ZipCode).FirstOrDefault();
                        if (Exist != null)
                        {
                            result = false;
                        }

                    }
                }



            }

            return result;
        }
        #endregion
        #endregion
    }
}
