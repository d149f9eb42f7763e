/*
 * Generates IVU lotto numbers and records card transactions. Each lotto number is two random
 * values, each written as five base-34 characters and joined with a hyphen. A batch of these can
 * be bulk-copied into the IVULoto table. A single number can also be made while a transaction is
 * saved. UpdateTransactionNAssignLotto checks IsLottoGenerated, stores a new IVULoto row with draw
 * text from GetDrawInfo (which reads the draw file through GetDrawNumber), and then saves a
 * TransactionInfo row linked to that lotto row. When both US issuer IDs are set, it also saves a
 * US issuer mapping row. Most methods log their exceptions and return a partial or default result
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using EMVRetail.Entities;
using PelbeTo.Entities;
using PelbeTo.Utility;

namespace PelbeTo.Business
{
    /// <summary>
    /// Business layer class for generating IVU lotto numbers and recording transactions.
    /// </summary>
    public class GenerateLotoUpdateTransaction
    {
        #region Constant References

        /// <summary>
        /// constants used in generate IVU ticket method
        /// </summary> 
        private const string strHoursFormat = "hh";
        private const string strMinutesFormat = "mm";
        private const string strLottoSeperator = "-";
        private const string strBase34CharacterSet = "0123456789ABCDEFGHJKLMNPQRSTUVWXYZ";

        /// <summary>
        /// Configuration tag names
        /// </summary> 
        private const string drawFileTagFH = "FH";
        /// <summary>
        /// The first two characters of each draw-file line choose how GetDrawNumber reads it: FH
        /// marks the header line and DR marks a draw line. The separators rebuild dates for parsing
        /// and join the pieces of the draw result.
        /// </summary>
        private const string drawFileTagDR = "DR";
        private const string dateSeperatorSlash = "/";
        private const string dateSeperatorComma = ",";
        private const string configTagDrawInfoFilePath = "DrawInfoFilePath";
        private const string configTagIVUProcessorCode = "IVUProcessorCode";
        private const string configTagIsLottoGenerated = "IsLottoGenerated";
        #endregion

        /// <summary>
        /// One cryptographic generator, shared through a static field by every call to
        /// NextRandomNumber.
        /// </summary>
        private static readonly RandomNumberGenerator lottoRandomGenerator = RandomNumberGenerator.Create();

        /// <summary>
        /// Returns a uniformly distributed random number in [minValue, maxValue)
        /// </summary>
        private static int NextRandomNumber(int minValue, int maxValue)
        {
            // The range is computed as unsigned, so maxValue must be greater than minValue.
            // Otherwise the modulo below has nothing valid to divide by.
            uint range = (uint)(maxValue - minValue);
            // Rejection sampling. Only raw values below the largest multiple of range are kept, so
            // each remainder is equally likely. For range 45435423, uint.MaxValue % range is
            // 24037533 and limit is 4270929762 (94 × range). Each result therefore comes from
            // exactly 94 accepted raw values.
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            byte[] buffer = new byte[4];
            uint value;
            do
            {
                lottoRandomGenerator.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            // An accepted value is below limit, so value % range lies in [0, range). The result
            // always lies in [minValue, maxValue).
            return minValue + (int)(value % range);
        }


        /// <summary>
        /// Method to Generate IVU Lotto NUmbers to IVU LOTO Table
        /// </summary>        
        public void GenerateLottoNumbers()
        {
            // Builds 10000 lotto numbers in memory and then writes them in one bulk insert. A
            // failure anywhere, including in InsertIVULoto, is logged and swallowed, so the caller
            // gets no sign that nothing was stored. Numbers are not checked for duplicates within
            // the batch.
            try
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;

                StringBuilder sbTraceInfo = new StringBuilder();
                sbTraceInfo.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace(strMethodName, sbTraceInfo.ToString());

                int intRandomNumber = 0;
                string strIVUNumber = string.Empty;

                // The column names must match the ColumnMappings in InsertIVULoto, because the
                // bulk copy maps by these names.
                DataTable ivuLottoTable = new DataTable();
                DataColumn ivuColumn = new System.Data.DataColumn("IVUNumber", typeof(string));
                ivuLottoTable.Columns.Add(ivuColumn);
                DataColumn accessColumn = new System.Data.DataColumn("IsAccessed", typeof(bool));
                ivuLottoTable.Columns.Add(accessColumn);
                for (int intCounter = 0; intCounter < 10000; intCounter++)
                {
                    for (int intNumber = 0; intNumber < 2; intNumber++)
                    {
                        // The upper bound is exclusive, so values run from 0 to 45435422. Since
                        // 34^5 is 45435424, every value fits in five base-34 digits.
                        intRandomNumber = NextRandomNumber(0, 45435423);

                        string baseConvertNumber = ConvertToBase(intRandomNumber, 34);
                        // Values up to 1336335 are below 34^4 (1336336) and give at most four
                        // digits, so they are padded to five. Larger values already give exactly
                        // five. Each half is therefore always five characters.
                        if (intRandomNumber <= 1336335)
                            baseConvertNumber = baseConvertNumber.PadLeft(5, ParadigmStaticValue.Zero);
                        strIVUNumber = strIVUNumber + baseConvertNumber;
                    }

                    DataRow dr = ivuLottoTable.NewRow();
                    // Inserting at index 5 places the hyphen between the two five-character
                    // halves, giving an 11-character value.
                    dr[0] = strIVUNumber.Insert(5, strLottoSeperator);
                    // Pre-generated numbers start as not accessed. Numbers made in
                    // UpdateTransactionNAssignLotto are stored with IsAccessed set to true.
                    dr[1] = "False";
                    ivuLottoTable.Rows.Add(dr);
                    // Reset so the next row's two halves do not add onto this row's text.
                    strIVUNumber = string.Empty;
                }

                InsertIVULoto(ivuLottoTable);
                GenericHandler.CreateFunctionEndTrace(strMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                return;
            }
        }


        /// <summary>
        /// Insert Generated Lotto Number
        /// </summary>
        /// <param name="dataTable"></param>
        public void InsertIVULoto(DataTable dataTable)
        {

            // Uses plain ADO.NET with the RetailPDContext connection string, not the Entity
            // Framework context used elsewhere.
            string conString = ConfigurationManager.ConnectionStrings["RetailPDContext"].ConnectionString;
            using (SqlConnection con = new SqlConnection(conString))
            {
                SqlTransaction transaction = null;
                con.Open();

                try
                {
                    // The bulk copy is enlisted in this transaction, so either all rows of the
                    // table are committed or none are.
                    transaction = con.BeginTransaction();

                    // SqlBulkCopy class
                    using (SqlBulkCopy objbulk = new SqlBulkCopy(con, SqlBulkCopyOptions.TableLock, transaction))
                    {
                        // Set Table Name
                        objbulk.DestinationTableName = "IVULoto";

                        // Add mapping
                        objbulk.ColumnMappings.Add("IVUNumber", "IVUNumber");
                        // TableLock takes a table-level lock for the whole copy, so other writers
                        // to IVULoto wait until commit or rollback.
                        objbulk.ColumnMappings.Add("IsAccessed", "IsAccessed");

                        // Write DataTable into database
                        objbulk.WriteToServer(dataTable);
                    }

                    // Reached only if WriteToServer finished without throwing.
                    transaction.Commit();

                }
                catch (Exception)
                {
                    // Undoes any partly written rows, then rethrows so the caller sees the
                    // original error.
                    transaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Genrating IVU Lotto Number
        /// </summary>
        /// <returns></returns>
        private static string GetLotoNumber()
        {
            // Makes one lotto number the same way as a row in GenerateLottoNumbers, but without
            // storing it. If an exception occurs before the result is assigned, the empty string
            // is returned.
            string RetValue = string.Empty;
            try
            {

                StringBuilder sbTraceInfo = new StringBuilder();
                sbTraceInfo.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace("GetLotoNumber", sbTraceInfo.ToString());

                int intRandomNumber = 0;
                string strIVUNumber = string.Empty;
                for (int intNumber = 0; intNumber < 2; intNumber++)
                {
                    intRandomNumber = NextRandomNumber(0, 45435423);
                    string baseConvertNumber = ConvertToBase(intRandomNumber, 34);
                    if (intRandomNumber <= 1336335)
                        baseConvertNumber = baseConvertNumber.PadLeft(5, ParadigmStaticValue.Zero);
                    strIVUNumber = strIVUNumber + baseConvertNumber;
                }

                // Result has the form of five characters, a hyphen, and five characters, built
                // from the two padded base-34 halves.
                RetValue = strIVUNumber.Insert(5, strLottoSeperator);
                GenericHandler.CreateFunctionEndTrace("GetLotoNumber");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                // A logged failure returns whatever was assigned so far; here that is normally the
                // empty string.
                return RetValue;
            }
            return RetValue;
        }

        /// <summary>
        /// This is used to convert the base
        /// </summary>
        /// <param name="num">number to be convert</param>
        /// <param name="nbase">base</param>
        /// <returns></returns>
        private static string ConvertToBase(int num, int nbase)
        {
            // Converts a non-negative integer to text in the given base using
            // strBase34CharacterSet. Digits are found by repeated division and added at the front,
            // most significant first.
            var strMethodName = MethodBase.GetCurrentMethod().Name;

            StringBuilder sbInputInfo = new StringBuilder();
            sbInputInfo.Append("num : ");
            sbInputInfo.Append(num);
            sbInputInfo.Append(Environment.NewLine);
            sbInputInfo.Append("nbase : ");
            sbInputInfo.Append(nbase);
            sbInputInfo.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, sbInputInfo.ToString());
            // check if we can convert to another base
            string strOutput = string.Empty;
            try
            {
                string chars = strBase34CharacterSet;
                // The base must be between 2 and 34, since 34 is the length of the digit alphabet.
                // Outside that range, the empty string is returned.
                if (nbase < 2 || nbase > chars.Length) return string.Empty; // unsupported convertion

                // Worked example in base 34: num 100 gives remainder 32 ('Y') and quotient 2. The
                // loop stops, and the final digit is '2', giving "2Y" (2 × 34 + 32 = 100).
                while (num >= nbase)
                {
                    int mod = num % nbase;
                    strOutput = chars[mod].ToString() + strOutput;
                    num /= nbase;
                }
                // The remaining quotient is below nbase and becomes the leading digit. Zero input
                // therefore returns "0" rather than an empty string.
                strOutput = chars[num].ToString() + strOutput;
                GenericHandler.CreateFunctionEndTrace(strMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                // On an exception, the digits built so far are returned after logging.
                return strOutput;
            }
            return strOutput;
        }

        public TransactionResponseModel UpdateTransactionNAssignLotto(TransactionResponseModel objResponse)
        {
            // Records the first address that DNS returns for this host. It may be IPv4 or IPv6,
            // depending on the order of AddressList.
            string strHost = Dns.GetHostName();
            System.Net.IPHostEntry ipHostInfo = Dns.GetHostEntry(strHost);
            System.Net.IPAddress[] IP4Address = ipHostInfo.AddressList;
            var IPAddress = IP4Address[0].ToString();

            // A missing chip type is stored as "Keyed" in CardEntryMode on the transaction row.
            if (string.IsNullOrEmpty(objResponse.ChipType))
            {
                objResponse.ChipType = "Keyed";
            }
            StringBuilder sbTracer = new StringBuilder();
            try
            {
                StringBuilder sbTraceInfo = new StringBuilder();
                sbTraceInfo.Append("objResponse : ");
                sbTraceInfo.Append(objResponse);
                sbTraceInfo.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace("UpdateTransactionNAssignLotto", sbTraceInfo.ToString());
                using (EMVRetailParadigmDataContext context = new EMVRetailParadigmDataContext())
                {
                    // CommandTimeout is in seconds, so each database command may run for up to ten
                    // minutes.
                    context.Database.CommandTimeout = 600;
                    int IVULottoNumberRef = 0;
                    // An incoming IVULottoNumber is read as the numeric ID of an existing IVULoto
                    // row. Empty means no link, and non-numeric text throws, which is caught by
                    // the outer handler.
                    IVULottoNumberRef = string.IsNullOrEmpty(objResponse.IVULottoNumber) ? 0 : Convert.ToInt32(objResponse.IVULottoNumber);
                    IVULoto IVULottoNumber = new IVULoto();

                    // A new lotto number is made only when the caller allows it and
                    // IsLottoGenerated accepts the response code, configuration and transaction
                    // type. Otherwise, any ID parsed above is kept.
                    if (objResponse.AllowLotoGeneration && IsLottoGenerated(objResponse))
                    {
                        try
                        {
                            IVULottoNumber = new IVULoto();

                            IVULottoNumber.IVUNumber = GetLotoNumber();
                            // Unlike the pre-generated batch, this number is marked as accessed
                            // when it is inserted.
                            IVULottoNumber.IsAccessed = true;
                            objResponse.IVULottoNumber = IVULottoNumber.IVUNumber;
                            // The same draw text is returned to the caller and stored on the lotto
                            // row.
                            objResponse.IVUDrawInfo = GetDrawInfo();
                            IVULottoNumber.IVUDrawInfo = objResponse.IVUDrawInfo;
                            context.IVULoto.Add(IVULottoNumber);
                            sbTracer.AppendFormat("Inserting IVUNumber in IVU Lotto table " + objResponse.IVULottoNumber + " UserId " + objResponse.UserID.ToString() + "Auth Code " + objResponse.AuthCode + " Date Time " + Convert.ToString(objResponse.Date + objResponse.Time));
                            try
                            {
                                // A DbUpdateException is logged as a trace and processing goes on.
                                // The failed entity stays tracked as added, so the next
                                // SaveChanges on this context tries it again.
                                context.SaveChanges();
                            }
                            catch (System.Data.Entity.Infrastructure.DbUpdateException err)
                            {
                                sbTracer.AppendFormat("A DbUpdateException2 was caught while inserting IVUNumber. ");
                                foreach (var entry in err.Entries)
                                {
                                    sbTracer.AppendFormat("Type: {0} was part of the problem. ", entry.Entity.GetType().Name);
                                }
                                // sbTracer holds every step message since the method began, so the
                                // trace shows what was being inserted when the save failed.
                                ErrorLogging.LogTrace(Convert.ToString(sbTracer));
                            }
                            // The ID is read back after SaveChanges. A value above zero later
                            // links the transaction row to this lotto number.
                            IVULottoNumberRef = IVULottoNumber.ID;
                        }
                        catch (Exception ex)
                        {
                            ErrorLogging.LogError(ex);
                        }
                    }

                    try
                    {
                        // Copies the response into a new transaction row. Account number and
                        // expiry date go through EncryptManager.Encrypt before storage. DebitType
                        // "PD" sets the pinless flag and "SD" sets the signature flag. A
                        // non-numeric SystemTrace throws here, and the inner catch then logs it
                        // and skips every save below.
                        TransactionInfo ObjTransactionInfo = new TransactionInfo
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
                            AccountNumber = EncryptManager.Encrypt(Convert.ToString(objResponse.AccountNumber)),
                            CardExpiryDate = EncryptManager.Encrypt(Convert.ToString(objResponse.ExpiryDate)),
                            StateTaxPercent = objResponse.StateTaxPercent,
                            MunicipalTaxPercent = objResponse.MuncipalTaxPercent,
                            NonTaxableTransAmount = objResponse.NonTaxableAmount,
                            ServiceTax = objResponse.ServiceTaxAmount,
                            ServiceTaxPercent = objResponse.ServiceTaxPercent,
                            DeviceModel = objResponse.DeviceModel,
                            DeviceSerialNo = objResponse.DeviceSerialNo,
                            ActualCardType = objResponse.ActualCardType,
                            CardEntryMode = objResponse.ChipType,
                            AID = objResponse.AID,
                            APPLabel = objResponse.APPLabel,
                            IAD = objResponse.IAD,
                            TVR = objResponse.TVR,
                            TSI = objResponse.TSI,
                            PinFlag = objResponse.PinFlag,
                            ApplicationType = "EMV",
                            DebitType = objResponse.DebitType,
                            IsPinlessDebit = objResponse.DebitType == "PD",
                            IsSignatureDebit = objResponse.DebitType == "SD",
                            IPAddress = IPAddress,
                            CountryCode = objResponse.CountryCode,
                            ReducedStateTax = objResponse.ReducedStateTax,
                            FoodTransactionAmount = objResponse.FoodTransactionAmount,
                            IsRetail = true,
                            EmployeeId = objResponse.EmployeeId,
                            ServerId = objResponse.ServerId,
                            SurchargeAmount = objResponse.SurchargeAmount,
                            NetworkLabel = objResponse.NetworkLabel,
                            DetailCardIndicator = objResponse.DetailCardIndicator,
                            DetailCardProduct = objResponse.DetailCardProduct,
                        };

                        // Without a positive lotto ID, the lotto number and draw text are cleared
                        // from the response. The caller then never gets a number that is not
                        // linked to this transaction.
                        if (IVULottoNumberRef > 0)
                        {
                            ObjTransactionInfo.IVULotoID = IVULottoNumberRef;
                        }
                        else
                        {
                            objResponse.IVULottoNumber = string.Empty;
                            objResponse.IVUDrawInfo = string.Empty;
                        }
                        // Only when both the US issuer MID and TID are non-empty is the
                        // transaction flagged. That same test below adds the mapping row.
                        if (!string.IsNullOrEmpty(objResponse.USissuerMID) && !string.IsNullOrEmpty(objResponse.USissuerTID))
                        {
                            ObjTransactionInfo.IsUSissureCard = true;
                        }
                        else
                        {
                            ObjTransactionInfo.IsUSissureCard = false;
                        }
                        context.TransactionInfo.Add(ObjTransactionInfo);
                        sbTracer.AppendFormat("Inserting transaction record into transactioninfo and updatin system trace " + objResponse.IVULottoNumber + " UserId " + objResponse.UserID.ToString() + " Auth Code " + objResponse.AuthCode + " Date Time " + Convert.ToString(objResponse.Date + objResponse.Time));
                        try
                        {
                            // As with the lotto insert, a DbUpdateException is logged and the
                            // method goes on to read TransactionID.
                            context.SaveChanges();
                        }
                        catch (System.Data.Entity.Infrastructure.DbUpdateException err)
                        {
                            sbTracer.AppendFormat("A DbUpdateException4 was caught while inserting transaction record. ");
                            foreach (var entry in err.Entries)
                            {
                                sbTracer.AppendFormat("Type: {0} was part of the problem. ", entry.Entity.GetType().Name);
                            }
                            ErrorLogging.LogTrace(Convert.ToString(sbTracer));
                        }
                        // TransactionID is read after SaveChanges, so the mapping row below uses
                        // the key produced by the save.
                        objResponse.TransactionID = ObjTransactionInfo.TransactionID;
                        if (!string.IsNullOrEmpty(objResponse.USissuerMID) && !string.IsNullOrEmpty(objResponse.USissuerTID))
                        {

                            USISSUERTRANSACTIONMAPPING UsIssuerTxn = new USISSUERTRANSACTIONMAPPING();
                            // The actual merchant ID is the stored MerchantID with its first three
                            // characters removed. A MerchantID shorter than three characters
                            // throws and is logged by the inner catch.
                            UsIssuerTxn.ActualMerchantID = objResponse.MerchantID.Remove(0, 3);
                            UsIssuerTxn.UserGeneratedMID = objResponse.MerchantID;
                            UsIssuerTxn.ActualMerchantTerminalID = objResponse.TerminalID;
                            UsIssuerTxn.USIssuerMerchantID = objResponse.USissuerMID;
                            UsIssuerTxn.USIssuerTerminalID = objResponse.USissuerTID;
                            UsIssuerTxn.TransactionDateTime = DateTime.Now;
                            UsIssuerTxn.TransactionAmount = objResponse.TransactionAmount;
                            UsIssuerTxn.Authcode = objResponse.AuthCode;
                            UsIssuerTxn.SystemTrace = objResponse.SystemTrace;
                            UsIssuerTxn.TransactionType = objResponse.TransactionType;
                            UsIssuerTxn.TransactionID = objResponse.TransactionID.ToString();



                            context.USISSUERTRANSACTIONMAPPING.Add(UsIssuerTxn);
                            // This save has no DbUpdateException handler of its own, so a failure
                            // goes to the surrounding catch and is logged.
                            context.SaveChanges();
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogging.LogError(ex);
                    }
                    GenericHandler.CreateFunctionEndTrace("UpdateTransactionNAssignLotto");
                }




            }
            catch (Exception ex)
            {
                // Any earlier failure, such as a non-numeric incoming lotto ID or a DNS lookup
                // error inside the try, ends up here. The response is still returned.
                ErrorLogging.LogError(ex);
            }
            finally
            {
                // Clears the step trace buffer whether the method succeeded or failed.
                sbTracer.Clear();
            }
            // Always returns the same object it received. It may now hold a lotto number, draw
            // text, TransactionID and a defaulted ChipType.
            return objResponse;
        }

        /// <summary>
        /// Get draw number from draw text file
        /// </summary>
        /// <returns></returns>
        private static string GetDrawNumber()
        {
            // Reads the draw file named in configuration. It returns the last four characters of
            // the FH header. If a DR draw window contains today, it adds a comma, three characters
            // from that DR line, another comma and nine more characters. A missing file yields the
            // empty string.
            var drawNumberDate = string.Empty;
            var strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbTraceInfo = new StringBuilder();
            sbTraceInfo.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, sbTraceInfo.ToString());

            // The path comes from the DrawInfoFilePath app setting. A missing setting gives a null
            // or empty path, for which File.Exists is false.
            var drawFilePath = Convert.ToString(ConfigurationManager.AppSettings[configTagDrawInfoFilePath]);
            Dictionary<string, string> dictDrawNumberList = new Dictionary<string, string>();
            
            try
            {
                if (File.Exists(drawFilePath))
                {
                    string text;
                    string systemDate = DateTime.Now.ToString("yyyy/MM/dd");

                    StreamReader drawFile = new StreamReader(drawFilePath);

                    // Every line must be at least two characters long. A shorter line makes
                    // Substring throw, and the catch then returns only what was built so far.
                    while ((text = drawFile.ReadLine()) != null) //Reading the entire file line which is First line should be file header
                    {
                        // The prefix check ignores case. A later header line replaces the value
                        // taken from an earlier one.
                        if (text.Substring(0, 2).ToUpper().Equals(drawFileTagFH)) //Reading the header line 
                        {
                            text = text.Trim();
                            var headerLength = text.Length;
                            // The header value is the last four characters of the trimmed header
                            // line.
                            drawNumberDate = text.Substring(headerLength - 4, 4);
                        }
                        else if (text.Substring(0, 2).ToUpper().Equals(drawFileTagDR)) //Reading the draw line 
                        {
                            // Characters 14 to 21 of a DR line hold its date as eight digits, read
                            // below as year, month and day.
                            var drawDate = text.Substring(14, 8);
                            // Only the first DR line for each date is kept; later lines with the
                            // same date are ignored.
                            if (!dictDrawNumberList.ContainsKey(drawDate))
                            {
                                dictDrawNumberList.Add(drawDate, text.Trim());
                            }
                            
                        }
                    }
                    // Walks adjacent pairs of entries in the dictionary's enumeration order,
                    // treating each pair as a window from the first date to the second.
                    for (int count = 0; count < dictDrawNumberList.Count; count++)
                    {
                        var keyFirst = dictDrawNumberList.ElementAt(count);
                        string firstKey = keyFirst.Key;
                        var firstDate = firstKey.Substring(0, 4) + dateSeperatorSlash + firstKey.Substring(4, 2) + dateSeperatorSlash + firstKey.Substring(6, 2);
                        if (count + 1 < dictDrawNumberList.Count)
                        {
                            var keySecond = dictDrawNumberList.ElementAt(count + 1);
                            string secondKey = keySecond.Key;
                            var secondDate = secondKey.Substring(0, 4) + dateSeperatorSlash + secondKey.Substring(4, 2) + dateSeperatorSlash + secondKey.Substring(6, 2);
                            // Today must be strictly after the earlier date and on or before the
                            // later date. The later entry's draw is then chosen. If today is on or
                            // before the first date, or after the last, nothing is appended.
                            if ((Convert.ToDateTime(systemDate) > Convert.ToDateTime(firstDate)) && (Convert.ToDateTime(systemDate) <= Convert.ToDateTime(secondDate)))
                            {
                                // From the chosen DR line, characters 2 to 4 are taken as the draw
                                // number and characters 5 to 13 as the draw date.
                                drawNumberDate = drawNumberDate + dateSeperatorComma + keySecond.Value.Substring(2, 3) + dateSeperatorComma + keySecond.Value.Substring(5, 9);
                                break;
                            }
                        }

                    }
                    drawFile.Close();
                }
                // draw file did not exist
                else
                    return drawNumberDate;

                // The end trace is written only when the read finishes without an exception.
                GenericHandler.CreateFunctionEndTrace(strMethodName);
            }
            catch (Exception ex)
            {
                // On failure, the partial result is still returned, which may be the header part
                // alone.
                ErrorLogging.LogError(ex);
            }
            return drawNumberDate;
        }


        /// <summary>
        /// Generate Draw Information 
        /// </summary>
        /// <returns></returns>
        private static string GetDrawInfo()
        {
            // Builds the printable draw text from GetDrawNumber's comma-separated result. Any
            // missing part is replaced by a ParadigmStaticValue default.
            StringBuilder sbTraceInfo = new StringBuilder();
            sbTraceInfo.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("GetDrawInfo", sbTraceInfo.ToString());

            string IVUDrawInfo = string.Empty;
            try
            {
                var drawNumberTextFile = GetDrawNumber();
                if (!string.IsNullOrEmpty(drawNumberTextFile))
                {
                    // Element 0 is the header value and is not used. Element 1 is the draw number
                    // and element 2 the draw date, both present only when a draw window matched.
                    var drawInfoArray = drawNumberTextFile.Split(',');
                    var processorCode = Convert.ToString(ConfigurationManager.AppSettings[configTagIVUProcessorCode]);
                    if (string.IsNullOrEmpty(processorCode))
                        processorCode = ParadigmStaticValue.DefaultProcessorCode;

                    // If only the header was found, the array has one element, and the default
                    // draw number and date are used.
                    var strDrawNumber = !(drawInfoArray.Length <= 1 || string.IsNullOrEmpty(Convert.ToString(drawInfoArray[1]))) ? Convert.ToString(drawInfoArray[1]) : ParadigmStaticValue.DefaultDrawNumber;

                    var strDrawDate = !(drawInfoArray.Length <= 2 || string.IsNullOrEmpty(Convert.ToString(drawInfoArray[2]))) ? Convert.ToString(drawInfoArray[2]) : ParadigmStaticValue.DefaultDrawDate;

                    // The result is the processor code, the upper-cased IVUDraw text, the draw
                    // number, a space and the draw date.
                    IVUDrawInfo = processorCode + ParadigmStaticValue.IVUDraw.ToUpper() + strDrawNumber + " " + strDrawDate;
                }
                else
                    IVUDrawInfo = ParadigmStaticValue.DefaultProcessorCode + ParadigmStaticValue.IVUDraw.ToUpper() +
                                  ParadigmStaticValue.DefaultDrawNumber + " " + ParadigmStaticValue.DefaultDrawDate;

                GenericHandler.CreateFunctionEndTrace("GetDrawInfo");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return IVUDrawInfo;
        }


        /// <summary>
        /// Checks if IVU lotto can be generated for a given response code and transaction type and if it is configured to be generated at all.
        /// </summary>
        /// <param name="objTransResp">authorization response DTO</param>
        /// <returns></returns>
        private static bool IsLottoGenerated(TransactionResponseModel objTransResp)
        {
            // Returns true only when three conditions all hold: the response code is allowed, the
            // IsLottoGenerated app setting is true, and the transaction type is a sale-like type.
            // Any exception gives false.
            var strMethodName = MethodBase.GetCurrentMethod().Name;

            StringBuilder sbInputInfo = new StringBuilder();
            sbInputInfo.Append("objTransResp : ");
            sbInputInfo.Append(objTransResp);
            sbInputInfo.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, sbInputInfo.ToString());

            bool isLottoGenerated = false;
            var transType = Convert.ToString(objTransResp.TransactionType);
            var response = Convert.ToString(objTransResp.ResponseCode);
            try
            {

                // Response codes are compared after trimming and upper-casing, so padded codes
                // still match.
                var strResponseCode = response.Trim().ToUpper();

                //check for all the allow response error for a transaction success
                List<string> AllowedResponseErrorCodes = new List<string>{
                    "00",
                    "10",
                    "76"
                };

                // Only "00", "10" and "76" count as success for lotto purposes.
                if (AllowedResponseErrorCodes.Contains(strResponseCode))
                {
                    // Convert.ToBoolean reads the setting text as a boolean. A missing setting
                    // gives false, and text that is not a boolean throws, which here means false.
                    bool isEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings[configTagIsLottoGenerated]);
                    if (!string.IsNullOrEmpty(Convert.ToString(isEnabled)) && isEnabled)
                    {
                        var strTransactionType = Convert.ToString(transType).Trim().ToLower();
                        // Transaction types are matched by enum name, ignoring case. They are
                        // credit sale, credit cashback, debit sale, debit cashback, referral sale
                        // and cash.
                        if (MessageType.CreditSale.ToString().ToLower().Equals(strTransactionType) || MessageType.CreditCashback.ToString().ToLower().Equals(strTransactionType) || MessageType.DebitSale.ToString().ToLower().Equals(strTransactionType) || MessageType.DebitCashBack.ToString().ToLower().Equals(strTransactionType) || MessageType.ReferralSale.ToString().ToLower().Equals(strTransactionType) || MessageType.Cash.ToString().ToLower().Equals(strTransactionType))
                            isLottoGenerated = true;
                    }
                }
                GenericHandler.CreateFunctionEndTrace(strMethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // False is returned unless every check above passed.
            return isLottoGenerated;
        }
    }
}
