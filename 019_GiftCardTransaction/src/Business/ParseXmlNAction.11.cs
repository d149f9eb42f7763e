/*
 * Turns a delimited gift-card request string into a typed request object, picking the field layout
 * from the numeric function code passed with it. FillData1 splits the text into positional fields,
 * drops a four-character tag from the front of each field, and converts what remains into the
 * property type. It fills a TransactionRequest for codes 700, 701, 702, 704, 705 and 706, and a
 * TransactionDetails for 703. For most codes it then resolves the merchant user from the database,
 * first by name and then by merchant and terminal identifiers. Entry and successful exit are
 * traced through GenericHandler, and WriteLog masks the track and PIN values it reports.
 */
using System;
using System.Linq;
using System.Text;
using ParadigmGateway.Utility;
using GiftCardTransaction.Entities;
using System.Data.Entity.Core.EntityClient;
using GiftCardTransaction.TransactionEntities.Request_Response;
namespace GiftCardTransaction.Business
{
    /// <summary>
    /// This class is used to parse all request strings and generate the C# objects for it.
    /// </summary>
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// This function is used to Parse Request String based on FunctionCode. 
        /// </summary>
        /// <param name="Request">Request string</param>
        /// <param name="functionCode">Function Code</param>
        /// <returns></returns>
        private static object FillData1(string Request, int functionCode)
        {
            // The method name is read by reflection so that the start trace and the end trace
            // carry the same label without a hard-coded string.
            string CurrentMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // The trace input is two labelled lines, request then function code, each ending with
            // Environment.NewLine. A null Request adds nothing after its label here. The Contains
            // call inside the try then throws NullReferenceException, which is rethrown to the
            // caller.
            StringBuilder functioninput = new StringBuilder();
            functioninput.Append("Request : "); functioninput.Append(Request);
            functioninput.Append(Environment.NewLine);
            functioninput.Append("functionCode : "); functioninput.Append(functionCode);
            functioninput.Append(Environment.NewLine);

            // The start trace is written before the try, so it is recorded even when parsing later
            // fails. The matching end trace is written only when the try block finishes normally.
            GenericHandler.CreateFunctionStartTrace(CurrentMethodName, functioninput.ToString());
            // This stays null unless a case assigns it. That null is what the caller receives for
            // a request without the separator.
            object FillData = null;
            try
            {
                // The separator test gates all parsing. A request without the separator skips the
                // whole switch, including the default branch. In that case even an unknown
                // function code returns null instead of throwing.
                if (Request.Contains(ParadigmStaticValue.splitand))
                {
                    // The tag pattern is read from the resource store on every call and passed to
                    // the splitter along with the separator. The resulting array is indexed purely
                    // by position in each case below.
                    var tag = GenericHandler.GetResourceValue("Regex_RequestResponseTag");

                    // Split the string and assign the string based on seprator.
                    string[] splitValues = GenericHandler.SplitTagOnSeperator(Request, ParadigmStaticValue.splitand, tag);
                    // Each case reads fields by fixed index, and the indices differ between codes.
                    // For example, the encrypted PIN is at index 8 for 700 but at index 7 for 701,
                    // 702, 704, 705 and 706. A change to one layout therefore can't be copied to
                    // another without checking positions. Every case creates a fresh object, so
                    // nothing carries over between calls.
                    switch (functionCode)
                    {
                        // Code 700 reads twelve positions, indices 0 through 11: function code,
                        // user, amount, track 2, MID, TID, request type, merchant type, PIN, order
                        // id, device type and employee id. It also logs several of them.
                        case 700: // New Card Opening
                            TransactionRequest parsedRequestStringNewCardOpen1 = new TransactionRequest();

                            //split[0] contains functioncode
                            if (splitValues.Length > 0 && !string.IsNullOrEmpty(splitValues[0]))
                            {
                                string functionCode700 = Convert.ToString(splitValues[0]).Trim();
                                // Worked example: a trimmed field made of a four-character tag
                                // followed by 700 has length 7, passes the length test, and
                                // Substring(4) gives "700", which converts to 700. A value that is
                                // not an integer makes Convert.ToInt32 throw FormatException and
                                // aborts the whole parse.
                                parsedRequestStringNewCardOpen1.FunctionCode = (functionCode700.Length > 4) ? Convert.ToInt32(functionCode700.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                parsedRequestStringNewCardOpen1.FunctionCode = 0;
                            }

                            //split[1] contains userId
                            if (splitValues.Length > 1 && !string.IsNullOrEmpty(splitValues[1]))
                            {
                                string userId700 = Convert.ToString(splitValues[1]).Trim();
                                // userIdParameter is empty when the field is four characters or
                                // shorter. Enumerable.All returns true for an empty sequence, so
                                // that case takes the numeric branch, where the length guard then
                                // yields 0 instead of converting an empty string.
                                var userIdParameter = (userId700.Length > 4) ? userId700.Substring(4).Trim() : string.Empty;

                                // Only an all-digit value is converted directly. A digit string
                                // larger than Int32.MaxValue makes Convert.ToInt32 throw
                                // OverflowException, which propagates out of the method.
                                if (userIdParameter.All(char.IsDigit))
                                {
                                    parsedRequestStringNewCardOpen1.UserID = (userId700.Length > 4) ? Convert.ToInt32(userIdParameter) : 0;
                                }
                                else
                                {
                                    // A non-numeric value is treated as a merchant name. Both
                                    // sides are lowered, so the match ignores case. FirstOrDefault
                                    // takes one matching GiftCardUser row with no ordering, and no
                                    // match leaves UserID at 0. The context is created for this
                                    // one query and disposed when the block ends.
                                    using (GiftCardDataContextEntities db = new GiftCardDataContextEntities())
                                    {
                                        var user = db.GiftCardUser.Where(uid => uid.Merchantname.ToLower().Equals(userIdParameter.ToLower())).FirstOrDefault();
                                        parsedRequestStringNewCardOpen1.UserID = object.Equals(user, null) ? 0 : user.userid;
                                    }
                                }
                            }
                            else
                            {
                                parsedRequestStringNewCardOpen1.UserID = 0;
                            }

                            //split[2] contains TransactionAmount
                            if (splitValues.Length > 2 && !string.IsNullOrEmpty(splitValues[2]))
                            {
                                string transAmt700 = Convert.ToString(splitValues[2]).Trim();
                                parsedRequestStringNewCardOpen1.TransactionAmount = (transAmt700.Length > 4) ? Convert.ToDouble(transAmt700.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                parsedRequestStringNewCardOpen1.TransactionAmount = Convert.ToDouble(0);
                            }

                            //split[3] contains Track2

                            if (splitValues.Length > 3 && !string.IsNullOrEmpty(splitValues[3]))
                            {
                                string track2700 = Convert.ToString(splitValues[3]).Trim();
                                // Track 2 data is kept as plain text after the tag, with no format
                                // check. An absent or tag-only field gives an empty string.
                                parsedRequestStringNewCardOpen1.Track2Data = (track2700.Length > 4) ? track2700.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringNewCardOpen1.Track2Data = string.Empty;
                            }
                            // The log line shows "****" when track data was supplied and nothing
                            // after the label when it is empty. It records whether the value is
                            // present, not its content.
                            WriteLog("Track2Data =" + (string.IsNullOrEmpty(parsedRequestStringNewCardOpen1.Track2Data) ? string.Empty : "****"));
                            //split[4] contains MID

                            if (splitValues.Length > 4 && !string.IsNullOrEmpty(splitValues[4]))
                            {
                                string mId700 = Convert.ToString(splitValues[4]).Trim();
                                // MID and TID use the same tag-stripping rule and default to empty
                                // strings. The user lookup near the end of this case depends on
                                // both being non-empty.
                                parsedRequestStringNewCardOpen1.MID = (mId700.Length > 4) ? mId700.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringNewCardOpen1.MID = string.Empty;
                            }

                            //split[5] contains TID

                            if (splitValues.Length > 5 && !string.IsNullOrEmpty(splitValues[5]))
                            {
                                string tId700 = Convert.ToString(splitValues[5]).Trim();
                                parsedRequestStringNewCardOpen1.TID = (tId700.Length > 4) ? tId700.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringNewCardOpen1.TID = string.Empty;
                            }

                            //split[6] contains RequestType

                            if (splitValues.Length > 6 && !string.IsNullOrEmpty(splitValues[6]))
                            {
                                string requestType700 = Convert.ToString(splitValues[6]).Trim();
                                // Only code 700 reads a request type. It comes from index 6 and is
                                // stored verbatim in GiftLoadRequestType.
                                parsedRequestStringNewCardOpen1.GiftLoadRequestType = (requestType700.Length > 4) ? requestType700.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringNewCardOpen1.GiftLoadRequestType = string.Empty;
                            }

                            // split[7] Contains Belviria Merchant Value.
                            if (splitValues.Length > 7 && !string.IsNullOrEmpty(splitValues[7]))
                            {
                                string IsBelviriaMerchant = Convert.ToString(splitValues[7]).Trim();
                                // For 700 the merchant type sits at index 7, one position later
                                // than in 701, 702 and 704, because the request type occupies
                                // index 6.
                                parsedRequestStringNewCardOpen1.MerchantType = (IsBelviriaMerchant.Length > 4) ? IsBelviriaMerchant.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringNewCardOpen1.MerchantType = string.Empty;
                            }

                            // The merchant-type match ignores case and surrounding spaces. Both
                            // "Belviria" and "RESTAURANT" set IsBelviriaMerchant to true, while
                            // any other value, including empty, sets it to false. MerchantType
                            // can't be null here because both branches above assign a string.
                            if (parsedRequestStringNewCardOpen1.MerchantType.Trim().ToLower().Equals("belviria") || parsedRequestStringNewCardOpen1.MerchantType.Trim().ToLower().Equals("restaurant"))
                            {
                                parsedRequestStringNewCardOpen1.IsBelviriaMerchant = true;
                            }
                            else
                            {
                                parsedRequestStringNewCardOpen1.IsBelviriaMerchant = false;
                            }

                            if (splitValues[8].Trim().Length > 4)
                            {
                                var pin = Convert.ToString(splitValues[8]).Trim();
                                // For 700 the encrypted PIN is the text after the tag at index 8.
                                // A field of four characters or fewer leaves EncryptedPIN empty.
                                parsedRequestStringNewCardOpen1.EncryptedPIN = pin.Length > 4 ? pin.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringNewCardOpen1.EncryptedPIN = string.Empty;
                            }
                            // This uses the same masking as the track data: "****" shows only that
                            // a PIN was supplied.
                            WriteLog("EncryptedPIN " + (string.IsNullOrEmpty(parsedRequestStringNewCardOpen1.EncryptedPIN) ? string.Empty : "****"));

                            //split[9] contains OrderID

                            if (splitValues.Length > 9 && !string.IsNullOrEmpty(splitValues[9]))
                            {
                                string orderId700 = Convert.ToString(splitValues[9]).Trim();
                                // The order id is optional text from index 9 and defaults to
                                // empty. Unlike the PIN and track data, it is logged as-is on the
                                // next line.
                                parsedRequestStringNewCardOpen1.OrderId = (orderId700.Length > 4) ? orderId700.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringNewCardOpen1.OrderId = string.Empty;
                            }
                            WriteLog("OrderID " + parsedRequestStringNewCardOpen1.OrderId);

                            //split[10] contains DeviceType

                            if (splitValues.Length > 10 && !string.IsNullOrEmpty(splitValues[10]))
                            {
                                string deviceType700 = Convert.ToString(splitValues[10]).Trim();
                                // The device type defaults to "IxdaRa" both when index 10 is
                                // missing and when it holds only its tag. Code 706 instead
                                // defaults the device type to an empty string.
                                parsedRequestStringNewCardOpen1.DeviceType = (deviceType700.Length > 4) ? deviceType700.Substring(4).Trim() : "IxdaRa";
                            }
                            else
                            {
                                parsedRequestStringNewCardOpen1.DeviceType = "IxdaRa";
                            }
                            WriteLog("DeviceType " + parsedRequestStringNewCardOpen1.DeviceType);

                            //split[11] contains Employee ID
                            if (splitValues.Length > 1 && !string.IsNullOrEmpty(splitValues[1]))
                            {
                                if (splitValues.Length > 11 && !string.IsNullOrEmpty(splitValues[11]))
                                {
                                    string EmployeeId701 = Convert.ToString(splitValues[11]).Trim();
                                    var employeeIdParameter = (EmployeeId701.Length > 4) ? EmployeeId701.Substring(4).Trim() : string.Empty;

                                    // This applies the same all-digits test as the user id. A
                                    // non-numeric employee id isn't looked up anywhere and simply
                                    // becomes 0. An all-digit value beyond Int32 range throws
                                    // OverflowException.
                                    if (employeeIdParameter.All(char.IsDigit))
                                    {
                                        parsedRequestStringNewCardOpen1.EmployeeId = (EmployeeId701.Length > 4) ? Convert.ToInt32(employeeIdParameter) : 0;
                                    }
                                    else
                                    {
                                        parsedRequestStringNewCardOpen1.EmployeeId = 0;
                                    }
                                }
                                else
                                {
                                    parsedRequestStringNewCardOpen1.EmployeeId = 0;
                                }
                            }
                            else
                            {
                                parsedRequestStringNewCardOpen1.EmployeeId = 0;
                            }

                            WriteLog("EmployeeID " + parsedRequestStringNewCardOpen1.EmployeeId);
                            // When both MID and TID were supplied, they take precedence over the
                            // user resolved from index 1. A User row whose credit merchant and
                            // credit terminal ids both match wins first, and a row matching the
                            // debit pair is tried second. If neither matches, the UserID parsed
                            // earlier stays. Both comparisons are plain string equality in the
                            // query.
                            if (!string.IsNullOrEmpty(parsedRequestStringNewCardOpen1.MID) && !string.IsNullOrEmpty(parsedRequestStringNewCardOpen1.TID))
                            {
                                // This context is separate from the one used for the merchant-name
                                // lookup. Both User queries in this step share it, and it is
                                // disposed before the case assigns its result.
                                using (GiftCardDataContextEntities db = new GiftCardDataContextEntities())
                                {
                                    var userRecord = db.User.Where(x =>
                                    x.CreditMerchantID == parsedRequestStringNewCardOpen1.MID && x.CreditTerminalID == parsedRequestStringNewCardOpen1.TID).FirstOrDefault();
                                    if (!object.Equals(userRecord, null))
                                    {
                                        parsedRequestStringNewCardOpen1.UserID = userRecord.UserId;
                                    }
                                    else
                                    {
                                        userRecord = db.User.Where(x =>
                                        x.DebitMerchantID == parsedRequestStringNewCardOpen1.MID && x.DebitTerminalID == parsedRequestStringNewCardOpen1.TID).FirstOrDefault();
                                        if (!object.Equals(userRecord, null))
                                        {
                                            parsedRequestStringNewCardOpen1.UserID = userRecord.UserId;
                                        }

                                        if (userRecord == null)
                                        {
                                            parsedRequestStringNewCardOpen1.UserID = parsedRequestStringNewCardOpen1.UserID;
                                        }
                                    }
                                }

                            }
                            // The result is assigned only after every field and lookup has
                            // succeeded. Because any exception skips this line, the caller never
                            // receives a partly filled object.
                            FillData = parsedRequestStringNewCardOpen1;
                            break;

                        // Code 701 shares indices 0 to 5 with 700 but has no request-type field,
                        // so the merchant type is at index 6 and the PIN at index 7. It reads no
                        // order id, device type or employee id, and it writes no log lines.
                        case 701: // Card Load

                            TransactionRequest parsedRequestStringCardLoad1 = new TransactionRequest();

                            //split[0] contains functioncode
                            if (splitValues.Length > 0 && !string.IsNullOrEmpty(splitValues[0]))
                            {
                                string functionCode701 = Convert.ToString(splitValues[0]).Trim();
                                // Worked example: a tag followed by 701 gives FunctionCode 701. A
                                // tag alone gives 0, and non-integer text throws FormatException.
                                parsedRequestStringCardLoad1.FunctionCode = (functionCode701.Length > 4) ? Convert.ToInt32(functionCode701.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                parsedRequestStringCardLoad1.FunctionCode = 0;
                            }

                            //split[1] contains userId
                            if (splitValues.Length > 1 && !string.IsNullOrEmpty(splitValues[1]))
                            {
                                string userId701 = Convert.ToString(splitValues[1]).Trim();
                                // Worked example: a tag followed by 42 is all digits and gives
                                // UserID 42. A tag followed by a merchant name goes to the
                                // case-insensitive GiftCardUser lookup and gives 0 if no merchant
                                // has that name.
                                var userIdParameter = (userId701.Length > 4) ? userId701.Substring(4).Trim() : string.Empty;

                                if (userIdParameter.All(char.IsDigit))
                                {
                                    parsedRequestStringCardLoad1.UserID = (userId701.Length > 4) ? Convert.ToInt32(userIdParameter) : 0;
                                }
                                else
                                {
                                    using (GiftCardDataContextEntities db = new GiftCardDataContextEntities())
                                    {
                                        var user = db.GiftCardUser.Where(uid => uid.Merchantname.ToLower().Equals(userIdParameter.ToLower())).FirstOrDefault();
                                        parsedRequestStringCardLoad1.UserID = object.Equals(user, null) ? 0 : user.userid;
                                    }
                                }
                            }
                            else
                            {
                                parsedRequestStringCardLoad1.UserID = 0;
                            }

                            //split[2] contains TransactionAmount
                            if (splitValues.Length > 2 && !string.IsNullOrEmpty(splitValues[2]))
                            {
                                string transAmt701 = Convert.ToString(splitValues[2]).Trim();
                                // The amount parse matches 700: a double under the current
                                // culture, with 0 when the field is absent or tag-only.
                                parsedRequestStringCardLoad1.TransactionAmount = (transAmt701.Length > 4) ? Convert.ToDouble(transAmt701.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                parsedRequestStringCardLoad1.TransactionAmount = Convert.ToDouble(0);
                            }

                            //split[3] contains Track2

                            if (splitValues.Length > 3 && !string.IsNullOrEmpty(splitValues[3]))
                            {
                                string track2701 = Convert.ToString(splitValues[3]).Trim();
                                // Track 2 data is copied without checking. Unlike 700, this case
                                // doesn't log whether it was present.
                                parsedRequestStringCardLoad1.Track2Data = (track2701.Length > 4) ? track2701.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardLoad1.Track2Data = string.Empty;
                            }

                            //split[4] contains MID

                            if (splitValues.Length > 4 && !string.IsNullOrEmpty(splitValues[4]))
                            {
                                string mId701 = Convert.ToString(splitValues[4]).Trim();
                                // MID and TID come from indices 4 and 5. Both must end up
                                // non-empty for the credit and debit user lookup below to run.
                                parsedRequestStringCardLoad1.MID = (mId701.Length > 4) ? mId701.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardLoad1.MID = string.Empty;
                            }

                            //split[5] contains TID

                            if (splitValues.Length > 5 && !string.IsNullOrEmpty(splitValues[5]))
                            {
                                string tId701 = Convert.ToString(splitValues[5]).Trim();
                                parsedRequestStringCardLoad1.TID = (tId701.Length > 4) ? tId701.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardLoad1.TID = string.Empty;
                            }

                            // split[6] Contains Belviria Merchant Value.
                            if (splitValues.Length > 6 && !string.IsNullOrEmpty(splitValues[6]))
                            {
                                string IsBelviriaMerchant = Convert.ToString(splitValues[6]).Trim();
                                // For 701, index 6 holds the merchant type that drives the
                                // IsBelviriaMerchant flag.
                                parsedRequestStringCardLoad1.MerchantType = (IsBelviriaMerchant.Length > 4) ? IsBelviriaMerchant.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardLoad1.MerchantType = string.Empty;
                            }

                            // This uses the same flag rule as 700: "belviria" or "restaurant",
                            // ignoring case and surrounding spaces, sets the flag, and anything
                            // else clears it.
                            if (parsedRequestStringCardLoad1.MerchantType.Trim().ToLower().Equals("belviria") || parsedRequestStringCardLoad1.MerchantType.Trim().ToLower().Equals("restaurant"))
                            {
                                parsedRequestStringCardLoad1.IsBelviriaMerchant = true;
                            }
                            else
                            {
                                parsedRequestStringCardLoad1.IsBelviriaMerchant = false;
                            }

                            if (splitValues[7].Trim().Length > 4)
                            {
                                var pin = Convert.ToString(splitValues[7]).Trim();
                                // The PIN is the text after the tag at index 7. Four characters or
                                // fewer give an empty string.
                                parsedRequestStringCardLoad1.EncryptedPIN = pin.Length > 4 ? pin.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardLoad1.EncryptedPIN = string.Empty;
                            }

                            // The same override as 700: a credit MID and TID match first, then a
                            // debit match, otherwise the UserID from index 1 is kept.
                            if (!string.IsNullOrEmpty(parsedRequestStringCardLoad1.MID) && !string.IsNullOrEmpty(parsedRequestStringCardLoad1.TID))
                            {
                                using (GiftCardDataContextEntities db = new GiftCardDataContextEntities())
                                {
                                    var userRecord = db.User.Where(x =>
                                    x.CreditMerchantID == parsedRequestStringCardLoad1.MID && x.CreditTerminalID == parsedRequestStringCardLoad1.TID).FirstOrDefault();
                                    if (!object.Equals(userRecord, null))
                                    {
                                        parsedRequestStringCardLoad1.UserID = userRecord.UserId;
                                    }
                                    else
                                    {
                                        userRecord = db.User.Where(x =>
                                        x.DebitMerchantID == parsedRequestStringCardLoad1.MID && x.DebitTerminalID == parsedRequestStringCardLoad1.TID).FirstOrDefault();
                                        if (!object.Equals(userRecord, null))
                                        {
                                            parsedRequestStringCardLoad1.UserID = userRecord.UserId;
                                        }

                                        if (userRecord == null)
                                        {
                                            parsedRequestStringCardLoad1.UserID = parsedRequestStringCardLoad1.UserID;
                                        }
                                    }
                                }

                            }
                            // The result is assigned after the lookup, so a database exception
                            // leaves FillData null and propagates.
                            FillData = parsedRequestStringCardLoad1;

                            break;

                        // Code 702 has the widest layout, reading up to index 24. On top of the
                        // 701 fields it adds service charge, tax flags and amounts, tip data,
                        // server id, food amount, invoice, device information and employee id.
                        // Index 22 is never read, so whatever a caller sends there is ignored.
                        case 702: // Card Sale

                            TransactionRequest parsedRequestStringCardSale1 = new TransactionRequest();

                            //split[0] contains functioncode
                            if (splitValues.Length > 0 && !string.IsNullOrEmpty(splitValues[0]))
                            {
                                string functionCode702 = Convert.ToString(splitValues[0]).Trim();
                                // Worked example: a tag followed by 702 becomes FunctionCode 702.
                                // The switch already matched on the argument, not on this value.
                                parsedRequestStringCardSale1.FunctionCode = (functionCode702.Length > 4) ? Convert.ToInt32(functionCode702.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                parsedRequestStringCardSale1.FunctionCode = 0;
                            }

                            //split[1] contains userId
                            if (splitValues.Length > 1 && !string.IsNullOrEmpty(splitValues[1]))
                            {
                                string userId702 = Convert.ToString(splitValues[1]).Trim();
                                var userIdParameter = (userId702.Length > 4) ? userId702.Substring(4).Trim() : string.Empty;

                                if (userIdParameter.All(char.IsDigit))
                                {
                                    parsedRequestStringCardSale1.UserID = (userId702.Length > 4) ? Convert.ToInt32(userIdParameter) : 0;
                                }
                                else
                                {
                                    using (GiftCardDataContextEntities db = new GiftCardDataContextEntities())
                                    {
                                        var user = db.GiftCardUser.Where(uid => uid.Merchantname.ToLower().Equals(userIdParameter.ToLower())).FirstOrDefault();
                                        parsedRequestStringCardSale1.UserID = object.Equals(user, null) ? 0 : user.userid;
                                    }
                                }
                            }
                            else
                            {
                                parsedRequestStringCardSale1.UserID = 0;
                            }

                            //split[2] contains TransactionAmount
                            if (splitValues.Length > 2 && !string.IsNullOrEmpty(splitValues[2]))
                            {
                                string transAmt702 = Convert.ToString(splitValues[2]).Trim();
                                // The transaction amount stays a double here, while the service,
                                // tax, tip and food amounts below are parsed as decimal. Code that
                                // combines them has to convert one side.
                                parsedRequestStringCardSale1.TransactionAmount = (transAmt702.Length > 4) ? Convert.ToDouble(transAmt702.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                parsedRequestStringCardSale1.TransactionAmount = Convert.ToDouble(0);
                            }

                            //split[3] contains Track2

                            if (splitValues.Length > 3 && !string.IsNullOrEmpty(splitValues[3]))
                            {
                                string track2702 = Convert.ToString(splitValues[3]).Trim();
                                parsedRequestStringCardSale1.Track2Data = (track2702.Length > 4) ? track2702.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardSale1.Track2Data = string.Empty;
                            }

                            //split[4] contains MID

                            if (splitValues.Length > 4 && !string.IsNullOrEmpty(splitValues[4]))
                            {
                                string mId702 = Convert.ToString(splitValues[4]).Trim();
                                parsedRequestStringCardSale1.MID = (mId702.Length > 4) ? mId702.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardSale1.MID = string.Empty;
                            }

                            //split[5] contains TID

                            if (splitValues.Length > 5 && !string.IsNullOrEmpty(splitValues[5]))
                            {
                                string tId702 = Convert.ToString(splitValues[5]).Trim();
                                parsedRequestStringCardSale1.TID = (tId702.Length > 4) ? tId702.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardSale1.TID = string.Empty;
                            }

                            // split[6] Contains Belviria Merchant Value.
                            if (splitValues.Length > 6 && !string.IsNullOrEmpty(splitValues[6]))
                            {
                                string IsBelviriaMerchant = Convert.ToString(splitValues[6]).Trim();
                                parsedRequestStringCardSale1.MerchantType = (IsBelviriaMerchant.Length > 4) ? IsBelviriaMerchant.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardSale1.MerchantType = string.Empty;
                            }

                            if (parsedRequestStringCardSale1.MerchantType.Trim().ToLower().Equals("belviria") || parsedRequestStringCardSale1.MerchantType.Trim().ToLower().Equals("restaurant"))
                            {
                                parsedRequestStringCardSale1.IsBelviriaMerchant = true;
                            }
                            else
                            {
                                parsedRequestStringCardSale1.IsBelviriaMerchant = false;
                            }

                            // Here the PIN at index 7 is guarded by the usual length and emptiness
                            // test, so a missing field gives an empty EncryptedPIN.
                            if (splitValues.Length > 7 && !string.IsNullOrEmpty(splitValues[7]))
                            {
                                var pin = Convert.ToString(splitValues[7]).Trim();
                                parsedRequestStringCardSale1.EncryptedPIN = pin.Length > 4 ? pin.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardSale1.EncryptedPIN = string.Empty;
                            }

                            //split[8] contains AllowServiceCharge
                            if (splitValues.Length > 8 && !string.IsNullOrEmpty(splitValues[8]))
                            {
                                string allowSCharge702 = Convert.ToString(splitValues[8]).Trim();
                                // A flag is true only for the exact text "1" after the tag. For
                                // example, "1" gives true, while "0", "true" or "yes" give false.
                                // Convert.ToBoolean on the integer 1 or 0 yields the same result
                                // as comparing directly.
                                parsedRequestStringCardSale1.AllowServiceTax = (allowSCharge702.Length > 4) ? Convert.ToBoolean((allowSCharge702.Substring(4).Trim() == "1") ? 1 : 0) : false;
                            }
                            else
                            {
                                parsedRequestStringCardSale1.AllowServiceTax = false;
                            }

                            //split[9] contains ServiceCharge

                            if (splitValues.Length > 9 && !string.IsNullOrEmpty(splitValues[9]))
                            {
                                string sCharge702 = Convert.ToString(splitValues[9]).Trim();
                                // The service charge is parsed with Convert.ToDecimal under the
                                // current culture. Worked example: a tag followed by 2.50 gives
                                // 2.50m when the culture uses a dot. Non-numeric text throws
                                // FormatException.
                                parsedRequestStringCardSale1.ServiceTax = (sCharge702.Length > 4) ? Convert.ToDecimal(sCharge702.Substring(4).Trim()) : Convert.ToDecimal(0);
                            }
                            else
                            {
                                parsedRequestStringCardSale1.ServiceTax = Convert.ToDecimal(0);
                            }

                            //split[10] contains AllowTax

                            if (splitValues.Length > 10 && !string.IsNullOrEmpty(splitValues[10]))
                            {
                                string allowTax702 = Convert.ToString(splitValues[10]).Trim();
                                // This follows the same "1"-only flag rule for IsTaxesEnabled. An
                                // absent or tag-only field gives false.
                                parsedRequestStringCardSale1.IsTaxesEnabled = (allowTax702.Length > 4) ? Convert.ToBoolean((allowTax702.Substring(4).Trim() == "1") ? 1 : 0) : false;
                            }
                            else
                            {
                                parsedRequestStringCardSale1.IsTaxesEnabled = false;
                            }

                            //split[11] contains Municipal

                            if (splitValues.Length > 11 && !string.IsNullOrEmpty(splitValues[11]))
                            {
                                string municipal702 = Convert.ToString(splitValues[11]).Trim();
                                // The municipal, state and reduced state tax values are read
                                // independently of the IsTaxesEnabled flag. Each defaults to 0
                                // when absent, so a request can carry tax amounts while the flag
                                // is false.
                                parsedRequestStringCardSale1.MunicipalTax = (municipal702.Length > 4) ? Convert.ToDecimal(municipal702.Substring(4).Trim()) : Convert.ToDecimal(0);
                            }
                            else
                            {
                                parsedRequestStringCardSale1.MunicipalTax = Convert.ToDecimal(0);
                            }

                            //split[12] contains State

                            if (splitValues.Length > 12 && !string.IsNullOrEmpty(splitValues[12]))
                            {
                                string state702 = Convert.ToString(splitValues[12]).Trim();
                                parsedRequestStringCardSale1.StateTax = (state702.Length > 4) ? Convert.ToDecimal(state702.Substring(4).Trim()) : Convert.ToDecimal(0);
                            }
                            else
                            {
                                parsedRequestStringCardSale1.StateTax = Convert.ToDecimal(0);
                            }

                            //split[13] contains ManualTaxType

                            if (splitValues.Length > 13 && !string.IsNullOrEmpty(splitValues[13]))
                            {
                                string manTaxType702 = Convert.ToString(splitValues[13]).Trim();
                                // The manual tax type is kept as raw text with no check against
                                // allowed values, and defaults to empty.
                                parsedRequestStringCardSale1.ManualTaxType = (manTaxType702.Length > 4) ? manTaxType702.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardSale1.ManualTaxType = string.Empty;
                            }

                            //split[14] contains IsTip

                            if (splitValues.Length > 14 && !string.IsNullOrEmpty(splitValues[14]))
                            {
                                string isTip = Convert.ToString(splitValues[14]).Trim();
                                // IsTip uses the same "1"-only rule as the other flags. TipAmount
                                // at index 15 is parsed whether IsTip is true or false.
                                parsedRequestStringCardSale1.IsTip = (isTip.Length > 4) ? Convert.ToBoolean((isTip.Substring(4).Trim() == "1") ? 1 : 0) : false;
                            }
                            else
                            {
                                parsedRequestStringCardSale1.IsTip = false;
                            }

                            //split[15] contains TipAmount

                            if (splitValues.Length > 15 && !string.IsNullOrEmpty(splitValues[15]))
                            {
                                string tipAmt = Convert.ToString(splitValues[15]).Trim();
                                // Worked example: a tag followed by 3.75 gives TipAmount 3.75m
                                // when the culture uses a dot. A tag alone gives 0.
                                parsedRequestStringCardSale1.TipAmount = (tipAmt.Length > 4) ? Convert.ToDecimal(tipAmt.Substring(4).Trim()) : Convert.ToDecimal(0);
                            }
                            else
                            {
                                parsedRequestStringCardSale1.TipAmount = Convert.ToDecimal(0);
                            }

                            //split[16] contains ServerID

                            if (splitValues.Length > 16 && !string.IsNullOrEmpty(splitValues[16]))
                            {
                                string sId = Convert.ToString(splitValues[16]).Trim();
                                // The server id must be an integer. A tag followed by 12 gives 12,
                                // while text or an out-of-range number throws.
                                parsedRequestStringCardSale1.ServerId = (sId.Length > 4) ? Convert.ToInt32(sId.Substring(4).Trim()) : Convert.ToInt32(0);
                            }
                            else
                            {
                                parsedRequestStringCardSale1.ServerId = Convert.ToInt32(0);
                            }

                            //split[17] contains ReducedStateTax

                            if (splitValues.Length > 17 && !string.IsNullOrEmpty(splitValues[17]))
                            {
                                string rState = Convert.ToString(splitValues[17]).Trim();
                                parsedRequestStringCardSale1.ReducedStateTax = (rState.Length > 4) ? Convert.ToDecimal(rState.Substring(4).Trim()) : Convert.ToDecimal(0);
                            }
                            else
                            {
                                parsedRequestStringCardSale1.ReducedStateTax = Convert.ToDecimal(0);
                            }

                            //split[18] contains FoodTransactionAmount

                            if (splitValues.Length > 18 && !string.IsNullOrEmpty(splitValues[18]))
                            {
                                string fTransAmt = Convert.ToString(splitValues[18]).Trim();
                                // The food transaction amount is a decimal with a 0 default,
                                // parsed like the tax amounts above.
                                parsedRequestStringCardSale1.FoodTransactionAmount = (fTransAmt.Length > 4) ? Convert.ToDecimal(fTransAmt.Substring(4).Trim()) : Convert.ToDecimal(0);
                            }
                            else
                            {
                                parsedRequestStringCardSale1.FoodTransactionAmount = Convert.ToDecimal(0);
                            }

                            //split[19] contains IsTipPartialAdjusted

                            if (splitValues.Length > 19 && !string.IsNullOrEmpty(splitValues[19]))
                            {
                                string tipPartial = Convert.ToString(splitValues[19]).Trim();
                                // This nested conditional gives false for a tag-only field, true
                                // only when the value is "1", and false otherwise. The outcome is
                                // the same as the Convert.ToBoolean form used for the other flags.
                                parsedRequestStringCardSale1.IsTipPartialAdjusted = (tipPartial.Length > 4) ? (tipPartial.Substring(4).Trim() == "1") ? true : false : false;
                            }
                            else
                            {
                                parsedRequestStringCardSale1.IsTipPartialAdjusted = false;
                            }

                            //split[20] contains IsIxdaRaRequest

                            if (splitValues.Length > 20 && !string.IsNullOrEmpty(splitValues[20]))
                            {
                                string isVfRequest = Convert.ToString(splitValues[20]).Trim();
                                // IsIxdaRaRequest comes from the value at index 20. It is distinct
                                // from IsIxdaRa, which is set below merely because index 23 is
                                // present.
                                parsedRequestStringCardSale1.IsIxdaRaRequest = (isVfRequest.Length > 4) ? (isVfRequest.Substring(4).Trim() == "1") ? true : false : false;
                            }
                            else
                            {
                                parsedRequestStringCardSale1.IsIxdaRaRequest = false;
                            }

                            //split[21] contains InvoiceNumber

                            if (splitValues.Length > 21 && !string.IsNullOrEmpty(splitValues[21]))
                            {
                                string invoice = Convert.ToString(splitValues[21]).Trim();
                                // The invoice number is kept as text from index 21 and defaults to
                                // empty.
                                parsedRequestStringCardSale1.InvoiceNumber = (invoice.Length > 4) ? invoice.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardSale1.InvoiceNumber = string.Empty;
                            }

                            // IsSplitGiftCard is always false for a sale parsed by this method.
                            // Nothing in the request can set it.
                            parsedRequestStringCardSale1.IsSplitGiftCard = false;

                            //split[23] contains DeviceType

                            if (splitValues.Length > 23 && !string.IsNullOrEmpty(splitValues[23]))
                            {
                                // Any non-empty field at index 23 sets IsIxdaRa to true, even one
                                // holding only its tag, in which case DeviceType becomes empty
                                // rather than the default. When index 23 is absent, DeviceType
                                // defaults to "IxdaRa" but IsIxdaRa is not assigned.
                                parsedRequestStringCardSale1.IsIxdaRa = true;
                                string deviceType = Convert.ToString(splitValues[23]).Trim();
                                parsedRequestStringCardSale1.DeviceType = (deviceType.Length > 4) ? deviceType.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardSale1.DeviceType = "IxdaRa";
                            }

                            //split[24] contains EmployeeID
                            if (splitValues.Length > 1 && !string.IsNullOrEmpty(splitValues[1]))
                            {
                                // For 702 the employee id comes from index 24, gated on the user
                                // field at index 1 as in 700. A non-numeric value gives 0.
                                if (splitValues.Length > 24 && !string.IsNullOrEmpty(splitValues[24]))
                                {
                                    string EmployeeId701 = Convert.ToString(splitValues[24]).Trim();
                                    var employeeIdParameter = (EmployeeId701.Length > 4) ? EmployeeId701.Substring(4).Trim() : string.Empty;

                                    if (employeeIdParameter.All(char.IsDigit))
                                    {
                                        parsedRequestStringCardSale1.EmployeeId = (EmployeeId701.Length > 4) ? Convert.ToInt32(employeeIdParameter) : 0;
                                    }
                                    else
                                    {
                                        parsedRequestStringCardSale1.EmployeeId = 0;
                                    }
                                }
                                else
                                {
                                    parsedRequestStringCardSale1.EmployeeId = 0;
                                }
                            }
                            else
                            {
                                parsedRequestStringCardSale1.EmployeeId = 0;
                            }

                            WriteLog("EmployeeID " + parsedRequestStringCardSale1.EmployeeId);
                            // This is the same credit-then-debit MID and TID override of UserID as
                            // 700, run only when both identifiers are non-empty.
                            if (!string.IsNullOrEmpty(parsedRequestStringCardSale1.MID) && !string.IsNullOrEmpty(parsedRequestStringCardSale1.TID))
                            {
                                using (GiftCardDataContextEntities db = new GiftCardDataContextEntities())
                                {
                                    var userRecord = db.User.Where(x =>
                                    x.CreditMerchantID == parsedRequestStringCardSale1.MID && x.CreditTerminalID == parsedRequestStringCardSale1.TID).FirstOrDefault();
                                    if (!object.Equals(userRecord, null))
                                    {
                                        parsedRequestStringCardSale1.UserID = userRecord.UserId;
                                    }
                                    else
                                    {
                                        userRecord = db.User.Where(x =>
                                        x.DebitMerchantID == parsedRequestStringCardSale1.MID && x.DebitTerminalID == parsedRequestStringCardSale1.TID).FirstOrDefault();
                                        if (!object.Equals(userRecord, null))
                                        {
                                            parsedRequestStringCardSale1.UserID = userRecord.UserId;
                                        }

                                        if (userRecord == null)
                                        {
                                            parsedRequestStringCardSale1.UserID = parsedRequestStringCardSale1.UserID;
                                        }
                                    }
                                }

                            }
                            // The sale request is returned only after the employee id log and the
                            // user lookup complete.
                            FillData = parsedRequestStringCardSale1;
                            break;

                        // Code 703 builds a TransactionDetails rather than a TransactionRequest.
                        // It carries the user as UserId and reads a start and end date, MID, TID,
                        // row and packet counts, and merchant type.
                        case 703: // Card Transactional State
                            TransactionDetails parsedRequestStringCardTransState1 = new TransactionDetails();

                            //split[0] contains functioncode
                            if (splitValues.Length > 0 && !string.IsNullOrEmpty(splitValues[0]))
                            {
                                string functionCode703 = Convert.ToString(splitValues[0]).Trim();
                                // Worked example: a tag followed by 703 gives FunctionCode 703,
                                // with 0 when the field is absent or tag-only.
                                parsedRequestStringCardTransState1.FunctionCode = (functionCode703.Length > 4) ? Convert.ToInt32(functionCode703.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                parsedRequestStringCardTransState1.FunctionCode = 0;
                            }

                            //split[1] contains userId
                            if (splitValues.Length > 1 && !string.IsNullOrEmpty(splitValues[1]))
                            {
                                string userId703 = Convert.ToString(splitValues[1]).Trim();
                                // The user rule is the same as the other cases: digits convert
                                // directly, a name goes to the GiftCardUser lookup, and no match
                                // or no field gives 0.
                                var userIdParameter = (userId703.Length > 4) ? userId703.Substring(4).Trim() : string.Empty;

                                if (userIdParameter.All(char.IsDigit))
                                {
                                    parsedRequestStringCardTransState1.UserId = (userId703.Length > 4) ? Convert.ToInt32(userIdParameter) : 0;
                                }
                                else
                                {
                                    using (GiftCardDataContextEntities db = new GiftCardDataContextEntities())
                                    {
                                        var user = db.GiftCardUser.Where(uid => uid.Merchantname.ToLower().Equals(userIdParameter.ToLower())).FirstOrDefault();
                                        parsedRequestStringCardTransState1.UserId = object.Equals(user, null) ? 0 : user.userid;
                                    }
                                }
                            }
                            else
                            {
                                parsedRequestStringCardTransState1.UserId = 0;
                            }

                            //split[2] contains StartDateTime
                            if (splitValues.Length > 2 && !string.IsNullOrEmpty(splitValues[2]) && Convert.ToString(splitValues[2]).Length > 4)
                            {
                                string sDT703 = Convert.ToString(splitValues[2]).Trim();
                                // The date after the tag is converted with Convert.ToDateTime
                                // under the current culture, so the accepted formats follow the
                                // server's culture. Text that isn't a date throws FormatException.
                                parsedRequestStringCardTransState1.StartDateTime = Convert.ToDateTime(sDT703.Substring(4).Trim());
                            }
                            else
                            {
                                // A missing or tag-only start date leaves StartDateTime null
                                // instead of a default date, so callers must handle an open start.
                                parsedRequestStringCardTransState1.StartDateTime = null;
                            }

                            //split[3] contains EndDateTime

                            if (splitValues.Length > 3 && !string.IsNullOrEmpty(splitValues[3]) && Convert.ToString(splitValues[3]).Length > 4)
                            {
                                string eDT703 = Convert.ToString(splitValues[3]).Trim();
                                // The end date follows the same parsing rule and culture
                                // dependence as the start date.
                                parsedRequestStringCardTransState1.EndDateTime = Convert.ToDateTime(eDT703.Substring(4).Trim());
                            }
                            else
                            {
                                // A missing end date stays null, which is distinct from any real
                                // date value.
                                parsedRequestStringCardTransState1.EndDateTime = null;
                            }

                            //split[4] contains MID

                            if (splitValues.Length > 4 && !string.IsNullOrEmpty(splitValues[4]))
                            {
                                string mId703 = Convert.ToString(splitValues[4]).Trim();
                                // MID and TID defaults are empty strings. The user lookup below
                                // runs only when both are non-empty.
                                parsedRequestStringCardTransState1.MID = (mId703.Length > 4) ? mId703.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardTransState1.MID = string.Empty;
                            }

                            //split[5] contains TID

                            if (splitValues.Length > 5 && !string.IsNullOrEmpty(splitValues[5]))
                            {
                                string tId703 = Convert.ToString(splitValues[5]).Trim();
                                parsedRequestStringCardTransState1.TID = (tId703.Length > 4) ? tId703.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardTransState1.TID = string.Empty;
                            }

                            //split[6] contains RowCount

                            if (splitValues.Length > 6 && !string.IsNullOrEmpty(splitValues[6]))
                            {
                                string rCount703 = Convert.ToString(splitValues[6]).Trim();
                                // The row count and packet count are kept as strings without a
                                // numeric check. A tag followed by 10 stays the text "10".
                                parsedRequestStringCardTransState1.RowCount = (rCount703.Length > 4) ? rCount703.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardTransState1.RowCount = string.Empty;
                            }

                            //split[7] contains PacketCount

                            if (splitValues.Length > 7 && !string.IsNullOrEmpty(splitValues[7]))
                            {
                                string pCount703 = Convert.ToString(splitValues[7]).Trim();
                                parsedRequestStringCardTransState1.PacketCount = (pCount703.Length > 4) ? pCount703.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardTransState1.PacketCount = string.Empty;
                            }

                            //split[8] contains Belviria Merchant Value.
                            if (splitValues.Length > 8 && !string.IsNullOrEmpty(splitValues[8]))
                            {
                                string IsBelviriaMerchant = Convert.ToString(splitValues[8]).Trim();
                                // For 703 the merchant type sits at index 8, after the two count
                                // fields.
                                parsedRequestStringCardTransState1.MerchantType = (IsBelviriaMerchant.Length > 4) ? IsBelviriaMerchant.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardTransState1.MerchantType = string.Empty;
                            }

                            // This applies the same Belviria and restaurant rule to the
                            // TransactionDetails flag, ignoring case and spaces.
                            if (parsedRequestStringCardTransState1.MerchantType.Trim().ToLower().Equals("belviria") || parsedRequestStringCardTransState1.MerchantType.Trim().ToLower().Equals("restaurant"))
                            {
                                parsedRequestStringCardTransState1.IsBelviriaMerchant = true;
                            }
                            else
                            {
                                parsedRequestStringCardTransState1.IsBelviriaMerchant = false;
                            }

                            // This is the same credit-then-debit lookup as the other cases, but it
                            // writes the UserId property of TransactionDetails.
                            if (!string.IsNullOrEmpty(parsedRequestStringCardTransState1.MID) && !string.IsNullOrEmpty(parsedRequestStringCardTransState1.TID))
                            {
                                using (GiftCardDataContextEntities db = new GiftCardDataContextEntities())
                                {
                                    var userRecord = db.User.Where(x =>
                                    x.CreditMerchantID == parsedRequestStringCardTransState1.MID && x.CreditTerminalID == parsedRequestStringCardTransState1.TID).FirstOrDefault();
                                    if (!object.Equals(userRecord, null))
                                    {
                                        parsedRequestStringCardTransState1.UserId = userRecord.UserId;
                                    }
                                    else
                                    {
                                        userRecord = db.User.Where(x =>
                                        x.DebitMerchantID == parsedRequestStringCardTransState1.MID && x.DebitTerminalID == parsedRequestStringCardTransState1.TID).FirstOrDefault();
                                        if (!object.Equals(userRecord, null))
                                        {
                                            parsedRequestStringCardTransState1.UserId = userRecord.UserId;
                                        }

                                        if (userRecord == null)
                                        {
                                            parsedRequestStringCardTransState1.UserId = parsedRequestStringCardTransState1.UserId;
                                        }
                                    }
                                }

                            }
                            // The details object is returned as object, like the request types, so
                            // the caller must cast to TransactionDetails for this code.
                            FillData = parsedRequestStringCardTransState1;

                            break;

                        // Code 705 reads only track 2, MID, PIN, purchase amount, DBA name and
                        // gift card number. FunctionCode, UserID, TID and merchant type aren't
                        // assigned here, and no database lookup runs.
                        case 705: // Gift Card Balance

                            TransactionRequest parsedRequestStringCardBalance1 = new TransactionRequest();

                            //split[3] contains   track2

                            if (splitValues.Length > 3 && !string.IsNullOrEmpty(splitValues[3]))
                            {
                                string track2705 = Convert.ToString(splitValues[3]).Trim();
                                // Track 2 data is at index 3, the same position as in the other
                                // layouts, with empty as the default.
                                parsedRequestStringCardBalance1.Track2Data = (track2705.Length > 4) ? track2705.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardBalance1.Track2Data = string.Empty;
                            }

                            //split[4] contains MID

                            if (splitValues.Length > 4 && !string.IsNullOrEmpty(splitValues[4]))
                            {
                                string mId705 = Convert.ToString(splitValues[4]).Trim();
                                // The MID is read, but without a TID no user lookup is attempted
                                // for this code.
                                parsedRequestStringCardBalance1.MID = (mId705.Length > 4) ? mId705.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardBalance1.MID = string.Empty;
                            }


                            if (splitValues[7].Trim().Length > 4)
                            {
                                var pin = Convert.ToString(splitValues[7]).Trim();
                                // The PIN is the text after the tag at index 7. Four characters or
                                // fewer give an empty string.
                                parsedRequestStringCardBalance1.EncryptedPIN = pin.Length > 4 ? pin.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardBalance1.EncryptedPIN = string.Empty;
                            }

                            //split[12] contains PurchaseAmount

                            if (splitValues.Length > 12 && !string.IsNullOrEmpty(splitValues[12]))
                            {
                                string purAmt705 = Convert.ToString(splitValues[12]).Trim();
                                // The purchase amount at index 12 is a double under the current
                                // culture. Worked example: a tag followed by 10.00 gives 10.0.
                                parsedRequestStringCardBalance1.PurchaseAmount = (purAmt705.Length > 4) ? Convert.ToDouble(purAmt705.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                parsedRequestStringCardBalance1.PurchaseAmount = Convert.ToDouble(0);
                            }

                            //split[13] contains DBAName

                            if (splitValues.Length > 13 && !string.IsNullOrEmpty(splitValues[13]))
                            {
                                string dbaName705 = Convert.ToString(splitValues[13]).Trim();
                                // The DBA name is copied as text after the tag and defaults to
                                // empty.
                                parsedRequestStringCardBalance1.DBAName = (dbaName705.Length > 4) ? dbaName705.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardBalance1.DBAName = string.Empty;
                            }

                            //split[14] contains giftCardNumber

                            if (splitValues.Length > 14 && !string.IsNullOrEmpty(splitValues[14]))
                            {
                                string gCardNumber705 = Convert.ToString(splitValues[14]).Trim();
                                // The gift card number at index 14 is stored separately from the
                                // track 2 data at index 3. Either may be empty.
                                parsedRequestStringCardBalance1.GiftCardNumber = (gCardNumber705.Length > 4) ? gCardNumber705.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringCardBalance1.GiftCardNumber = string.Empty;
                            }

                            FillData = parsedRequestStringCardBalance1;

                            break;

                        // Code 706 reads the same fields as 705 plus a device type at index 10. It
                        // also assigns no FunctionCode, UserID or TID and runs no lookup.
                        case 706: // Gift Card IncomPlete Sale
                            TransactionRequest parsedRequestStringIncomSale1 = new TransactionRequest();

                            //split[3] contains   track2

                            if (splitValues.Length > 3 && !string.IsNullOrEmpty(splitValues[3]))
                            {
                                string track2706 = Convert.ToString(splitValues[3]).Trim();
                                // Track 2 data follows the usual tag rule and defaults to empty.
                                parsedRequestStringIncomSale1.Track2Data = (track2706.Length > 4) ? track2706.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringIncomSale1.Track2Data = string.Empty;
                            }

                            //split[4] contains MID

                            if (splitValues.Length > 4 && !string.IsNullOrEmpty(splitValues[4]))
                            {
                                string mId706 = Convert.ToString(splitValues[4]).Trim();
                                parsedRequestStringIncomSale1.MID = (mId706.Length > 4) ? mId706.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringIncomSale1.MID = string.Empty;
                            }


                            if (splitValues[7].Trim().Length > 4)
                            {
                                var pin = Convert.ToString(splitValues[7]).Trim();
                                // The PIN is the text after the tag at index 7. A tag-only field
                                // gives an empty string.
                                parsedRequestStringIncomSale1.EncryptedPIN = pin.Length > 4 ? pin.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringIncomSale1.EncryptedPIN = string.Empty;
                            }

                            //split[10] contains DeviceType

                            if (splitValues.Length > 10 && !string.IsNullOrEmpty(splitValues[10]))
                            {
                                string deviceType706 = Convert.ToString(splitValues[10]).Trim();
                                // Unlike 700, a missing or tag-only device type here gives an
                                // empty string, not "IxdaRa".
                                parsedRequestStringIncomSale1.DeviceType = (deviceType706.Length > 4) ? deviceType706.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringIncomSale1.DeviceType = string.Empty;
                            }

                            //split[12] contains PurchaseAmount

                            if (splitValues.Length > 12 && !string.IsNullOrEmpty(splitValues[12]))
                            {
                                string purAmt706 = Convert.ToString(splitValues[12]).Trim();
                                // The purchase amount is a double under the current culture and
                                // defaults to 0.
                                parsedRequestStringIncomSale1.PurchaseAmount = (purAmt706.Length > 4) ? Convert.ToDouble(purAmt706.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                parsedRequestStringIncomSale1.PurchaseAmount = Convert.ToDouble(0);
                            }

                            //split[13] contains DBAName

                            if (splitValues.Length > 13 && !string.IsNullOrEmpty(splitValues[13]))
                            {
                                string dbaName706 = Convert.ToString(splitValues[13]).Trim();
                                parsedRequestStringIncomSale1.DBAName = (dbaName706.Length > 4) ? dbaName706.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringIncomSale1.DBAName = string.Empty;
                            }

                            //split[14] contains giftCardNumber

                            if (splitValues.Length > 14 && !string.IsNullOrEmpty(splitValues[14]))
                            {
                                string gCardNumber706 = Convert.ToString(splitValues[14]).Trim();
                                // The gift card number at index 14 is copied as text and defaults
                                // to empty.
                                parsedRequestStringIncomSale1.GiftCardNumber = (gCardNumber706.Length > 4) ? gCardNumber706.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringIncomSale1.GiftCardNumber = string.Empty;
                            }

                            FillData = parsedRequestStringIncomSale1;
                            break;

                        // Code 704 reads the same positions as 701: function code, user, amount,
                        // track 2, MID, TID, merchant type at index 6 and PIN at index 7. It
                        // applies the same MID and TID user override.
                        case 704: // Close Card
                            TransactionRequest parsedRequestStringClsCard1 = new TransactionRequest();

                            //split[0] contains functioncode
                            if (splitValues.Length > 0 && !string.IsNullOrEmpty(splitValues[0]))
                            {
                                string functionCode707 = Convert.ToString(splitValues[0]).Trim();
                                // Worked example: a tag followed by 704 gives FunctionCode 704. A
                                // tag alone gives 0.
                                parsedRequestStringClsCard1.FunctionCode = (functionCode707.Length > 4) ? Convert.ToInt32(functionCode707.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                parsedRequestStringClsCard1.FunctionCode = 0;
                            }

                            //split[1] contains userId
                            if (splitValues.Length > 1 && !string.IsNullOrEmpty(splitValues[1]))
                            {
                                string userId707 = Convert.ToString(splitValues[1]).Trim();
                                // The user id or merchant name rule is the same as the other
                                // cases. A tag-only field gives an empty parameter and UserID 0.
                                var userIdParameter = (userId707.Length > 4) ? userId707.Substring(4).Trim() : string.Empty;

                                if (userIdParameter.All(char.IsDigit))
                                {
                                    parsedRequestStringClsCard1.UserID = (userId707.Length > 4) ? Convert.ToInt32(userIdParameter) : 0;
                                }
                                else
                                {
                                    using (GiftCardDataContextEntities db = new GiftCardDataContextEntities())
                                    {
                                        var user = db.GiftCardUser.Where(uid => uid.Merchantname.ToLower().Equals(userIdParameter.ToLower())).FirstOrDefault();
                                        parsedRequestStringClsCard1.UserID = object.Equals(user, null) ? 0 : user.userid;
                                    }
                                }
                            }
                            else
                            {
                                parsedRequestStringClsCard1.UserID = 0;
                            }

                            //split[2] contains TransactionAmount
                            if (splitValues.Length > 2 && !string.IsNullOrEmpty(splitValues[2]))
                            {
                                string transAmt707 = Convert.ToString(splitValues[2]).Trim();
                                // The amount is a double under the current culture. A tag followed
                                // by 0 and a missing field both give 0.
                                parsedRequestStringClsCard1.TransactionAmount = (transAmt707.Length > 4) ? Convert.ToDouble(transAmt707.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                parsedRequestStringClsCard1.TransactionAmount = Convert.ToDouble(0);
                            }

                            //split[3] contains   track2

                            if (splitValues.Length > 3 && !string.IsNullOrEmpty(splitValues[3]))
                            {
                                string track2707 = Convert.ToString(splitValues[3]).Trim();
                                parsedRequestStringClsCard1.Track2Data = (track2707.Length > 4) ? track2707.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringClsCard1.Track2Data = string.Empty;
                            }

                            //split[4] contains MID

                            if (splitValues.Length > 4 && !string.IsNullOrEmpty(splitValues[4]))
                            {
                                string mId707 = Convert.ToString(splitValues[4]).Trim();
                                parsedRequestStringClsCard1.MID = (mId707.Length > 4) ? mId707.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringClsCard1.MID = string.Empty;
                            }

                            //split[5] contains TID

                            if (splitValues.Length > 5 && !string.IsNullOrEmpty(splitValues[5]))
                            {
                                string tId707 = Convert.ToString(splitValues[5]).Trim();
                                parsedRequestStringClsCard1.TID = (tId707.Length > 4) ? tId707.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringClsCard1.TID = string.Empty;
                            }

                            //split[6] contains MerchantType

                            if (splitValues.Length > 6 && !string.IsNullOrEmpty(splitValues[6]))
                            {
                                string rType707 = Convert.ToString(splitValues[6]).Trim();
                                // Index 6 holds the merchant type, which feeds the
                                // IsBelviriaMerchant flag just below.
                                parsedRequestStringClsCard1.MerchantType = (rType707.Length > 4) ? rType707.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringClsCard1.MerchantType = string.Empty;
                            }

                            // The rule is the same: "belviria" or "restaurant", in any case, sets
                            // the flag, and anything else clears it.
                            if (parsedRequestStringClsCard1.MerchantType.Trim().ToLower().Equals("belviria") || parsedRequestStringClsCard1.MerchantType.Trim().ToLower().Equals("restaurant"))
                            {
                                parsedRequestStringClsCard1.IsBelviriaMerchant = true;
                            }
                            else
                            {
                                parsedRequestStringClsCard1.IsBelviriaMerchant = false;
                            }

                            if (splitValues.Length > 7 && !string.IsNullOrEmpty(splitValues[7]))
                            {
                                var pin = Convert.ToString(splitValues[7]).Trim();
                                // The PIN at index 7 is guarded for presence, and a tag-only field
                                // gives an empty string.
                                parsedRequestStringClsCard1.EncryptedPIN = pin.Length > 4 ? pin.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                parsedRequestStringClsCard1.EncryptedPIN = string.Empty;
                            }

                            // When both MID and TID are non-empty, a credit match sets UserID,
                            // then a debit match; otherwise the id from index 1 remains.
                            if (!string.IsNullOrEmpty(parsedRequestStringClsCard1.MID) && !string.IsNullOrEmpty(parsedRequestStringClsCard1.TID))
                            {
                                using (GiftCardDataContextEntities db = new GiftCardDataContextEntities())
                                {
                                    var userRecord = db.User.Where(x =>
                                    x.CreditMerchantID == parsedRequestStringClsCard1.MID && x.CreditTerminalID == parsedRequestStringClsCard1.TID).FirstOrDefault();
                                    if (!object.Equals(userRecord, null))
                                    {
                                        parsedRequestStringClsCard1.UserID = userRecord.UserId;
                                    }
                                    else
                                    {
                                        userRecord = db.User.Where(x =>
                                        x.DebitMerchantID == parsedRequestStringClsCard1.MID && x.DebitTerminalID == parsedRequestStringClsCard1.TID).FirstOrDefault();
                                        if (!object.Equals(userRecord, null))
                                        {
                                            parsedRequestStringClsCard1.UserID = userRecord.UserId;
                                        }

                                        if (userRecord == null)
                                        {
                                            parsedRequestStringClsCard1.UserID = parsedRequestStringClsCard1.UserID;
                                        }
                                    }
                                }

                            }
                            // The close-card request is assigned only after the lookup finishes.
                            FillData = parsedRequestStringClsCard1;
                            break;
                        // Any code outside 700 to 706 throws, with a message read from the
                        // resource entry named by GiftCardResource.InvalidFunctionCode. This
                        // branch is reached only when the separator was present.
                        default:
                            throw new Exception(GenericHandler.GetResourceValue(GiftCardResource.InvalidFunctionCode));
                    }
                }
                // The end trace is written only on normal completion. An exception skips it, so a
                // start trace without an end marks a failed parse.
                GenericHandler.CreateFunctionEndTrace(CurrentMethodName);
            }
            catch
            {
                // A bare throw rethrows with the original stack trace. Callers see
                // FormatException, OverflowException, database errors or the invalid-code
                // exception unchanged.
                throw;
            }
            // The return value is null when the request had no separator. Otherwise it is the
            // object built by the matching case.
            return FillData;
        }

    }
}
