/*
 * Hands out IVU lotto numbers for approved transactions from a pool of unused rows in the IVULoto
 * table. Each number is two random base-34 halves joined as "XXXXX-XXXXX", drawn from a
 * cryptographic generator, and either bulk-inserted ten thousand at a time or made singly when the
 * pool is empty. UpdateTransactionNAssignLotto drives the flow: IsLottoGenerated decides
 * eligibility, a pooled row is claimed or a new one made, GetDrawInfo adds draw text that
 * GetDrawNumber parses from a configured file, the user's system trace is raised, and one save
 * follows. At 100 or fewer unused rows a background task refills the pool.
 */
using CalvoVia.DataAccessLayer;
using CalvoVia.Model.TransactionEntities;
using CalvoVia.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace CalvoVia.BusinessLayer
{
    /// <summary>
    /// Holds no state apart from the shared random generator; each method opens its own database
    /// context or connection.
    /// </summary>
    public class GenerateLotoUpdateTransaction
    {
        private const string strHoursFormat = "hh";
        private const string strMinutesFormat = "mm";
        private const string strLottoSeperator = "-";
        private const string strBase34CharacterSet = "0123456789ABCDEFGHJKLMNPQRSTUVWXYZ";
        private const string drawFileTagFH = "FH";
        private const string drawFileTagDR = "DR";
        private const string dateSeperatorSlash = "/";
        private const string dateSeperatorComma = ",";
        private const string configTagDrawInfoFilePath = "DrawInfoFilePath";
        private const string configTagIVUProcessorCode = "IVUProcessorCode";
        private const string configTagIsLottoGenerated = "IsLottoGenerated";
        /// <summary>
        /// One generator shared by all instances; NextRandomNumber reads four bytes from it on each
        /// attempt.
        /// </summary>
        private static readonly RandomNumberGenerator randomNumberGenerator = RandomNumberGenerator.Create();

        /// <summary>
        /// Builds ten thousand new numbers in memory and bulk-inserts them as unclaimed rows. It
        /// runs on a background task started by UpdateTransactionNAssignLotto, so any failure,
        /// including one in the insert, is only logged and never reaches a caller.
        /// </summary>
        public void GenerateLottoNumbers()
        {
            try
            {
                string stackInfo = MethodBase.GetCurrentMethod().Name;
                StringBuilder strTrace = new StringBuilder();
                strTrace.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace(stackInfo, strTrace.ToString());
                string strLotoNumber = string.Empty;

                // These column names must match the bulk copy mappings in InsertIVULoto.
                DataTable dt = new DataTable();
                DataColumn dc = new DataColumn("IVUNumber", typeof(string));
                dt.Columns.Add(dc);
                DataColumn dc1 = new DataColumn("IsAccessed", typeof(bool));
                dt.Columns.Add(dc1);

                for (int j = 0; j < 10000; j++)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        // The upper bound is exclusive, so values run from 0 to 45435422, and each
                        // of them needs at most five base-34 digits.
                        int randomNumber = NextRandomNumber(0, 45435423);
                        string str = ConvertToBase(randomNumber, 34);

                        // Values up to 1336335 convert to four digits or fewer (1336335 itself is
                        // "ZZZZ"). Left-padding them with zeros keeps each half exactly five
                        // characters and the joined string ten characters long.
                        if (randomNumber <= 1336335)
                        {
                            str = str.PadLeft(5, SolbeLixStaticValue.Zero);
                        }
                        strLotoNumber += str;
                    }
                    DataRow dr = dt.NewRow();
                    // Index 5 falls between the two halves, which gives the form "XXXXX-XXXXX".
                    dr[0] = strLotoNumber.Insert(5, strLottoSeperator);
                    // New rows go into the bool column as false, meaning not yet claimed.
                    dr[1] = "False";
                    dt.Rows.Add(dr);
                    // Reset so the next row starts from an empty string instead of appending to
                    // this one.
                    strLotoNumber = string.Empty;
                }

                // One bulk insert covers the whole batch; an exception from it is caught below and
                // only logged.
                InsertIVULoto(dt);
                GenericHandler.CreateFunctionEndTrace(stackInfo);
            }
            catch (Exception e)
            {
                ErrorLogging.LogError(e);
            }
        }

        /// <summary>
        /// Copies every row of the table into IVULoto in one transaction that holds a table lock,
        /// mapping IVUNumber and IsAccessed by name. Either all rows commit, or the transaction is
        /// rolled back and the exception is rethrown to the caller.
        /// </summary>
        public void InsertIVULoto(DataTable dataTable)
        {
            using (SqlConnection sqlConnection = new SqlConnection(ConfigurationManager.ConnectionStrings["ParadigmRetailConnection"].ConnectionString))
            {
                SqlTransaction sqlTransaction = null;
                sqlConnection.Open();

                try
                {
                    sqlTransaction = sqlConnection.BeginTransaction();

                    // Passing the transaction ties the copy to it, so the rollback below also
                    // undoes a partly written batch. TableLock keeps other writers out of IVULoto
                    // while the copy runs.
                    using (SqlBulkCopy sqlBulkCopy = new SqlBulkCopy(sqlConnection, SqlBulkCopyOptions.TableLock, sqlTransaction))
                    {
                        sqlBulkCopy.DestinationTableName = "IVULoto";
                        sqlBulkCopy.ColumnMappings.Add("IVUNumber", "IVUNumber");
                        sqlBulkCopy.ColumnMappings.Add("IsAccessed", "IsAccessed");
                        sqlBulkCopy.WriteToServer(dataTable);
                    }
                    sqlTransaction.Commit();
                }
                catch (Exception)
                {
                    sqlTransaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Makes one number the same way as GenerateLottoNumbers and saves it straight to IVULoto
        /// through its own context, leaving IsAccessed at the entity's default. It is used when the
        /// pool has no unclaimed row. If SaveChanges fails, the error is logged and the number
        /// already formed is still returned; a failure before that point returns an empty string.
        /// </summary>
        private static string GetLotoNumber()
        {
            string strLotoNumber = string.Empty;
            try
            {
                string stackInfo = MethodBase.GetCurrentMethod().Name;
                StringBuilder strTrace = new StringBuilder();
                strTrace.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace(stackInfo, strTrace.ToString());
                string strBase34 = string.Empty;
                using (VelroTro_Retail_Latest_PRODEntitiesTortaNor objTortaNorDB = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
                {
                    List<IVULoto> lstLoto = new List<IVULoto>();
                    for (int i = 0; i < 2; i++)
                    {
                        int randomNumber = NextRandomNumber(0, 45435423);
                        string str = ConvertToBase(randomNumber, 34);

                        if (randomNumber <= 1336335)
                        {
                            str = str.PadLeft(5, SolbeLixStaticValue.Zero);
                        }
                        strBase34 += str;
                    }

                    // Same "XXXXX-XXXXX" layout as the batch rows.
                    strLotoNumber = strBase34.Insert(5, strLottoSeperator);
                    var objLotoNumber = new IVULoto();
                    objLotoNumber.IVUNumber = strLotoNumber;
                    lstLoto.Add(objLotoNumber);
                    objTortaNorDB.IVULoto.AddRange(lstLoto);
                    objTortaNorDB.SaveChanges();
                    GenericHandler.CreateFunctionEndTrace(stackInfo);
                }
            }
            catch (Exception e)
            {
                ErrorLogging.LogError(e);
            }
            return strLotoNumber;
        }

        /// <summary>
        /// Returns a uniform value in [minValue, maxValue) by rejection sampling, which needs
        /// maxValue to be above minValue. limit is the largest multiple of range that fits in a
        /// uint; draws at or above it are discarded so that value % range favours no remainder.
        /// Example: range 45435423 fits 94 times, so limit is 4270929762 and about 0.56% of draws
        /// are retried.
        /// </summary>
        private static int NextRandomNumber(int minValue, int maxValue)
        {
            uint range = (uint)(maxValue - minValue);
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            byte[] buffer = new byte[4];
            uint value;
            do
            {
                randomNumberGenerator.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(minValue + (value % range));
        }

        /// <summary>
        /// Writes num in base nbase with the base-34 symbol set, most significant digit first and
        /// without padding. Example: for 100 in base 34, 100 % 34 = 32 gives 'Y', then 100 / 34 = 2
        /// gives '2', so the result is "2Y". A base outside 2 to 34 returns an empty string. A
        /// negative num throws inside the method, is logged, and also yields an empty string.
        /// </summary>
        private static string ConvertToBase(int num, int nbase)
        {
            var stackInfo = MethodBase.GetCurrentMethod().Name;
            StringBuilder strTrace = new StringBuilder();
            strTrace.Append("num : ");
            strTrace.Append(num);
            strTrace.Append(Environment.NewLine);
            strTrace.Append("nbase : ");
            strTrace.Append(nbase);
            strTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(stackInfo, strTrace.ToString());
            string result = string.Empty;
            try
            {
                // check if we can convert to another base  
                string baseChars = strBase34CharacterSet;
                if (nbase < 2 || nbase > baseChars.Length) return string.Empty;
                // Each pass takes off the lowest digit and prepends it. The loop stops when one
                // digit remains, and that digit is added after the loop, so zero still yields "0".
                while (num >= nbase)
                {
                    int mod = num % nbase;
                    result = baseChars[mod] + result;
                    num /= nbase;
                }
                result = baseChars[num] + result;
                GenericHandler.CreateFunctionEndTrace(stackInfo);
            }
            catch (Exception e)
            {
                ErrorLogging.LogError(e);
            }
            return result;
        }

        /// <summary>
        /// Assigns a lotto number and draw info to an eligible transaction, then raises the user's
        /// stored system trace and saves. Errors after the host lookup are caught and logged rather
        /// than thrown, so the caller gets the response back with whatever fields were set before
        /// the failure.
        /// </summary>
        public TransactionResponseModel UpdateTransactionNAssignLotto(TransactionResponseModel objResponse)
        {
            IPHostEntry host;
            string localIP = "?";
            host = Dns.GetHostEntry(Dns.GetHostName());
            localIP = host.AddressList[0].ToString();
            // A missing chip type defaults to "Keyed" before any other step runs.
            if (string.IsNullOrEmpty(objResponse.ChipType))
                objResponse.ChipType = "Keyed";

            // Collects progress and DbUpdateException text. It is written to the trace log only in
            // some catch blocks and is cleared in finally.
            StringBuilder strIVULottoUpdateSQLStatement = new StringBuilder();
            try
            {
                string stackInfo = MethodBase.GetCurrentMethod().Name;
                StringBuilder strTrace = new StringBuilder();
                strTrace.Append("objResponse : ");
                strTrace.Append(objResponse);
                strTrace.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace(stackInfo, strTrace.ToString());
                using (VelroTro_Retail_Latest_PRODEntitiesTortaNor objTortaNorDB = new VelroTro_Retail_Latest_PRODEntitiesTortaNor())
                {
                    // Allows 180 seconds for each command run through this context.
                    objTortaNorDB.Database.CommandTimeout = 180;
                    int iVULotoId = 0;
                    // Starts from the number already on the response, which must then be numeric.
                    // A value such as "ABCDE-12345" makes Convert.ToInt32 throw, and the outer
                    // catch returns the response with only the chip type changed.
                    iVULotoId = string.IsNullOrEmpty(objResponse.IVULottoNumber) ? 0 : Convert.ToInt32(objResponse.IVULottoNumber);
                    IVULoto objIVULoto = new IVULoto();

                    // Lotto work happens only when the caller allows it and IsLottoGenerated
                    // accepts the response code, the config flag and the transaction type.
                    if (objResponse.AllowLotoGeneration)
                    {
                        if (IsLottoGenerated(objResponse))
                        {
                            // Looks for any unclaimed pooled row; whether one exists decides
                            // between claiming a row and creating a number.
                            objIVULoto = objTortaNorDB.IVULoto.Where(x => x.IsAccessed == false).FirstOrDefault();

                            if (objIVULoto != null && objIVULoto.ID > 0)
                            {
                                object objLock = new object();

                                try
                                {
                                    lock (objLock)
                                    {
                                        // Reads the first unclaimed row again and claims it by
                                        // setting IsAccessed and storing the draw info. The change
                                        // reaches the database only at the SaveChanges below.
                                        objIVULoto = objTortaNorDB.IVULoto.Where(x => x.IsAccessed == false).FirstOrDefault();
                                        iVULotoId = objIVULoto.ID;
                                        objResponse.IVULottoNumber = objIVULoto.IVUNumber;
                                        objResponse.IVUDrawInfo = GetDrawInfo();
                                        objIVULoto.IsAccessed = true;
                                        objIVULoto.IVUDrawInfo = objResponse.IVUDrawInfo;
                                        strIVULottoUpdateSQLStatement.AppendFormat("Updating IVU Lotto table IVUNumber " + objResponse.IVULottoNumber + " UserId " + objResponse.UserID + " Auth Code " + objResponse.AuthCode + " Date Time " + Convert.ToString(objResponse.Date + objResponse.Time));

                                        try
                                        {
                                            objTortaNorDB.SaveChanges();
                                        }
                                        catch (DbUpdateException dbUpdateEx)
                                        {
                                            // The failure text goes into the buffer only, and
                                            // execution continues with the number already copied
                                            // onto the response.
                                            strIVULottoUpdateSQLStatement.AppendFormat("A DbUpdateException1 was caught while updating IVUNumber. ");

                                            foreach (var result in dbUpdateEx.Entries)
                                            {
                                                strIVULottoUpdateSQLStatement.AppendFormat("Type: {0} was part of the problem. ", result.Entity.GetType().Name);
                                            }
                                        }
                                    }
                                }
                                catch (Exception exception)
                                {
                                    ErrorLogging.LogError(exception);
                                }
                            }
                            else
                            {
                                try
                                {
                                    // The pool is empty: GetLotoNumber makes a number and saves it
                                    // through its own context, and the same number is added here
                                    // again as a claimed row with draw info.
                                    objIVULoto = new IVULoto();
                                    objIVULoto.IVUNumber = GetLotoNumber();
                                    objIVULoto.IsAccessed = true;
                                    objResponse.IVULottoNumber = objIVULoto.IVUNumber;
                                    objResponse.IVUDrawInfo = GetDrawInfo();
                                    objIVULoto.IVUDrawInfo = objResponse.IVUDrawInfo;
                                    objTortaNorDB.IVULoto.Add(objIVULoto);
                                    strIVULottoUpdateSQLStatement.AppendFormat("Inserting IVUNumber in IVU Lotto table " + objResponse.IVULottoNumber + " UserId " + objResponse.UserID + "Auth Code " + objResponse.AuthCode + " Date Time " + Convert.ToString(objResponse.Date + objResponse.Time));
                                    try
                                    {
                                        objTortaNorDB.SaveChanges();
                                    }
                                    catch (DbUpdateException dbUpdateEx)
                                    {
                                        strIVULottoUpdateSQLStatement.AppendFormat("A DbUpdateException2 was caught while inserting IVUNumber. ");

                                        foreach (var result in dbUpdateEx.Entries)
                                        {
                                            strIVULottoUpdateSQLStatement.AppendFormat("Type: {0} was part of the problem. ", result.Entity.GetType().Name);
                                        }
                                        ErrorLogging.LogTrace(Convert.ToString(strIVULottoUpdateSQLStatement));
                                    }
                                    // Reads back the claimed row by number and draw info to get
                                    // its database ID. If nothing matches, objIVULoto is null and
                                    // the catch below logs the error, leaving iVULotoId at its
                                    // earlier value.
                                    objIVULoto = objTortaNorDB.IVULoto.Where(x => x.IsAccessed == true && x.IVUNumber == objIVULoto.IVUNumber && x.IVUDrawInfo == objResponse.IVUDrawInfo).FirstOrDefault();
                                    iVULotoId = objIVULoto.ID;
                                }
                                catch (Exception exception)
                                {
                                    ErrorLogging.LogError(exception);
                                }
                            }

                            try
                            {

                                // Counts unclaimed rows. At 100 or fewer, ten thousand more are
                                // generated on a long-running background task, and this call does
                                // not wait for it.
                                var resultIVULoto = objTortaNorDB.IVULoto
                                                   .Where(x => x.IsAccessed == false);
                                if (resultIVULoto == null || resultIVULoto.Count() <= 100)
                                {
                                    Task.Factory.StartNew(() => GenerateLottoNumbers(), TaskCreationOptions.LongRunning);
                                }
                            }
                            catch (DbUpdateException dbUpdateEx)
                            {
                                strIVULottoUpdateSQLStatement.AppendFormat("A DbUpdateException3 was caught while inserting Bulk IVUNumber. ");

                                foreach (var result in dbUpdateEx.Entries)
                                {
                                    strIVULottoUpdateSQLStatement.AppendFormat("Type: {0} was part of the problem. ", result.Entity.GetType().Name);
                                }
                                ErrorLogging.LogTrace(Convert.ToString(strIVULottoUpdateSQLStatement));
                            }
                        }
                    }

                    try
                    {
                        // A positive ID means a row was claimed or created, or the number on the
                        // input was already numeric. Otherwise the lotto number and draw info on
                        // the response are cleared.
                        if (iVULotoId > 0)
                        {
                            objResponse.IVULotoID = iVULotoId;
                        }
                        else
                        {
                            objResponse.IVULottoNumber = string.Empty;
                            objResponse.IVUDrawInfo = string.Empty;
                        }
                        // For every transaction type except the three reversals, the user's
                        // SystemTrace and RetrievalRefNo are raised to the response values when
                        // the stored trace is lower; they never go down.
                        if (!(objResponse.TransactionType.ToLower().Equals(MessageType.CreditReversalRequest.ToString().ToLower()) ||
                            objResponse.TransactionType.ToLower().Equals(MessageType.DebitReversalRequest.ToString().ToLower()) ||
                            objResponse.TransactionType.ToLower().Equals(MessageType.CashReversalRequest.ToString().ToLower())))
                        {
                            var queryUser = objTortaNorDB.User.Where(p => p.UserId == objResponse.UserID);
                            if (queryUser != null)
                            {
                                var user = queryUser.FirstOrDefault();
                                // FirstOrDefault returns null when no user has this ID. Reading
                                // SystemTrace from null then throws into the catch below, which
                                // skips the save.
                                if (user.SystemTrace < objResponse.SystemTrace)
                                {
                                    user.SystemTrace = Convert.ToInt32(objResponse.SystemTrace);
                                    user.RetrievalRefNo = Convert.ToInt32(objResponse.RetrievalRefNo);
                                }
                            }
                        }
                        // Credit and cash refunds run the same raise-only update.
                        if (objResponse.TransactionType.ToLower().Equals(MessageType.CreditRefundRequest.ToString().ToLower()) ||
                            objResponse.TransactionType.ToLower().Equals(MessageType.CashRefundRequest.ToString().ToLower()))
                        {
                            var queryUser = objTortaNorDB.User.Where(p => p.UserId == objResponse.UserID);
                            if (queryUser != null)
                            {
                                var user = queryUser.FirstOrDefault();
                                if (user.SystemTrace < objResponse.SystemTrace)
                                {
                                    user.SystemTrace = Convert.ToInt32(objResponse.SystemTrace);
                                    user.RetrievalRefNo = Convert.ToInt32(objResponse.RetrievalRefNo);
                                }
                            }
                        }

                        strIVULottoUpdateSQLStatement.AppendFormat("Inserting transaction record into transactioninfo and updatin system trace " + objResponse.IVULottoNumber + " UserId " + objResponse.UserID + " Auth Code " + objResponse.AuthCode + " Date Time " + Convert.ToString(objResponse.Date + objResponse.Time));
                        try
                        {
                            // One save covers the user changes and anything from the pool path
                            // that is still pending in this context.
                            objTortaNorDB.SaveChanges();
                        }
                        catch (DbUpdateException dbUpdateEx)
                        {
                            strIVULottoUpdateSQLStatement.AppendFormat("A DbUpdateException4 was caught while inserting transaction record. ");

                            foreach (var result in dbUpdateEx.Entries)
                            {
                                strIVULottoUpdateSQLStatement.AppendFormat("Type: {0} was part of the problem. ", result.Entity.GetType().Name);
                            }
                            ErrorLogging.LogTrace(Convert.ToString(strIVULottoUpdateSQLStatement));
                        }
                    }
                    catch (Exception exception)
                    {
                        ErrorLogging.LogError(exception);
                    }
                    GenericHandler.CreateFunctionEndTrace(stackInfo);
                }
            }
            catch (Exception e)
            {
                ErrorLogging.LogError(e);
            }
            finally
            {
                // Clears the buffer on every path out of the try.
                strIVULottoUpdateSQLStatement.Clear();
            }
            return objResponse;
        }

        /// <summary>
        /// Reads the configured draw file and returns the last four characters of the FH line. When
        /// a match is found, it appends a comma with three characters and a comma with nine
        /// characters, both taken from a DR line. DR lines are keyed by the eight characters at
        /// offset 14, read as yyyyMMdd, and the first line for each key is kept. With no match only
        /// the four FH characters come back; a missing file gives an empty string.
        /// </summary>
        private static string GetDrawNumber()
        {
            string drawNumber = string.Empty;
            var stackInfo = MethodBase.GetCurrentMethod().Name;
            StringBuilder strTrace = new StringBuilder();
            strTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(stackInfo, strTrace.ToString());
            string drawInfoFilePath = Convert.ToString(ConfigurationManager.AppSettings[configTagDrawInfoFilePath]);
            Dictionary<string, string> drawCollection = new Dictionary<string, string>();
            try
            {
                if (File.Exists(drawInfoFilePath))
                {
                    string drawResponseLine = string.Empty;
                    string date = DateTime.Now.ToString("yyyy/MM/dd");
                    //Read the file by using stream reader.
                    StreamReader streamReader = new StreamReader(drawInfoFilePath);
                    while ((drawResponseLine = streamReader.ReadLine()) != null)
                    {
                        // A line shorter than two characters makes Substring throw. The catch logs
                        // it and returns whatever has been built so far.
                        if (drawResponseLine.Substring(0, 2).ToUpper().Equals(drawFileTagFH))
                        {
                            drawResponseLine = drawResponseLine.Trim();
                            int drawResponseLineLength = drawResponseLine.Length;
                            // A later FH line overwrites the value from an earlier one.
                            drawNumber = drawResponseLine.Substring(drawResponseLineLength - 4, 4);
                        }
                        else if (drawResponseLine.Substring(0, 2).ToUpper().Equals(drawFileTagDR))
                        {
                            // A DR line must be at least 22 characters long; characters 14 to 21
                            // are the draw date used as the key.
                            string nextKey = drawResponseLine.Substring(14, 8);
                            if (!drawCollection.ContainsKey(nextKey))
                            {
                                drawCollection.Add(nextKey, drawResponseLine.Trim());
                            }
                        }
                    }
                    // Pairs each entry with the next one in the dictionary's enumeration order.
                    // The later line is used when today is after the earlier date and on or before
                    // the later one, and the first such pair ends the search.
                    for (int iterator = 0; iterator < drawCollection.Count; iterator++)
                    {
                        KeyValuePair<string, string> currentDrawInfo = drawCollection.ElementAt(iterator);
                        string currentDrawDate = currentDrawInfo.Key;
                        string currentDrawDateFormatted = currentDrawDate.Substring(0, 4) + dateSeperatorSlash + currentDrawDate.Substring(4, 2) + dateSeperatorSlash + currentDrawDate.Substring(6, 2);
                        //Read the next item from the collection if available
                        if ((iterator + 1) < drawCollection.Count)
                        {
                            KeyValuePair<string, string> nextDrawInfo = drawCollection.ElementAt(iterator + 1);
                            string nextDrawDate = nextDrawInfo.Key;
                            string nextDrawDateFormatted = nextDrawDate.Substring(0, 4) + dateSeperatorSlash + nextDrawDate.Substring(4, 2) + dateSeperatorSlash + nextDrawDate.Substring(6, 2);
                            if (Convert.ToDateTime(date) > Convert.ToDateTime(currentDrawDateFormatted) && Convert.ToDateTime(date) <= Convert.ToDateTime(nextDrawDateFormatted))
                            {
                                // In the matched DR line, characters 2 to 4 become the draw number
                                // and characters 5 to 13 the draw date. GetDrawInfo reads these as
                                // the second and third comma fields.
                                drawNumber = drawNumber + dateSeperatorComma + nextDrawInfo.Value.Substring(2, 3) + dateSeperatorComma + nextDrawInfo.Value.Substring(5, 9);
                                break;
                            }
                        }
                    }
                    streamReader.Close();
                    streamReader.Dispose();
                }
                else
                {
                    // A missing file returns at once, without the end trace.
                    return drawNumber;
                }
                GenericHandler.CreateFunctionEndTrace(stackInfo);
            }
            catch (Exception e)
            {
                ErrorLogging.LogError(e);
            }
            return drawNumber;
        }

        /// <summary>
        /// Formats the draw text stored on IVULoto rows and sent back on the response: processor
        /// code, the upper-cased IVUDraw tag, the draw number, a space and the draw date. Each part
        /// falls back to its SolbeLixStaticValue default when its config value or comma field is
        /// missing or empty. When GetDrawNumber returns only the four FH characters, both the draw
        /// number and the date use their defaults.
        /// </summary>
        private static string GetDrawInfo()
        {
            var stackInfo = MethodBase.GetCurrentMethod().Name;
            StringBuilder strTrace = new StringBuilder();
            strTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(stackInfo, strTrace.ToString());
            string ivuDrawInfo = string.Empty;
            try
            {
                string drawInfo = GetDrawNumber();
                if (!string.IsNullOrEmpty(drawInfo))
                {
                    // Field 0 is the FH value and is not used here.
                    String[] drawInfoArray = drawInfo.Split(',');
                    string processorCode = Convert.ToString(ConfigurationManager.AppSettings[configTagIVUProcessorCode]);

                    if (string.IsNullOrEmpty(processorCode))
                    {
                        processorCode = SolbeLixStaticValue.DefaultProcessorCode;
                    }

                    string drawNumber = drawInfoArray.Length > 1 && !string.IsNullOrEmpty(Convert.ToString(drawInfoArray[1])) ? Convert.ToString(drawInfoArray[1]) : SolbeLixStaticValue.DefaultDrawNumber;
                    string drawDate = drawInfoArray.Length > 2 && !string.IsNullOrEmpty(Convert.ToString(drawInfoArray[2])) ? Convert.ToString(drawInfoArray[2]) : SolbeLixStaticValue.DefaultDrawDate;

                    ivuDrawInfo = processorCode + SolbeLixStaticValue.IVUDraw.ToUpper() + drawNumber + " " + drawDate;
                }
                else
                {
                    ivuDrawInfo = SolbeLixStaticValue.DefaultProcessorCode + SolbeLixStaticValue.IVUDraw.ToUpper() + SolbeLixStaticValue.DefaultDrawNumber + " " + SolbeLixStaticValue.DefaultDrawDate;
                }
                GenericHandler.CreateFunctionEndTrace(stackInfo);
            }
            catch (Exception e)
            {
                ErrorLogging.LogError(e);
            }
            return ivuDrawInfo;
        }

        /// <summary>
        /// Returns true only when three checks pass: the trimmed, upper-cased response code is 00,
        /// 10 or 76; the IsLottoGenerated app setting parses as true; and the transaction type
        /// matches one of the six sale, cashback, referral or cash types, compared
        /// case-insensitively. A missing setting converts to false. A value that is not a boolean
        /// throws, is logged, and also yields false.
        /// </summary>
        private static bool IsLottoGenerated(TransactionResponseModel objTransResp)
        {
            var stackInfo = MethodBase.GetCurrentMethod().Name;
            StringBuilder strTrace = new StringBuilder();
            strTrace.Append("objTransResp : ");
            strTrace.Append(objTransResp);
            strTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(stackInfo, strTrace.ToString());
            bool isLottoGenerated = false;
            string transactionType = Convert.ToString(objTransResp.TransactionType);
            string responseCode = Convert.ToString(objTransResp.ResponseCode);
            try
            {
                string responseStatus = responseCode.Trim().ToUpper();
                List<string> statusList = new List<string> { "00", "10", "76" };
                if (statusList.Contains(responseStatus))
                {
                    bool assignLotoForTransaction = Convert.ToBoolean(ConfigurationManager.AppSettings[configTagIsLottoGenerated]);
                    if (!string.IsNullOrEmpty(Convert.ToString(assignLotoForTransaction)) && assignLotoForTransaction)
                    {
                        string currentTransType = Convert.ToString(transactionType).Trim().ToLower();
                        if (MessageType.CreditSale.ToString().ToLower().Equals(currentTransType) ||
                        MessageType.CreditCashback.ToString().ToLower().Equals(currentTransType) ||
                        MessageType.DebitSale.ToString().ToLower().Equals(currentTransType) ||
                        MessageType.DebitCashBack.ToString().ToLower().Equals(currentTransType) ||
                        MessageType.ReferralSale.ToString().ToLower().Equals(currentTransType) ||
                        MessageType.Cash.ToString().ToLower().Equals(currentTransType))
                        {
                            isLottoGenerated = (true);
                        }
                    }
                }
                GenericHandler.CreateFunctionEndTrace(stackInfo);
            }
            catch (Exception e)
            {
                ErrorLogging.LogError(e);
            }
            return isLottoGenerated;
        }
    }
}
