/*
 * Turns a separator-delimited gift-card request string into a typed request object, picking the
 * layout from a numeric function code. FillData0 writes a start trace, splits the request on a
 * separator using a regex pattern read from resources, and then, for codes 700 to 704, copies
 * positional tokens into a TransactionRequest or, for 703, a TransactionDetails. Each token loses
 * its first four characters, and missing or short tokens fall back to defaults. Each branch
 * resolves the user id from token 1, either as a number or through a merchant-name lookup, then
 * replaces it with a database match on MID and TID when both are present. The result is returned
 * as object, so the caller casts it to the type that matches the code it passed.
 */
using System;
using System.Data.Entity.Validation;
using System.IO.Compression;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using System.Text;
using System.Web;

using GiftCardTransaction.Business;
using GiftCardTransaction.Entities;

using GiftCardTransaction.TransactionEntities.Request_Response;

using ParadigmGateway.Utility;

namespace GiftCardTransaction.Business
{
   public partial class ParseXmlNAction
    {
        #region FillData
        /// <summary>
        /// Has three outcomes: null when the request lacks the separator, a populated object for
        /// codes 700 to 704, and an exception for any other code or for a token that fails to
        /// parse. No state is shared between calls; each lookup opens and disposes its own data
        /// context.
        /// </summary>
        private static object FillData0(string Request, int functionCode)
        {
            // The method name is captured once so that the start and end traces are written under
            // the same label.
            string methodName = MethodBase.GetCurrentMethod().Name;
            // Builds the start-trace payload: the raw request and the function code, each followed
            // by a line break.
            StringBuilder strBuild = new StringBuilder();
            strBuild.Append("Request : ");
            strBuild.Append(Request);
            strBuild.Append(Environment.NewLine);
            strBuild.Append("functionCode : ");
            strBuild.Append(functionCode);
            strBuild.Append(Environment.NewLine);
            // The start trace is written before any parsing, so it is recorded even when parsing
            // later throws. The matching end trace further down is written only if the try block
            // completes.
            GenericHandler.CreateFunctionStartTrace(methodName, strBuild.ToString());
            // Stays null unless a case runs. When the separator is absent, this null is what the
            // caller receives, and the function code is never checked.
            object returnObj = null;
            try
            {
                // A request without the separator skips parsing entirely. A null request throws
                // NullReferenceException at this Contains call, and the catch passes it on
                // unchanged.
                if (Request.Contains(ParadigmStaticValue.splitand))
                {
                    // The split pattern comes from a resource rather than from code, so
                    // tokenisation depends on that resource value. Changing it changes which text
                    // lands at each position for every case below.
                    string regextextcommontag = GenericHandler.GetResourceValue("Regex_RequestResponseTag");
                    // Every case reads tokens by fixed position, so the order of this array is the
                    // contract with the sender. Position 0 is always the function code and
                    // position 1 the user id; what follows differs per case. Most reads first
                    // check the array length, so a short array gives defaults for the later
                    // fields.
                    string[] ndTagData = GenericHandler.SplitTagOnSeperator(Request, ParadigmStaticValue.splitand, regextextcommontag);
                    // The functionCode argument alone picks the branch. The FunctionCode property
                    // that each branch fills is parsed separately from token 0 and is never
                    // compared with the argument, so the two can differ.
                    switch (functionCode)
                    {
                        #region ActivateGiftCard

                        // Reads positions 0 to 11 into a TransactionRequest: code, user, amount,
                        // track 2 data, MID, TID, GiftLoadRequestType, merchant type, encrypted
                        // PIN, order id, device type and employee id. It then runs the MID/TID
                        // user lookup and is the only case that logs masked card data.
                        case 700:
                        {
                            #region MultipleUser
                            // A fresh object is created per call, so fields not assigned in this
                            // branch keep the defaults of the TransactionRequest type.
                            TransactionRequest objTransactionRequest = new TransactionRequest();
                            // Every token follows the same rule: after trimming, the first four
                            // characters are dropped and the rest is the value. For the token
                            // 'abcd700' this gives '700' and FunctionCode 700. A token of four
                            // characters or fewer gives 0, and a non-numeric remainder makes
                            // Convert.ToInt32 throw FormatException.
                            if (ndTagData.Length != 0 && !string.IsNullOrEmpty(ndTagData[0]))
                            {
                                string funCode = Convert.ToString(ndTagData[0]).Trim();
                                objTransactionRequest.FunctionCode = funCode.Length > 4 ? Convert.ToInt32(funCode.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                // An empty or missing first token gives FunctionCode 0 rather than
                                // an error; the branch still runs because it was chosen by the
                                // argument.
                                objTransactionRequest.FunctionCode = 0;
                            }

                            // The user id is either numeric, used directly, or treated as a
                            // merchant name and resolved through the GiftCardUser table.
                            if (ndTagData.Length > 1 && !string.IsNullOrEmpty(ndTagData[1]))
                            {
                                string userid = Convert.ToString(ndTagData[1]).Trim();
                                // Dropping the four leading characters of 'abcd42' leaves '42'. A
                                // token of four characters or fewer leaves an empty string, which
                                // the next check has to handle.
                                string userIdParameter = userid.Length > 4 ? userid.Substring(4).Trim() : string.Empty;

                                // All returns true for an empty string, so a short token takes
                                // this numeric path and the inner length check sets UserID to 0
                                // instead of parsing an empty string. A digit string too long for
                                // an int makes Convert.ToInt32 throw OverflowException.
                                if (userIdParameter.All(char.IsDigit))
                                    objTransactionRequest.UserID = userid.Length > 4 ? Convert.ToInt32(userIdParameter) : 0;
                                else
                                {
                                    // A short-lived context is opened only for this lookup and
                                    // disposed when the using block ends.
                                    using (var db = new GiftCardDataContextEntities())
                                    {
                                        // Both sides are lowercased so the merchant name matches
                                        // regardless of case. If several rows match, the first one
                                        // returned is taken.
                                        GiftCardUser valData = db.GiftCardUser.Where(uid => uid.Merchantname.ToLower().Equals(userIdParameter.ToLower())).FirstOrDefault();
                                        // No matching merchant gives UserID 0. The MID/TID lookup
                                        // at the end of the branch can still replace it.
                                        objTransactionRequest.UserID = (valData == null) ? 0 : valData.userid;
                                    }
                                }
                            }
                            else
                            {
                                // Without a user token the id starts at 0; only the MID/TID lookup
                                // below can then supply one.
                                objTransactionRequest.UserID = 0;
                            }

                            if (ndTagData.Length > 2 && !string.IsNullOrEmpty(ndTagData[2]))
                            {
                                string transactionAmount = Convert.ToString(ndTagData[2]).Trim();
                                objTransactionRequest.TransactionAmount = transactionAmount.Length > 4 ? Convert.ToDouble(transactionAmount.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                // A missing amount is 0, not an error; whatever consumes the
                                // request decides whether 0 is acceptable.
                                objTransactionRequest.TransactionAmount = Convert.ToDouble(0);
                            }

                            if (ndTagData.Length > 3 && !string.IsNullOrEmpty(ndTagData[3]))
                            {
                                string track2Data = Convert.ToString(ndTagData[3]).Trim();
                                // Track 2 data is kept as the trimmed text after the prefix; this
                                // method does no format check on it.
                                objTransactionRequest.Track2Data = track2Data.Length > 4 ? track2Data.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.Track2Data = string.Empty;
                            }
                            // Only a mask is logged: '****' when track 2 data was present and an
                            // empty value otherwise, so this log call does not write the card data
                            // itself.
                            WriteLog("Track2Data =" + (string.IsNullOrEmpty(objTransactionRequest.Track2Data) ? string.Empty : "****"));

                            if (ndTagData.Length > 4 && !string.IsNullOrEmpty(ndTagData[4]))
                            {
                                string mid = Convert.ToString(ndTagData[4]).Trim();
                                // MID and TID are both needed for the user lookup at the end of
                                // the branch. An empty value for either one skips that lookup.
                                objTransactionRequest.MID = mid.Length > 4 ? mid.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.MID = string.Empty;
                            }

                            if (ndTagData.Length > 5 && !string.IsNullOrEmpty(ndTagData[5]))
                            {
                                string tid = Convert.ToString(ndTagData[5]).Trim();
                                // TID defaults to an empty string, never null, so the
                                // IsNullOrEmpty check before the lookup sees a string in every
                                // case.
                                objTransactionRequest.TID = tid.Length > 4 ? tid.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.TID = string.Empty;
                            }

                            if (ndTagData.Length > 6 && !string.IsNullOrEmpty(ndTagData[6]))
                            {
                                string giftLoadRequestType = Convert.ToString(ndTagData[6]).Trim();
                                // GiftLoadRequestType is read only by this case. Because it sits
                                // at position 6, merchant type moves to position 7 here, whereas
                                // the other TransactionRequest cases keep it at position 6.
                                objTransactionRequest.GiftLoadRequestType = giftLoadRequestType.Length > 4 ? giftLoadRequestType.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.GiftLoadRequestType = string.Empty;
                            }

                            if (ndTagData.Length > 7 && !string.IsNullOrEmpty(ndTagData[7]))
                            {
                                string merchantType = Convert.ToString(ndTagData[7]).Trim();
                                // Merchant type must be read before the flag below, which depends
                                // on it.
                                objTransactionRequest.MerchantType = merchantType.Length > 4 ? merchantType.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.MerchantType = string.Empty;
                            }

                            // The flag is set for either of the two merchant-type values after
                            // trimming and lowercasing, so 'Restaurant' and 'restaurant' both
                            // count. MerchantType cannot be null here because both branches above
                            // assign a string.
                            if (objTransactionRequest.MerchantType.Trim().ToLower().Equals("belviria") ||
                                objTransactionRequest.MerchantType.Trim().ToLower().Equals("restaurant"))
                            {
                                objTransactionRequest.IsBelviriaMerchant = true;
                            }
                            else
                            {
                                // Every other merchant type, including an empty one, clears the
                                // flag explicitly rather than relying on the default.
                                objTransactionRequest.IsBelviriaMerchant = false;
                            }

                            // In this case the encrypted PIN comes from position 8, one place
                            // later than in cases 701, 702 and 704.
                            if (ndTagData[8].Trim().Length > 4)
                            {
                                string encryptedPIN = Convert.ToString(ndTagData[8]).Trim();
                                // The PIN text is stored as received minus the prefix; nothing
                                // here decrypts or checks it.
                                objTransactionRequest.EncryptedPIN = encryptedPIN.Length > 4 ? encryptedPIN.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.EncryptedPIN = string.Empty;
                            }

                            // Like track 2 data, the PIN is logged only as a mask showing whether
                            // it was present.
                            WriteLog("EncryptedPIN " + (string.IsNullOrEmpty(objTransactionRequest.EncryptedPIN) ? string.Empty : "****"));
                            if (ndTagData.Length > 9 && !string.IsNullOrEmpty(ndTagData[9]))
                            {
                                string orderId = Convert.ToString(ndTagData[9]).Trim();
                                // Order id is kept as text, so leading zeros survive, for example
                                // 'abcd00123' gives '00123'.
                                objTransactionRequest.OrderId = orderId.Length > 4 ? orderId.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.OrderId = string.Empty;
                            }

                            // Unlike the PIN and track data, the order id is logged in full.
                            WriteLog("OrderID " + objTransactionRequest.OrderId);

                            if (ndTagData.Length > 10 && !string.IsNullOrEmpty(ndTagData[10]))
                            {
                                string devicetype = Convert.ToString(ndTagData[10]).Trim();
                                // Device type falls back to 'IxdaRa' both when the token is
                                // missing and when it is four characters or fewer. A trimmed token
                                // longer than four characters always leaves a non-empty remainder,
                                // so DeviceType is never empty in this case.
                                objTransactionRequest.DeviceType = devicetype.Length > 4
                                    ? devicetype.Substring(4).Trim()
                                    : "IxdaRa";
                            }
                            else
                            {
                                objTransactionRequest.DeviceType = "IxdaRa";
                            }

                            WriteLog("DeviceType " + objTransactionRequest.DeviceType);
                            // Employee id is read only when a user token was supplied at position
                            // 1. Without one, EmployeeId is 0 even if position 11 holds a value.
                            if (ndTagData.Length > 1 && !string.IsNullOrEmpty(ndTagData[1]))
                            {
                                if (ndTagData.Length > 11 && !string.IsNullOrEmpty(ndTagData[11]))
                                {
                                    string empid = Convert.ToString(ndTagData[11]).Trim();
                                    // Same prefix rule as the user id: 'abcd15' gives '15' and an
                                    // employee id of 15.
                                    string stremp = empid.Length > 4 ? empid.Substring(4).Trim() : string.Empty;
                                    // A non-numeric remainder gives 0 instead of throwing. The
                                    // user id path behaves differently: there, non-numeric text
                                    // triggers a merchant-name lookup.
                                    if (stremp.All(char.IsDigit))
                                        objTransactionRequest.EmployeeId = empid.Length > 4 ? Convert.ToInt32(stremp) : 0;
                                    else
                                    {
                                        objTransactionRequest.EmployeeId = 0;
                                    }
                                }
                                else
                                {
                                    objTransactionRequest.EmployeeId = 0;
                                }
                            }
                            else
                            {
                                objTransactionRequest.EmployeeId = 0;
                            }

                            // Logged after every path above, so the log shows 0 whenever the id
                            // was absent, short or non-numeric.
                            WriteLog("EmployeeID " + objTransactionRequest.EmployeeId);


                            //Fill userID based on the MID and TID
                            if (!string.IsNullOrEmpty(objTransactionRequest.MID) && !string.IsNullOrEmpty(objTransactionRequest.TID))
                            {
                                // When both MID and TID are known, this lookup replaces whatever
                                // UserID came from token 1, including a merchant-name match.
                                using (var db = new GiftCardDataContextEntities())
                                {
                                    // The credit merchant and terminal pair is tried first; the
                                    // first matching User row wins.
                                    User valData = db.User.Where(x => x.CreditMerchantID == objTransactionRequest.MID && x.CreditTerminalID == objTransactionRequest.TID).FirstOrDefault();
                                    if (!Equals(valData, null))
                                    {
                                        // A credit match ends the lookup, and the debit columns
                                        // are not queried.
                                        objTransactionRequest.UserID = valData.UserId;
                                    }
                                    else
                                    {
                                        // The debit pair is tried only when no credit pair
                                        // matched. If neither matches, UserID keeps the value
                                        // resolved from token 1.
                                        valData = db.User.Where(x => x.DebitMerchantID == objTransactionRequest.MID && x.DebitTerminalID == objTransactionRequest.TID).FirstOrDefault();

                                        if (!Equals(valData, null))
                                        {
                                            objTransactionRequest.UserID = valData.UserId;
                                        }

                                        if (valData == null)
                                        {
                                            // ReSharper disable once MergeConditionalExpression
                                            objTransactionRequest.UserID = objTransactionRequest.UserID;
                                        }
                                    }
                                }
                            }
                            #endregion
                            // Callers that pass 700 receive a TransactionRequest typed as object
                            // and must cast it.
                            returnObj = objTransactionRequest;
                            break;
                        }
                        #endregion
                        #region TransactionFunction

                        // Reads positions 0 to 7: code, user, amount, track 2 data, MID, TID,
                        // merchant type and encrypted PIN. Unlike 700, it has no order id, device
                        // type or employee id, and it writes no masked log lines.
                        case 701:
                        {
                            #region multipleuser
                            TransactionRequest objTransactionRequest = new TransactionRequest();
                            if (ndTagData.Length != 0 && !string.IsNullOrEmpty(ndTagData[0]))
                            {
                                string funCode = Convert.ToString(ndTagData[0]).Trim();
                                // Same prefix-stripping rule as case 700. FunctionCode takes
                                // whatever token 0 says, which need not be 701.
                                objTransactionRequest.FunctionCode = funCode.Length > 4 ? Convert.ToInt32(funCode.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objTransactionRequest.FunctionCode = 0;
                            }

                            if (ndTagData.Length > 1 && !string.IsNullOrEmpty(ndTagData[1]))
                            {
                                string userid = Convert.ToString(ndTagData[1]).Trim();
                                string userIdParameter = userid.Length > 4 ? userid.Substring(4).Trim() : string.Empty;

                                // Same rule as in case 700: a numeric or empty remainder is used
                                // directly, anything else is looked up as a merchant name.
                                if (userIdParameter.All(char.IsDigit))
                                    objTransactionRequest.UserID = userid.Length > 4 ? Convert.ToInt32(userIdParameter) : 0;
                                else
                                {
                                    using (var db = new GiftCardDataContextEntities())
                                    {
                                        // Case-insensitive merchant-name match. The first row
                                        // found is used, and no match gives 0.
                                        GiftCardUser valData = db.GiftCardUser.Where(uid => uid.Merchantname.ToLower().Equals(userIdParameter.ToLower())).FirstOrDefault();
                                        objTransactionRequest.UserID = (valData == null) ? 0 : valData.userid;
                                    }
                                }
                            }
                            else
                            {
                                objTransactionRequest.UserID = 0;
                            }

                            if (ndTagData.Length > 2 && !string.IsNullOrEmpty(ndTagData[2]))
                            {
                                string transactionAmount = Convert.ToString(ndTagData[2]).Trim();
                                // The amount uses the same culture-dependent double parsing as in
                                // case 700.
                                objTransactionRequest.TransactionAmount = transactionAmount.Length > 4 ? Convert.ToDouble(transactionAmount.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objTransactionRequest.TransactionAmount = Convert.ToDouble(0);
                            }

                            if (ndTagData.Length > 3 && !string.IsNullOrEmpty(ndTagData[3]))
                            {
                                string track2Data = Convert.ToString(ndTagData[3]).Trim();
                                // Track 2 data is stored without masking or logging in this
                                // branch.
                                objTransactionRequest.Track2Data = track2Data.Length > 4 ? track2Data.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.Track2Data = string.Empty;
                            }

                            if (ndTagData.Length > 4 && !string.IsNullOrEmpty(ndTagData[4]))
                            {
                                string mid = Convert.ToString(ndTagData[4]).Trim();
                                // MID and TID are at positions 4 and 5, as in every other case, so
                                // the lookup at the end works the same way.
                                objTransactionRequest.MID = mid.Length > 4 ? mid.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.MID = string.Empty;
                            }

                            if (ndTagData.Length > 5 && !string.IsNullOrEmpty(ndTagData[5]))
                            {
                                string tid = Convert.ToString(ndTagData[5]).Trim();
                                objTransactionRequest.TID = tid.Length > 4 ? tid.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.TID = string.Empty;
                            }

                            if (ndTagData.Length > 6 && !string.IsNullOrEmpty(ndTagData[6]))
                            {
                                string merchantType = Convert.ToString(ndTagData[6]).Trim();
                                // Merchant type is at position 6 here, one earlier than in 700,
                                // because this layout has no GiftLoadRequestType.
                                objTransactionRequest.MerchantType = merchantType.Length > 4 ? merchantType.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.MerchantType = string.Empty;
                            }

                            // Same two-value, case-insensitive test as in case 700.
                            if (objTransactionRequest.MerchantType.Trim().ToLower().Equals("belviria") ||
                                objTransactionRequest.MerchantType.Trim().ToLower().Equals("restaurant"))
                            {
                                objTransactionRequest.IsBelviriaMerchant = true;
                            }
                            else
                            {
                                objTransactionRequest.IsBelviriaMerchant = false;
                            }

                            // The encrypted PIN is read from position 7 for this layout.
                            if (ndTagData[7].Trim().Length > 4)
                            {
                                string encryptedPIN = Convert.ToString(ndTagData[7]).Trim();
                                objTransactionRequest.EncryptedPIN = encryptedPIN.Length > 4 ? encryptedPIN.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.EncryptedPIN = string.Empty;
                            }

                            //Fill userID based on the MID and TID
                            if (!string.IsNullOrEmpty(objTransactionRequest.MID) && !string.IsNullOrEmpty(objTransactionRequest.TID))
                            {
                                // The MID/TID lookup replaces the token-1 user id exactly as in
                                // case 700: credit pair first, then debit pair, and if neither
                                // matches the earlier value is kept.
                                using (var db = new GiftCardDataContextEntities())
                                {
                                    User valData = db.User.Where(x => x.CreditMerchantID == objTransactionRequest.MID && x.CreditTerminalID == objTransactionRequest.TID).FirstOrDefault();
                                    if (!Equals(valData, null))
                                    {
                                        objTransactionRequest.UserID = valData.UserId;
                                    }
                                    else
                                    {
                                        valData = db.User.Where(x => x.DebitMerchantID == objTransactionRequest.MID && x.DebitTerminalID == objTransactionRequest.TID).FirstOrDefault();

                                        if (!Equals(valData, null))
                                        {
                                            objTransactionRequest.UserID = valData.UserId;
                                        }

                                        if (valData == null)
                                        {
                                            objTransactionRequest.UserID = objTransactionRequest.UserID;
                                        }
                                    }
                                }
                            }

                            #endregion
                            // Callers that pass 701 must cast the result to TransactionRequest.
                            returnObj = objTransactionRequest;
                            break;
                        }
                        #endregion
                        #region RedeemGiftCard

                        // This is the longest layout. After the common positions 0 to 7, it reads
                        // tax, tip, server, food-amount, flag and invoice fields from positions 8
                        // to 21, device type from 23 and employee id from 24.
                        case 702:
                        {
                            #region MultipleUser
                            TransactionRequest objTransactionRequest = new TransactionRequest();
                            if (ndTagData.Length != 0 && !string.IsNullOrEmpty(ndTagData[0]))
                            {
                                string funCode = Convert.ToString(ndTagData[0]).Trim();
                                // FunctionCode is parsed from token 0 as in the other cases and is
                                // independent of the 702 argument.
                                objTransactionRequest.FunctionCode = funCode.Length > 4 ? Convert.ToInt32(funCode.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objTransactionRequest.FunctionCode = 0;
                            }

                            if (ndTagData.Length > 1 && !string.IsNullOrEmpty(ndTagData[1]))
                            {
                                string userid = Convert.ToString(ndTagData[1]).Trim();
                                string userIdParameter = userid.Length > 4 ? userid.Substring(4).Trim() : string.Empty;

                                // An empty remainder takes the numeric path and yields 0. A name
                                // such as 'abcdShop' is looked up in GiftCardUser instead.
                                if (userIdParameter.All(char.IsDigit))
                                    objTransactionRequest.UserID = userid.Length > 4 ? Convert.ToInt32(userIdParameter) : 0;
                                else
                                {
                                    using (var db = new GiftCardDataContextEntities())
                                    {
                                        GiftCardUser valData = db.GiftCardUser.Where(uid => uid.Merchantname.ToLower().Equals(userIdParameter.ToLower())).FirstOrDefault();
                                        objTransactionRequest.UserID = (valData == null) ? 0 : valData.userid;
                                    }
                                }
                            }
                            else
                            {
                                objTransactionRequest.UserID = 0;
                            }

                            if (ndTagData.Length > 2 && !string.IsNullOrEmpty(ndTagData[2]))
                            {
                                string transactionAmount = Convert.ToString(ndTagData[2]).Trim();
                                // TransactionAmount is a double, while the tax, tip and food
                                // fields below are parsed as decimal.
                                objTransactionRequest.TransactionAmount = transactionAmount.Length > 4 ? Convert.ToDouble(transactionAmount.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objTransactionRequest.TransactionAmount = Convert.ToDouble(0);
                            }

                            if (ndTagData.Length > 3 && !string.IsNullOrEmpty(ndTagData[3]))
                            {
                                string track2Data = Convert.ToString(ndTagData[3]).Trim();
                                objTransactionRequest.Track2Data = track2Data.Length > 4 ? track2Data.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.Track2Data = string.Empty;
                            }

                            if (ndTagData.Length > 4 && !string.IsNullOrEmpty(ndTagData[4]))
                            {
                                string mid = Convert.ToString(ndTagData[4]).Trim();
                                objTransactionRequest.MID = mid.Length > 4 ? mid.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.MID = string.Empty;
                            }

                            if (ndTagData.Length > 5 && !string.IsNullOrEmpty(ndTagData[5]))
                            {
                                string tid = Convert.ToString(ndTagData[5]).Trim();
                                objTransactionRequest.TID = tid.Length > 4 ? tid.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.TID = string.Empty;
                            }

                            if (ndTagData.Length > 6 && !string.IsNullOrEmpty(ndTagData[6]))
                            {
                                string merchantType = Convert.ToString(ndTagData[6]).Trim();
                                // Merchant type at position 6 drives the same two-value flag as in
                                // the other cases.
                                objTransactionRequest.MerchantType = merchantType.Length > 4 ? merchantType.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.MerchantType = string.Empty;
                            }

                            if (objTransactionRequest.MerchantType.Trim().ToLower().Equals("belviria") ||
                                objTransactionRequest.MerchantType.Trim().ToLower().Equals("restaurant"))
                            {
                                objTransactionRequest.IsBelviriaMerchant = true;
                            }
                            else
                            {
                                objTransactionRequest.IsBelviriaMerchant = false;
                            }

                            // Unlike 700 and 701, the PIN read here is guarded by a length check,
                            // so a short array gives an empty PIN.
                            if (ndTagData.Length > 7 && !string.IsNullOrEmpty(ndTagData[7]))
                            {
                                string encryptedPIN = Convert.ToString(ndTagData[7]).Trim();
                                objTransactionRequest.EncryptedPIN = encryptedPIN.Length > 4 ? encryptedPIN.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.EncryptedPIN = string.Empty;
                            }

                            if (ndTagData.Length > 8 && !string.IsNullOrEmpty(ndTagData[8]))
                            {
                                string allowServiceTax = Convert.ToString(ndTagData[8]).Trim();
                                // Flags use '1' for true. Any other remainder, such as 'true' or
                                // '0', gives false; Convert.ToBoolean(1) turns the 1-or-0 choice
                                // into a bool.
                                objTransactionRequest.AllowServiceTax = allowServiceTax.Length > 4 ? Convert.ToBoolean(allowServiceTax.Substring(4).Trim() == "1" ? 1 : 0) : false;
                            }
                            else
                            {
                                objTransactionRequest.AllowServiceTax = false;
                            }

                            if (ndTagData.Length > 9 && !string.IsNullOrEmpty(ndTagData[9]))
                            {
                                string serviceTax = Convert.ToString(ndTagData[9]).Trim();
                                // Convert.ToDecimal follows the current culture like the double
                                // parse, and it throws FormatException on non-numeric text. A
                                // short or missing token gives 0.
                                objTransactionRequest.ServiceTax = serviceTax.Length > 4 ? Convert.ToDecimal(serviceTax.Substring(4).Trim()) : Convert.ToDecimal(0);
                            }
                            else
                            {
                                objTransactionRequest.ServiceTax = Convert.ToDecimal(0);
                            }

                            if (ndTagData.Length > 10 && !string.IsNullOrEmpty(ndTagData[10]))
                            {
                                string isTaxesEnabled = Convert.ToString(ndTagData[10]).Trim();
                                // Same '1'-only rule: 'abcd1' enables taxes, while 'abcdY' or a
                                // missing token leaves them disabled.
                                objTransactionRequest.IsTaxesEnabled = isTaxesEnabled.Length > 4 ? Convert.ToBoolean(isTaxesEnabled.Substring(4).Trim() == "1" ? 1 : 0) : false;
                            }
                            else
                            {
                                objTransactionRequest.IsTaxesEnabled = false;
                            }

                            if (ndTagData.Length > 11 && !string.IsNullOrEmpty(ndTagData[11]))
                            {
                                string municipalTax = Convert.ToString(ndTagData[11]).Trim();
                                // Municipal, state and reduced state tax are parsed independently;
                                // this method does not check them against IsTaxesEnabled.
                                objTransactionRequest.MunicipalTax = municipalTax.Length > 4 ? Convert.ToDecimal(municipalTax.Substring(4).Trim()) : Convert.ToDecimal(0);
                            }
                            else
                            {
                                objTransactionRequest.MunicipalTax = Convert.ToDecimal(0);
                            }

                            if (ndTagData.Length > 12 && !string.IsNullOrEmpty(ndTagData[12]))
                            {
                                string stateTax = Convert.ToString(ndTagData[12]).Trim();
                                objTransactionRequest.StateTax = stateTax.Length > 4 ? Convert.ToDecimal(stateTax.Substring(4).Trim()) : Convert.ToDecimal(0);
                            }
                            else
                            {
                                objTransactionRequest.StateTax = Convert.ToDecimal(0);
                            }

                            if (ndTagData.Length > 13 && !string.IsNullOrEmpty(ndTagData[13]))
                            {
                                string manualTaxType = Convert.ToString(ndTagData[13]).Trim();
                                // ManualTaxType stays as text and is not checked against any list
                                // here.
                                objTransactionRequest.ManualTaxType = manualTaxType.Length > 4 ? manualTaxType.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.ManualTaxType = string.Empty;
                            }

                            if (ndTagData.Length > 14 && !string.IsNullOrEmpty(ndTagData[14]))
                            {
                                string isTip = Convert.ToString(ndTagData[14]).Trim();
                                // IsTip and TipAmount are parsed separately, so a tip amount can
                                // be set while IsTip is false.
                                objTransactionRequest.IsTip = isTip.Length > 4 ? Convert.ToBoolean(isTip.Substring(4).Trim() == "1" ? 1 : 0) : false;
                            }
                            else
                            {
                                objTransactionRequest.IsTip = false;
                            }

                            if (ndTagData.Length > 15 && !string.IsNullOrEmpty(ndTagData[15]))
                            {
                                string tipAmount = Convert.ToString(ndTagData[15]).Trim();
                                objTransactionRequest.TipAmount = tipAmount.Length > 4 ? Convert.ToDecimal(tipAmount.Substring(4).Trim()) : Convert.ToDecimal(0);
                            }
                            else
                            {
                                objTransactionRequest.TipAmount = Convert.ToDecimal(0);
                            }

                            if (ndTagData.Length > 16 && !string.IsNullOrEmpty(ndTagData[16]))
                            {
                                string serverID = Convert.ToString(ndTagData[16]).Trim();
                                // A non-numeric server id throws FormatException. Unlike the user
                                // id, there is no name-lookup fallback.
                                objTransactionRequest.ServerId = serverID.Length > 4 ? Convert.ToInt32(serverID.Substring(4).Trim()) : Convert.ToInt32(0);
                            }
                            else
                            {
                                objTransactionRequest.ServerId = Convert.ToInt32(0);
                            }

                            if (ndTagData.Length > 17 && !string.IsNullOrEmpty(ndTagData[17]))
                            {
                                string reducedStateTax = Convert.ToString(ndTagData[17]).Trim();
                                objTransactionRequest.ReducedStateTax = reducedStateTax.Length > 4 ? Convert.ToDecimal(reducedStateTax.Substring(4).Trim()) : Convert.ToDecimal(0);
                            }
                            else
                            {
                                objTransactionRequest.ReducedStateTax = Convert.ToDecimal(0);
                            }

                            if (ndTagData.Length > 18 && !string.IsNullOrEmpty(ndTagData[18]))
                            {
                                string foodTransaction = Convert.ToString(ndTagData[18]).Trim();
                                // FoodTransactionAmount is a decimal read from position 18 and is
                                // independent of TransactionAmount.
                                objTransactionRequest.FoodTransactionAmount = foodTransaction.Length > 4 ? Convert.ToDecimal(foodTransaction.Substring(4).Trim()) : Convert.ToDecimal(0);
                            }
                            else
                            {
                                objTransactionRequest.FoodTransactionAmount = Convert.ToDecimal(0);
                            }

                            if (ndTagData.Length > 19 && !string.IsNullOrEmpty(ndTagData[19]))
                            {
                                string isTipAdjusted = Convert.ToString(ndTagData[19]).Trim();
                                // The same '1' rule, written as a comparison with 1: 'abcd1' gives
                                // true, 'abcd2' gives false.
                                objTransactionRequest.IsTipPartialAdjusted = isTipAdjusted.Length > 4 ? (isTipAdjusted.Substring(4).Trim() == "1" ? 1 : 0) == 1 : false;
                            }
                            else
                            {
                                objTransactionRequest.IsTipPartialAdjusted = false;
                            }

                            if (ndTagData.Length > 20 && !string.IsNullOrEmpty(ndTagData[20]))
                            {
                                string isIxdaRaRequest = Convert.ToString(ndTagData[20]).Trim();
                                // IsIxdaRaRequest comes from position 20 and is a separate
                                // property from IsIxdaRa, which is set from position 23 below.
                                objTransactionRequest.IsIxdaRaRequest = isIxdaRaRequest.Length > 4 ? (isIxdaRaRequest.Substring(4).Trim() == "1" ? 1 : 0) == 1 : false;
                            }
                            else
                            {
                                objTransactionRequest.IsIxdaRaRequest = false;
                            }

                            if (ndTagData.Length > 21 && !string.IsNullOrEmpty(ndTagData[21]))
                            {
                                string invoiceID = Convert.ToString(ndTagData[21]).Trim();
                                // The invoice number is kept as text after the prefix, so its
                                // format is passed through unchanged.
                                objTransactionRequest.InvoiceNumber = invoiceID.Length > 4 ? invoiceID.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.InvoiceNumber = string.Empty;
                            }

                            // No token is read for this field; the value is fixed here.
                            objTransactionRequest.IsSplitGiftCard = false;

                            // Device type is read from position 23, and position 22 is not read by
                            // this branch. A present token sets IsIxdaRa, but a token of four
                            // characters or fewer leaves DeviceType empty. A missing token gives
                            // 'IxdaRa' and does not assign IsIxdaRa here.
                            if (ndTagData.Length > 23 && !string.IsNullOrEmpty(ndTagData[23]))
                            {
                                objTransactionRequest.IsIxdaRa = true;
                                string deviceType = Convert.ToString(ndTagData[23]).Trim();
                                objTransactionRequest.DeviceType = deviceType.Length > 4 ? deviceType.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.DeviceType = "IxdaRa";
                            }
                            // As in case 700, the employee id depends on a user token being
                            // present, but here it is read from position 24.
                            if (ndTagData.Length > 1 && !string.IsNullOrEmpty(ndTagData[1]))
                            {
                                if (ndTagData.Length > 24 && !string.IsNullOrEmpty(ndTagData[24]))
                                {
                                    string empid = Convert.ToString(ndTagData[24]).Trim();
                                    string stremp = empid.Length > 4 ? empid.Substring(4).Trim() : string.Empty;
                                    // A non-numeric remainder such as 'abcdX1' gives 0. An empty
                                    // remainder passes All but gives 0 through the length check.
                                    if (stremp.All(char.IsDigit))
                                        objTransactionRequest.EmployeeId = empid.Length > 4 ? Convert.ToInt32(stremp) : 0;
                                    else
                                    {
                                        objTransactionRequest.EmployeeId = 0;
                                    }
                                }
                                else
                                {
                                    objTransactionRequest.EmployeeId = 0;
                                }
                            }
                            else
                            {
                                objTransactionRequest.EmployeeId = 0;
                            }

                            WriteLog("EmployeeID " + objTransactionRequest.EmployeeId);

                            //Fill userID based on the MID and TID
                            if (!string.IsNullOrEmpty(objTransactionRequest.MID) && !string.IsNullOrEmpty(objTransactionRequest.TID))
                            {
                                // The MID/TID lookup runs last, so it replaces both a numeric user
                                // id and a merchant-name match from token 1.
                                using (var db = new GiftCardDataContextEntities())
                                {
                                    User valData = db.User.Where(x => x.CreditMerchantID == objTransactionRequest.MID && x.CreditTerminalID == objTransactionRequest.TID).FirstOrDefault();
                                    if (!Equals(valData, null))
                                    {
                                        objTransactionRequest.UserID = valData.UserId;
                                    }
                                    else
                                    {
                                        valData = db.User.Where(x => x.DebitMerchantID == objTransactionRequest.MID && x.DebitTerminalID == objTransactionRequest.TID).FirstOrDefault();

                                        if (!Equals(valData, null))
                                        {
                                            objTransactionRequest.UserID = valData.UserId;
                                        }

                                        if (valData == null)
                                        {
                                            objTransactionRequest.UserID = objTransactionRequest.UserID;
                                        }
                                    }
                                }
                            }
                            #endregion
                            // Callers that pass 702 must cast the result to TransactionRequest.
                            returnObj = objTransactionRequest;
                            break;
                        }
                        #endregion
                        #region CheckBalance

                        // Builds a TransactionDetails instead of a TransactionRequest, filled with
                        // date range, MID, TID, row count, packet count and merchant type. No
                        // amount, card data or PIN is read.
                        case 703:
                        {
                            #region MultipleUser
                            // This type names its user id property UserId, so every assignment in
                            // this branch uses that spelling.
                            TransactionDetails objTransactionRequest = new TransactionDetails();
                            if (ndTagData.Length != 0 && !string.IsNullOrEmpty(ndTagData[0]))
                            {
                                string funCode = Convert.ToString(ndTagData[0]).Trim();
                                objTransactionRequest.FunctionCode = funCode.Length > 4 ? Convert.ToInt32(funCode.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objTransactionRequest.FunctionCode = 0;
                            }

                            if (ndTagData.Length > 1 && !string.IsNullOrEmpty(ndTagData[1]))
                            {
                                string userid = Convert.ToString(ndTagData[1]).Trim();
                                string userIdParameter = userid.Length > 4 ? userid.Substring(4).Trim() : string.Empty;

                                // Same numeric-or-merchant-name rule as the other cases, writing
                                // to UserId.
                                if (userIdParameter.All(char.IsDigit))
                                    objTransactionRequest.UserId = userid.Length > 4 ? Convert.ToInt32(userIdParameter) : 0;
                                else
                                {
                                    using (var db = new GiftCardDataContextEntities())
                                    {
                                        GiftCardUser valData = db.GiftCardUser.Where(uid => uid.Merchantname.ToLower().Equals(userIdParameter.ToLower())).FirstOrDefault();
                                        objTransactionRequest.UserId = (valData == null) ? 0 : valData.userid;
                                    }
                                }
                            }
                            else
                            {
                                objTransactionRequest.UserId = 0;
                            }

                            // A date is parsed only when the untrimmed token is longer than four
                            // characters. Otherwise StartDateTime is set to null, so this property
                            // is nullable.
                            if (ndTagData.Length > 2 && !string.IsNullOrEmpty(ndTagData[2]) && Convert.ToString(ndTagData[2]).Length > 4)
                            {
                                string startDateTime = Convert.ToString(ndTagData[2]).Trim();
                                // Convert.ToDateTime parses with the current culture, so the
                                // accepted date layout depends on the server settings. Unparseable
                                // text throws FormatException, which the catch rethrows.
                                objTransactionRequest.StartDateTime = Convert.ToDateTime(startDateTime.Substring(4).Trim());
                            }
                            else
                            {
                                objTransactionRequest.StartDateTime = null;
                            }

                            // The end date follows the same length test and null fallback as the
                            // start date. The two are not checked against each other.
                            if (ndTagData.Length > 3 && !string.IsNullOrEmpty(ndTagData[3]) && Convert.ToString(ndTagData[3]).Length > 4)
                            {
                                string endDateTime = Convert.ToString(ndTagData[3]).Trim();

                                objTransactionRequest.EndDateTime = Convert.ToDateTime(endDateTime.Substring(4).Trim());
                            }
                            else
                            {
                                objTransactionRequest.EndDateTime = null;
                            }

                            if (ndTagData.Length > 4 && !string.IsNullOrEmpty(ndTagData[4]))
                            {
                                string mid = Convert.ToString(ndTagData[4]).Trim();
                                // MID and TID again feed the lookup at the end of the branch.
                                objTransactionRequest.MID = mid.Length > 4 ? mid.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.MID = string.Empty;
                            }

                            if (ndTagData.Length > 5 && !string.IsNullOrEmpty(ndTagData[5]))
                            {
                                string tid = Convert.ToString(ndTagData[5]).Trim();
                                objTransactionRequest.TID = tid.Length > 4 ? tid.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.TID = string.Empty;
                            }

                            if (ndTagData.Length > 6 && !string.IsNullOrEmpty(ndTagData[6]))
                            {
                                string rowcount = Convert.ToString(ndTagData[6]).Trim();
                                // Row count and packet count are kept as strings. No numeric check
                                // is made here, and missing values become empty strings.
                                objTransactionRequest.RowCount = rowcount.Length > 4 ? rowcount.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.RowCount = string.Empty;
                            }

                            if (ndTagData.Length > 7 && !string.IsNullOrEmpty(ndTagData[7]))
                            {
                                string packetCount = Convert.ToString(ndTagData[7]).Trim();
                                objTransactionRequest.PacketCount = packetCount.Length > 4 ? packetCount.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.PacketCount = string.Empty;
                            }

                            if (ndTagData.Length > 8 && !string.IsNullOrEmpty(ndTagData[8]))
                            {
                                string merchantType = Convert.ToString(ndTagData[8]).Trim();
                                objTransactionRequest.MerchantType = merchantType.Length > 4 ? merchantType.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.MerchantType = string.Empty;
                            }

                            // The merchant flag uses the same two-value, case-insensitive test on
                            // TransactionDetails.
                            if (objTransactionRequest.MerchantType.Trim().ToLower().Equals("belviria") ||
                                objTransactionRequest.MerchantType.Trim().ToLower().Equals("restaurant"))
                            {
                                objTransactionRequest.IsBelviriaMerchant = true;
                            }
                            else
                            {
                                objTransactionRequest.IsBelviriaMerchant = false;
                            }


                            /* the below code is used to fill the userid based on MID and TID*/
                            if (!string.IsNullOrEmpty(objTransactionRequest.MID) && !string.IsNullOrEmpty(objTransactionRequest.TID))
                            {
                                // When both MID and TID are present, UserId is replaced from the
                                // credit pair, or failing that the debit pair, and otherwise kept.
                                using (var db = new GiftCardDataContextEntities())
                                {
                                    User valData = db.User.Where(x => x.CreditMerchantID == objTransactionRequest.MID && x.CreditTerminalID == objTransactionRequest.TID).FirstOrDefault();
                                    if (!Equals(valData, null))
                                    {
                                        objTransactionRequest.UserId = valData.UserId;
                                    }
                                    else
                                    {
                                        valData = db.User.Where(x => x.DebitMerchantID == objTransactionRequest.MID && x.DebitTerminalID == objTransactionRequest.TID).FirstOrDefault();

                                        if (!Equals(valData, null))
                                        {
                                            objTransactionRequest.UserId = valData.UserId;
                                        }

                                        if (valData == null)
                                        {
                                            objTransactionRequest.UserId = objTransactionRequest.UserId;
                                        }
                                    }
                                }
                            } 
                            #endregion
                            // Callers that pass 703 must cast the result to TransactionDetails,
                            // not TransactionRequest.
                            returnObj = objTransactionRequest;
                            break;
                        }
                        #endregion
                        #region RedeemToken

                        // Uses the same positions 0 to 7 as case 701, but every read, including
                        // the PIN at position 7, is guarded by a length check.
                        case 704:
                        {
                            #region MultipleUser
                            TransactionRequest objTransactionRequest = new TransactionRequest();
                            if (ndTagData.Length != 0 && !string.IsNullOrEmpty(ndTagData[0]))
                            {
                                string funCode = Convert.ToString(ndTagData[0]).Trim();
                                objTransactionRequest.FunctionCode = funCode.Length > 4 ? Convert.ToInt32(funCode.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objTransactionRequest.FunctionCode = 0;
                            }

                            if (ndTagData.Length > 1 && !string.IsNullOrEmpty(ndTagData[1]))
                            {
                                string userid = Convert.ToString(ndTagData[1]).Trim();
                                string userIdParameter = userid.Length > 4 ? userid.Substring(4).Trim() : string.Empty;

                                // An empty or numeric remainder is used directly; anything else
                                // goes to the merchant-name lookup.
                                if (userIdParameter.All(char.IsDigit))
                                    objTransactionRequest.UserID = userid.Length > 4 ? Convert.ToInt32(userIdParameter) : 0;
                                else
                                {
                                    using (var db = new GiftCardDataContextEntities())
                                    {
                                        GiftCardUser valData = db.GiftCardUser.Where(uid => uid.Merchantname.ToLower().Equals(userIdParameter.ToLower())).FirstOrDefault();
                                        objTransactionRequest.UserID = (valData == null) ? 0 : valData.userid;
                                    }
                                }
                            }
                            else
                            {
                                objTransactionRequest.UserID = 0;
                            }

                            if (ndTagData.Length > 2 && !string.IsNullOrEmpty(ndTagData[2]))
                            {
                                string transactionAmount = Convert.ToString(ndTagData[2]).Trim();
                                // The amount parses as a culture-dependent double, and a missing
                                // or short token gives 0.
                                objTransactionRequest.TransactionAmount = transactionAmount.Length > 4 ? Convert.ToDouble(transactionAmount.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objTransactionRequest.TransactionAmount = Convert.ToDouble(0);
                            }

                            if (ndTagData.Length > 3 && !string.IsNullOrEmpty(ndTagData[3]))
                            {
                                string track2Data = Convert.ToString(ndTagData[3]).Trim();
                                objTransactionRequest.Track2Data = track2Data.Length > 4 ? track2Data.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.Track2Data = string.Empty;
                            }

                            if (ndTagData.Length > 4 && !string.IsNullOrEmpty(ndTagData[4]))
                            {
                                string mid = Convert.ToString(ndTagData[4]).Trim();
                                objTransactionRequest.MID = mid.Length > 4 ? mid.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.MID = string.Empty;
                            }

                            if (ndTagData.Length > 5 && !string.IsNullOrEmpty(ndTagData[5]))
                            {
                                string tid = Convert.ToString(ndTagData[5]).Trim();
                                objTransactionRequest.TID = tid.Length > 4 ? tid.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.TID = string.Empty;
                            }

                            if (ndTagData.Length > 6 && !string.IsNullOrEmpty(ndTagData[6]))
                            {
                                string merchantType = Convert.ToString(ndTagData[6]).Trim();
                                objTransactionRequest.MerchantType = merchantType.Length > 4 ? merchantType.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.MerchantType = string.Empty;
                            }

                            // Same merchant-type flag rule as the other cases.
                            if (objTransactionRequest.MerchantType.Trim().ToLower().Equals("belviria") ||
                                objTransactionRequest.MerchantType.Trim().ToLower().Equals("restaurant"))
                            {
                                objTransactionRequest.IsBelviriaMerchant = true;
                            }
                            else
                            {
                                objTransactionRequest.IsBelviriaMerchant = false;
                            }

                            if (ndTagData.Length > 7 && !string.IsNullOrEmpty(ndTagData[7]))
                            {
                                string encryptedPIN = Convert.ToString(ndTagData[7]).Trim();
                                // The PIN is stored as text minus the prefix, and an empty or
                                // short token gives an empty string.
                                objTransactionRequest.EncryptedPIN = encryptedPIN.Length > 4 ? encryptedPIN.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.EncryptedPIN = string.Empty;
                            }

                            // The MID/TID lookup runs here without the explanatory comment the
                            // other cases carry, but it follows the same credit-then-debit order.
                            if (!string.IsNullOrEmpty(objTransactionRequest.MID) && !string.IsNullOrEmpty(objTransactionRequest.TID))
                            {
                                using (var db = new GiftCardDataContextEntities())
                                {
                                    User valData = db.User.Where(x => x.CreditMerchantID == objTransactionRequest.MID && x.CreditTerminalID == objTransactionRequest.TID).FirstOrDefault();
                                    if (!Equals(valData, null))
                                    {
                                        objTransactionRequest.UserID = valData.UserId;
                                    }
                                    else
                                    {
                                        valData = db.User.Where(x => x.DebitMerchantID == objTransactionRequest.MID && x.DebitTerminalID == objTransactionRequest.TID).FirstOrDefault();

                                        if (!Equals(valData, null))
                                        {
                                            objTransactionRequest.UserID = valData.UserId;
                                        }

                                        if (valData == null)
                                        {
                                            objTransactionRequest.UserID = objTransactionRequest.UserID;
                                        }
                                    }
                                }
                            } 
                            #endregion
                            // Callers that pass 704 must cast the result to TransactionRequest.
                            returnObj = objTransactionRequest;
                            break;
                        }

                        #endregion
                        // Any code outside 700 to 704 throws with the resource message for an
                        // invalid function code. This can only happen when the request contained
                        // the separator, because otherwise the switch is never reached.
                        default:
                            throw new Exception((GenericHandler.GetResourceValue(GiftCardResource.InvalidFunctionCode)));
                    }
                }
                // Reached only when nothing threw, including the early path where the separator
                // was absent and no case ran.
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch 
            {

                // The bare throw rethrows with the original stack trace, so callers see the
                // original FormatException, OverflowException or invalid-code exception. The end
                // trace above is not written for a failed call.
                throw;
            }
            // Holds the object built by the chosen case, or null when the request had no
            // separator.
            return returnObj;
        }

        #endregion FillData

    }
}
