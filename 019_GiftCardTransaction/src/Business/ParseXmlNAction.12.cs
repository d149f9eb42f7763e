/*
 * Turns one delimited gift-card request string into a typed request object for a given function
 * code. FillData splits the request on the shared separator, using a tag regex read from
 * resources, and then switches on the function code to pick a positional layout. Each element it
 * reads has its first four characters dropped before conversion, and a missing or short element
 * falls back to a default. Most cases then set the user ID, first from the user element (a number
 * or a merchant name) and then, when a row matches, from a database lookup on merchant and
 * terminal IDs. The result comes back as object: a TransactionRequest or a TransactionDetails
 * depending on the case, or null when the request holds no separator.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using GiftCardTransaction.Entities;
using GiftCardTransaction.Model.GiftCardStructureAndEnum;
using ParadigmGateway.Utility;
using GiftCardTransaction.TransactionEntities;
using GiftCardTransaction.TransactionEntities.Request_Response;
using GiftCardTransaction.Utility;
namespace GiftCardTransaction.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// Parses Request using the element layout chosen by functionCode and returns the filled
        /// object, which the caller must cast to the type that case builds. Conversion errors from
        /// malformed elements, and the invalid-code exception, are not handled here: the catch
        /// block rethrows them unchanged. A null Request fails at the Contains check with a
        /// NullReferenceException.
        /// </summary>
        private static object FillData(string Request, int functionCode)
        {
            // The method name is read through reflection so that the start trace and the end trace
            // at the bottom of the method carry the same name and can be paired in the trace
            // output.
            string mname = MethodBase.GetCurrentMethod().Name;
            // Builds a two-line trace text holding the raw request and the numeric function code.
            // For example, code 5 produces "functionCode : 5" on the second line.
            StringBuilder builder = new StringBuilder();
            builder.Append("Request : ");
            builder.Append(Request);
            builder.Append(Environment.NewLine);
            builder.Append("functionCode : ");
            builder.Append(functionCode);
            builder.Append(Environment.NewLine);
            // Starts the function trace before any parsing, so a trace entry exists even when a
            // conversion below throws.
            GenericHandler.CreateFunctionStartTrace(mname, Convert.ToString(builder));
            // Stays null unless a switch case assigns it. That is the value returned when the
            // request has no separator.
            Object obj = null;
            try
            {
                // Parsing runs only when the request contains the shared separator. Without it the
                // switch is skipped entirely, so even an unknown function code returns null rather
                // than throwing.
                if (Request.Contains((ParadigmStaticValue.splitand)))
                {
                    // The tag pattern comes from a resource entry rather than a constant, so
                    // changing that entry changes how every request is split.
                    string tagRegex = GenericHandler.GetResourceValue("Regex_RequestResponseTag");
                    // Every index read below depends on the element order this split returns.
                    // Adding, removing or reordering an element on the sending side shifts all
                    // later fields.
                    string[] data = GenericHandler.SplitTagOnSeperator(Request, ParadigmStaticValue.splitand, tagRegex);
                    // Each case has its own positional layout, so one index means different things
                    // in different cases. For example, index 7 is the merchant type for a load and
                    // a balance request, but the encrypted PIN for a redeem request.
                    switch (functionCode)
                    {
                        case (int)FunctionCode.LOAD_CODE:
                            // Load layout: 0 function code, 1 user, 2 amount, 3 track data, 4 MID,
                            // 5 TID, 6 load request type, 7 merchant type, 8 encrypted PIN, 9
                            // order ID, 10 device type, 11 employee ID.
                            TransactionRequest objTransactionRequest = new TransactionRequest();
                            // Each field follows the same pattern: the element must exist and be
                            // non-empty, it is trimmed, and the text from index 4 on is kept and
                            // trimmed again. A trimmed element of four characters or fewer yields
                            // the default.
                            if (data.Length > 0 && !string.IsNullOrEmpty(data[0]))
                            {
                                string functionCodeTag = Convert.ToString(data[0]).Trim();
                                // Worked example: "abcd12" has length 6, so Substring(4) gives
                                // "12" and FunctionCode becomes 12. "abcd" has length 4 and gives
                                // 0. "abcdx" gives "x", and Convert.ToInt32 throws a
                                // FormatException, which leaves the method through the rethrow.
                                objTransactionRequest.FunctionCode = functionCodeTag.Length > 4 ? Convert.ToInt32(functionCodeTag.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objTransactionRequest.FunctionCode = 0;
                            }
                            if (data.Length > 1 && !string.IsNullOrEmpty(data[1]))
                            {
                                // The user element holds either a numeric user ID or a merchant
                                // name. Which one it is depends on whether every character after
                                // the four-character prefix is a digit.
                                string userIDWORD = Convert.ToString(data[1]).Trim();
                                string userIdParameter = userIDWORD.Length > 4 ? userIDWORD.Substring(4).Trim() : string.Empty;
                                // All returns true for an empty sequence. A trimmed element of
                                // length 4 or less therefore takes this branch and sets 0 through
                                // the length test, instead of querying the database with an empty
                                // name.
                                if (userIdParameter.All(char.IsDigit))
                                    objTransactionRequest.UserID = userIDWORD.Length > 4 ? Convert.ToInt32(userIdParameter) : 0;
                                else
                                {
                                    // A separate data context is opened for this one lookup and
                                    // disposed at the end of the using block, so no entity
                                    // tracking carries over into the MID/TID lookup further down.
                                    using (var context = new GiftCardDataContextEntities())
                                    {
                                        // Matches the merchant name without regard to case by
                                        // lowering both sides. If several rows match, whichever
                                        // row the query returns first is used. For example,
                                        // "abcdMyShop" looks for a merchant named "myshop" in any
                                        // casing.
                                        var objresultData = context.GiftCardUser.Where(uid => uid.Merchantname.ToLower().Equals(userIdParameter.ToLower())).FirstOrDefault();
                                        // An unknown merchant name gives user ID 0 and does not
                                        // throw. The MID/TID lookup below may still replace this
                                        // value.
                                        objTransactionRequest.UserID = objresultData == null ? 0 : objresultData.userid;
                                    }
                                }
                            }
                            else
                            {
                                objTransactionRequest.UserID = 0;
                            }
                            if (data.Length > 2 && !string.IsNullOrEmpty(data[2]))
                            {
                                string transactionAmountTag = Convert.ToString(data[2]).Trim();
                                objTransactionRequest.TransactionAmount = transactionAmountTag.Length > 4 ? Convert.ToDouble(transactionAmountTag.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objTransactionRequest.TransactionAmount = Convert.ToDouble(0);
                            }
                            if (data.Length > 3 && !string.IsNullOrEmpty(data[3]))
                            {
                                string track2DataTag = Convert.ToString(data[3]).Trim();
                                // Track data is stored as text exactly as received after the
                                // prefix is removed. It is not validated or parsed here.
                                objTransactionRequest.Track2Data = track2DataTag.Length > 4 ? track2DataTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.Track2Data = string.Empty;
                            }
                            // Logs only whether track data is present: four asterisks when it is
                            // non-empty, and an empty value otherwise. The track data itself is
                            // never written by this call.
                            WriteLog("Track2Data =" + (string.IsNullOrEmpty(objTransactionRequest.Track2Data) ? string.Empty : "****"));
                            if (data.Length > 4 && !string.IsNullOrEmpty(data[4]))
                            {
                                string midTag = Convert.ToString(data[4]).Trim();
                                // MID and TID are kept as plain strings. Both must be non-empty
                                // for the user lookup by merchant and terminal ID to run.
                                objTransactionRequest.MID = midTag.Length > 4 ? midTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.MID = string.Empty;
                            }
                            if (data.Length > 5 && !string.IsNullOrEmpty(data[5]))
                            {
                                string tidTag = Convert.ToString(data[5]).Trim();
                                objTransactionRequest.TID = tidTag.Length > 4 ? tidTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.TID = string.Empty;
                            }
                            if (data.Length > 6 && !string.IsNullOrEmpty(data[6]))
                            {
                                string giftLoadRequestTypeTag = Convert.ToString(data[6]).Trim();
                                // The load request type is copied as text and is not checked
                                // against any set of values here.
                                objTransactionRequest.GiftLoadRequestType = giftLoadRequestTypeTag.Length > 4 ? giftLoadRequestTypeTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.GiftLoadRequestType = string.Empty;
                            }
                            if (data.Length > 7 && !string.IsNullOrEmpty(data[7]))
                            {
                                string merchantTypeTag = Convert.ToString(data[7]).Trim();
                                objTransactionRequest.MerchantType = merchantTypeTag.Length > 4 ? merchantTypeTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.MerchantType = string.Empty;
                            }
                            // The merchant-type flag is set when the trimmed, lowercased type
                            // equals either of two fixed literals. For example, " RESTAURANT "
                            // becomes "restaurant" and sets the flag. An absent element gives an
                            // empty type and false.
                            if (objTransactionRequest.MerchantType.Trim().ToLower().Equals("belviria") || objTransactionRequest.MerchantType.Trim().ToLower().Equals("restaurant"))
                            {
                                objTransactionRequest.IsBelviriaMerchant = true;
                            }
                            else
                            {
                                objTransactionRequest.IsBelviriaMerchant = false;
                            }
                            // This element is read by direct index, with no length or null check
                            // first. A split result with fewer than nine elements raises
                            // IndexOutOfRangeException, and a null element raises
                            // NullReferenceException. Both are rethrown to the caller.
                            if (data[8].Trim().Length > 4)
                            {
                                string Encryptionkey = Convert.ToString(data[8]).Trim();
                                // The PIN is stored as received after the prefix is removed. No
                                // decryption happens in this method.
                                objTransactionRequest.EncryptedPIN = Encryptionkey.Length > 4 ? Encryptionkey.Substring(4).Trim() : string.Empty; ;
                            }
                            else
                            {
                                objTransactionRequest.EncryptedPIN = string.Empty;
                            }
                            // Like the track-data log, this records only whether a PIN is present
                            // and never its value.
                            WriteLog("EncryptedPIN " + (string.IsNullOrEmpty(objTransactionRequest.EncryptedPIN) ? string.Empty : "****"));
                            if (data.Length > 9 && !string.IsNullOrEmpty(data[9]))
                            {
                                string orderIdTag = Convert.ToString(data[9]).Trim();
                                objTransactionRequest.OrderId = orderIdTag.Length > 4 ? orderIdTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionRequest.OrderId = string.Empty;
                            }
                            // Unlike the track data and PIN, the order ID is written to the log as
                            // it is.
                            WriteLog("OrderID " + objTransactionRequest.OrderId);
                            if (data.Length > 10 && !string.IsNullOrEmpty(data[10]))
                            {
                                string deviceType = Convert.ToString(data[10]).Trim();
                                // A device-type element of four characters or fewer falls back to
                                // the fixed default literal, the same value used when the element
                                // is absent.
                                objTransactionRequest.DeviceType = deviceType.Length > 4 ? deviceType.Substring(4).Trim() : "IxdaRa";
                            }
                            else
                            {
                                 objTransactionRequest.DeviceType = "IxdaRa";
                            }
                            WriteLog("DeviceType " + objTransactionRequest.DeviceType);
                            // The employee ID is read only when the user element is present.
                            // Without a user element it is 0, whatever index 11 holds.
                            if (data.Length > 1 && !string.IsNullOrEmpty(data[1]))
                            {
                                if (data.Length > 11 && !string.IsNullOrEmpty(data[11]))
                                {
                                    var EmployeeIdWORD = Convert.ToString(data[11]).Trim();
                                    var userIdParameter = EmployeeIdWORD.Length > 4 ? EmployeeIdWORD.Substring(4).Trim() : string.Empty;
                                    // Unlike the user element, a non-numeric employee ID is not
                                    // looked up by name and simply becomes 0. A digit string too
                                    // large for Int32 makes Convert.ToInt32 throw an
                                    // OverflowException.
                                    if (userIdParameter.All(char.IsDigit))
                                        objTransactionRequest.EmployeeId = EmployeeIdWORD.Length > 4 ? Convert.ToInt32(userIdParameter) : 0;
                                   else
                                        objTransactionRequest.EmployeeId = 0;
                                }
                                else
                                    objTransactionRequest.EmployeeId = 0;
                            }
                            else
                                objTransactionRequest.EmployeeId = 0;

                            WriteLog("EmployeeID " + objTransactionRequest.EmployeeId);
                            // When both MID and TID are present, the stored user matching that
                            // pair takes precedence over the user ID parsed from element 1. For
                            // example, element 1 may give 15, but a stored credit pair with UserId
                            // 42 leaves UserID at 42.
                            if (!string.IsNullOrEmpty(objTransactionRequest.MID) && !string.IsNullOrEmpty(objTransactionRequest.TID))
                            {
                                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                                {
                                    // Credit merchant and terminal IDs are tried first, and the
                                    // first matching row wins.
                                    var _credentailsData = context.User.Where(x => x.CreditMerchantID == objTransactionRequest.MID && x.CreditTerminalID == objTransactionRequest.TID).FirstOrDefault();
                                    if (_credentailsData != null)
                                    {
                                        objTransactionRequest.UserID = _credentailsData.UserId;
                                    }
                                    else
                                    {
                                        // Only when no credit pair matches is the debit merchant
                                        // and terminal pair tried.
                                        _credentailsData = context.User.Where(x => x.DebitMerchantID == objTransactionRequest.MID && x.DebitTerminalID == objTransactionRequest.TID).FirstOrDefault();
                                        if (_credentailsData != null)
                                        {
                                            objTransactionRequest.UserID = _credentailsData.UserId;
                                        }
                                        // With no matching row on either pair, UserID keeps the
                                        // value parsed from element 1, or 0 when that parse found
                                        // nothing.
                                        objTransactionRequest.UserID = _credentailsData == null ? objTransactionRequest.UserID : _credentailsData.UserId;
                                    }
                                }
                            }
                            // The request object is handed back as object, and the caller must
                            // cast it to TransactionRequest.
                            obj = objTransactionRequest;
                            break;
                        case (int)FunctionCode.REDEEM_CODE:
                            // Redeem layout: 0 function code, 1 user, 2 amount, 3 track data, 4
                            // MID, 5 TID, 6 merchant type, 7 encrypted PIN. Order ID, device type
                            // and employee ID are not read in this case.
                            TransactionRequest objRedeemRequest = new TransactionRequest();
                            if (data.Length > 0 && !string.IsNullOrEmpty(data[0]))
                            {
                                string functionCodeTag = Convert.ToString(data[0]).Trim();
                                // Same prefix rule as the load case: the text after the first four
                                // characters of the trimmed element is converted, and a short
                                // element gives 0.
                                objRedeemRequest.FunctionCode = functionCodeTag.Length > 4 ? Convert.ToInt32(functionCodeTag.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objRedeemRequest.FunctionCode = 0;
                            }
                            if (data.Length > 1 && !string.IsNullOrEmpty(data[1]))
                            {
                                string userIDWORD = Convert.ToString(data[1]).Trim();
                                string userIdParameter = userIDWORD.Length > 4 ? userIDWORD.Substring(4).Trim() : string.Empty;
                                // The user element is resolved as in the load case: a numeric
                                // remainder is used directly, and any other remainder is looked up
                                // as a merchant name, giving 0 when there is no match.
                                if (userIdParameter.All(char.IsDigit))
                                    objRedeemRequest.UserID = userIDWORD.Length > 4 ? Convert.ToInt32(userIdParameter) : 0;
                                else
                                {
                                    using (var context = new GiftCardDataContextEntities())
                                    {
                                        var objresultData = context.GiftCardUser.Where(uid => uid.Merchantname.ToLower().Equals(userIdParameter.ToLower())).FirstOrDefault();
                                        objRedeemRequest.UserID = objresultData == null ? 0 : objresultData.userid;
                                    }
                                }
                            }
                            else
                            {
                                objRedeemRequest.UserID = 0;
                            }
                            if (data.Length > 2 && !string.IsNullOrEmpty(data[2]))
                            {
                                string transactionAmountTag = Convert.ToString(data[2]).Trim();
                                // Parsed with the current culture. A short or absent element gives
                                // 0.0.
                                objRedeemRequest.TransactionAmount = transactionAmountTag.Length > 4 ? Convert.ToDouble(transactionAmountTag.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objRedeemRequest.TransactionAmount = Convert.ToDouble(0);
                            }
                            if (data.Length > 3 && !string.IsNullOrEmpty(data[3]))
                            {
                                string track2DataTag = Convert.ToString(data[3]).Trim();
                                objRedeemRequest.Track2Data = track2DataTag.Length > 4 ? track2DataTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objRedeemRequest.Track2Data = string.Empty;
                            }
                            if (data.Length > 4 && !string.IsNullOrEmpty(data[4]))
                            {
                                string midTag = Convert.ToString(data[4]).Trim();
                                objRedeemRequest.MID = midTag.Length > 4 ? midTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objRedeemRequest.MID = string.Empty;
                            }
                            if (data.Length > 5 && !string.IsNullOrEmpty(data[5]))
                            {
                                string tidTag = Convert.ToString(data[5]).Trim();
                                objRedeemRequest.TID = tidTag.Length > 4 ? tidTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objRedeemRequest.TID = string.Empty;
                            }
                            if (data.Length > 6 && !string.IsNullOrEmpty(data[6]))
                            {
                                string merchantTypeTag = Convert.ToString(data[6]).Trim();
                                // In this layout the merchant type is at index 6, one position
                                // earlier than in the load layout.
                                objRedeemRequest.MerchantType = merchantTypeTag.Length > 4 ? merchantTypeTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objRedeemRequest.MerchantType = string.Empty;
                            }

                            // The same two-literal test as in the load case decides the
                            // merchant-type flag.
                            if (objRedeemRequest.MerchantType.Trim().ToLower().Equals("belviria") || objRedeemRequest.MerchantType.Trim().ToLower().Equals("restaurant"))
                            {
                                objRedeemRequest.IsBelviriaMerchant = true;
                            }
                            else
                            {
                                objRedeemRequest.IsBelviriaMerchant = false;
                            }
                            // Read by direct index like the load case's PIN, so this layout needs
                            // at least eight elements. A shorter split result throws
                            // IndexOutOfRangeException.
                            if (data[7].Trim().Length > 4)
                            {
                                string Encryptionkey = Convert.ToString(data[7]).Trim();
                                objRedeemRequest.EncryptedPIN = Encryptionkey.Length > 4 ? Encryptionkey.Substring(4).Trim() : string.Empty; ;
                            }
                            else
                            {
                                objRedeemRequest.EncryptedPIN = string.Empty;
                            }
                            // The same credit-then-debit lookup as in the load case decides the
                            // final user ID when MID and TID are both present.
                            if (!string.IsNullOrEmpty(objRedeemRequest.MID) && !string.IsNullOrEmpty(objRedeemRequest.TID))
                            {
                                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                                {
                                    var _credentailsData = context.User.Where(x => x.CreditMerchantID == objRedeemRequest.MID && x.CreditTerminalID == objRedeemRequest.TID).FirstOrDefault();
                                    if (_credentailsData != null)
                                    {
                                        objRedeemRequest.UserID = _credentailsData.UserId;
                                    }
                                    else
                                    {
                                        _credentailsData = context.User.Where(x => x.DebitMerchantID == objRedeemRequest.MID && x.DebitTerminalID == objRedeemRequest.TID).FirstOrDefault();
                                        if (_credentailsData != null)
                                        {
                                            objRedeemRequest.UserID = _credentailsData.UserId;
                                        }
                                        objRedeemRequest.UserID = _credentailsData == null ? objRedeemRequest.UserID : _credentailsData.UserId;
                                    }
                                }
                            }
                            obj = objRedeemRequest;
                            break;
                        case (int)FunctionCode.TENDER_REDEEM_CODE:
                            // Tender redeem reuses the redeem layout for indices 0 to 7 and adds
                            // tax, tip, server, invoice and device fields at 8 to 21 and 23 to 26.
                            // This case reads the most elements.
                            TransactionRequest objTenderRedeemRequest = new TransactionRequest();
                            if (data.Length > 0 && !string.IsNullOrEmpty(data[0]))
                            {
                                string functionCodeTag = Convert.ToString(data[0]).Trim();
                                objTenderRedeemRequest.FunctionCode = functionCodeTag.Length > 4 ? Convert.ToInt32(functionCodeTag.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objTenderRedeemRequest.FunctionCode = 0;
                            }
                            if (data.Length > 1 && !string.IsNullOrEmpty(data[1]))
                            {
                                string userIDWORD = Convert.ToString(data[1]).Trim();
                                string userIdParameter = userIDWORD.Length > 4 ? userIDWORD.Substring(4).Trim() : string.Empty;
                                if (userIdParameter.All(char.IsDigit))
                                    objTenderRedeemRequest.UserID = userIDWORD.Length > 4 ? Convert.ToInt32(userIdParameter) : 0;
                                else
                                {
                                    using (var context = new GiftCardDataContextEntities())
                                    {
                                        var objresultData = context.GiftCardUser.Where(uid => uid.Merchantname.ToLower().Equals(userIdParameter.ToLower())).FirstOrDefault();
                                        objTenderRedeemRequest.UserID = objresultData == null ? 0 : objresultData.userid;
                                    }
                                }
                            }
                            else
                            {
                                objTenderRedeemRequest.UserID = 0;
                            }
                            if (data.Length > 2 && !string.IsNullOrEmpty(data[2]))
                            {
                                string transactionAmountTag = Convert.ToString(data[2]).Trim();
                                objTenderRedeemRequest.TransactionAmount = transactionAmountTag.Length > 4 ? Convert.ToDouble(transactionAmountTag.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objTenderRedeemRequest.TransactionAmount = Convert.ToDouble(0);
                            }
                            if (data.Length > 3 && !string.IsNullOrEmpty(data[3]))
                            {
                                string track2DataTag = Convert.ToString(data[3]).Trim();
                                objTenderRedeemRequest.Track2Data = track2DataTag.Length > 4 ? track2DataTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTenderRedeemRequest.Track2Data = string.Empty;
                            }
                            if (data.Length > 4 && !string.IsNullOrEmpty(data[4]))
                            {
                                string midTag = Convert.ToString(data[4]).Trim();
                                objTenderRedeemRequest.MID = midTag.Length > 4 ? midTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTenderRedeemRequest.MID = string.Empty;
                            }
                            if (data.Length > 5 && !string.IsNullOrEmpty(data[5]))
                            {
                                string tidTag = Convert.ToString(data[5]).Trim();
                                objTenderRedeemRequest.TID = tidTag.Length > 4 ? tidTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTenderRedeemRequest.TID = string.Empty;
                            }
                            if (data.Length > 6 && !string.IsNullOrEmpty(data[6]))
                            {
                                string merchantTypeTag = Convert.ToString(data[6]).Trim();
                                objTenderRedeemRequest.MerchantType = merchantTypeTag.Length > 4 ? merchantTypeTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTenderRedeemRequest.MerchantType = string.Empty;
                            }

                            if (objTenderRedeemRequest.MerchantType.Trim().ToLower().Equals("belviria") || objTenderRedeemRequest.MerchantType.Trim().ToLower().Equals("restaurant"))
                            {
                                objTenderRedeemRequest.IsBelviriaMerchant = true;
                            }
                            else
                            {
                                objTenderRedeemRequest.IsBelviriaMerchant = false;
                            }
                            // Here the PIN is read only after checking that index 7 exists and is
                            // non-empty, so a shorter request gives an empty PIN and no exception.
                            if (data.Length > 7 && !string.IsNullOrEmpty(data[7]))
                            {
                                string Encryptionkey = Convert.ToString(data[7]).Trim();
                                objTenderRedeemRequest.EncryptedPIN = Encryptionkey.Length > 4 ? Encryptionkey.Substring(4).Trim() : string.Empty; ;
                            }
                            else
                            {
                                objTenderRedeemRequest.EncryptedPIN = string.Empty;
                            }
                            if (data.Length > 8 && !string.IsNullOrEmpty(data[8]))
                            {
                                string allowServiceTax = Convert.ToString(data[8]).Trim();
                                // Boolean flags compare the text after the prefix to "1". "abcd1"
                                // gives true, while "abcd0", "abcdtrue" or any other text gives
                                // false, and so does an absent or short element.
                                objTenderRedeemRequest.AllowServiceTax = allowServiceTax.Length > 4 ? Convert.ToBoolean(allowServiceTax.Substring(4).Trim() == "1" ? true : false) : false;
                            }
                            else
                            {
                                objTenderRedeemRequest.AllowServiceTax = false;
                            }
                            if (data.Length > 9 && !string.IsNullOrEmpty(data[9]))
                            {
                                string serviceTax = Convert.ToString(data[9]).Trim();
                                // Tax amounts are parsed as decimal with the current culture.
                                // Malformed text throws a FormatException, and an absent or short
                                // element gives 0.
                                objTenderRedeemRequest.ServiceTax = serviceTax.Length > 4 ? Convert.ToDecimal(serviceTax.Substring(4).Trim()) : Convert.ToDecimal(0);
                            }
                            else
                            {
                                objTenderRedeemRequest.ServiceTax = Convert.ToDecimal(0);
                            }
                            if (data.Length > 10 && !string.IsNullOrEmpty(data[10]))
                            {
                                string isTax = Convert.ToString(data[10]).Trim();
                                // Same "1"-only rule as the service-tax flag above.
                                objTenderRedeemRequest.IsTaxesEnabled = isTax.Length > 4 ? Convert.ToBoolean(isTax.Substring(4).Trim() == "1" ? true : false) : false;
                            }
                            else
                            {
                                objTenderRedeemRequest.IsTaxesEnabled = false;
                            }
                            if (data.Length > 11 && !string.IsNullOrEmpty(data[11]))
                            {
                                string municipalTax = Convert.ToString(data[11]).Trim();
                                // Municipal and state taxes follow the same decimal parsing and
                                // zero default as the service tax.
                                objTenderRedeemRequest.MunicipalTax = municipalTax.Length > 4 ? Convert.ToDecimal(municipalTax.Substring(4).Trim()) : Convert.ToDecimal(0);
                            }
                            else
                            {
                                objTenderRedeemRequest.MunicipalTax = Convert.ToDecimal(0);
                            }
                            if (data.Length > 12 && !string.IsNullOrEmpty(data[12]))
                            {
                                string stateTax = Convert.ToString(data[12]).Trim();
                                objTenderRedeemRequest.StateTax = stateTax.Length > 4 ? Convert.ToDecimal(stateTax.Substring(4).Trim()) : Convert.ToDecimal(0);
                            }
                            else
                            {
                                objTenderRedeemRequest.StateTax = Convert.ToDecimal(0);
                            }
                            if (data.Length > 13 && !string.IsNullOrEmpty(data[13]))
                            {
                                string manualTaxType = Convert.ToString(data[13]).Trim();
                                // The manual tax type is kept as text. An absent or short element
                                // gives an empty string.
                                objTenderRedeemRequest.ManualTaxType = manualTaxType.Length > 4 ? manualTaxType.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTenderRedeemRequest.ManualTaxType = string.Empty;
                            }
                            if (data.Length > 14 && !string.IsNullOrEmpty(data[14]))
                            {
                                string isTip = Convert.ToString(data[14]).Trim();
                                // Same "1"-only rule as the other flags.
                                objTenderRedeemRequest.IsTip = isTip.Length > 4 ? Convert.ToBoolean(isTip.Substring(4).Trim() == "1" ? true : false) : false;
                            }
                            else
                            {
                                objTenderRedeemRequest.IsTip = false;
                            }
                            if (data.Length > 15 && !string.IsNullOrEmpty(data[15]))
                            {
                                string tipAmount = Convert.ToString(data[15]).Trim();
                                // The tip amount is parsed as decimal, not double like
                                // TransactionAmount. Mixing the two types in later arithmetic
                                // needs an explicit conversion.
                                objTenderRedeemRequest.TipAmount = tipAmount.Length > 4 ? Convert.ToDecimal(tipAmount.Substring(4).Trim()) : Convert.ToDecimal(0);
                            }
                            else
                            {
                                objTenderRedeemRequest.TipAmount = Convert.ToDecimal(0);
                            }
                            if (data.Length > 16 && !string.IsNullOrEmpty(data[16]))
                            {
                                string serverId = Convert.ToString(data[16]).Trim();
                                // The server ID must be an integer after the prefix. Non-numeric
                                // text throws a FormatException, and an absent element gives 0.
                                objTenderRedeemRequest.ServerId = serverId.Length > 4 ? Convert.ToInt32(serverId.Substring(4).Trim()) : Convert.ToInt32(0);
                            }
                            else
                            {
                                objTenderRedeemRequest.ServerId = Convert.ToInt32(0);
                            }
                            if (data.Length > 17 && !string.IsNullOrEmpty(data[17]))
                            {
                                string reducedstateTax = Convert.ToString(data[17]).Trim();
                                // Same decimal parsing and zero default as the other tax fields.
                                objTenderRedeemRequest.ReducedStateTax = reducedstateTax.Length > 4 ? Convert.ToDecimal(reducedstateTax.Substring(4).Trim()) : Convert.ToDecimal(0);
                            }
                            else objTenderRedeemRequest.ReducedStateTax = Convert.ToDecimal(0);
                            if (data.Length > 18 && !string.IsNullOrEmpty(data[18]))
                            {
                                var foodTransactionAmount = Convert.ToString(data[18]).Trim();
                                // The food amount is a decimal field, read in the same way as the
                                // tax and tip amounts.
                                objTenderRedeemRequest.FoodTransactionAmount = foodTransactionAmount.Length > 4 ? Convert.ToDecimal(foodTransactionAmount.Substring(4).Trim()) : Convert.ToDecimal(0);
                            }
                            else
                            {
                                objTenderRedeemRequest.FoodTransactionAmount = Convert.ToDecimal(0);
                            }
                            if (data.Length > 19 && !string.IsNullOrEmpty(data[19]))
                            {
                                var IsTipPartialAdjusted = Convert.ToString(data[19]).Trim();
                                // Same "1"-only rule as the other flags in this case.
                                objTenderRedeemRequest.IsTipPartialAdjusted = IsTipPartialAdjusted.Length > 4 ? (IsTipPartialAdjusted.Substring(4).Trim() == "1" ? true : false) : false;
                            }
                            else
                            {
                                objTenderRedeemRequest.IsTipPartialAdjusted = false;
                            }
                            if (data.Length > 20 && !string.IsNullOrEmpty(data[20]))
                            {
                                var IsIxdaRa = Convert.ToString(data[20]).Trim();
                                // Same "1"-only rule. This value feeds IsIxdaRaRequest, which is
                                // separate from the IsIxdaRa flag set at index 23.
                                objTenderRedeemRequest.IsIxdaRaRequest = IsIxdaRa.Length > 4 ? (IsIxdaRa.Substring(4).Trim() == "1" ? true : false) : false;
                            }
                            else
                            {
                                objTenderRedeemRequest.IsIxdaRaRequest = false;
                            }
                            if (data.Length > 21 && !string.IsNullOrEmpty(data[21]))
                            {
                                string invoiceNumber = Convert.ToString(data[21]).Trim();
                                // The invoice number is copied as text and is not parsed.
                                objTenderRedeemRequest.InvoiceNumber = invoiceNumber.Length > 4 ? invoiceNumber.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTenderRedeemRequest.InvoiceNumber = string.Empty;
                            }
                            // This case always marks the request as not split, whatever the
                            // request contains.
                            objTenderRedeemRequest.IsSplitGiftCard = false;
                            // IsIxdaRa is set to true only when element 23 is present. When
                            // element 23 is present but four characters or fewer, the device type
                            // becomes an empty string, not the default literal. Only an absent
                            // element gives the default literal, and in that case IsIxdaRa keeps
                            // the value the TransactionRequest started with.
                            if (data.Length > 23 && !string.IsNullOrEmpty(data[23]))
                            {
                                objTenderRedeemRequest.IsIxdaRa = true;
                                string deviceType = Convert.ToString(data[23]).Trim();
                                objTenderRedeemRequest.DeviceType = deviceType.Length > 4 ? deviceType.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTenderRedeemRequest.DeviceType = "IxdaRa";
                            }
                            // As in the load case, the employee ID is read only when the user
                            // element is present, here from index 24. A non-numeric value gives 0.
                            if (data.Length > 1 && !string.IsNullOrEmpty(data[1]))
                            {
                                if (data.Length > 24 && !string.IsNullOrEmpty(data[24]))
                                {
                                    var EmployeeIdWORD = Convert.ToString(data[24]).Trim();
                                    var userIdParameter = EmployeeIdWORD.Length > 4 ? EmployeeIdWORD.Substring(4).Trim() : string.Empty;
                                    if (userIdParameter.All(char.IsDigit))
                                        objTenderRedeemRequest.EmployeeId = EmployeeIdWORD.Length > 4 ? Convert.ToInt32(userIdParameter) : 0;
                                    else
                                        objTenderRedeemRequest.EmployeeId = 0;
                                }
                                else
                                    objTenderRedeemRequest.EmployeeId = 0;
                            }
                            else
                                objTenderRedeemRequest.EmployeeId = 0;

                            if (data.Length > 25 && !string.IsNullOrEmpty(data[25]))
                            {
                                string ReceiptPurchaseAmount = Convert.ToString(data[25]).Trim();
                                // The receipt purchase amount is a double, parsed like
                                // TransactionAmount with the current culture.
                                objTenderRedeemRequest.PurchaseAmount = ReceiptPurchaseAmount.Length > 4 ? Convert.ToDouble(ReceiptPurchaseAmount.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objTenderRedeemRequest.PurchaseAmount = Convert.ToDouble(0);
                            }
                            if (data.Length > 26 && !string.IsNullOrEmpty(data[26]))
                            {
                                string CardEntryMode = Convert.ToString(data[26]).Trim();
                                // The card entry mode is copied as text. An absent or short
                                // element gives an empty string.
                                objTenderRedeemRequest.CardEntryMode = CardEntryMode.Length > 4 ? CardEntryMode.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTenderRedeemRequest.CardEntryMode = string.Empty;
                            }
                                WriteLog("EmployeeID " + objTenderRedeemRequest.EmployeeId);
                            // Runs the user lookup only when both MID and TID are present. Its
                            // fallback differs from the other cases, as described next.
                            if (!string.IsNullOrEmpty(objTenderRedeemRequest.MID) && !string.IsNullOrEmpty(objTenderRedeemRequest.TID))
                            {
                                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                                {
                                    // The credit merchant and terminal pair is tried first, as in
                                    // the other cases.
                                    var _credentailsData = context.User.Where(x => x.CreditMerchantID == objTenderRedeemRequest.MID && x.CreditTerminalID == objTenderRedeemRequest.TID).FirstOrDefault();
                                    if (_credentailsData != null)
                                    {
                                        objTenderRedeemRequest.UserID = _credentailsData.UserId;
                                    }
                                    else
                                    {
                                        // The fallback matches the credit MID together with a
                                        // fixed device-type literal, compared without regard to
                                        // case, and ignores the TID. Debit IDs are not consulted
                                        // in this case.
                                        _credentailsData = context.User.Where(x => x.CreditMerchantID == objTenderRedeemRequest.MID && x.DeviceType.ToLower() == "clover").FirstOrDefault();
                                        if (_credentailsData != null)
                                        {
                                            objTenderRedeemRequest.UserID = _credentailsData.UserId;
                                        }
                                        // With no match on either query, the user ID parsed from
                                        // element 1 stays in place.
                                        objTenderRedeemRequest.UserID = _credentailsData == null ? objTenderRedeemRequest.UserID : _credentailsData.UserId;
                                    }
                                }
                            }
                            obj = objTenderRedeemRequest;
                            break;
                        case (int)FunctionCode.TRANSACTION_REPORT_CODE:
                            // Transaction report layout: 0 function code, 1 user, 2 start date, 3
                            // end date, 4 MID, 5 TID, 6 row count, 7 packet count, 8 merchant
                            // type. It builds a TransactionDetails, whose user property is spelled
                            // UserId.
                            TransactionDetails objTransactionReport = new TransactionDetails();
                            if (data.Length > 0 && !string.IsNullOrEmpty(data[0]))
                            {
                                string functionCodeTag = Convert.ToString(data[0]).Trim();
                                objTransactionReport.FunctionCode = functionCodeTag.Length > 4 ? Convert.ToInt32(functionCodeTag.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objTransactionReport.FunctionCode = 0;
                            }
                            if (data.Length > 1 && !string.IsNullOrEmpty(data[1]))
                            {
                                string userIDWORD = Convert.ToString(data[1]).Trim();
                                string userIdParameter = userIDWORD.Length > 4 ? userIDWORD.Substring(4).Trim() : string.Empty;
                                // Resolves the user exactly as the request cases do: a numeric
                                // remainder is used directly, and otherwise a merchant-name lookup
                                // runs, giving 0 on no match.
                                if (userIdParameter.All(char.IsDigit))
                                    objTransactionReport.UserId = userIDWORD.Length > 4 ? Convert.ToInt32(userIdParameter) : 0;
                                else
                                {
                                    using (var context = new GiftCardDataContextEntities())
                                    {
                                        var objresultData = context.GiftCardUser.Where(uid => uid.Merchantname.ToLower().Equals(userIdParameter.ToLower())).FirstOrDefault();
                                        objTransactionReport.UserId = objresultData == null ? 0 : objresultData.userid;
                                    }
                                }
                            }
                            else
                            {
                                objTransactionReport.UserId = 0;
                            }
                            // A date is parsed only when the element is longer than four
                            // characters. Otherwise it stays null, which leaves that end of the
                            // range open.
                            if (data.Length > 2 && !string.IsNullOrEmpty(data[2]) && Convert.ToString(data[2]).Length > 4)
                            {
                                string startDateTag = Convert.ToString(data[2]).Trim();
                                // Convert.ToDateTime parses with the current culture. Text it
                                // cannot read as a date throws a FormatException, which the catch
                                // rethrows.
                                objTransactionReport.StartDateTime = Convert.ToDateTime(startDateTag.Substring(4).Trim());
                            }
                            else
                            {
                                objTransactionReport.StartDateTime = null;
                            }
                            if (data.Length > 3 && !string.IsNullOrEmpty(data[3]) && Convert.ToString(data[3]).Length > 4)
                            {
                                string endDateTag = Convert.ToString(data[3]).Trim();
                                objTransactionReport.EndDateTime = Convert.ToDateTime(endDateTag.Substring(4).Trim());
                            }
                            else
                            {
                                objTransactionReport.EndDateTime = null;
                            }
                            if (data.Length > 4 && !string.IsNullOrEmpty(data[4]))
                            {
                                string midTag = Convert.ToString(data[4]).Trim();
                                objTransactionReport.MID = midTag.Length > 4 ? midTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionReport.MID = string.Empty;
                            }
                            if (data.Length > 5 && !string.IsNullOrEmpty(data[5]))
                            {
                                string tidTag = Convert.ToString(data[5]).Trim();
                                objTransactionReport.TID = tidTag.Length > 4 ? tidTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionReport.TID = string.Empty;
                            }
                            if (data.Length > 6 && !string.IsNullOrEmpty(data[6]))
                            {
                                string rowCount = Convert.ToString(data[6]).Trim();
                                // Row count and packet count are kept as unparsed strings. Any
                                // numeric check falls to whoever consumes them.
                                objTransactionReport.RowCount = rowCount.Length > 4 ? rowCount.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionReport.RowCount = string.Empty;
                            }
                            if (data.Length > 7 && !string.IsNullOrEmpty(data[7]))
                            {
                                string packetCount = Convert.ToString(data[7]).Trim();
                                objTransactionReport.PacketCount = packetCount.Length > 4 ? packetCount.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionReport.PacketCount = string.Empty;
                            }
                            if (data.Length > 8 && !string.IsNullOrEmpty(data[8]))
                            {
                                string merchantTypeTag = Convert.ToString(data[8]).Trim();
                                objTransactionReport.MerchantType = merchantTypeTag.Length > 4 ? merchantTypeTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionReport.MerchantType = string.Empty;
                            }
                            // The same two-literal test decides the flag, with the merchant type
                            // read from index 8 in this layout.
                            if (objTransactionReport.MerchantType.Trim().ToLower().Equals("belviria") || objTransactionReport.MerchantType.Trim().ToLower().Equals("restaurant"))
                            {
                                objTransactionReport.IsBelviriaMerchant = true;
                            }
                            else
                            {
                                objTransactionReport.IsBelviriaMerchant = false;
                            }
                            // The same credit-then-debit lookup as in the load case can replace
                            // the parsed user ID.
                            if (!string.IsNullOrEmpty(objTransactionReport.MID) && !string.IsNullOrEmpty(objTransactionReport.TID))
                            {
                                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                                {
                                    var _credentailsData = context.User.Where(x => x.CreditMerchantID == objTransactionReport.MID && x.CreditTerminalID == objTransactionReport.TID).FirstOrDefault();
                                    if (_credentailsData != null)
                                    {
                                        objTransactionReport.UserId = _credentailsData.UserId;
                                    }
                                    else
                                    {
                                        _credentailsData = context.User.Where(x => x.DebitMerchantID == objTransactionReport.MID && x.DebitTerminalID == objTransactionReport.TID).FirstOrDefault();
                                        if (_credentailsData != null)
                                        {
                                            objTransactionReport.UserId = _credentailsData.UserId;
                                        }
                                        objTransactionReport.UserId = _credentailsData == null ? objTransactionReport.UserId : _credentailsData.UserId;
                                    }
                                }
                            }
                            // The caller must cast this result to TransactionDetails, not
                            // TransactionRequest.
                            obj = objTransactionReport;
                            break;
                        case (int)FunctionCode.INCREMENT_REDEEM_CODE:
                            // Increment redeem reads only indices 3, 4, 7, 12, 13 and 14. It sets
                            // no function code, user, TID or merchant flag, and runs no database
                            // lookup.
                            TransactionRequest objIncrementRedeemRequest = new TransactionRequest();
                            if (data.Length > 3 && !string.IsNullOrEmpty(data[3]))
                            {
                                string track2DataTag = Convert.ToString(data[3]).Trim();
                                objIncrementRedeemRequest.Track2Data = track2DataTag.Length > 4 ? track2DataTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objIncrementRedeemRequest.Track2Data = string.Empty;
                            }
                            if (data.Length > 4 && !string.IsNullOrEmpty(data[4]))
                            {
                                string midTag = Convert.ToString(data[4]).Trim();
                                objIncrementRedeemRequest.MID = midTag.Length > 4 ? midTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objIncrementRedeemRequest.MID = string.Empty;
                            }
                            // Index 7 is read without a length check, so this layout needs at
                            // least eight elements.
                            if (data[7].Trim().Length > 4)
                            {
                                string Encryptionkey = Convert.ToString(data[7]).Trim();
                                objIncrementRedeemRequest.EncryptedPIN = Encryptionkey.Length > 4 ? Encryptionkey.Substring(4).Trim() : string.Empty; ;
                            }
                            else
                            {
                                objIncrementRedeemRequest.EncryptedPIN = string.Empty;
                            }
                            if (data.Length > 12 && !string.IsNullOrEmpty(data[12]))
                            {
                                string IncreamentRedeemAmount = Convert.ToString(data[12]).Trim();
                                // The increment amount from index 12 goes into PurchaseAmount, not
                                // TransactionAmount, and is parsed as a double with the current
                                // culture.
                                objIncrementRedeemRequest.PurchaseAmount = IncreamentRedeemAmount.Length > 4 ? Convert.ToDouble(IncreamentRedeemAmount.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objIncrementRedeemRequest.PurchaseAmount = Convert.ToDouble(0);
                            }
                            if (data.Length > 13 && !string.IsNullOrEmpty(data[13]))
                            {
                                string dbaName = Convert.ToString(data[13]).Trim();
                                // The DBA name at index 13 is copied as text.
                                objIncrementRedeemRequest.DBAName = dbaName.Length > 4 ? dbaName.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objIncrementRedeemRequest.DBAName = string.Empty;
                            }
                            if (data.Length > 14 && !string.IsNullOrEmpty(data[14]))
                            {
                                string CardNumber = Convert.ToString(data[14]).Trim();
                                // The gift card number is taken as text from index 14, after the
                                // prefix is removed.
                                objIncrementRedeemRequest.GiftCardNumber = CardNumber.Length > 4 ? CardNumber.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objIncrementRedeemRequest.DBAName = string.Empty;
                            }
                            obj = objIncrementRedeemRequest;
                            break;
                        case (int)FunctionCode.CARD_VALIDATION_CODE:
                            // Card validation reads the same indices as increment redeem and adds
                            // the device type at index 10.
                            TransactionRequest objIncrementRedeemRequest2 = new TransactionRequest();
                            if (data.Length > 3 && !string.IsNullOrEmpty(data[3]))
                            {
                                string track2DataTag = Convert.ToString(data[3]).Trim();
                                objIncrementRedeemRequest2.Track2Data = track2DataTag.Length > 4 ? track2DataTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objIncrementRedeemRequest2.Track2Data = string.Empty;
                            }
                            if (data.Length > 4 && !string.IsNullOrEmpty(data[4]))
                            {
                                string midTag = Convert.ToString(data[4]).Trim();
                                objIncrementRedeemRequest2.MID = midTag.Length > 4 ? midTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objIncrementRedeemRequest2.MID = string.Empty;
                            }
                            // As in increment redeem, index 7 is read directly, so at least eight
                            // elements are required.
                            if (data[7].Trim().Length > 4)
                            {
                                string Encryptionkey = Convert.ToString(data[7]).Trim();
                                objIncrementRedeemRequest2.EncryptedPIN = Encryptionkey.Length > 4 ? Encryptionkey.Substring(4).Trim() : string.Empty; ;
                            }
                            else
                            {
                                objIncrementRedeemRequest2.EncryptedPIN = string.Empty;
                            }
                            if (data.Length > 10 && !string.IsNullOrEmpty(data[10]))
                            {
                                string deviceType = Convert.ToString(data[10]).Trim();
                                // Unlike the load case, a missing or short device type here gives
                                // an empty string rather than the default literal.
                                objIncrementRedeemRequest2.DeviceType = deviceType.Length > 4 ? deviceType.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objIncrementRedeemRequest2.DeviceType = string.Empty;
                            }
                            if (data.Length > 12 && !string.IsNullOrEmpty(data[12]))
                            {
                                string IncreamentRedeemAmount = Convert.ToString(data[12]).Trim();
                                // As in increment redeem, the amount at index 12 goes into
                                // PurchaseAmount.
                                objIncrementRedeemRequest2.PurchaseAmount = IncreamentRedeemAmount.Length > 4 ? Convert.ToDouble(IncreamentRedeemAmount.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objIncrementRedeemRequest2.PurchaseAmount = Convert.ToDouble(0);
                            }
                            if (data.Length > 13 && !string.IsNullOrEmpty(data[13]))
                            {
                                string dbaName = Convert.ToString(data[13]).Trim();
                                objIncrementRedeemRequest2.DBAName = dbaName.Length > 4 ? dbaName.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objIncrementRedeemRequest2.DBAName = string.Empty;
                            }
                            if (data.Length > 14 && !string.IsNullOrEmpty(data[14]))
                            {
                                string CardNumber = Convert.ToString(data[14]).Trim();
                                objIncrementRedeemRequest2.GiftCardNumber = CardNumber.Length > 4 ? CardNumber.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objIncrementRedeemRequest2.DBAName = string.Empty;
                            }
                            obj = objIncrementRedeemRequest2;
                            break;
                        case (int)FunctionCode.TENDER_RESUME_TRANSACTION:
                            // Tender resume uses the redeem layout for indices 0 to 7 and none of
                            // the extra fields that tender redeem reads.
                            TransactionRequest objTenderResumeRequest = new TransactionRequest();
                            if (data.Length > 0 && !string.IsNullOrEmpty(data[0]))
                            {
                                string functionCodeTag = Convert.ToString(data[0]).Trim();
                                objTenderResumeRequest.FunctionCode = functionCodeTag.Length > 4 ? Convert.ToInt32(functionCodeTag.Substring(4).Trim()) : 0;
                            }
                            else
                            {
                                objTenderResumeRequest.FunctionCode = 0;
                            }
                            if (data.Length > 1 && !string.IsNullOrEmpty(data[1]))
                            {
                                string userIDWORD = Convert.ToString(data[1]).Trim();
                                string userIdParameter = userIDWORD.Length > 4 ? userIDWORD.Substring(4).Trim() : string.Empty;
                                // Resolves the user the same way as the other request cases: a
                                // digit remainder is used directly, and any other remainder is
                                // looked up as a merchant name.
                                if (userIdParameter.All(char.IsDigit))
                                    objTenderResumeRequest.UserID = userIDWORD.Length > 4 ? Convert.ToInt32(userIdParameter) : 0;
                                else
                                {
                                    using (var context = new GiftCardDataContextEntities())
                                    {
                                        var objresultData = context.GiftCardUser.Where(uid => uid.Merchantname.ToLower().Equals(userIdParameter.ToLower())).FirstOrDefault();
                                        objTenderResumeRequest.UserID = objresultData == null ? 0 : objresultData.userid;
                                    }
                                }
                            }
                            else
                            {
                                objTenderResumeRequest.UserID = 0;
                            }
                            if (data.Length > 2 && !string.IsNullOrEmpty(data[2]))
                            {
                                string transactionAmount = Convert.ToString(data[2]).Trim();
                                objTenderResumeRequest.TransactionAmount = transactionAmount.Length > 4 ? Convert.ToDouble(transactionAmount.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                objTenderResumeRequest.TransactionAmount = Convert.ToDouble(0);
                            }
                            if (data.Length > 3 && !string.IsNullOrEmpty(data[3]))
                            {
                                string track2Data = Convert.ToString(data[3]).Trim();
                                objTenderResumeRequest.Track2Data = track2Data.Length > 4 ? track2Data.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTenderResumeRequest.Track2Data = string.Empty;
                            }
                            if (data.Length > 4 && !string.IsNullOrEmpty(data[4]))
                            {
                                string midTag = Convert.ToString(data[4]).Trim();
                                objTenderResumeRequest.MID = midTag.Length > 4 ? midTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTenderResumeRequest.MID = string.Empty;
                            }
                            if (data.Length > 5 && !string.IsNullOrEmpty(data[5]))
                            {
                                string tidTag = Convert.ToString(data[5]).Trim();
                                objTenderResumeRequest.TID = tidTag.Length > 4 ? tidTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTenderResumeRequest.TID = string.Empty;
                            }
                            if (data.Length > 6 && !string.IsNullOrEmpty(data[6]))
                            {
                                string merchantType = Convert.ToString(data[6]).Trim();
                                objTenderResumeRequest.MerchantType = merchantType.Length > 4 ? merchantType.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTenderResumeRequest.MerchantType = string.Empty;
                            }

                            if (objTenderResumeRequest.MerchantType.Trim().ToLower().Equals("belviria") || objTenderResumeRequest.MerchantType.Trim().ToLower().Equals("restaurant"))
                            {
                                objTenderResumeRequest.IsBelviriaMerchant = true;
                            }
                            else
                            {
                                objTenderResumeRequest.IsBelviriaMerchant = false;
                            }
                            // Here the PIN element is checked for presence first, so a request
                            // with fewer than eight elements gives an empty PIN instead of
                            // throwing.
                            if (data.Length > 7 && !string.IsNullOrEmpty(data[7]))
                            {
                                string EncryptionKey = Convert.ToString(data[7]).Trim();
                                objTenderResumeRequest.EncryptedPIN = EncryptionKey.Length > 4 ? EncryptionKey.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTenderResumeRequest.EncryptedPIN = string.Empty;
                            }
                            // The same credit-then-debit lookup as in the load case decides the
                            // final user ID.
                            if (!string.IsNullOrEmpty(objTenderResumeRequest.MID) && !string.IsNullOrEmpty(objTenderResumeRequest.TID))
                            {
                                using (GiftCardDataContextEntities context = new GiftCardDataContextEntities())
                                {
                                    var _credentailsData = context.User.Where(x => x.CreditMerchantID == objTenderResumeRequest.MID && x.CreditTerminalID == objTenderResumeRequest.TID).FirstOrDefault();
                                    if (_credentailsData != null)
                                    {
                                        objTenderResumeRequest.UserID = _credentailsData.UserId;
                                    }
                                    else
                                    {
                                        _credentailsData = context.User.Where(x => x.DebitMerchantID == objTenderResumeRequest.MID && x.DebitTerminalID == objTenderResumeRequest.TID).FirstOrDefault();
                                        if (_credentailsData != null)
                                        {
                                            objTenderResumeRequest.UserID = _credentailsData.UserId;
                                        }
                                        objTenderResumeRequest.UserID = _credentailsData == null ? objTenderResumeRequest.UserID : _credentailsData.UserId;
                                    }
                                }
                            }
                            obj = objTenderResumeRequest;
                            break;
                        case (int)FunctionCode.BALANCE_CODE:
                            // Balance uses its own layout: 1 user, 2 system trace, 3 MID, 4 TID, 7
                            // merchant type. Indices 0, 5 and 6 are not read, and no database
                            // lookup runs.
                            TransactionDetails objTransactionDetails = new TransactionDetails();
                            // The user element must be numeric. There is no merchant-name
                            // fallback, so a name here throws a FormatException. When the element
                            // is absent, UserId is not assigned and keeps its initial value.
                            if (data.Length > 1 && !string.IsNullOrEmpty(data[1]))
                            {
                                var userIDWORD = Convert.ToString(data[1]).Trim();
                                objTransactionDetails.UserId = userIDWORD.Length > 4 ? Convert.ToInt32(userIDWORD.Substring(4).Trim()) : 0;
                            }
                            if (data.Length > 2 && !string.IsNullOrEmpty(data[2]))
                            {
                                var systemTrace = Convert.ToString(data[2]).Trim();
                                // The system trace is parsed as Int32. An absent or short element
                                // gives 0.
                                objTransactionDetails.SystemTrace = systemTrace.Length > 4 ? Convert.ToInt32(systemTrace.Substring(4).Trim()) : 0;
                            }
                            else
                                objTransactionDetails.SystemTrace = 0;

                            // MID and TID have no else branch. When absent they keep whatever the
                            // TransactionDetails object started with.
                            if (data.Length > 3 && !string.IsNullOrEmpty(data[3]))
                            {
                                var midTag = Convert.ToString(data[3]).Trim();
                                objTransactionDetails.MID = midTag.Length > 4 ? midTag.Substring(4).Trim() : string.Empty;
                            }
                            if (data.Length > 4 && !string.IsNullOrEmpty(data[4]))
                            {
                                var tidTag = Convert.ToString(data[4]).Trim();
                                objTransactionDetails.TID = tidTag.Length > 4 ? tidTag.Substring(4).Trim() : string.Empty;
                            }
                            if (data.Length > 7 && !string.IsNullOrEmpty(data[7]))
                            {
                                var merchantTypeTag = Convert.ToString(data[7]).Trim();
                                objTransactionDetails.MerchantType = merchantTypeTag.Length > 4 ? merchantTypeTag.Substring(4).Trim() : string.Empty;
                            }
                            else
                            {
                                objTransactionDetails.MerchantType = string.Empty;
                            }
                            // The same two-literal test as in the other cases, applied to the
                            // merchant type read from index 7.
                            if (objTransactionDetails.MerchantType.Trim().ToLower().Equals("belviria") || objTransactionDetails.MerchantType.Trim().ToLower().Equals("restaurant"))
                            {
                                objTransactionDetails.IsBelviriaMerchant = true;
                            }
                            else
                            {
                                objTransactionDetails.IsBelviriaMerchant = false;
                            }
                            // Returned without any MID/TID lookup, so UserId is exactly what
                            // element 1 held.
                            obj = objTransactionDetails;
                            break;
                        default:
                            // An unrecognised function code throws with a resource message, but
                            // only when the request contains the separator. Without it the switch
                            // never runs.
                            throw new Exception(GenericHandler.GetResourceValue(GiftCardResource.InvalidFunctionCode));
                    }
                }
                // The end trace is written only when parsing completes. A conversion error or the
                // invalid-code exception skips it, leaving an unmatched start trace.
                GenericHandler.CreateFunctionEndTrace(mname);
            }
            catch
            {
                // A bare throw passes the original exception and its stack trace on to the caller
                // unchanged.
                throw;
            }
            // Returns the object built by the matching case, or null when the request held no
            // separator.
            return obj;
        }
    }
}
