/*
 * Generates IVU lotto numbers and records card transactions together with the lotto number and
 * draw details that go with them. Each number is two base-34 values of five characters joined by a
 * hyphen. Numbers come from a shared cryptographic generator, either in batches that InsertIVULoto
 * bulk-copies into IVULoto, or one at a time inside UpdateTransactionNAssignLotto. That method is
 * the main path: IsLottoGenerated decides whether a number applies, an IVULoto row is reused or
 * created, GetDrawInfo builds draw text from the file that GetDrawNumber parses, and then the
 * transaction and its related rows are saved through one data context. Most methods log exceptions
 * through ErrorLogging and return an empty or default value; InsertIVULoto instead rolls back and
 * rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PelbeTo.Entities;
using System.Configuration;
using EMVRestaurant.Entities;
using System.Data;
using System.Data.SqlClient;
using PelbeTo.Utility;
using System.Net;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;

namespace PelbeTo.Business
{
    /// <summary>
    /// This class represents the actions performed while generating the loto number
    /// </summary>
    public class GenerateLotoUpdateTransaction
    {
        #region Constants
        private const string strHoursFormat = "hh";
        private const string strMinutesFormat = "mm";
        private const string strLottoSeperator = "-";

        private const string strBase34CharacterSet = "0123456789ABCDEFGHJKLMNPQRSTUVWXYZ";

        /// <summary>
        /// Represents the draw file tag FH
        /// </summary>
        private const string drawFileTagFH = "FH";

        /// <summary>
        /// Represents the draw file tag DR
        /// </summary>
        private const string drawFileTagDR = "DR";

        /// <summary>
        /// Represents the '/' as string.
        /// </summary>
        private const string dateSeperatorSlash = "/";

        /// <summary>
        /// Represents the ',' as string.
        /// </summary>
        private const string dateSeperatorComma = ",";

        /// <summary>
        /// Represents the config value DrawInfoFilePath
        /// </summary>
        private const string configTagDrawInfoFilePath = "DrawInfoFilePath";

        /// <summary>
        /// Represents the config value IVUProcessorCode
        /// </summary>
        private const string configTagIVUProcessorCode = "IVUProcessorCode";
        /// <summary>
        /// Represents the config value IsLottoGenerated
        /// </summary>
        private const string configTagIsLottoGenerated = "IsLottoGenerated";
        #endregion

        /// <summary>
        /// One cryptographic generator is shared by every instance and by the static methods;
        /// NextLottoValue is its only reader here.
        /// </summary>
        private static readonly RandomNumberGenerator lottoRandom = RandomNumberGenerator.Create();

        /// <summary>
        /// Returns a uniformly distributed integer from zero up to, but not including,
        /// maxExclusive, using rejection sampling over random 32-bit words. maxExclusive must be
        /// positive: zero makes the remainder operations divide by zero, and a negative value is
        /// reinterpreted as a very large unsigned range.
        /// </summary>
        private static int NextLottoValue(int maxExclusive)
        {
            byte[] buffer = new byte[4];
            uint range = (uint)maxExclusive;
            // limit is the largest multiple of range not above uint.MaxValue, so the accepted
            // words 0..limit-1 hold every residue the same number of times and the final modulo
            // has no bias. For range 45435423 this gives 4294967295 - 24037533 = 4270929762, which
            // is exactly 94 times the range.
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            uint value;
            do
            {
                lottoRandom.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(value % range);
        }

        /// <summary>
        /// Builds 10000 new lotto numbers in memory and bulk-inserts them into IVULoto as
        /// unaccessed rows through InsertIVULoto. Any exception, including the one InsertIVULoto
        /// rethrows after its rollback, is logged and not rethrown, so the caller cannot tell
        /// whether the batch was written.
        /// </summary>
        public void GenerateLottoNumbers()
        {
            try
            {
                string funcName = MethodBase.GetCurrentMethod().Name;
                StringBuilder funcParam = new StringBuilder();
                funcParam.Append(Environment.NewLine);
                // Each method here brackets its work with start and end trace calls; an early
                // return or an exception skips the end trace.
                GenericHandler.CreateFunctionStartTrace(funcName, funcParam.ToString());
                int gRand = 0;
                string gLottoNumber = string.Empty;
                using (EMVRestParadigmDataContext db = new EMVRestParadigmDataContext())
                {
                    // These column names must match the ColumnMappings in InsertIVULoto, which
                    // maps them by name onto the IVULoto columns of the same names.
                    DataTable dt = new DataTable();
                    DataColumn IVUNumber = new DataColumn("IVUNumber", typeof(string));

                    dt.Columns.Add(IVUNumber);
                    DataColumn IsAccessed = new DataColumn("IsAccessed", typeof(bool));
                    dt.Columns.Add(IsAccessed);

                    // Each iteration produces one number. Nothing here checks the 10000 values
                    // against each other or against rows already in the table.
                    for (int k = 0; k < 10000; k++)
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            // Values run from 0 to 45435422. Since 34^5 is 45435424, every value
                            // fits in at most five base-34 digits.
                            gRand = NextLottoValue(45435423);
                            string base34 = ConvertToBase(gRand, 34);
                            // 1336335 is 34^4 - 1, the largest value with four or fewer digits, so
                            // only those values are padded with ParadigmStaticValue.Zero to five
                            // characters. For example, 35 converts to "11" and is padded, while
                            // 1336336 converts to "10000" and is used as it is.
                            if (gRand <= 1336335)
                                base34 = base34.PadLeft(5, ParadigmStaticValue.Zero);
                            gLottoNumber += base34;
                        }
                        DataRow dr = dt.NewRow();
                        // Both halves are five characters long, so inserting the separator at
                        // index 5 gives the form XXXXX-XXXXX, eleven characters in all.
                        dr[0] = gLottoNumber.Insert(5, strLottoSeperator);
                        // The string "False" goes into the bool column and marks the number as not
                        // yet handed out. UpdateTransactionNAssignLotto creates its own rows with
                        // IsAccessed set to true.
                        dr[1] = "False";
                        dt.Rows.Add(dr);
                        // The reset is required because the inner loop appends with +=; without
                        // it, each row would carry the digits of every earlier row.
                        gLottoNumber = string.Empty;
                    }
                    InsertIVULoto(dt);
                    GenericHandler.CreateFunctionEndTrace(funcName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
        }

        /// <summary>
        /// This method generates and return the lotto number.
        /// </summary>
        /// <returns></returns>
        private static string GetLotoNumber()
        {
            // Produces one number in the same XXXXX-XXXXX form as GenerateLottoNumbers without
            // touching the database. On any exception the error is logged and the empty string is
            // returned, and UpdateTransactionNAssignLotto then saves that empty value as the
            // IVUNumber.
            string returnLottoNumber = string.Empty;

            try
            {
                string funcName = MethodBase.GetCurrentMethod().Name;
                StringBuilder funcParam = new StringBuilder();
                funcParam.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace(funcName, funcParam.ToString());
                int gRand = 0;
                string gLottoNumber = string.Empty;

                for (int i = 0; i < 2; i++)
                {
                    gRand = NextLottoValue(45435423);
                    string base34 = ConvertToBase(gRand, 34);
                    if (gRand <= 1336335)
                        base34 = base34.PadLeft(5, ParadigmStaticValue.Zero);
                    gLottoNumber += base34;
                }

                returnLottoNumber = gLottoNumber.Insert(5, strLottoSeperator);
                GenericHandler.CreateFunctionEndTrace(funcName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return returnLottoNumber;
        }

        /// <summary>
        /// This funtion convert the in number in to the base, whose value is provided in nbase.
        /// erturns the string
        /// </summary>
        /// <param name="num"></param>
        /// <param name="nbase"></param>
        /// <returns></returns>
        private static string ConvertToBase(int num, int nbase)
        {
            // Converts a non-negative number to text in the given base by repeated division,
            // prepending each remainder's character so the most significant digit ends up first.
            // The base must lie between 2 and 34, the length of the character set; outside that
            // range an empty string is returned at once. A negative num skips the loop and fails
            // on a negative index at the final lookup, so the exception is logged and an empty
            // string is returned.
            string funcName = MethodBase.GetCurrentMethod().Name;
            StringBuilder funcParam = new StringBuilder();
            funcParam.Append("num : ");
            funcParam.Append(num);
            funcParam.Append(Environment.NewLine);
            funcParam.Append("nbase : ");
            funcParam.Append(nbase);
            funcParam.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(funcName, funcParam.ToString());
            string result = string.Empty;
            try
            {
                // check if we can even do this 
                string baseString = strBase34CharacterSet;
                if (nbase < 2 || nbase > baseString.Length)
                    return String.Empty;

                int whole;
                // Trace for 35 in base 34: the remainder 1 gives "1" and num becomes 1, which ends
                // the loop, and the final step prepends "1" to give "11". Zero skips the loop and
                // yields "0".
                while (num >= nbase)
                {
                    whole = num % nbase;
                    result = baseString[whole] + result;
                    num /= nbase;
                }
                // The last quotient is always below nbase, so it is a valid index and becomes the
                // leading digit.
                result = baseString[num] + result;
                GenericHandler.CreateFunctionEndTrace(funcName);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return result;
        }
        /// <summary>
        /// This method updates the transaction along with lotto number
        /// </summary>
        /// <param name="objResponse"></param>
        /// <returns>Created Transaction Object</returns>
        public TransactionResponseModel UpdateTransactionNAssignLotto(TransactionResponseModel objResponse, long authTid = 0, bool isAuthVoid = false, bool isCapture = false, bool isRefund = false)
        {
            //Getting Ip address of machine.
            string strHostName = Dns.GetHostName();
            // The host lookup runs before the try block, so a DNS failure or an empty address list
            // reaches the caller instead of being logged. The first address is saved as the
            // transaction's IPAddress.
            IPHostEntry ipHostEntry = Dns.GetHostEntry(strHostName);
            IPAddress[] ipAddress = ipHostEntry.AddressList;
            string strIP = ipAddress[0].ToString();

            // A missing chip type defaults to "Keyed" and is saved as CardEntryMode.
            if (string.IsNullOrEmpty(objResponse.ChipType))
            {
                objResponse.ChipType = "Keyed";
            }

            try
            {
                string funcName = MethodBase.GetCurrentMethod().Name;
                StringBuilder funcParam = new StringBuilder();
                funcParam.Append("objResponse : ");
                funcParam.Append(objResponse);
                funcParam.Append(Environment.NewLine);

                GenericHandler.CreateFunctionStartTrace(funcName, funcParam.ToString());
                using (EMVRestParadigmDataContext db = new EMVRestParadigmDataContext())
                {
                    int Ivulottoid = 0;
                    IVULoto ivulotto = new IVULoto();
                    // A lotto number is attached only when the caller allows it and
                    // IsLottoGenerated accepts the response code, the transaction type and the
                    // config switch. Otherwise Ivulottoid stays 0, and the response's lotto fields
                    // are cleared further down.
                    if (objResponse.AllowLotoGeneration && IsLottoGenerated(objResponse))
                    {
                        string AcuireReferenceIDZero = ParadigmStaticValue.AcuireReferenceIDZero.ToString();
                        // Looks for earlier transactions with the same auth code, user and card
                        // whose AcquirerRefData equals the zero reference value, joined to their
                        // lotto rows. This lets a repeat of the same approved sale get its earlier
                        // number back.
                        var lotteryInfo = (from TransInfo in db.TransactionInfo
                                           join Ivulotto in db.IVULoto
                                             on TransInfo.IVULotoID equals Ivulotto.ID
                                           where TransInfo.AuthCode == objResponse.AuthCode
                                           && TransInfo.AcquirerRefData == AcuireReferenceIDZero
                                           && TransInfo.UserId == objResponse.UserID
                                           && TransInfo.CardNumber == objResponse.CardDigits
                                           select new
                                           {
                                               IVULotoID = TransInfo.IVULotoID,
                                               IVULottoNumber = Ivulotto.IVUNumber
                                           }).ToList();

                        // Exactly one match reuses that lotto row; no match, or two or more, fall
                        // through to creating a new number. Draw info is always rebuilt from the
                        // current draw file, even when the number is reused.
                        if (lotteryInfo.Count.Equals(1))
                        {
                            // The inner join on IVULotoID only returns rows where that ID has a
                            // value, so .Value does not meet null here.
                            Ivulottoid = lotteryInfo.FirstOrDefault().IVULotoID.Value;
                            objResponse.IVULottoNumber = lotteryInfo.FirstOrDefault().IVULottoNumber;
                            objResponse.IVUDrawInfo = GetDrawInfo();
                        }
                        else
                        {
                            try
                            {
                                // The new row is marked accessed, given its draw info, and saved
                                // at once so that the database assigns its ID; the transaction
                                // record then links to that ID.
                                ivulotto = new IVULoto();
                                ivulotto.IVUNumber = GetLotoNumber();
                                ivulotto.IsAccessed = true;
                                objResponse.IVULottoNumber = ivulotto.IVUNumber;
                                objResponse.IVUDrawInfo = GetDrawInfo();
                                ivulotto.IVUDrawInfo = objResponse.IVUDrawInfo;
                                db.IVULoto.Add(ivulotto);
                                db.SaveChanges();
                                Ivulottoid = ivulotto.ID;
                            }
                            catch (Exception ex)
                            {
                                // On failure Ivulottoid stays 0, so the transaction is saved
                                // without a lotto link. The response's number and draw info,
                                // already filled in above, are then blanked below.
                                ErrorLogging.LogError(ex);
                            }
                        }
                    }
                    try
                    {
                        // The account number and expiry date are stored through
                        // EncryptManager.Encrypt; every other field is copied from the response.
                        // Convert.ToInt32 throws on non-numeric SystemTrace text, which the catch
                        // below logs, and no transaction is saved.
                        var objTransaction = new TransactionInfo
                        {
                            ApprovedOrDeclinedMessage = objResponse.ApprovedOrDeclinedMessage,
                            AuthCode = objResponse.AuthCode,
                            Date = objResponse.Date,
                            Host = objResponse.Host,
                            MerchantID = objResponse.MerchantID,
                            MuncipalTax = objResponse.MuncipalTax,
                            SalesTax = objResponse.SalesTax,
                            TerminalID = objResponse.TerminalID,
                            Time = objResponse.Time,
                            Total = objResponse.Total,
                            TransactionAmount = objResponse.TransactionAmount,
                            UserId = objResponse.UserID,
                            OrderNumber = objResponse.OrderNumber,
                            SystemTrace = Convert.ToInt32(objResponse.SystemTrace),
                            TransactionType = Convert.ToString(objResponse.TransactionType),
                            PaymentMode = Convert.ToString(objResponse.PaymentMode),
                            PosEntryPinCapabilityMode = Convert.ToString(objResponse.PosEntryPinCapabilityMode),
                            AdditionalAmount = objResponse.AdditionalAmount,
                            TransactionDateTime = DateTime.Now,
                            UTCTransactionDateTime = DateTime.UtcNow,
                            CardIssuer = objResponse.CardIssuer,
                            CardNumber = objResponse.CardDigits,
                            InvoiceNumber = objResponse.InvoiceNumber,
                            FirstName = objResponse.FirstName,
                            LastName = objResponse.LastName,
                            EMailId = objResponse.EMailId,
                            Description = objResponse.Description,
                            CompanyName = objResponse.CompanyName,
                            ServiceTax = objResponse.ServiceTaxAmount,
                            ServiceTaxPercent = objResponse.ServiceTaxPercent,
                            AccountNumber = EncryptManager.Encrypt(Convert.ToString(objResponse.AccountNumber)),
                            CardExpiryDate = EncryptManager.Encrypt(Convert.ToString(objResponse.ExpiryDate)),
                            AcquirerRefData = objResponse.AcquirerRefData,
                            RequestFrom = ParadigmStaticValue.RestautantRequestType,
                            DeviceModel = objResponse.DeviceModel,
                            DeviceSerialNo = objResponse.DeviceSerialNo,
                            ActualCardType = objResponse.ActualCardType,
                            ActualCardIssuer = objResponse.ActualCardIssuer,
                            CardEntryMode = objResponse.ChipType,
                            AID = objResponse.AID,
                            APPLabel = objResponse.APPLabel,
                            IAD = objResponse.IAD,
                            TVR = objResponse.TVR,
                            TSI = objResponse.TSI,
                            PinFlag = objResponse.PinFlag,
                            ApplicationType = "EMV",
                            ICCData = objResponse.ICCData,
                            IsRetail = false,
                            IPAddress = strIP,
                            ReducedStateTax = objResponse.ReducedStateTax,
                            FoodTransactionAmount = objResponse.FoodTransactionAmount,
                            TipAmount = Convert.ToDecimal(objResponse.TipAmount),
                            ServerId = objResponse.SeverId,
                            EmployeeId = objResponse.EmployeeId,
                            SurchargeAmount = objResponse.SurchargeAmount,
                            NetworkLabel = objResponse.NetworkLabel,
                            DetailCardIndicator = objResponse.DetailCardIndicator,
                            DetailCardProduct = objResponse.DetailCardProduct,
                            IsRefund = isRefund
                        };

                        // Only a positive lotto ID is linked; otherwise the response must not show
                        // a number or draw info that no saved row backs.
                        if (Ivulottoid > 0)
                        {
                            objTransaction.IVULotoID = Ivulottoid;
                        }
                        else
                        {
                            objResponse.IVULottoNumber = string.Empty;
                            objResponse.IVUDrawInfo = string.Empty;
                        }

                        // The flag depends on both US issuer IDs. The mapping row further down is
                        // written only when both are also non-null and non-empty.
                        if ((objResponse.USissuerMID != "") && (objResponse.USissuerTID != ""))
                        {
                            objTransaction.IsUSissureCard = true;
                        }
                        else
                        {
                            objTransaction.IsUSissureCard = false;
                        }

                        db.TransactionInfo.Add(objTransaction);

                        // This query is deferred; it runs only if the server-detail branch below
                        // needs the user.
                        var user = from p in db.User
                                   where p.UserId == objResponse.UserID
                                   select p;

                        // SaveChanges fills TransactionID, which the mapping, server-detail and
                        // unadjusted rows all reference, so it must come before them. Each later
                        // block saves on its own, so a failure in one leaves the earlier rows in
                        // place.
                        db.SaveChanges();
                        objResponse.TransactionID = objTransaction.TransactionID;

                        if (!string.IsNullOrEmpty(objResponse.USissuerTID) && !string.IsNullOrEmpty(objResponse.USissuerMID))
                        {
                            var objUSTransaction = new USISSUERTRANSACTIONMAPPING();
                            // The first three characters of MerchantID are removed to give the
                            // actual merchant ID. A MerchantID shorter than three characters
                            // throws, and the catch below logs it after the transaction itself has
                            // been saved.
                            objUSTransaction.ActualMerchantID = objResponse.MerchantID.Remove(0, 3);
                            objUSTransaction.UserGeneratedMID = objResponse.MerchantID;
                            objUSTransaction.ActualMerchantTerminalID = objResponse.TerminalID;
                            objUSTransaction.USIssuerMerchantID = objResponse.USissuerMID;
                            objUSTransaction.USIssuerTerminalID = objResponse.USissuerTID;
                            objUSTransaction.TransactionDateTime = DateTime.Now;
                            objUSTransaction.TransactionAmount = objResponse.TransactionAmount;
                            objUSTransaction.Authcode = objResponse.AuthCode;
                            objUSTransaction.SystemTrace = objResponse.SystemTrace;
                            objUSTransaction.TransactionType = objResponse.TransactionType;
                            objUSTransaction.TransactionID = Convert.ToString(objResponse.TransactionID);
                            db.USISSUERTRANSACTIONMAPPING.Add(objUSTransaction);
                            db.SaveChanges();
                        }

                        // Server details are recorded only when a server ID is present and the
                        // acquirer reference is not the zero value. A null AcquirerRefData throws
                        // here and is logged.
                        if (!string.IsNullOrEmpty(objResponse.SeverId) && !objResponse.AcquirerRefData.Equals(ParadigmStaticValue.AcuireReferenceIDZero.ToString()))
                        {
                            var serverDetail = new ServerTransactionDetail();
                            serverDetail.ServerId = objResponse.SeverId;
                            serverDetail.TransactionId = objResponse.TransactionID;
                            serverDetail.TipAmount = objResponse.TipAmount;
                            // TransactionDateTime was set to DateTime.Now when the record was
                            // built, so the record's own time is normally used.
                            serverDetail.TransactionDateTime = object.Equals(objTransaction.TransactionDateTime, null) ? DateTime.Now : Convert.ToDateTime(objTransaction.TransactionDateTime);
                            if (!object.Equals(user, null) && user.Count() > 0)
                            {
                                User usr = user.FirstOrDefault();
                                serverDetail.CreatedBy = usr.UserId.ToString();
                            }
                            db.ServerTransactionDetail.Add(serverDetail);
                            db.SaveChanges();
                        }

                        // With an original transaction ID, each set flag updates its status row in
                        // turn (refund, then void, then capture), so if several flags are set the
                        // last one's status wins. Without an original ID, a fresh unadjusted row
                        // is added for this transaction with its server and user.
                        if (authTid > 0 && objResponse.TransactionID > 0)
                        {
                            if (isRefund)
                                SetTxnStatus(db, authTid, objResponse.UserID, objResponse.TransactionID, 3);    //TxnStatus - 3 - Refunded
                            if (isAuthVoid)
                                SetTxnStatus(db, authTid, objResponse.UserID, objResponse.TransactionID, 2);    //TxnStatus - 2 - Voided
                            if (isCapture)
                                SetTxnStatus(db, authTid, objResponse.UserID, objResponse.TransactionID, 4);   //TxnStatus - 4 - Captured                           
                        }
                        else
                        {
                            var unadjustedServerDetail = new UnadjustedServerDetail();
                            unadjustedServerDetail.ServerId = objResponse.SeverId;
                            unadjustedServerDetail.TransactionId = objResponse.TransactionID;
                            unadjustedServerDetail.UserId = objResponse.UserID;
                            unadjustedServerDetail.CreatedDate = DateTime.Now;
                            db.UnadjustedServerDetail.Add(unadjustedServerDetail);
                            db.SaveChanges();
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogging.LogError(ex);
                    }
                    GenericHandler.CreateFunctionEndTrace(funcName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // The response is returned even when saving failed, so TransactionID keeps its
            // incoming value if no transaction row was written.
            return objResponse;
        }

        /// <summary>
        /// This method retrieves the draw number based on date from draw file.
        /// </summary>
        /// <returns></returns>
        private static string GetDrawNumber()
        {
            // Reads the draw file named by the DrawInfoFilePath setting and returns text of the
            // form "FH value,draw number,draw date" for the draw that covers today. When no draw
            // covers today, it returns only the FH value. A missing file gives an empty string,
            // and a parsing error is logged and returns whatever had been built so far.
            string returnValue = string.Empty;

            string funcName = MethodBase.GetCurrentMethod().Name;
            StringBuilder funcParam = new StringBuilder();
            funcParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(funcName, funcParam.ToString());

            string drawfilePath = Convert.ToString(ConfigurationManager.AppSettings[configTagDrawInfoFilePath]);
            Dictionary<string, string> mDictionary = new Dictionary<string, string>();
            try
            {
                if (File.Exists(drawfilePath))
                {
                    string line = string.Empty;
                    string currentDate = DateTime.Now.ToString("yyyy/MM/dd");

                    StreamReader file = new StreamReader(drawfilePath);
                    while ((line = file.ReadLine()) != null)
                    {
                        // The first two characters select the record type, case-insensitively; a
                        // line shorter than two characters throws, which stops reading and is
                        // logged. For an FH line the last four characters of the trimmed line are
                        // kept, and a later FH line replaces an earlier one.
                        if (line.Substring(0, 2).ToUpper().Equals(drawFileTagFH))
                        {
                            line = line.Trim();
                            int lineLen = line.Length;
                            returnValue = line.Substring(lineLen - 4, 4);
                        }
                        else if (line.Substring(0, 2).ToUpper().Equals(drawFileTagDR))
                        {
                            // Characters 14 to 21 of a DR line hold its date in yyyyMMdd order,
                            // going by how it is split below. Only the first DR line for each date
                            // is kept.
                            string date = line.Substring(14, 8);
                            if (!mDictionary.ContainsKey(date))
                            {
                                mDictionary.Add(date, line.Trim());
                            }
                        }
                    }

                    // Walks consecutive pairs of draw dates in the dictionary's enumeration order
                    // and takes the first pair where today is after the earlier date and on or
                    // before the later one. So a sale on a draw day belongs to that day's draw,
                    // and a sale on the following day moves to the next one. A today before the
                    // first date or after the last matches nothing.
                    for (int i = 0; i < mDictionary.Count; i++)
                    {
                        KeyValuePair<string, string> pair = mDictionary.ElementAt(i);

                        string dt = pair.Key;
                        string dateString = dt.Substring(0, 4) + dateSeperatorSlash + dt.Substring(4, 2)
                        + dateSeperatorSlash + dt.Substring(6, 2);

                        if (i + 1 < mDictionary.Count)
                        {
                            KeyValuePair<string, string> nextPair = mDictionary.ElementAt(i + 1);

                            string dtnext = nextPair.Key;
                            string dateString1 = dtnext.Substring(0, 4) + dateSeperatorSlash
                                + dtnext.Substring(4, 2) + dateSeperatorSlash + dtnext.Substring(6, 2);

                            // Both sides are built as yyyy/MM/dd strings and parsed with
                            // Convert.ToDateTime in the current culture before comparing.
                            if (Convert.ToDateTime(currentDate) > Convert.ToDateTime(dateString)
                                && Convert.ToDateTime(currentDate) <= Convert.ToDateTime(dateString1))
                            {
                                // Append draw number and draw date, separated by commas
                                returnValue = returnValue + dateSeperatorComma + nextPair.Value.Substring(2,3) + dateSeperatorComma + nextPair.Value.Substring(5,9);
                                // Taken from the later date's DR line, characters 2 to 4 give the
                                // draw number and characters 5 to 13 give the draw date.
                                break;
                            }
                        }
                    }
                    file.Close();
                }
                else
                {
                    return returnValue;
                }

                GenericHandler.CreateFunctionEndTrace(funcName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return returnValue;
        }

        /// <summary>
        /// This method returns the draw info to be updated in loto and the printing functionalities.
        /// </summary>
        /// <returns></returns>
        private static string GetDrawInfo()
        {
            // Builds the draw text that is saved with a lotto row and returned in the response:
            // processor code, the upper-cased ParadigmStaticValue.IVUDraw, the draw number, a
            // space, and then the draw date. An exception is logged and yields an empty string.
            string funcName = MethodBase.GetCurrentMethod().Name;
            StringBuilder funcParam = new StringBuilder();
            funcParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(funcName, funcParam.ToString());
            string returnvalDrawInfo = string.Empty;

            try
            {
                string drawDetails = GetDrawNumber();

                // Get the processorcode from config file
                string processorcode;

                if (!string.IsNullOrEmpty(drawDetails))
                {
                    // Element 0 is the FH value and is not used; elements 1 and 2 are the draw
                    // number and date. When the file had an FH line but no draw covered today,
                    // only one element exists, so the configured processor code is combined with
                    // the default draw number and date.
                    string[] drawDetailsupdated = drawDetails.Split(',');

                    processorcode = Convert.ToString(ConfigurationManager.AppSettings[configTagIVUProcessorCode]);

                    // An empty or missing IVUProcessorCode setting falls back to the default code.
                    if (string.IsNullOrEmpty(processorcode)) processorcode = ParadigmStaticValue.DefaultProcessorCode;

                    string drawNumber = (drawDetailsupdated.Length > 1 && !string.IsNullOrEmpty(Convert.ToString(drawDetailsupdated[1]))) ? Convert.ToString(drawDetailsupdated[1]) :
                                        ParadigmStaticValue.DefaultDrawNumber;

                    string drawDate = (drawDetailsupdated.Length > 2 && !string.IsNullOrEmpty(Convert.ToString(drawDetailsupdated[2]))) ? Convert.ToString(drawDetailsupdated[2]) :
                                      ParadigmStaticValue.DefaultDrawDate;

                    returnvalDrawInfo = processorcode + ParadigmStaticValue.IVUDraw.ToUpper() + drawNumber + " " + drawDate;
                }
                else
                {
                    // Empty draw details, from a missing file or from no FH line and no match, use
                    // defaults for all three parts and ignore the configured processor code.
                    returnvalDrawInfo = ParadigmStaticValue.DefaultProcessorCode + ParadigmStaticValue.IVUDraw.ToUpper() + ParadigmStaticValue.DefaultDrawNumber + " " + ParadigmStaticValue.DefaultDrawDate;
                }
                GenericHandler.CreateFunctionEndTrace(funcName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return returnvalDrawInfo;
        }

        /// <summary>
        /// This method checks for valid type of transaction in order to generate lotto number.
        /// </summary>
        /// <param name="objTransResp"></param>
        /// <returns></returns>
        private static bool IsLottoGenerated(TransactionResponseModel objTransResp)
        {
            // Returns true only when three things hold: the trimmed, upper-cased response code is
            // 00, 10 or 76; the IsLottoGenerated setting parses as true; and the transaction type,
            // compared by name without regard to case, is one of six sale-like MessageType values.
            // A missing setting parses as false, and a non-boolean value throws, is logged, and
            // gives false.
            string funcName = MethodBase.GetCurrentMethod().Name;
            StringBuilder funcParam = new StringBuilder();
            funcParam.Append("objTransResp : ");
            funcParam.Append(objTransResp);
            funcParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(funcName, funcParam.ToString());

            bool isValidLotto = false;

            string typeOfTransaction = Convert.ToString(objTransResp.TransactionType);
            string responseCode = Convert.ToString(objTransResp.ResponseCode);
            try
            {
                string strResponseCode = responseCode.Trim().ToUpper();
                List<string> approvedList = new List<string>() { "00", "10", "76" };

                if (approvedList.Contains(strResponseCode))
                {
                    bool isLottoGenerated = Convert.ToBoolean(ConfigurationManager.AppSettings[configTagIsLottoGenerated]);

                    if (!string.IsNullOrEmpty(Convert.ToString(isLottoGenerated)) & isLottoGenerated)
                    {
                        string type = Convert.ToString(typeOfTransaction).Trim().ToLower();

                        if (MessageType.CreditSale.ToString().ToLower().Equals(type) || MessageType.CreditCashback.ToString().ToLower().Equals(type)
                            || MessageType.DebitSale.ToString().ToLower().Equals(type) || MessageType.DebitCashBack.ToString().ToLower().Equals(type)
                            || MessageType.ReferralSale.ToString().ToLower().Equals(type) || MessageType.Cash.ToString().ToLower().Equals(type))
                            isValidLotto = true;
                    }
                }
                GenericHandler.CreateFunctionEndTrace(funcName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return isValidLotto;
        }


        /// <summary>
        /// Updates the UnadjustedServerDetail row of the original transaction authTid with the new
        /// transaction ID and a status code. For codes 2 and 3 a missing row is left alone; for any
        /// other code it is created with an empty server ID and the given user. Convert.ToInt32
        /// throws for an authTid above int.MaxValue, and the caller's catch logs it.
        /// </summary>
        private void SetTxnStatus(EMVRestParadigmDataContext db, long authTid, int userId, long txnId, int txnFor)
        {
            if (txnFor == 2 || txnFor == 3)
            {
                var transMapping = db.UnadjustedServerDetail.FirstOrDefault(x => x.TransactionId == authTid);
                if (transMapping != null)
                {
                    transMapping.MasterTxnId = txnId;
                    transMapping.TxnStatus = txnFor;
                    db.SaveChanges();
                }
            }
            else
            {
                var transMapping = db.UnadjustedServerDetail.FirstOrDefault(x => x.TransactionId == authTid);
                if (transMapping != null)
                {
                    transMapping.MasterTxnId = txnId;
                    transMapping.TxnStatus = txnFor;
                    db.SaveChanges();
                }
                else
                {
                    UnadjustedServerDetail transId = new UnadjustedServerDetail();
                    transId.TransactionId = Convert.ToInt32(authTid);
                    transId.ServerId = string.Empty;
                    transId.CreatedDate = DateTime.Now;

                    transId.MasterTxnId = txnId;
                    transId.TxnStatus = txnFor;
                    transId.UserId = userId;

                    db.UnadjustedServerDetail.Add(transId);
                    db.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Writes every row of dataTable into IVULoto with SqlBulkCopy inside one SQL transaction,
        /// using the RestaurantPDContext connection string and a table lock for the copy. The table
        /// must have IVUNumber and IsAccessed columns, which are mapped by name. A failure during
        /// the copy rolls the batch back so no partial rows remain, and the exception is rethrown
        /// to the caller.
        /// </summary>
        public void InsertIVULoto(DataTable dataTable)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["RestaurantPDContext"].ConnectionString;
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                SqlTransaction transaction = null;
                connection.Open();
                try
                {
                    transaction = connection.BeginTransaction();
                    using (SqlBulkCopy sqlbulkcopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.TableLock, transaction))
                    {
                        sqlbulkcopy.DestinationTableName = "IVULoto";
                        sqlbulkcopy.ColumnMappings.Add("IVUNumber", "IVUNumber");
                        sqlbulkcopy.ColumnMappings.Add("IsAccessed", "IsAccessed");
                        sqlbulkcopy.WriteToServer(dataTable);
                    }
                    transaction.Commit();
                }
                catch (Exception)
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }
    }
}
