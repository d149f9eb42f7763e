/*
 * Keeps a pool of pre-generated lotto numbers in the IVULoto table and hands them out to
 * qualifying transactions while saving each transaction. UpdateTransactionNAssignLotto is the
 * entry point. IsLottoGenerated decides whether the response qualifies. If so, an unaccessed pool
 * row is claimed and stamped with draw text from GetDrawInfo, or GetLotoNumber makes a number when
 * the pool is empty, and a background GenerateLottoNumbers run adds 1000 rows once 100 or fewer
 * remain. Numbers are two five-character base-34 blocks joined by a hyphen, drawn by rejection
 * sampling from a shared cryptographic generator. Draw text comes from a configured file whose FH
 * and DR lines GetDrawNumber scans for the draw window containing today. All methods but
 * GetSecureRandomNumber trace their start and end, and on error they flush the shared trace log,
 * log the exception and rethrow.
 */
using CAPKeyDownload.Entities;
using log4net.Core;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// Holds no instance state; the public instance methods and the static helpers share only the
    /// constants below and the static generator.
    /// </summary>
    public class GenerateLotoUpdateTransaction
    {
        #region Local Constants
        /// <summary>
        /// Inserted at index 5 of the ten-character number, so every stored number has the form
        /// XXXXX-XXXXX.
        /// </summary>
        private const string strLottoSeperator = "-";
        private const string strBase34CharacterSet = "0123456789ABCDEFGHJKLMNPQRSTUVWXYZ";
        /// <summary>
        /// Line prefixes in the draw file, matched against the upper-cased first two characters of
        /// each line: an FH line supplies four characters kept as the head of the result, and each
        /// DR line describes one draw.
        /// </summary>
        private const string drawFileTagFH = "FH";
        private const string drawFileTagDR = "DR";
        /// <summary>
        /// Used to rebuild an 8-character yyyyMMdd key as yyyy/MM/dd before it is parsed as a date;
        /// the comma joins the fields that GetDrawInfo later splits.
        /// </summary>
        private const string dateSeperatorSlash = "/";
        private const string dateSeperatorComma = ",";
        /// <summary>
        /// AppSettings keys: the path of the draw file, the processor code placed at the start of
        /// the draw text, and the switch that enables lotto assignment.
        /// </summary>
        private const string configTagDrawInfoFilePath = "DrawInfoFilePath";
        private const string configTagIVUProcessorCode = "IVUProcessorCode";
        private const string configTagIsLottoGenerated = "IsLottoGenerated";
        #endregion

        /// <summary>
        /// One cryptographic generator shared by all calls, including those made on the background
        /// refill task started by UpdateTransactionNAssignLotto.
        /// </summary>
        private static readonly RandomNumberGenerator secureGenerator = RandomNumberGenerator.Create();

        #region Methods

        /// <summary>
        /// Refills the pool with 1000 new rows; UpdateTransactionNAssignLotto starts it on a
        /// long-running task when 100 or fewer unaccessed rows remain and does not wait for it.
        /// </summary>
        public void GenerateLottoNumbers()
        {
            try
            {
                string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                StringBuilder functionLog = new StringBuilder();
                functionLog.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace(methodName, functionLog.ToString());

                string lottoNumber = string.Empty;

                using (CAPKeyParadigmDataContext dbContext = new CAPKeyParadigmDataContext())
                {
                    List<IVULoto> ivuLottoList = new List<IVULoto>();
                    // Each pass builds one number from two five-character halves.
                    for (int cntr = 0; cntr < 1000; cntr++)
                    {
                        // Number is generated in Base34
                        //Generates 10 character Random Number
                        for (int i = 0; i < 2; i++)
                        {
                            // The upper bound is exclusive, so values run from 0 to 45435422, all
                            // below 34^5 = 45435424 and therefore at most five base-34 digits
                            // long.
                            int intValue = GetSecureRandomNumber(0, 45435423);
                            string randomVal = ConvertToBase(intValue, 34);
                            // 1336335 is 34^4 - 1, the largest value with four or fewer digits;
                            // such values are left-padded to five so both halves are always five
                            // characters. Example: 35 converts to "11" and gets three pad
                            // characters in front; 1336336 converts to "10000" and needs no
                            // padding.
                            if (intValue <= 1336335)
                            {
                                randomVal = randomVal.PadLeft(5, ParadigmStaticValue.Zero);
                            }
                            lottoNumber += randomVal;
                        }
                        IVULoto ivuLoto = new IVULoto();
                        // Ten characters become eleven, for example ABCDE12345 becomes
                        // ABCDE-12345.
                        ivuLoto.IVUNumber = lottoNumber.Insert(5, strLottoSeperator);
                        ivuLottoList.Add(ivuLoto);
                        // Reset so the next pass does not append to this number.
                        lottoNumber = string.Empty;
                    }
                    // All 1000 rows are written in one SaveChanges call, which Entity Framework
                    // runs in a single transaction, so a failure stores none of them.
                    dbContext.IVULoto.AddRange(ivuLottoList);
                    dbContext.SaveChanges();
                    GenericHandler.CreateFunctionEndTrace(methodName);
                }

            }
            catch (Exception exception)
            {
                // Flushes the shared trace log before logging so the trace of the failed call does
                // not carry over into the next one, then rethrows with the original stack.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(exception);
                ErrorLogging.LogError(exception.InnerException);
                throw;
            }
        }

        /// <summary>
        /// Creates one number exactly as GenerateLottoNumbers does, saves it as a new IVULoto row
        /// through its own data context, and returns the hyphenated text;
        /// UpdateTransactionNAssignLotto calls it only when no unaccessed row is found.
        /// </summary>
        private static string GetLotoNumber()
        {
            try
            {
                string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                StringBuilder functionLog = new StringBuilder();
                functionLog.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace(methodName, functionLog.ToString());
                string lottoNumber = string.Empty;
                string generatedLotoNumber = string.Empty;

                using (CAPKeyParadigmDataContext dbContext = new CAPKeyParadigmDataContext())
                {
                    List<IVULoto> ivuLottoList = new List<IVULoto>();
                    // Number is generated in Base34
                    //Generates 10 character Random Number
                    for (int i = 0; i < 2; i++)
                    {
                        int intValue = GetSecureRandomNumber(0, 45435423);
                        string randomVal = ConvertToBase(intValue, 34);
                        if (intValue <= 1336335)
                        {
                            randomVal = randomVal.PadLeft(5, ParadigmStaticValue.Zero);
                        }
                        lottoNumber += randomVal;
                    }
                    // The returned value and the saved row's IVUNumber are the same string.
                    generatedLotoNumber = lottoNumber.Insert(5, strLottoSeperator);
                    IVULoto ivuLoto = new IVULoto();
                    ivuLoto.IVUNumber = generatedLotoNumber;
                    ivuLottoList.Add(ivuLoto);
                    dbContext.IVULoto.AddRange(ivuLottoList);
                    dbContext.SaveChanges();
                    GenericHandler.CreateFunctionEndTrace(methodName);
                }
                return generatedLotoNumber;
            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(exception);
                ErrorLogging.LogError(exception.InnerException);
                throw;
            }
        }

        /// <summary>
        /// Returns a uniformly distributed random number from minValue (inclusive) to maxValue (exclusive)
        /// </summary>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <returns></returns>
        private static int GetSecureRandomNumber(int minValue, int maxValue)
        {
            // Requires maxValue greater than minValue: a range of zero makes the modulo below
            // divide by zero. For the call (0, 45435423) the range is 45435423.
            uint range = (uint)(maxValue - minValue);
            // limit is the largest multiple of range that does not exceed uint.MaxValue, so values
            // below it map onto each result equally often. With range 45435423, uint.MaxValue %
            // range is 24037533, so limit is 4270929762 and about 0.56% of draws are rejected.
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            byte[] buffer = new byte[4];
            uint value;
            do
            {
                // Four fresh bytes are read as one unsigned 32-bit value, and the loop repeats
                // until the value lands below limit.
                secureGenerator.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            // value % range is now uniform over 0 to range - 1, then shifted by minValue.
            return (int)(minValue + value % range);
        }

        /// <summary>
        /// Converts decimal number into base 34 number
        /// </summary>
        /// <param name="num"></param>
        /// <param name="nbase"></param>
        /// <returns></returns>
        private static string ConvertToBase(int num, int nbase)
        {
            // Writes num in the given base by repeated division, prepending the symbol for each
            // remainder. Example for 1156 in base 34: remainder 0 gives "0" and num becomes 34;
            // remainder 0 gives "00" and num becomes 1; the final digit gives "100". Zero skips
            // the loop and returns "0".
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionLog = new StringBuilder();
            functionLog.Append("num : ");
            functionLog.Append(num);
            functionLog.Append(Environment.NewLine);
            functionLog.Append("nbase : ");
            functionLog.Append(nbase);
            functionLog.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, functionLog.ToString());
            string result = string.Empty;
            try
            {
                // Bases outside 2 to 34 return an empty string rather than throwing.
                string base34CharacterSet = strBase34CharacterSet;

                // check if the base is valid
                if (nbase < 2 || nbase > base34CharacterSet.Length)
                    return string.Empty;

                // in r we have the offset of the char that was converted to the new base
                while (num >= nbase)
                {
                    int r = num % nbase;

                    result = base34CharacterSet[r].ToString() + result;

                    // the next number to convert is the result
                    num /= nbase;
                }
                // the last number to convert is converted directly
                result = base34CharacterSet[num].ToString() + result;
                GenericHandler.CreateFunctionEndTrace(methodName);
            }

            catch (Exception exception)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(exception);
                ErrorLogging.LogError(exception.InnerException);
                throw;
            }
            return result;
        }

        /// <summary>
        /// It assigns lottonumber to transaction request object for respective transaction.
        /// </summary>
        /// <param name="objResponse"></param>
        /// <returns>objResponse</returns>
        public TransactionResponseModel UpdateTransactionNAssignLotto(TransactionResponseModel objResponse)
        {
            // Claims a lotto number when the response qualifies, records the transaction in
            // TransactionInfo, moves the user's trace counters forward, and returns the same
            // objResponse with IVULottoNumber, IVUDrawInfo and TransactionID filled in or cleared.
            try
            {
                string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                StringBuilder functionLog = new StringBuilder();
                functionLog.Append("objResponse : ");
                functionLog.Append(objResponse);
                functionLog.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace(methodName, functionLog.ToString());
                using (CAPKeyParadigmDataContext dbContext = new CAPKeyParadigmDataContext())
                {
                    int ivuLottoId = 0;
                    // An incoming IVULottoNumber is read as a row ID, not as the hyphenated
                    // number. Text that is not an integer makes Convert.ToInt32 throw a
                    // FormatException, which the catch logs and rethrows.
                    ivuLottoId = string.IsNullOrEmpty(objResponse.IVULottoNumber) ? 0 : Convert.ToInt32(objResponse.IVULottoNumber);
                    IVULoto ivuLotoNumber = new IVULoto();
                    // AllowLotoGeneration is checked first, so IsLottoGenerated and its
                    // configuration read run only when the caller allows generation.
                    if (objResponse.AllowLotoGeneration && IsLottoGenerated(objResponse))
                    {
                        // Takes whichever unaccessed row the query returns first; marking it
                        // accessed and saving removes it from the pool for later calls.
                        ivuLotoNumber = dbContext.IVULoto.Where(x => x.IsAccessed == false).FirstOrDefault();
                        if (ivuLotoNumber != null)
                        {
                            ivuLottoId = ivuLotoNumber.ID;
                            objResponse.IVULottoNumber = ivuLotoNumber.IVUNumber;
                            // The draw text is computed once per claim and stored both on the
                            // response and on the claimed row.
                            objResponse.IVUDrawInfo = GetDrawInfo();
                            ivuLotoNumber.IsAccessed = true;
                            ivuLotoNumber.IVUDrawInfo = objResponse.IVUDrawInfo;
                            dbContext.SaveChanges();
                        }
                        else
                        {
                            // Pool is empty: GetLotoNumber saves a number through its own context,
                            // a row with that same number is added here, and the first unaccessed
                            // row is then queried and claimed as in the branch above.
                            ivuLotoNumber = new IVULoto();
                            ivuLotoNumber.IVUNumber = GetLotoNumber();
                            dbContext.IVULoto.Add(ivuLotoNumber);
                            dbContext.SaveChanges();
                            ivuLotoNumber = dbContext.IVULoto.Where(x => x.IsAccessed == false).FirstOrDefault();
                            ivuLottoId = ivuLotoNumber.ID;
                            objResponse.IVULottoNumber = ivuLotoNumber.IVUNumber;
                            objResponse.IVUDrawInfo = GetDrawInfo();
                            ivuLotoNumber.IsAccessed = true;
                            ivuLotoNumber.IVUDrawInfo = objResponse.IVUDrawInfo;
                            dbContext.SaveChanges();
                        }

                        // Refill threshold: when 100 or fewer unaccessed rows remain, 1000 more
                        // are generated on a long-running task. The task is not awaited, so this
                        // method returns without waiting, and any exception from the refill stays
                        // on the task.
                        if (dbContext.IVULoto.Where(x => x.IsAccessed == false).Count() <= 100)
                        {
                            Task generateLottonumberTask = Task.Factory.StartNew(() => GenerateLottoNumbers(), TaskCreationOptions.LongRunning);
                        }
                    }
                    // Copies the response fields into a new transaction row. SystemTrace must
                    // convert to an int, and the type and mode fields are stored as strings. Local
                    // and UTC times are stamped here rather than taken from the response.
                    TransactionInfo transactionInfo = new TransactionInfo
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
                        StateTaxPercent = objResponse.StateTaxPercent,
                        MunicipalTaxPercent = objResponse.MuncipalTaxPercent,
                        NonTaxableTransAmount = objResponse.NonTaxableAmount,
                        ServiceTax = objResponse.ServiceTaxAmount,
                        ServiceTaxPercent = objResponse.ServiceTaxPercent,
                        DeviceModel = objResponse.DeviceModel,
                        DeviceSerialNo = objResponse.DeviceSerialNo
                    };
                    // ivuLottoId stays 0 when no ID came in and no row was claimed; in that case
                    // no lotto row is linked and the response carries empty lotto fields.
                    if (ivuLottoId > 0)
                    {
                        transactionInfo.IVULotoID = ivuLottoId;
                    }
                    else
                    {
                        objResponse.IVULottoNumber = string.Empty;
                        objResponse.IVUDrawInfo = string.Empty;
                    }

                    // The row is added but not yet saved; the single SaveChanges below writes it
                    // together with any user changes.
                    dbContext.TransactionInfo.Add(transactionInfo);

                    //Getting  the record from the User Table.
                    if (!objResponse.TransactionType.ToLower().Equals(MessageType.CreditReversalRequest.ToString().ToLower()) && !objResponse.TransactionType.ToLower().Equals(MessageType.DebitReversalRequest.ToString().ToLower()) && !objResponse.TransactionType.ToLower().Equals(MessageType.CashReversalRequest.ToString().ToLower()))
                    {
                        // Runs for every type other than the three reversal types, compared
                        // case-insensitively with the MessageType names. The user's SystemTrace
                        // and RetrievalRefNo only move forward: they are replaced only when the
                        // stored trace is lower than the response's.
                        var user = dbContext.User.Where(p => p.UserId == objResponse.UserID);
                        if (user != null)
                        {
                            var userInfo = user.FirstOrDefault();
                            if (userInfo != null && userInfo.SystemTrace < objResponse.SystemTrace)
                            {
                                userInfo.SystemTrace = Convert.ToInt32(objResponse.SystemTrace);
                                userInfo.RetrievalRefNo = Convert.ToInt32(objResponse.RetrievalRefNo);
                            }
                        }
                    }
                    //For Success Void Request
                    if (objResponse.TransactionType.ToLower().Equals(MessageType.CreditRefundRequest.ToString().ToLower()) || objResponse.TransactionType.ToLower().Equals(MessageType.CashRefundRequest.ToString().ToLower()))
                    {
                        // Credit and cash refund types also pass the non-reversal check above;
                        // this block applies the same forward-only rule to them.
                        var user = dbContext.User.Where(p => p.UserId == objResponse.UserID);
                        if (user != null)
                        {
                            var userInfo = user.FirstOrDefault();
                            if (userInfo != null && userInfo.SystemTrace < objResponse.SystemTrace)
                            {
                                userInfo.SystemTrace = Convert.ToInt32(objResponse.SystemTrace);
                                userInfo.RetrievalRefNo = Convert.ToInt32(objResponse.RetrievalRefNo);
                            }
                        }
                    }
                    // One save covers the transaction row and the user changes; TransactionID is
                    // read afterwards so that the saved row's key is returned to the caller.
                    dbContext.SaveChanges();
                    objResponse.TransactionID = transactionInfo.TransactionID;
                    GenericHandler.CreateFunctionEndTrace(methodName);
                }
            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(exception);
                ErrorLogging.LogError(exception.InnerException);
                throw;
            }
            return objResponse;
        }

        /// <summary>
        /// To read Draw Number and Draw Date from Text file and return the by concatenating with ","
        /// </summary>
        /// <returns></returns>
        private static string GetDrawNumber()
        {
            // Builds "FH part,draw number,draw date" from the draw file: the last four characters
            // of an FH line, then three and nine characters from the DR line of the draw window
            // that contains today. Returns an empty string when the file is missing, and only the
            // FH part, or nothing, when no window matches.
            string drawNumberDate = string.Empty;
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionLog = new StringBuilder();
            functionLog.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, functionLog.ToString());
            // If the key is missing, path is null, File.Exists returns false and the method
            // returns an empty string.
            string path = Convert.ToString(ConfigurationManager.AppSettings[configTagDrawInfoFilePath]);
            Dictionary<string, string> store = new Dictionary<string, string>();
            try
            {
                if (File.Exists(path))
                {
                    string lineOfText = string.Empty;
                    // Today is formatted as yyyy/MM/dd so that it parses the same way as the
                    // rebuilt DR keys below.
                    string dateToCheck = DateTime.Now.ToString("yyyy/MM/dd");
                    StreamReader textFile = new StreamReader(path);
                    while ((lineOfText = textFile.ReadLine()) != null)
                    {

                        // Every line needs at least two characters here, or Substring throws. If
                        // there are several FH lines, the last one wins.
                        if (lineOfText.Substring(0, 2).ToUpper().Equals(drawFileTagFH))
                        {
                            lineOfText = lineOfText.Trim();
                            int length = lineOfText.Length;
                            // The last four characters of the trimmed FH line become the first
                            // comma-separated field.
                            drawNumberDate = lineOfText.Substring(length - 4, 4);
                        }

                        else if (lineOfText.Substring(0, 2).ToUpper().Equals(drawFileTagDR))
                        {
                            // Characters 14 to 21 of a DR line form an 8-character yyyyMMdd key,
                            // and a DR line must therefore be at least 22 characters long. A later
                            // line with a date already seen is ignored, so the first line for each
                            // date is kept.
                            string key = lineOfText.Substring(14, 8);
                            if (!store.ContainsKey(key))
                            {
                                store.Add(key, lineOfText.Trim());
                            }
                        }
                    }
                    // Walks consecutive pairs of stored dates in the order they were added and
                    // stops at the first pair where d1 < today <= d2, taking the later entry's
                    // draw. A today on or before the first date, or after the last, matches
                    // nothing.
                    for (int i = 0; i < store.Count; i++)
                    {
                        var dr = store.ElementAt(i);
                        string val = dr.Key;
                        string d1 = val.Substring(0, 4) + dateSeperatorSlash + val.Substring(4, 2) + dateSeperatorSlash + val.Substring(6, 2);
                        if ((i + 1) < store.Count)
                        {
                            var dr2 = store.ElementAt(i + 1);
                            string val2 = dr2.Key;
                            string d2 = val2.Substring(0, 4) + dateSeperatorSlash + val2.Substring(4, 2) + dateSeperatorSlash + val2.Substring(6, 2);
                            if (Convert.ToDateTime(dateToCheck) > Convert.ToDateTime(d1) && Convert.ToDateTime(dateToCheck) <= Convert.ToDateTime(d2))
                            {
                                // Appends characters 2 to 4 and 5 to 13 of the trimmed DR line,
                                // which GetDrawInfo uses as the draw number and the draw date.
                                drawNumberDate = drawNumberDate + dateSeperatorComma + dr2.Value.Substring(2, 3) + dateSeperatorComma + dr2.Value.Substring(5, 9);
                                break;
                            }
                        }
                    }
                    textFile.Close();
                }
                else
                {
                    return drawNumberDate;
                }
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(exception);
                ErrorLogging.LogError(exception.InnerException);
                throw;
            }
            return drawNumberDate;
        }

        /// <summary>
        /// Builds the draw text stored with a claimed number: processor code, the upper-cased
        /// IVUDraw value, the draw number, a space and the draw date. The FH part in field 0 of
        /// GetDrawNumber's result is not used. A missing or empty field falls back to its
        /// ParadigmStaticValue default, and an empty result uses the defaults for every part.
        /// </summary>
        private static string GetDrawInfo()
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionLog = new StringBuilder();
            functionLog.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, functionLog.ToString());
            string strDrawInfo = string.Empty;
            try
            {
                string data = GetDrawNumber();
                if (!string.IsNullOrEmpty(data))
                {
                    string[] splitedDated = data.Split(',');
                    // Uses the configured processor code, or the default when the setting is
                    // absent or empty.
                    string IVUProcessorCode = Convert.ToString(ConfigurationManager.AppSettings[configTagIVUProcessorCode]);
                    if (string.IsNullOrEmpty(IVUProcessorCode))
                        IVUProcessorCode = ParadigmStaticValue.DefaultProcessorCode;
                    // Example: ",123,ABCDEFGHI" splits into three parts, giving drawNumber 123 and
                    // drawDate ABCDEFGHI; "ABCD" alone has one part, so both fall back to the
                    // defaults.
                    string drawNumber = splitedDated.Length > 1 && !string.IsNullOrEmpty(Convert.ToString(splitedDated[1])) ? Convert.ToString(splitedDated[1]) : ParadigmStaticValue.DefaultDrawNumber;
                    string drawDate = splitedDated.Length > 2 && !string.IsNullOrEmpty(Convert.ToString(splitedDated[2])) ? Convert.ToString(splitedDated[2]) : ParadigmStaticValue.DefaultDrawDate;
                    strDrawInfo = IVUProcessorCode + ParadigmStaticValue.IVUDraw.ToUpper() + drawNumber + " " + drawDate;
                }
                else
                {

                    strDrawInfo = ParadigmStaticValue.DefaultProcessorCode + ParadigmStaticValue.IVUDraw.ToUpper() + ParadigmStaticValue.DefaultDrawNumber + " " + ParadigmStaticValue.DefaultDrawDate;

                }
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(exception);
                ErrorLogging.LogError(exception.InnerException);
                throw;
            }
            return strDrawInfo;
        }

        /// <summary>
        /// To Check that Lotto Number should be generated by checking Transaction Response Code and IsLottoGenerated Configuration
        /// to ensure Lotto can be generated.
        /// </summary>
        /// <param name="objTransResp"></param>
        /// <returns></returns>
        private static bool IsLottoGenerated(Entities.TransactionResponseModel objTransResp)
        {
            // Returns true only when all three checks pass: the response code, trimmed and
            // upper-cased, is 00, 10 or 76; the IsLottoGenerated app setting is true; and the
            // transaction type, trimmed and lower-cased, matches one of six sale, cashback,
            // referral or cash message types.
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder functionLog = new StringBuilder();
            functionLog.Append("objTransResp : ");
            functionLog.Append(objTransResp);
            functionLog.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, functionLog.ToString());
            bool result = false;
            string transType = Convert.ToString(objTransResp.TransactionType);
            string respCode = Convert.ToString(objTransResp.ResponseCode);
            try
            {
                string RespCode = respCode.Trim().ToUpper();
                List<string> respCodeList = new List<string>()
                {
                    "00",
                    "10",
                    "76"
                };

                if (respCodeList.Contains(RespCode))
                {
                    // Convert.ToBoolean returns false when the setting is missing and throws a
                    // FormatException for text other than true or false, which the catch logs and
                    // rethrows.
                    bool isLottoGenerated = Convert.ToBoolean(ConfigurationManager.AppSettings[configTagIsLottoGenerated]);
                    if (!string.IsNullOrEmpty(Convert.ToString(isLottoGenerated)) && isLottoGenerated)
                    {
                        string strTransType = Convert.ToString(transType).Trim().ToLower();
                        if (MessageType.CreditSale.ToString().ToLower().Equals(strTransType) || MessageType.CreditCashback.ToString().ToLower().Equals(strTransType) || MessageType.DebitSale.ToString().ToLower().Equals(strTransType) || MessageType.DebitCashBack.ToString().ToLower().Equals(strTransType) || MessageType.ReferralSale.ToString().ToLower().Equals(strTransType) || MessageType.Cash.ToString().ToLower().Equals(strTransType))
                        {
                            result = true;
                        }
                    }
                }
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception exception)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(exception);
                ErrorLogging.LogError(exception.InnerException);
                throw;
            }
            return result;
        }
        #endregion Methods
    }

}
