/*
 * Generates IVU lotto codes and records cash transactions. Each code comes from a cryptographic
 * random source and is written in a 34-symbol alphabet as two five-character halves joined by a
 * dash; codes are saved to the IVULoto table in batches of 1000. UpdateTransactionNAssignLotto
 * runs under a process-wide lock. It turns away a repeated cash request, refills the code pool in
 * the background when it runs low, and calls up_UpdateTransactionNAssignLotto with a draw
 * description that GetDrawInfo builds from the draw file parsed by GetDrawNumber. On error, every
 * method dumps the shared trace log to the error log, clears it, and rethrows.
 */
using CashService.Entities;
using CashService.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Transactions;
using System.Data.Entity.Core.Objects;
using CashService.TransactionEntities;
using System.Threading.Tasks;
using System.IO;
using System.Net;
using System.Security.Cryptography;

namespace CashService.Business
{
    public class GenerateLotoUpdateTransaction
    {
      #region Private Variables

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
        /// Static, so the lock in UpdateTransactionNAssignLotto serializes calls across every
        /// instance of this class in the process, not just calls on one object.
        /// </summary>
        private static readonly object objLock = new object();
        /// <summary>
        /// One shared generator supplies the random bytes that NextLottoValue turns into evenly
        /// spread values.
        /// </summary>
        private static readonly RandomNumberGenerator objRandomGenerator = RandomNumberGenerator.Create();
      #endregion
      #region Generate Lotto Numbers
        /// <summary>
        /// Each value below 45435423 fits in five base-34 digits, because 34^5 is 45435424; values
        /// up to 1336335 (34^4 minus 1) have at most four digits and are left padded to five. So
        /// each code is ten characters, split five, dash, five. The 1000 codes are queued and
        /// written by the single SaveChanges below.
        /// </summary>
        public void GenerateLottoNumbers()
        {
            try
            {
                string methodName = "GenerateLottoNumbers";
                StringBuilder sbInput = new StringBuilder();
                sbInput.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace(methodName, sbInput.ToString());
                int num = 0;
                string strNeo = string.Empty;

                using (var objCashServiceContext = new CashServiceContext())
                {
                    List<IVULoto> lstIVULoto = new List<IVULoto>();
                    for (int i = 0; i < 1000; i++)
                    {
                        for (int j = 0; j < 2; j++)
                        {
                             num = NextLottoValue(0, 45435423);
                             string strBaseConversionOfAnInt = ConvertToBase(num, 34);
                            if (num <= 1336335) { strBaseConversionOfAnInt = strBaseConversionOfAnInt.PadLeft(5, CashTransactionStaticValue.Zero); }
                            strNeo += strBaseConversionOfAnInt;
                        }
                        IVULoto objIVULoto = new IVULoto();
                        objIVULoto.IVUNumber = strNeo.Insert(5, strLottoSeperator);
                        lstIVULoto.Add(objIVULoto);
                        // Reset so the next code does not start with this code's ten characters.
                        strNeo = string.Empty;
                    }
                    objCashServiceContext.IVULoto.AddRange(lstIVULoto);
                    objCashServiceContext.SaveChanges();

                    GenericHandler.CreateFunctionEndTrace(methodName);

                }
            }
            catch (Exception ex)
            {
                // The trace is written out and cleared so the next traced call starts empty; the
                // bare throw keeps the original exception and stack for the caller.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;

            }
        }
        /// <summary>
        /// Builds and saves one code the same way as GenerateLottoNumbers and returns it with its
        /// dash. Errors are rethrown as an ApplicationException that carries only the message, so
        /// the caller loses the original exception type and stack.
        /// </summary>
        private static string GetLotoNumber()
        {
            try
            {
                string methodName = "GetLotoNumber";
                StringBuilder sbInput = new StringBuilder();
                sbInput.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace(methodName, sbInput.ToString());

                int num = 0;
                string strLottoIVUNumber = string.Empty, strNeo = string.Empty;
                using (var objCashServiceContext = new CashServiceContext())
                {
                    List<IVULoto> lstIVULoto = new List<IVULoto>();

                    for (int i = 0; i < 2; i++)
                    {
                        num = NextLottoValue(0, 45435423);
                        string strBaseConversionOfAnInt = ConvertToBase(num, 34);
                        if (num <= 1336335) { strBaseConversionOfAnInt = strBaseConversionOfAnInt.PadLeft(5, CashTransactionStaticValue.Zero); }
                        strNeo += strBaseConversionOfAnInt;

                    }
                    strLottoIVUNumber = strNeo.Insert(5, strLottoSeperator);
                    IVULoto objIVULoto = new IVULoto();
                    objIVULoto.IVUNumber = strLottoIVUNumber;
                    lstIVULoto.Add(objIVULoto);

                    objCashServiceContext.IVULoto.AddRange(lstIVULoto);
                    objCashServiceContext.SaveChanges();

                    GenericHandler.CreateFunctionEndTrace(methodName);
                }
                return strLottoIVUNumber;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw new ApplicationException(ex.Message);

            }

        }
        /// <summary>
        /// Returns a value in [minValue, maxValue) without modulo bias. With minValue 0 and
        /// maxValue 45435423, limit is 4294967295 minus (4294967295 mod 45435423), which is
        /// 4294967295 minus 24037533, or 4270929762, exactly 94 full ranges. Draws at or above
        /// limit are discarded and redrawn, so every remainder is equally likely.
        /// </summary>
        private static int NextLottoValue(int minValue, int maxValue)
        {
            uint range = (uint)(maxValue - minValue);
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            byte[] buffer = new byte[4];
            uint value;
            do
            {
                objRandomGenerator.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(minValue + value % range);
        }
        /// <summary>
        /// Writes a non-negative num in base nbase using the 34-symbol set, building the string
        /// from the least significant digit upward. Example for 1000 in base 34: 1000 mod 34 is 14,
        /// giving E; 1000 / 34 is 29, which is below 34 and gives V, so the result is VE. Zero
        /// gives 0, and a base outside 2 to 34 gives an empty string.
        /// </summary>
        static string ConvertToBase(int num, int nbase)
        {
            string MethodName = "ConvertToBase";
            StringBuilder sbInput = new StringBuilder();
            sbInput.Append("num : ");
            sbInput.Append(num);
            sbInput.Append(Environment.NewLine);
            sbInput.Append("nbase : ");
            sbInput.Append(nbase);
            sbInput.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(MethodName, sbInput.ToString());

            string r = string.Empty;
            try
            {
                string chars = strBase34CharacterSet;
                if (nbase < 2 || nbase > chars.Length)
                { return string.Empty; }
                while (num >= nbase)
                {

                    int mod = num % nbase;
                    r = chars[mod] + r;

                    num = num / nbase;
                }
                // The final quotient is always below nbase here, so it is the leading digit. A
                // negative num skips the loop and fails at this index, and the catch below
                // rethrows that failure as an ApplicationException.
                r = chars[num] + r;
                GenericHandler.CreateFunctionEndTrace(MethodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw new ApplicationException(ex.Message);

            }

            return r;
        } 
        #endregion
        #region Assign Lotto Number and Update Transaction
        
        /// <summary>
        /// Records a cash transaction and fills objResponse with the lotto number, draw info, total
        /// and tender type the database stored for it. A repeat of an already recorded cash request
        /// is not inserted; instead ResponseCode becomes DuplicateID and the same object is
        /// returned.
        /// </summary>
        public TransactionResponseModel UpdateTransactionNAssignLotto(TransactionResponseModel objResponse)
        {
            try
            {
                string methodName = "UpdateTransactionNAssignLotto";
                StringBuilder sbInput = new StringBuilder();
                sbInput.Append("objResponse : ");
                sbInput.Append(objResponse);
                sbInput.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace(methodName, sbInput.ToString());

                string strHostName = System.Net.Dns.GetHostName();

                IPHostEntry ipHostEntry = System.Net.Dns.GetHostEntry(strHostName);

                IPAddress[] address = ipHostEntry.AddressList;

                // The first address this host resolves to is passed to the stored procedure as the
                // request's IP address.
                var strIpAddress = address[0].ToString();

                // The duplicate check and the insert share one lock, so two concurrent requests in
                // this process cannot both pass the check before either is saved.
                lock (objLock)
                {
                    using (var objCashServiceContext = new CashServiceContext())
                    {
                        // Allows each command on this context up to 180 seconds.
                        objCashServiceContext.Database.CommandTimeout = 180;
                        // The draw description is built before the lookup, so the draw file is
                        // read even for requests that end up marked as duplicates.
                        string strDrawInfo = GetDrawInfo();
                        // Looks for an earlier cash transaction by the same user with the same
                        // CloverGeneratedId.
                        var objTransactionInfo = objCashServiceContext.TransactionInfo.Where(x=>x.UserId== objResponse.UserID && x.CloverGeneratedId == objResponse.CloverGeneratedId && x.TransactionType=="Cash").FirstOrDefault();
                        // Processing goes ahead if no earlier match exists, if the request is a
                        // cash reversal or refund, or if the match has a null or empty
                        // CloverGeneratedId. Any other match counts as a duplicate.
                        if ((objTransactionInfo == null) || (objResponse.TransactionType == CashTransactionStaticValue.CashReversalRequest)
                           || (objResponse.TransactionType == CashTransactionStaticValue.CashRefundRequest) ||
                            (String.IsNullOrEmpty(objTransactionInfo.CloverGeneratedId))
                            )
                        {

                            // When 100 or fewer unaccessed codes remain, another 1000 are
                            // generated.
                            if (objCashServiceContext.IVULoto.Where(x => x.IsAccessed == false ).Count() <= 100)
                            {

                                // The task is not awaited; it runs on its own thread with its own
                                // context, while this request goes on using the codes already in
                                // the table.
                                var response = Task.Factory.StartNew(GenerateLottoNumbers, TaskCreationOptions.LongRunning);
                            }
                            try
                            {
                                // Receives the new transaction id from
                                // up_UpdateTransactionNAssignLotto; a value that is not positive
                                // leaves objResponse without lotto details.
                                ObjectParameter outParam = new ObjectParameter("TransactionID", typeof(int));
                                // Both timestamp arguments are the current UTC time, and false is
                                // passed at the sixteenth position.
                                int result = objCashServiceContext.up_UpdateTransactionNAssignLotto(strDrawInfo, objResponse.UserID, objResponse.TransactionAmount, objResponse.SalesTax, objResponse.MuncipalTax, Convert.ToDecimal(objResponse.NonTaxableAmount), objResponse.SystemTrace, objResponse.TransactionType, DateTime.UtcNow, objResponse.StateTaxPercent, objResponse.MuncipalTaxPercent, objResponse.CloverGeneratedId, objResponse.ServiceTaxPercent, objResponse.ServiceTaxAmount, objResponse.Transactionfrom, false, objResponse.AppVersionName, objResponse.AppVersionNumber, strIpAddress, objResponse.InvoiceNumber, objResponse.OrderNumber, objResponse.FirstName, objResponse.LastName, objResponse.Description, objResponse.EMailId, objResponse.CompanyName, Convert.ToDecimal(objResponse.Total), objResponse.AllowLotoGeneration, Convert.ToDouble(objResponse.ReducedStateTax), objResponse.FoodTransactionAmount,DateTime.UtcNow,objResponse.TenderType,outParam);
                                objResponse.TransactionID = Convert.ToInt32(outParam.Value);
                                if (objResponse.TransactionID > 0)
                                {
                                    // The stored row is read back so the response carries what the
                                    // database saved, not what the request sent.
                                    var objTransaction = objCashServiceContext.GetTransactionDetailsByID(objResponse.TransactionID).FirstOrDefault();
                                    if (objTransaction.TransactionID > 0)
                                    {
                                        objResponse.IVULottoNumber = objTransaction.IVUNumber;
                                        objResponse.IVUDrawInfo = objTransaction.IVUDrawInfo;
                                        objResponse.Total = Convert.ToDouble(objTransaction.TotalAmount);
                                        objResponse.TenderType = objTransaction.TenderType;
                                    }
                                }
                            }
                            catch (TransactionException ex)
                            {

                                // The TransactionException is logged and rethrown here, then the
                                // outer catch logs it a second time after this trace has already
                                // been cleared.
                                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                                GenericHandler.TraceLog.Clear();
                                ErrorLogging.LogError(ex);
                                ErrorLogging.LogError(ex.InnerException);
                                throw;
                            }
                        }
                        else
						{
                            // No row is written, and TransactionID and the lotto fields keep
                            // whatever values the caller passed in.
                            objResponse.ResponseCode = "DuplicateID";
						}
                        GenericHandler.CreateFunctionEndTrace(methodName);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return objResponse;
        }

        #endregion
        /// <summary>
        /// this method reads a draw file from a configurable path
        /// path is configured in the app config
        /// </summary>
        private static string GetDrawNumber()
        {
            // Returns the FH draw number, followed by a comma, three characters, a comma and nine
            // characters taken from the DR line whose date window holds today. It returns an empty
            // string if the configured file does not exist.
            string strdrawNumber = string.Empty;
            string methodName = "GetDrawNumber";
            StringBuilder sbInput = new StringBuilder();
            sbInput.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, sbInput.ToString());

            string value = Convert.ToString(ConfigurationManager.AppSettings[configTagDrawInfoFilePath]);
            Dictionary<string, string> IVUDrawDates = new Dictionary<string, string>();
            try
            {                
                if (File.Exists(value))
                {
                    string strLine = string.Empty;
                    // Today's date is rendered as yyyy/MM/dd so it can be parsed the same way as
                    // the draw dates rebuilt below.
                    string TodaysDate = DateTime.Now.ToString("yyyy/MM/dd");
                    using (StreamReader sr = new StreamReader(value))
                    {
                        while ((strLine = sr.ReadLine()) != null)
                        {
                            // Only the first two characters choose the line type; lines tagged
                            // with anything other than FH or DR are skipped.
                            if (strLine.Substring(0, 2).ToUpper().Equals(drawFileTagFH))
                            {
                                strLine = strLine.Trim();
                                int len = strLine.Length;
                                // The last four characters of the trimmed FH line become the start
                                // of the result. A later FH line replaces an earlier one.
                                strdrawNumber = strLine.Substring((len - 4), 4);
                            }
                            else if (strLine.Substring(0, 2).ToUpper().Equals(drawFileTagDR))
                            {
                                // Characters 14 to 21 of a DR line hold its draw date as yyyyMMdd,
                                // which becomes the dictionary key.
                                string drawdate = strLine.Substring(14, 8);
                                // When several DR lines share a date, only the first is kept.
                                if (!IVUDrawDates.ContainsKey(drawdate))
                                {
                                    IVUDrawDates.Add(drawdate, strLine.Trim());
                                }

                            }
                        }
                        // Consecutive pairs of entries are compared in the dictionary's
                        // enumeration order, each forming a window from one draw date to the next.
                        for (int i = 0; i < IVUDrawDates.Count; i++)
                        {
                            KeyValuePair<string, string> ivuDrawDates = IVUDrawDates.ElementAt(i);
                            string currentDrawDate = ivuDrawDates.Key;
                            string currentDrawDateFormat = (currentDrawDate.Substring(0, 4) + dateSeperatorSlash + currentDrawDate.Substring(4, 2) + dateSeperatorSlash + currentDrawDate.Substring(6, 2));
                            if ((i + 1) < IVUDrawDates.Count)
                            {
                                KeyValuePair<string, string> nextIVUDrawDate = IVUDrawDates.ElementAt(i + 1);
                                string nextDrawDate = nextIVUDrawDate.Key;
                                string nextDrawDateFormat = (nextDrawDate.Substring(0, 4) + dateSeperatorSlash + nextDrawDate.Substring(4, 2) + dateSeperatorSlash + nextDrawDate.Substring(6, 2));
                                // Today matches a window when it is later than the earlier date
                                // and no later than the next one. A day equal to the earlier date
                                // therefore falls into the window that ends on it.
                                if (Convert.ToDateTime(TodaysDate) > Convert.ToDateTime(currentDrawDateFormat) && Convert.ToDateTime(TodaysDate) <= Convert.ToDateTime(nextDrawDateFormat))
                                {
                                    // The later entry supplies the draw, which is characters 2 to
                                    // 4 and 5 to 13 of its trimmed line. Only the first matching
                                    // window is used; if none matches, the result holds only the
                                    // FH part.
                                    strdrawNumber = strdrawNumber + dateSeperatorComma + nextIVUDrawDate.Value.Substring(2, 3) + dateSeperatorComma + nextIVUDrawDate.Value.Substring(5, 9);
                                    break;
                                }

                            }



                        }
                    }
                }
                else
                {
                    // This early return skips the end trace.
                    return strdrawNumber;
                }
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw new ApplicationException(ex.Message);

            }
            return strdrawNumber;
        }

        /// <summary>
        /// this method takes the draw information
        /// from the draw file and sends it
        /// in the format suitable for the database
        /// </summary>
        private static string GetDrawInfo()
        {
            string MethodName = "GetDrawInfo";
            StringBuilder sbInput = new StringBuilder();
            sbInput.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(MethodName, sbInput.ToString());

            string returnValue = string.Empty;
            try
            {
                // GetDrawNumber gives a comma-separated value; only its second and third parts are
                // used below.
                string drawInformation = GetDrawNumber();
                if (!string.IsNullOrEmpty(drawInformation))
                {
                    string[] drawInfoArray = drawInformation.Split(',');
                    // An empty or missing IVUProcessorCode setting falls back to the default
                    // processor code.
                    string processorCode = Convert.ToString(ConfigurationManager.AppSettings[configTagIVUProcessorCode]);
                    if (string.IsNullOrEmpty(processorCode)) processorCode = CashTransactionStaticValue.DefaultProcessorCode;
                    // A missing or empty part falls back to the default draw number or date
                    // independently, so a file with only an FH line still yields a full
                    // description made from defaults.
                    string drawNumber = (drawInfoArray.Length > 1 && !string.IsNullOrEmpty(Convert.ToString(drawInfoArray[1])) ? Convert.ToString(drawInfoArray[1]) : CashTransactionStaticValue.DefaultDrawNumber);
                    string drawDate = (drawInfoArray.Length > 2 && !string.IsNullOrEmpty(Convert.ToString(drawInfoArray[2])) ? Convert.ToString(drawInfoArray[2]) : CashTransactionStaticValue.DefaultDrawDate);
                    // The result is the processor code, IVUDraw in upper case, the draw number, a
                    // space and the draw date. The same layout, filled entirely with defaults, is
                    // used when no draw information was found.
                    returnValue = processorCode + CashTransactionStaticValue.IVUDraw.ToUpper() + drawNumber + " " + drawDate;
                }
                else returnValue = CashTransactionStaticValue.DefaultProcessorCode + CashTransactionStaticValue.IVUDraw.ToUpper() + CashTransactionStaticValue.DefaultDrawNumber + " " + CashTransactionStaticValue.DefaultDrawDate;
                GenericHandler.CreateFunctionEndTrace(MethodName);

            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                throw new ApplicationException(ex.Message);

            }
            return returnValue;
        }

    }
}
