/*
 * Issues IVU lotto numbers and records payment transactions. GenerateLottoNumbers fills a pool of
 * 10,000 numbers and bulk-inserts them through InsertIVULoto. UpdateTransactionNAssignLotto builds
 * one fresh number per qualifying sale with GetLotoNumber, adds draw text from GetDrawInfo (which
 * parses a draw file through GetDrawNumber), saves it, and then saves the TransactionInfo row
 * linked to it and raises the user's SystemTrace. Each number is two random values below 45435423,
 * written in base 34 by ConvertToBase and joined with a hyphen. UpdateTransactionResponse
 * separately stores the host response for a saved transaction. Most methods log and swallow
 * exceptions and return a default or partial result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using ElvibexCertification.DAL;
using ElvibexCertification.Model;
using ElvibexCertification.Utility;

namespace ElvibexCertification.Business
{
    /// <summary>
    /// Holds no instance state, since every field is const or static; the only shared mutable
    /// object is the static random generator.
    /// </summary>
    public class GenerateNAssignLotto
    {
        //********** Local Constants **********//

        private const string strHoursFormat = "hh";

        private const string strMinutesFormat = "mm";

        private const string strLottoSeperator = "-";

        private const string strBase34CharacterSet = "0123456789ABCDEFGHJKLMNPQRSTUVWXYZ";

        /// <summary>
        /// Tags compared with the upper-cased first two characters of each draw file line: FH lines
        /// supply the draw ID from their last four characters, and DR lines supply a draw date and
        /// draw fields.
        /// </summary>
        private const string drawFileTagFH = "FH";

        private const string drawFileTagDR = "DR";

        private const string dateSeperatorSlash = "/";

        private const string dateSeperatorComma = ",";

        /// <summary>
        /// appSettings keys: the draw file path read by GetDrawNumber, the processor code prefixed
        /// by GetDrawInfo, and the switch checked by IsLottoGenerated.
        /// </summary>
        private const string configTagDrawInfoFilePath = "DrawInfoFilePath";

        private const string configTagIVUProcessorCode = "IVUProcessorCode";

        private const string configTagIsLottoGenerated = "IsLottoGenerated";

        /// <summary>
        /// One cryptographic generator shared by every call and instance; GetRandomNumber locks on
        /// it around each GetBytes so concurrent callers do not use it at the same time.
        /// </summary>
        private static readonly RandomNumberGenerator lottoRandom = RandomNumberGenerator.Create();

        
        /// <summary>
        /// Builds 10,000 numbers in memory and inserts them with one bulk copy, so any failure is
        /// logged here and nothing from the batch reaches the table.
        /// </summary>
        public void GenerateLottoNumbers()
        {
            try
            {
                string currMethodName = MethodBase.GetCurrentMethod().Name;
                StringBuilder sbFunctionParams = new StringBuilder();
                sbFunctionParams.Append(Environment.NewLine);

                GenericHandler.CreateFunctionStartTrace(currMethodName, sbFunctionParams.ToString());

                int randomNo = 0;
                string generatedLottoNo = string.Empty;

                // Column names must match the name-based mappings in InsertIVULoto, which copies
                // into IVULoto.
                DataTable dataTable = new DataTable();
                var ivu = new DataColumn("IVUNumber", typeof(string));
                dataTable.Columns.Add(ivu);
                var status = new DataColumn("IsAccessed", typeof(bool));
                dataTable.Columns.Add(status);
                for (int j = 0; j < 10000; j++)
                {
                    // Two halves per number: each is a uniform value below 45435423 rendered in
                    // base 34 and left-padded to five characters when small enough; for example, a
                    // draw of 100 becomes "2Y" and is then padded with ParadigmStaticValue.Zero to
                    // five characters.
                    for (int i = 0; i < 2; i++)
                    {
                        randomNo = GetRandomNumber(45435423);
                        string b34number = ConvertToBase(randomNo, 34);
                        if (randomNo <= 1336335)
                            b34number = b34number.PadLeft(5, ParadigmStaticValue.Zero);

                        generatedLottoNo += b34number;
                    }
                    var dr = dataTable.NewRow();
                    // The hyphen goes after the fifth character, which separates the halves when
                    // the first half is five characters long.
                    dr[0] = generatedLottoNo.Insert(5, strLottoSeperator);
                    dr[1] = "False";
                    dataTable.Rows.Add(dr);
                    // Reset so that the next row starts from an empty string instead of appending
                    // to the previous number.
                    generatedLottoNo = string.Empty;
                }

                InsertIVULoto(dataTable);

                GenericHandler.CreateFunctionEndTrace(currMethodName);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                
            }
        }

        /// <summary>
        /// Bulk-copies the rows into IVULoto inside one transaction with a table lock, so either
        /// all rows are committed or the rollback leaves the table unchanged and the exception is
        /// rethrown. The connection opens before the try, so a connection failure propagates
        /// without a rollback attempt.
        /// </summary>
        public void InsertIVULoto(DataTable dataTable)
        {
            string connStr = ConfigurationManager.ConnectionStrings["ParadigmRetailConnection"].ConnectionString;
            using (SqlConnection connection =
                       new SqlConnection(connStr))
            {
                SqlTransaction transaction = null;
                connection.Open();
                try
                {
                    transaction = connection.BeginTransaction();
                    using (SqlBulkCopy bulkCopy =
                    new SqlBulkCopy(connection, SqlBulkCopyOptions.TableLock, transaction))
                    {
                        bulkCopy.DestinationTableName = "IVULoto";
                        bulkCopy.ColumnMappings.Add("IVUNumber", "IVUNumber");
                        bulkCopy.ColumnMappings.Add("IsAccessed", "IsAccessed");
                        bulkCopy.WriteToServer(dataTable);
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
        
        /// <summary>
        /// Builds one number the same way as the inner loop of GenerateLottoNumbers, without
        /// touching the database; on an exception it logs and returns whatever has been built so
        /// far, possibly an empty string.
        /// </summary>
        private static string GetLotoNumber()
        {
            string generatedLottoNo = string.Empty;

            try
            {
                string currMethodName = MethodBase.GetCurrentMethod().Name;
                
                StringBuilder sbFunctionParams = new StringBuilder();
                sbFunctionParams.Append(Environment.NewLine);

                GenericHandler.CreateFunctionStartTrace(currMethodName, sbFunctionParams.ToString());

                int randomNo = 0;

                for (int i = 0; i < 2; i++)
                {
                    randomNo = GetRandomNumber(45435423);
                    string b34number = ConvertToBase(randomNo, 34);
                    if (randomNo <= 1336335)
                        b34number = b34number.PadLeft(5, ParadigmStaticValue.Zero);

                    generatedLottoNo += b34number;
                }

                generatedLottoNo = generatedLottoNo.Insert(5, strLottoSeperator);

                GenericHandler.CreateFunctionEndTrace(currMethodName);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return generatedLottoNo;
        }

        /// <summary>
        /// Returns a uniform integer in [0, maxExclusive) by rejection sampling; maxExclusive must
        /// be positive, since a range of zero makes the modulo throw.
        /// </summary>
        private static int GetRandomNumber(int maxExclusive)
        {
            byte[] buffer = new byte[4];
            uint range = (uint)maxExclusive;
            // Largest multiple of range that fits in a uint; for range 10, uint.MaxValue % 10 is
            // 5, so limit is 4294967290 and the six top values are redrawn, which leaves every
            // remainder equally likely.
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            uint value;
            do
            {
                lock (lottoRandom)
                {
                    lottoRandom.GetBytes(buffer);
                }
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            // Because range came from a positive int, the remainder is below it and the cast back
            // to int cannot overflow.
            return (int)(value % range);
        }

        /// <summary>
        /// Writes a non-negative num in the given base by repeated division, producing digits from
        /// the least significant end; for example, 100 in base 34 gives remainder 32 ('Y'), then
        /// quotient 2 ('2'), so "2Y". An unsupported base returns an empty string, and a negative
        /// num indexes outside the character set, which is logged and also returns an empty string.
        /// </summary>
        private static string ConvertToBase(int num, int nbase)
        {
            string currMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append("num : ");
            sbFunctionParams.Append(num);
            sbFunctionParams.Append(Environment.NewLine);
            sbFunctionParams.Append("nbase : ");
            sbFunctionParams.Append(nbase);
            sbFunctionParams.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(currMethodName, sbFunctionParams.ToString());

            string result = string.Empty;
            try
            {
                //Prevent converting to bases we can't handle with our characterset
                const string baseChars = strBase34CharacterSet;

                // This early return skips the end trace.
                if (nbase < 2 || nbase > baseChars.Length)
                    return string.Empty;

                while (num >= nbase)
                {
                    //Retrieve the remainder
                    var mod = num % nbase;
                    // Prepending each remainder leaves the most significant digit first.
                    result = baseChars[mod] + result;
                    num = num / nbase;
                }

                // The value left after the loop is below nbase and becomes the leading digit, so
                // zero yields "0".
                result = baseChars[num] + result;
                GenericHandler.CreateFunctionEndTrace(currMethodName);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);

            }

            return result;
        }

        /// <summary>
        /// Saves one payment result and, for qualifying sales, a new lotto number linked to it,
        /// then returns the same objResponse with IVULottoNumber, IVUDrawInfo and TransactionID
        /// filled or cleared. The lotto row is saved first so that its key can be stored on the
        /// TransactionInfo row.
        /// </summary>
        public ElvibexResponseField UpdateTransactionNAssignLotto(ElvibexResponseField objResponse)
        {
            // The address lookup runs outside the try, so a DNS failure or an empty address list
            // throws to the caller; the first listed address becomes the transaction's IPAddress.
            string hostName = Dns.GetHostName();   // this will give computer name           
            IPHostEntry ipEntry = Dns.GetHostEntry(hostName);
            IPAddress[] addrList = ipEntry.AddressList;
            string ipAddress = addrList[0].ToString();

            StringBuilder sbFunctionParams = new StringBuilder();
            try
            {
                string currMethodName = MethodBase.GetCurrentMethod().Name;
                StringBuilder sbTraceParams = new StringBuilder();
                sbTraceParams.Append("objResponse : ");
                sbTraceParams.Append(objResponse);
                sbTraceParams.Append(Environment.NewLine);                

                GenericHandler.CreateFunctionStartTrace(currMethodName, sbTraceParams.ToString());

                using (var dbContext = new ElvibexCertificationEntities())
                {
                    // A three-minute command timeout applies to every save and query made through
                    // this context.
                    dbContext.Database.CommandTimeout = 180;
                    int lottoId = 0;
                    
                    // An incoming IVULottoNumber is parsed as the lotto row ID; a value that is
                    // not an integer throws, and the outer catch then skips both saves.
                    lottoId = string.IsNullOrEmpty(objResponse.IVULottoNumber) ? (int)0 : Convert.ToInt32(objResponse.IVULottoNumber);
                    IVULoto ivu = new IVULoto();

                    // A number is issued only when the caller allows it and IsLottoGenerated
                    // accepts the response code, the config switch and the transaction type.
                    if (objResponse.AllowLotoGeneration && IsLottoGenerated(objResponse))
                    {
                        try
                        {
                            ivu = new IVULoto();
                            // The number is built on demand, not taken from the pool written by
                            // GenerateLottoNumbers, and it is marked IsAccessed immediately.
                            ivu.IVUNumber = GetLotoNumber();
                            ivu.IsAccessed = true;
                            objResponse.IVULottoNumber = ivu.IVUNumber;
                            objResponse.IVUDrawInfo = GetDrawInfo();
                            ivu.IVUDrawInfo = objResponse.IVUDrawInfo;
                            dbContext.IVULoto.Add(ivu);
                            sbFunctionParams.AppendFormat("Inserting IVUNumber in IVU Lotto table " +
                            objResponse.IVULottoNumber + " UserId " + objResponse.UserID.ToString() +
                            "Auth Code " + objResponse.AuthCode + " Date Time " +
                            Convert.ToString(objResponse.Date + objResponse.Time));
                            try
                            {
                                // Saved on its own so the row's ID is available for the link
                                // below; a DbUpdateException is written to the trace log and
                                // processing continues.
                                dbContext.SaveChanges();
                            }
                            catch (DbUpdateException e)
                            {
                                sbFunctionParams.AppendFormat("A DbUpdateException2 was caught while inserting IVUNumber. ");
                                foreach (var eve in e.Entries)
                                {
                                    sbFunctionParams.AppendFormat("Type: {0} was part of the problem. ", eve.Entity.GetType().Name);
                                }
                                ErrorLogging.LogTrace(Convert.ToString(sbFunctionParams));
                            }
                            // lottoId now holds the lotto entity's ID; if that is zero or less,
                            // the number and draw text are cleared from the response below.
                            lottoId = ivu.ID;
                        }
                        catch (Exception ex)
                        {
                            ErrorLogging.LogError(ex);
                        }
                    }


                    try
                    {
                        // Copies the response into a new row; amounts and codes go through
                        // Convert, so a text value that cannot be converted throws, is logged by
                        // the catch below and leaves TransactionID unset.
                        TransactionInfo objTransInfo = new TransactionInfo
                        {
                            ApprovedOrDeclinedMessage = objResponse.ApprovedOrDeclinedMessage,
                            AuthCode = objResponse.AuthCode,
                            Date = objResponse.Date,
                            Host = objResponse.Host,
                            MerchantID = objResponse.MerchantID,
                            MuncipalTax = Convert.ToDouble(objResponse.MunicipalTax),
                            SalesTax = Convert.ToDouble(objResponse.StateTax),
                            TerminalID = objResponse.TerminalId,
                            Time = objResponse.Time,
                            Total = objResponse.Total,
                            TransactionAmount = Convert.ToDouble(Convert.ToDouble(objResponse.TransactionAmount)),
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
                            RetrievalReferenceNumber = objResponse.RetrievalRefNo,
                            AccountNumber = objResponse.AccountNumber,
                            CardExpiryDate = objResponse.ExpiryDate,
                            StateTaxPercent = objResponse.StateTaxPercent,
                            MunicipalTaxPercent = objResponse.MuncipalTaxPercent,
                            NonTaxableTransAmount = Convert.ToDouble(objResponse.NonTaxableAmount),
                            ServiceTax = Convert.ToDouble(objResponse.ServiceTaxAmount),
                            ServiceTaxPercent = objResponse.ServiceTaxPercent,
                            DeviceModel = objResponse.DeviceModel,
                            DeviceSerialNo = objResponse.DeviceSerialNo,
                            ActualCardType = objResponse.ActualCardType,
                            ActualCardIssuer = objResponse.ActualCardIssuer,
                            CardEntryMode = objResponse.CardEntryMode,
                            AID = objResponse.AID,
                            APPLabel = objResponse.APPLabel,
                            IAD = objResponse.IAD,
                            TVR = objResponse.TVR,
                            TSI = objResponse.TSI,
                            PinFlag = Convert.ToInt32(objResponse.PinFlag),
                            ApplicationType = "EMV",
                            ElvibexTranscionId = objResponse.Amextransactionid,
                            ApprovalCode = objResponse.ApprovalCode,
                            Posdata = objResponse.PosData,
                            EmvData = objResponse.EMVData,
                            ProcessingCode = objResponse.ProcessingCode,
                            MessageTypeID = objResponse.MessageTypeID,
                            DateLocalTransaction = objResponse.DateLocalTransmission,
                            IsElvibex = true,
                            DebitType = objResponse.DebitType,
                            IPAddress = ipAddress,
                            CountryCode = objResponse.CountryCode,
                            ReducedStateTax = Convert.ToDecimal(objResponse.ReducedStateTax),
                            FoodTransactionAmount = objResponse.FoodTransactionAmount,
                            IsRetail = true,
                            ECI = objResponse.ECI,
                            CAVV = objResponse.ElvibexSafeKey,
                            XID = objResponse.XID,
                            Is3DSecure = objResponse.ElvibexSafeKey == null ? false : true,
                            IsPANOnly = objResponse.IsPANOnly,
                            EmployeeId = objResponse.EmployeeId,
                            ServerId = objResponse.ServerId,
                            DetailCardIndicator = objResponse.DetailCardIndicator,
                            DetailCardProduct = objResponse.DetailCardProduct
                        };

                        // The link is set only for a positive lotto ID; otherwise the response's
                        // number and draw text are cleared.
                        if (lottoId > 0)
                        {
                            objTransInfo.IVULotoID = lottoId;
                        }
                        else
                        {
                            objResponse.IVULottoNumber = string.Empty;
                            objResponse.IVUDrawInfo = string.Empty;
                        }
                        dbContext.TransactionInfo.Add(objTransInfo);

                        // For any type other than a reversal, the user's SystemTrace is raised to
                        // the response's value when that value is higher, so the stored value only
                        // increases. Type names are compared in lower case with enum member names,
                        // for example "creditsale".
                        if (!objResponse.TransactionType.ToLower().Equals(MessageType.CreditReversalRequest.ToString().ToLower()))
                        {
                            IQueryable<User> objDbUser = dbContext.User.Where(p => p.UserId == objResponse.UserID);
                            if (objDbUser != null)
                            {
                                User objUser = objDbUser.FirstOrDefault();
                                if (objUser.SystemTrace < Convert.ToInt32(objResponse.SystemTrace))
                                {
                                    objUser.SystemTrace = Convert.ToInt32(objResponse.SystemTrace);
                                }
                            }
                        }
                        //Update System Trace on Refund
                        if (objResponse.TransactionType.ToLower().Equals(MessageType.CreditRefundRequest.ToString().ToLower()))
                        {
                            // A refund has already passed the check above, and because both blocks
                            // only raise the value, repeating it leaves SystemTrace unchanged.
                            IQueryable<User> objDbUser = dbContext.User.Where(p => p.UserId == objResponse.UserID);
                            if (objDbUser != null)
                            {
                                User objUser = objDbUser.FirstOrDefault();
                                if (objUser.SystemTrace < Convert.ToInt32(objResponse.SystemTrace))
                                {
                                    objUser.SystemTrace = Convert.ToInt32(objResponse.SystemTrace);
                                }
                            }
                        }
                        sbFunctionParams.AppendFormat("Inserting transaction record into transactioninfo and updatin system trace " +
                            objResponse.IVULottoNumber + " UserId " + objResponse.UserID.ToString() +
                            " Auth Code " + objResponse.AuthCode + " Date Time " +
                            Convert.ToString(objResponse.Date + objResponse.Time));
                        try
                        {
                            // One SaveChanges writes the TransactionInfo row and any SystemTrace
                            // change together; a DbUpdateException is traced and execution
                            // continues.
                            dbContext.SaveChanges();
                        }
                        catch (DbUpdateException e)
                        {
                            sbFunctionParams.AppendFormat("A DbUpdateException4 was caught while inserting transaction record. ");
                            foreach (var eve in e.Entries)
                            {
                                sbFunctionParams.AppendFormat("Type: {0} was part of the problem. ", eve.Entity.GetType().Name);
                            }
                            ErrorLogging.LogTrace(Convert.ToString(sbFunctionParams));
                        }
                        // TransactionID is read from the entity after the save attempt, whether or
                        // not the save succeeded.
                        objResponse.TransactionID = objTransInfo.TransactionID;
                    }
                    catch (Exception ex)
                    {
                        ErrorLogging.LogError(ex);
                    }
                    GenericHandler.CreateFunctionEndTrace(currMethodName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            finally
            {
                sbFunctionParams.Clear();
            }
            return objResponse;
        }

        /// <summary>
        /// Reads the draw file and returns "drawId,number,date" for the upcoming draw, only the
        /// draw ID when no pair of DR dates brackets today, or an empty string when the file is
        /// missing. FH lines set the draw ID to their last four trimmed characters, and DR lines
        /// are keyed by the eight characters at offset 14.
        /// </summary>
        private static string GetDrawNumber()
        {
            string DrawID = string.Empty;

            string currMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(currMethodName, sbFunctionParams.ToString());

            string drawFilePath = Convert.ToString(ConfigurationManager.AppSettings[configTagDrawInfoFilePath]);
            Dictionary<string, string> dicDates = new Dictionary<string, string>();

            try
            {
                if (File.Exists(drawFilePath))
                {
                    string drawFileLine = string.Empty;
                    // Today in yyyy/MM/dd form, the same form each DR key is rebuilt into below,
                    // so that both parse with Convert.ToDateTime.
                    string dtNow = DateTime.Now.ToString("yyyy/MM/dd");

                    StreamReader reader = new StreamReader(drawFilePath);
                    while ((drawFileLine = reader.ReadLine()) != null)
                    {
                        // A line shorter than two characters, or a DR line shorter than 22, makes
                        // Substring throw; the catch logs this and returns the DrawID read so far.
                        if (drawFileLine.Substring(0, 2).ToUpper().Equals(drawFileTagFH))
                        {
                            drawFileLine = drawFileLine.Trim();
                            int length = drawFileLine.Length;
                            DrawID = drawFileLine.Substring(length - 4, 4);
                        }
                        else if (drawFileLine.Substring(0, 2).ToUpper().Equals(drawFileTagDR))
                        {
                            string date = drawFileLine.Substring(14, 8);
                            if (!dicDates.ContainsKey(date))
                            {
                                // When DR lines share a date, the first line seen is kept.
                                dicDates.Add(date, drawFileLine.Trim());
                            }
                        }
                    }
                    // Walks consecutive key pairs in the dictionary's enumeration order and takes
                    // the first pair where today is after the current date and on or before the
                    // next one; a today equal to the first date, or after the last date, matches
                    // nothing.
                    for (int iCount = 0; iCount < dicDates.Count; iCount++)
                    {
                        var keyPair = dicDates.ElementAt(iCount);
                        string currDateTime = keyPair.Key;
                        // The yyyyMMdd key is rebuilt as yyyy/MM/dd.
                        string currDate = currDateTime.Substring(0, 4) + "/" + currDateTime.Substring(4, 2) + "/" + currDateTime.Substring(6, 2);

                        if (iCount + 1 < dicDates.Count)
                        {
                            var keyPair2 = dicDates.ElementAt(iCount + 1);
                            string nextDateTime = keyPair2.Key;
                            string nextDate = nextDateTime.Substring(0, 4) + "/" + nextDateTime.Substring(4, 2) + "/" + nextDateTime.Substring(6, 2);

                            if (Convert.ToDateTime(dtNow) > Convert.ToDateTime(currDate) && Convert.ToDateTime(dtNow) <= Convert.ToDateTime(nextDate))
                            {
                                // Appends three characters from offset 2 and nine from offset 5 of
                                // the next DR line; for example, an FH ID of 1234 gives
                                // "1234,567,890123456".
                                DrawID = DrawID + "," + keyPair2.Value.Substring(2, 3) + "," + keyPair2.Value.Substring(5, 9);
                                break;
                            }

                        }
                    }
                    reader.Close();
                    reader.Dispose();
                }
                else
                    return DrawID;

                // The end trace is not written when the file is missing, because that branch
                // returns early.
                GenericHandler.CreateFunctionEndTrace(currMethodName);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);

            }

            return DrawID;

        }


        /// <summary>
        /// Formats the draw text as processor code, ParadigmStaticValue.IVUDraw in upper case, draw
        /// number, a space and draw date; for example, "1234,567,890123456" yields processorCode +
        /// IVUDRAW text + "567 890123456". The draw ID in the first field is not part of the
        /// result.
        /// </summary>
        private static string GetDrawInfo()
        {
            string currMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(currMethodName, sbFunctionParams.ToString());
            string drawInfo = string.Empty;
            try
            {
                string currDrawInfo = GetDrawNumber();
                if (!string.IsNullOrEmpty(currDrawInfo))
                {
                    string[] arrDrawInfo = currDrawInfo.Split(new char[] { ',' });

                    string processorCode = Convert.ToString(ConfigurationManager.AppSettings[configTagIVUProcessorCode]);
                    // A missing or empty config value falls back to the default processor code.
                    if (string.IsNullOrEmpty(processorCode))
                        processorCode = ParadigmStaticValue.DefaultProcessorCode;

                    // Missing or empty fields fall back to the default draw number and date
                    // independently, so "1234" alone gets both defaults.
                    string drawNumber = arrDrawInfo.Length > 1 && !string.IsNullOrEmpty(Convert.ToString(arrDrawInfo[1])) ? Convert.ToString(arrDrawInfo[1]) : ParadigmStaticValue.DefaultDrawNumber;

                    string drawDate = arrDrawInfo.Length > 2 && !string.IsNullOrEmpty(Convert.ToString(arrDrawInfo[2])) ? Convert.ToString(arrDrawInfo[2]) : ParadigmStaticValue.DefaultDrawDate;

                    drawInfo = processorCode + ParadigmStaticValue.IVUDraw.ToUpper() + drawNumber + " " + drawDate;
                }
                else
                    drawInfo = ParadigmStaticValue.DefaultProcessorCode + ParadigmStaticValue.IVUDraw.ToUpper() + ParadigmStaticValue.DefaultDrawNumber + " " + ParadigmStaticValue.DefaultDrawDate;

                GenericHandler.CreateFunctionEndTrace(currMethodName);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);

            }

            return drawInfo;
        }

        /// <summary>
        /// Returns true only when the trimmed, upper-cased response code is 00, 10 or 76, the
        /// IsLottoGenerated app setting converts to true, and the trimmed transaction type equals
        /// "creditsale" ignoring case. Any exception, such as a setting that is not a boolean, is
        /// logged and gives false.
        /// </summary>
        private static bool IsLottoGenerated(ElvibexResponseField objTransResp)
        {
            string currMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append("objTransResp : ");
            sbFunctionParams.Append(objTransResp);
            sbFunctionParams.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(currMethodName, sbFunctionParams.ToString());

            bool isGenerated = false;
            string strTransType = Convert.ToString(objTransResp.TransactionType);
            string strRespCode = Convert.ToString(objTransResp.ResponseCode);
            try
            {
                if (!string.IsNullOrEmpty(strRespCode))
                {
                    string respCode = strRespCode.Trim().ToUpper();
                    List<String> objList = new List<string> { "00", "10", "76" };

                    if (objList.Contains(respCode))
                    {
                        bool blnConfigIsLottoGenerated = Convert.ToBoolean(ConfigurationManager.AppSettings[configTagIsLottoGenerated]);

                        if (!string.IsNullOrEmpty(Convert.ToString(blnConfigIsLottoGenerated)) && blnConfigIsLottoGenerated)
                        {
                            string strTransTypeLower = Convert.ToString(strTransType).Trim().ToLower();

                            if (MessageType.CreditSale.ToString().ToLower().Equals(strTransTypeLower))
                            {
                                isGenerated = true;
                            }
                        }
                    }
                }
                GenericHandler.CreateFunctionEndTrace(currMethodName);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);

            }
            return isGenerated;
        }

        /// <summary>
        /// Saves the host's response for transactionId and returns its row ID, found by querying on
        /// TransactionID and SystemTrace after the save. A result of 0 means nothing matched or an
        /// exception was logged; if several rows share both values, the first row the query returns
        /// is used.
        /// </summary>
        public int UpdateTransactionResponse(int transactionId, ElvibexResponseField objResponse)
        {
            string currMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionParams = new StringBuilder();
            sbFunctionParams.Append("transactionId : ");
            sbFunctionParams.Append(transactionId);
            sbFunctionParams.Append(Environment.NewLine);
            sbFunctionParams.Append("objResponse : ");
            sbFunctionParams.Append(objResponse);
            sbFunctionParams.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(currMethodName, sbFunctionParams.ToString());
            int id = 0;
            TransactionResponse objTransResp = new TransactionResponse();
            try
            {

                using (var dbContext = new ElvibexCertificationEntities())
                {
                    // The local transmission date and time and TransactionDateTime come from the
                    // server clock at save time, not from the response.
                    objTransResp = new TransactionResponse
                    {
                        TransactionID = transactionId,
                        ResponseType = objResponse.ResponseType,
                        ProcessingCode = objResponse.ProcessingCode,
                        AmountOfTransaction = Convert.ToDouble(objResponse.Total),
                        TransmissionDateTime = objResponse.TransmissionDateTime,
                        SystemTrace = objResponse.SystemTrace,
                        NetworkIntId = ParadigmStaticValue.NetworkInternationId,
                        POSConditionCosde = objResponse.PosConditionCode,
                        AccquiringId = objResponse.AccquiringId,
                        RetrievalRefNo = objResponse.RetrievalRefNo,
                        AuthCode = objResponse.AuthCode,
                        ResponseCode = objResponse.ResponseCode,
                        TerminalId = objResponse.TerminalId,
                        AltMerchantNameLocation = objResponse.AltMerchantNameLocation,
                        AVSResponse = objResponse.AdditionalResponseData,
                        Bit63 = objResponse.Bit63,
                        EMVData = objResponse.EMVData,
                        TimeLocalTransmission = DateTime.Now.TimeOfDay.ToString(ParadigmStaticValue.TimeFormathhmmss),
                        DateLocalTransmission = DateTime.Now.ToString(ParadigmStaticValue.DateFormatMMdd),
                        TransactionDateTime = DateTime.Now,
                        ActionCode = objResponse.ActionCode,
                        MessageTypeID = objResponse.MessageTypeID,
                        AdditionalResponseData = objResponse.AdditionalResponseData,
                        ElvibexResponse = objResponse.ElvibexRequest,
                        ElvibexRequest = objResponse.ElvibexResponse,
                        CID = objResponse.CId,
                        NationalUseData = objResponse.NationalUseData,
                    };
                    dbContext.TransactionResponse.Add(objTransResp);
                    dbContext.SaveChanges();
                    id = (from r in dbContext.TransactionResponse
                          where r.TransactionID == transactionId && r.SystemTrace == objResponse.SystemTrace
                          select r.ID).FirstOrDefault();

                    GenericHandler.CreateFunctionEndTrace(currMethodName);

                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);

            }

            return id;
        }
    }
}
