/*
 * Records card-payment results as TransactionInfo rows and, for qualifying sales, attaches an IVU
 * lotto number and draw text to each one. A lotto number is two random base-34 strings joined by a
 * hyphen, drawn from a cryptographic generator, and GetDrawInfo builds the draw text from a draw
 * file named in app settings, falling back to static defaults. Three public record methods follow
 * one path against different data contexts: they gate with IsLottoGenerated, reuse the lotto of a
 * matching earlier transaction or obtain a new one, save the transaction, then add mapping,
 * server, unadjusted, ticket or status rows. The REST path draws from a pool of unassigned numbers
 * and refills it in the background through GenerateLottoNumbers and a bulk copy. Most failures are
 * logged and swallowed, so callers normally get back the same response object they passed in,
 * updated in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Reflection;
using System.Configuration;
using System.Security.Cryptography;
using System.Threading.Tasks;
using EMVTalrivik.Business;
using EMVTalrivik.Entities;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.IO;
using EncryptManager = ParadigmGateway.Business.EncryptManager;

namespace PelbeTo.Business
{
    /// <summary>
    /// Every field is const or static, so an instance is needed only to reach the non-static
    /// members, such as SetTxnStatus and the background GenerateLottoNumbers call.
    /// </summary>
    public class GenerateLotoUpdateTransaction
    {
        /// <summary>
        /// This constants used for Generating LottoNumber
        /// </summary>
        private const string strHoursFormat = "hh";
        private const string strMinutesFormat = "mm";
        private const string strLottoSeperator = "-";
        private const string strBase34CharacterSet = "0123456789ABCDEFGHJKLMNPQRSTUVWXYZ";
        /// <summary>
        /// Record tags in the draw file. GetDrawNumber upper-cases the first IntegerC02 characters
        /// of each line before comparing them with these, so lower-case tags also match.
        /// </summary>
        private const string drawFileTagFH = "FH";
        private const string drawFileTagDR = "DR";
        /// <summary>
        /// Joins the three pieces cut from a draw-date key so Convert.ToDateTime can parse them the
        /// same way as today's "yyyy/MM/dd" string.
        /// </summary>
        private const string dateSeperatorSlash = "/";
        /// <summary>
        /// Separates the parts of the string GetDrawNumber returns. GetDrawInfo splits on ',' and
        /// reads part 1 as the draw number and part 2 as the draw date, so neither part can itself
        /// contain a comma.
        /// </summary>
        private const string dateSeperatorComma = ",";

        //AppSetting Key
        private const string configTagDrawInfoFilePath = "DrawInfoFilePath";
        /// <summary>
        /// App setting for the processor code at the start of the draw text. An empty or missing
        /// value falls back to ParadigmStaticValue.DefaultProcessorCode.
        /// </summary>
        private const string configTagIVUProcessorCode = "IVUProcessorCode";
        /// <summary>
        /// App setting read by IsLottoGenerated through Convert.ToBoolean. A missing key counts as
        /// false, and text other than true or false throws, which IsLottoGenerated logs before
        /// returning false.
        /// </summary>
        private const string configTagIsLottoGenerated = "IsLottoGenerated";

        /// <summary>
        /// Shared cryptographic source for NextRandomNumber. Because it is static, it is created
        /// once per process and used by every instance, including the background generation task.
        /// </summary>
        private static readonly RandomNumberGenerator lottoRandomGenerator = RandomNumberGenerator.Create();

        /// <summary>
        /// Builds 10,000 new lotto numbers in memory and bulk-inserts them as unaccessed IVULoto
        /// rows. UpdateTransactionNAssignLottoRest starts this on a background task when the
        /// unassigned pool runs low. Any failure, including a rolled-back bulk insert, is only
        /// logged, so the starter receives no signal.
        /// </summary>
        public void GenerateLottoNumbers()
        {
            try
            {
                string methodName = MethodBase.GetCurrentMethod().Name;
                StringBuilder stbLog = new StringBuilder();
                stbLog.Append(Environment.NewLine);
                PelbeTo.Utility.GenericHandler.CreateFunctionStartTrace(methodName, stbLog.ToString());

                // intRandomNumber holds each draw. strGeneratedLottoNumber collects the two halves
                // of one number and is reset after each row.
                int intRandomNumber = 0;
                string strGeneratedLottoNumber = string.Empty;

                // The column names here must match the source side of the SqlBulkCopy column
                // mappings in InsertIVULoto, or WriteToServer fails.
                DataTable dataTable = new DataTable();

                //prepare table columns
                DataColumn dataCol1 = new DataColumn("IVUNumber");
                dataCol1.DataType = System.Type.GetType("System.String");
                dataTable.Columns.Add(dataCol1);
                DataColumn dataCol2 = new DataColumn("IsAccessed");
                dataCol2.DataType = System.Type.GetType("System.Boolean");
                dataTable.Columns.Add(dataCol2);

                // One row per pass, so each call adds exactly 10,000 numbers. No lookup against
                // rows already in the table is done here.
                for (int intDataRow = 0; intDataRow < 10000; intDataRow++)
                {
                    // Two independent draws make the two halves of one number.
                    for (int intNumber = 0; intNumber < 2; intNumber++)
                    {
                        // The upper bound of NextRandomNumber is exclusive, so each draw lies
                        // between 0 and 45435422.
                        intRandomNumber = NextRandomNumber(0, 45435423);
                        // Base-34 text of the draw. For example, 100 gives "2Y", because 100 =
                        // 2×34 + 32 and symbol 32 is 'Y'.
                        string strConvertedRanNum = ConvertToBase(intRandomNumber, 34);
                        //Do the zero padding for numbers less than 1336335
                        if (intRandomNumber <= 1336335)
                        {
                            // Left-pads smaller draws to five characters with
                            // ParadigmStaticValue.Zero, so "2Y" becomes three Zero characters
                            // followed by "2Y". PadLeft leaves text that is already five or more
                            // characters unchanged, and draws above the threshold are appended
                            // without padding.
                            strConvertedRanNum = strConvertedRanNum.PadLeft(5, PelbeTo.Utility.ParadigmStaticValue.Zero);
                        }
                        // Appends this half. After the second pass the string holds both halves
                        // with no separator yet.
                        strGeneratedLottoNumber += strConvertedRanNum;
                    }

                    DataRow dataRow = dataTable.NewRow();
                    //Insert the new record
                    dataRow[0] = strGeneratedLottoNumber.Insert(5, strLottoSeperator);//LottoNumber Format is XXXXX-XXXXX
                    // The Boolean column receives the text "False", so each generated row starts
                    // as not accessed and is eligible for the pool query in
                    // UpdateTransactionNAssignLottoRest.
                    dataRow[1] = "False";
                    dataTable.Rows.Add(dataRow);
                    // Reset so the next row starts from an empty string rather than extending this
                    // number.
                    strGeneratedLottoNumber = string.Empty;
                }
                // The whole batch goes in one transaction. If InsertIVULoto throws, nothing from
                // this batch is kept and the exception lands in the catch below.
                InsertIVULoto(dataTable);
                PelbeTo.Utility.GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                // Errors are logged only. The end trace is skipped, and the caller, often a
                // fire-and-forget task, sees nothing.
                PelbeTo.Utility.ErrorLogging.LogError(ex);
            }
        }

        /// <summary>
        /// Method to Bulk Insert IVULoto number.
        /// </summary>
        /// <returns></returns>
        public void InsertIVULoto(DataTable dataTable)
        {
            // Reads the "RestaurantPDContext" connection string. A missing entry makes the indexer
            // return null, and the property access then throws before any connection opens;
            // GenerateLottoNumbers logs that.
            string conString = ConfigurationManager.ConnectionStrings["RestaurantPDContext"].ConnectionString;
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(conString))
            {
                System.Data.SqlClient.SqlTransaction transaction = null;
                // The connection is opened outside the try, so a connection failure propagates
                // without a rollback attempt. The using block still disposes the connection.
                connection.Open();

                try
                {
                    // Starts the transaction on the same connection as the SqlBulkCopy object
                    transaction = connection.BeginTransaction();
                    // TableLock takes a bulk-update lock on IVULoto for the copy. Passing the
                    // transaction makes the copy part of it, so Commit or Rollback covers every
                    // copied row.
                    using (System.Data.SqlClient.SqlBulkCopy sbc = new System.Data.SqlClient.SqlBulkCopy(connection, System.Data.SqlClient.SqlBulkCopyOptions.TableLock, transaction))
                    {
                        sbc.DestinationTableName = "IVULoto";
                        // Mappings are by name, with the DataTable column on the left and the
                        // IVULoto column on the right. Unmapped table columns receive whatever the
                        // database supplies for new rows.
                        sbc.ColumnMappings.Add("IVUNumber", "IVUNumber");
                        sbc.ColumnMappings.Add("IsAccessed", "IsAccessed");
                        // Sends every row of the DataTable in one WriteToServer call inside the
                        // open transaction.
                        sbc.WriteToServer(dataTable);
                    }
                    // Commits the transaction if all ok
                    transaction.Commit();
                }
                catch (Exception)
                {
                    // Rollback discards any rows already copied. The bare throw then passes the
                    // original exception, with its stack trace, up to GenerateLottoNumbers.
                    transaction.Rollback();
                    throw;
                }
            }
        }


        /// <summary>
        /// Generates one lotto number the same way as GenerateLottoNumbers, saves it at once as an
        /// IVULoto row through a fresh ECommerceEntities context, and returns the text. The saved
        /// row's IsAccessed and IVUDrawInfo keep their defaults. On failure the error is logged and
        /// the return is whatever was built: empty if it failed before the hyphen was inserted, or
        /// the full number if only the save failed.
        /// </summary>
        private static string GetLotoNumber()
        {
            string lottoNumber = string.Empty;
            try
            {
                string methodName = MethodBase.GetCurrentMethod().Name;
                StringBuilder stbLog = new StringBuilder();
                stbLog.Append(Environment.NewLine);
                PelbeTo.Utility.GenericHandler.CreateFunctionStartTrace(methodName, stbLog.ToString());

                int intRandomNumber = 0;
                string strGeneratedLottoNumber = string.Empty;

                // This context is separate from the caller's, so this save commits on its own,
                // independent of the caller's later SaveChanges.
                using (ECommerce.Entities.ECommerceEntities objEntities = new ECommerce.Entities.ECommerceEntities())
                {
                    List<ECommerce.Entities.IVULoto> listIVULoto = new List<ECommerce.Entities.IVULoto>();
                    // Same two-draw construction as GenerateLottoNumbers: draw, convert to base
                    // 34, pad small values, append.
                    for (int intNumber = 0; intNumber < 2; intNumber++)
                    {
                        intRandomNumber = NextRandomNumber(0, 45435423);
                        string strConvertedRanNum = ConvertToBase(intRandomNumber, 34);

                        //Do the zero padding for numbers less than 1336335
                        if (intRandomNumber <= 1336335)
                        {
                            strConvertedRanNum = strConvertedRanNum.PadLeft(5, PelbeTo.Utility.ParadigmStaticValue.Zero);
                        }
                        strGeneratedLottoNumber += strConvertedRanNum;
                    }
                    // Stored in lottoNumber before the save, so the caller still receives the
                    // number if SaveChanges throws.
                    lottoNumber = strGeneratedLottoNumber.Insert(5, strLottoSeperator);//Ex :XXXXX-XXXXX

                    ECommerce.Entities.IVULoto objIVULoto = new ECommerce.Entities.IVULoto();
                    objIVULoto.IVUNumber = lottoNumber;
                    listIVULoto.Add(objIVULoto);
                    // A one-item list passed to AddRange, which has the same effect as adding the
                    // single entity.
                    objEntities.IVULoto.AddRange(listIVULoto);
                    objEntities.SaveChanges();

                    PelbeTo.Utility.GenericHandler.CreateFunctionEndTrace(methodName);
                }
            }
            catch (Exception ex)
            {
                PelbeTo.Utility.ErrorLogging.LogError(ex);
            }
            // Callers copy this text into their own IVULoto entity, so an empty string here
            // becomes an empty IVUNumber there.
            return lottoNumber;
        }

        /// <summary>
        /// Returns a uniformly distributed integer in [minValue, maxValue), with the upper bound
        /// excluded, by rejection sampling over 32-bit values from the shared generator. Equal
        /// bounds give a zero range, and the modulo then throws DivideByZeroException. The uint
        /// cast assumes maxValue is greater than minValue.
        /// </summary>
        private static int NextRandomNumber(int minValue, int maxValue)
        {
            uint range = (uint)(maxValue - minValue);
            // limit is the largest multiple of range that does not exceed uint.MaxValue. For range
            // 10: 4294967295 % 10 = 5, so limit = 4294967290, and only 4294967290 to 4294967295
            // are redrawn. The accepted values then produce each remainder equally often.
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            byte[] buffer = new byte[4];
            uint value;
            do
            {
                // Four random bytes form one uint. The loop repeats only when the value falls in
                // the uneven tail at or above limit, which for the lotto range happens rarely.
                lottoRandomGenerator.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            // Adds the offset back. Both callers pass minValue 0, so the result is just the
            // remainder.
            return (int)(minValue + (value % range));
        }

        /// <summary>
        /// This is used to convert the base
        /// </summary>
        /// <param name="num">number to be convert</param>
        /// <param name="nbase">base</param>
        /// <returns></returns>
        private static string ConvertToBase(int num, int nbase)
        {
            // Converts a non-negative int to text in base nbase using the symbols of
            // strBase34CharacterSet, most significant digit first and without padding. A base
            // below 2 or above the symbol count returns an empty string. A negative num makes
            // chars[num] throw, which is logged, and the empty output is returned.
            var strMethodName = MethodBase.GetCurrentMethod().Name;

            StringBuilder sbInputInfo = new StringBuilder();
            sbInputInfo.Append("num : ");
            sbInputInfo.Append(num);
            sbInputInfo.Append(Environment.NewLine);
            sbInputInfo.Append("nbase : ");
            sbInputInfo.Append(nbase);
            sbInputInfo.Append(Environment.NewLine);
            PelbeTo.Utility.GenericHandler.CreateFunctionStartTrace(strMethodName, sbInputInfo.ToString());
            // check if we can convert to another base
            string strOutput = string.Empty;
            try
            {
                string chars = strBase34CharacterSet;
                if (nbase < 2 || nbase > chars.Length) return string.Empty; // unsupported convertion

                // Each pass takes the lowest digit and prepends it. For 100 in base 34: 100 % 34 =
                // 32 ('Y'), num becomes 2, and the loop ends.
                while (num >= nbase)
                {
                    int mod = num % nbase;
                    strOutput = chars[mod].ToString() + strOutput;
                    num /= nbase;
                }
                // The remaining num is below nbase, so it is the leading digit. For 0 the loop
                // never runs and the result is "0".
                strOutput = chars[num].ToString() + strOutput;
                PelbeTo.Utility.GenericHandler.CreateFunctionEndTrace(strMethodName);
            }
            catch (Exception ex)
            {
                PelbeTo.Utility.ErrorLogging.LogError(ex);
                return strOutput;
            }
            return strOutput;
        }

        /// <summary>
        /// Records an EMV ticket transaction in EMVTicketParadigmDataContext and attaches a lotto
        /// number when allowed. Most saves here catch DbUpdateException and only trace it, so later
        /// steps still run. The request type chooses the RequestFrom text, and ticket request types
        /// also get a TicketDetail row. The method mutates objResponse (ChipType, lotto fields and
        /// TransactionID) and returns the same instance.
        /// </summary>
        public PelbeTo.Entities.TransactionResponseModel UpdateTransactionNAssignLotto(PelbeTo.Entities.TransactionResponseModel objResponse)
        {
            //Get IP Address
            string hostName = Dns.GetHostName();
            // The host lookups sit outside the try, so a DNS failure or an empty address list
            // throws to the caller. Index 0 is whichever address the resolver lists first, which
            // can be an IPv6 address.
            IPHostEntry ipEntry = Dns.GetHostEntry(hostName);
            IPAddress[] ipAdress = ipEntry.AddressList;
            //Assign the serverIp here
            string serverIp = ipAdress[0].ToString();
            //When chip type is not included 
            if (string.IsNullOrEmpty(objResponse.ChipType))
            {
                //I mean if tag 57 is not found then assign the chip type as Keyed by default
                objResponse.ChipType = ParadigmEnums.EntryMode.Keyed.ToString();                
            }
            // requestInfo is shared by every step below and never cleared, so each traced failure
            // also carries the text of every earlier step.
            StringBuilder requestInfo = new StringBuilder();
            try
            {
                //StringBuilder object to append the values for log file
                StringBuilder LottoTrace = new StringBuilder();
                LottoTrace.Append("objResponse : ");
                LottoTrace.Append(objResponse);
                LottoTrace.Append(Environment.NewLine);
                PelbeTo.Utility.GenericHandler.CreateFunctionStartTrace("UpdateTransactionNAssignLotto", LottoTrace.ToString());
                // Every insert below goes through this one context, but each SaveChanges commits
                // separately, so a failure part-way leaves the earlier rows saved.
                using (EMVTicketParadigmDataContext EmvTicketModel = new EMVTicketParadigmDataContext())
                {
                    // The command timeout from ParadigmStaticValue.IntegerC180 applies to every
                    // query and save made through this context.
                    EmvTicketModel.Database.CommandTimeout = PelbeTo.Utility.ParadigmStaticValue.IntegerC180;
                    // Zero means no lotto row. Only a positive ID is linked to the transaction
                    // below.
                    int ivuloto = PelbeTo.Utility.ParadigmStaticValue.IntegerC00;
                    IVULoto objIvuLoto = new IVULoto();
                    //Check for Possiblity of generating No. if not generating LotoNo then no need to check for existing IVU Number.
                    //Instead above part is code is to say 
                    //If lotto is no applicable then do nothing and if lotto is applicable then gets business logic to apply 
                    //and accordingly say generate the lotto or not to generate the lotto.
                    if (objResponse.AllowLotoGeneration && IsLottoGenerated(objResponse))
                    {
                        // Earlier transactions match when their AcquirerRefData equals the text of
                        // AcuireReferenceIDZero and they share auth code, user and card digits. A
                        // transaction matching one earlier transaction on these four fields reuses
                        // its lotto number instead of drawing a new one.
                        string ARDZero = PelbeTo.Utility.ParadigmStaticValue.AcuireReferenceIDZero.ToString();
                        // The inner join keeps only transactions that already point at an IVULoto
                        // row. ToList runs the query once.
                        var lottoExist = (from TransInfo in EmvTicketModel.TransactionInfo
                                         join Ivulotto in EmvTicketModel.IVULoto 
                                         on TransInfo.IVULotoID equals Ivulotto.ID
                                         where TransInfo.AuthCode.Equals(objResponse.AuthCode)
                                         && TransInfo.AcquirerRefData == ARDZero
                                         && TransInfo.UserId.Equals(objResponse.UserID)
                                         && TransInfo.CardNumber.Equals(objResponse.CardDigits)
                                         select new { 
                                             IVULotoID = TransInfo.IVULotoID, 
                                             IVULottoNumber = Ivulotto.IVUNumber 
                                         }).ToList();

                        // Reuse happens only for exactly one match. Zero matches, or two or more,
                        // fall to the else branch and get a new number.
                        if (lottoExist.Count.Equals(PelbeTo.Utility.ParadigmStaticValue.IntegerC01))
                        {
                            // .Value needs a non-null IVULotoID, and the join on IVULoto.ID admits
                            // only rows that have one.
                            ivuloto = lottoExist.FirstOrDefault().IVULotoID.Value;
                            objResponse.IVULottoNumber = lottoExist.FirstOrDefault().IVULottoNumber;
                            // Draw info is rebuilt from the current draw file, not read back from
                            // the stored IVULoto row.
                            objResponse.IVUDrawInfo = GetDrawInfo();
                        }
                        else
                        {
                            try
                            {
                                // GetLotoNumber has already saved this number through its own
                                // ECommerceEntities context. Here it is added again as a separate
                                // entity in this context, marked accessed and carrying the draw
                                // info.
                                objIvuLoto = new IVULoto();
                                //Get Single Loto Number.
                                objIvuLoto.IVUNumber = GetLotoNumber();
                                objIvuLoto.IsAccessed = true;
                                objResponse.IVULottoNumber = objIvuLoto.IVUNumber;
                                objResponse.IVUDrawInfo = GetDrawInfo();
                                objIvuLoto.IVUDrawInfo = objResponse.IVUDrawInfo;
                                EmvTicketModel.IVULoto.Add(objIvuLoto);
                                requestInfo.AppendFormat("Inserting IVUNumber in IVU Lotto table "
                                    + objResponse.IVULottoNumber
                                    + " UserId " + objResponse.UserID.ToString()
                                    + "Auth Code " + objResponse.AuthCode + " Date Time "
                                    + Convert.ToString(objResponse.Date + objResponse.Time));
                                try
                                {
                                    // If this save fails, the exception is traced and not
                                    // rethrown. objIvuLoto then stays Added in the context, so the
                                    // transaction's SaveChanges below attempts to insert it again.
                                    EmvTicketModel.SaveChanges();
                                }
                                catch (DbUpdateException dbEx)
                                {
                                    requestInfo.AppendFormat("A DbUpdateException2 was caught while inserting IVUNumber. ");
                                    foreach (DbEntityEntry item in dbEx.Entries)
                                    {
                                        requestInfo.AppendFormat("Type: {0} was part of the problem. ", item.Entity.GetType().Name);
                                    }
                                    PelbeTo.Utility.ErrorLogging.LogTrace(Convert.ToString(requestInfo));
                                }
                                // After a successful insert, EF has filled in the generated ID.
                                // After a failed one, the ID still holds the unsaved value, and no
                                // link is made unless it is positive.
                                ivuloto = objIvuLoto.ID;
                            }
                            catch (Exception objException)
                            {
                                // Any other exception in this block is logged, and ivuloto keeps
                                // its starting value of 0, which clears the response's lotto
                                // fields below.
                                PelbeTo.Utility.ErrorLogging.LogError(objException);
                            }
                        }
                    }                    
                    string systemTrace = string.Empty;
                    int TalriVikRequesttype = objResponse.TalriVikRequesttype;

                    // Maps the request type to the RequestFrom text: 503 gives TicketSale, 501
                    // OpenTicket and 502 closeTicket. Any other type, including 508, leaves it
                    // empty.
                    switch (TalriVikRequesttype)
                    {
                        case 503:
                            systemTrace = PelbeTo.Utility.ParadigmStaticValue.TicketSale;
                            break;
                        case 501:
                            systemTrace = PelbeTo.Utility.ParadigmStaticValue.OpenTicket;
                            break;
                        case 502:
                            systemTrace = PelbeTo.Utility.ParadigmStaticValue.closeTicket;
                            break;
                        default:
                            break;
                    }                 

                    try
                    {

                        // The account number and expiry are stored only in the form returned by
                        // EncryptManager.Encrypt. Convert.ToInt32 on SystemTrace throws for
                        // non-numeric text; the catch below then logs it, and nothing from here on
                        // is saved.
                        TransactionInfo objTransactionInfo = new TransactionInfo
                        {
                            ApprovedOrDeclinedMessage =
                                objResponse.ApprovedOrDeclinedMessage,
                            AuthCode = objResponse.AuthCode,
                            Date = objResponse.Date,
                            Host = objResponse.Host,
                            MerchantID = objResponse.MerchantID,
                            MuncipalTax = objResponse.MuncipalTax,
                            SalesTax = objResponse.SalesTax,
                            TerminalID = objResponse.TerminalID,
                            Time = objResponse.Time,
                            Total = objResponse.Total,
                            TransactionAmount =
                                objResponse.TransactionAmount,
                            UserId = objResponse.UserID,
                            OrderNumber = objResponse.OrderNumber,
                            SystemTrace = Convert.ToInt32(objResponse.SystemTrace),
                            TransactionType = Convert.ToString(objResponse.TransactionType),
                            PaymentMode = Convert.ToString(objResponse.PaymentMode),
                            PosEntryPinCapabilityMode =
                                Convert.ToString(objResponse.PosEntryPinCapabilityMode),
                            AdditionalAmount =
                                objResponse.AdditionalAmount,
                            TransactionDateTime = DateTime.Now,
                            UTCTransactionDateTime = DateTime.UtcNow,
                            CardIssuer = objResponse.CardIssuer,
                            CardNumber = objResponse.CardDigits,
                            InvoiceNumber = objResponse.InvoiceNumber,
                            FirstName = objResponse.FirstName,
                            LastName = objResponse.LastName,
                            EMailId = objResponse.EMailId,
                            ServerId = objResponse.SeverId,
                            Description = objResponse.Description,
                            CompanyName = objResponse.CompanyName,
                            ServiceTax = objResponse.ServiceTaxAmount,
                            ServiceTaxPercent = objResponse.ServiceTaxPercent,
                            AccountNumber = EncryptManager.Encrypt(Convert.ToString(objResponse.AccountNumber)),
                            CardExpiryDate = EncryptManager.Encrypt(Convert.ToString(objResponse.ExpiryDate)),
                            AcquirerRefData = objResponse.AcquirerRefData,
                            RequestFrom = systemTrace,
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
                            IPAddress = serverIp,
                            ReducedStateTax = objResponse.ReducedStateTaxAmount,
                            FoodTransactionAmount = objResponse.FoodTransactionAmount,
                            IsRetail = false,
                            NetworkLabel = objResponse.NetworkLabel,
                            DetailCardIndicator = objResponse.DetailCardIndicator,
                            DetailCardProduct = objResponse.DetailCardProduct,
                            IsReAuthAllowed = objResponse.IsReAuthAllowed
                        };

                        // When no lotto row was obtained, the response's lotto fields are cleared,
                        // so a number is returned only when it is linked to the saved transaction.
                        if (ivuloto > 0)
                        {
                            objTransactionInfo.IVULotoID = ivuloto;
                        }
                        else
                        {
                            objResponse.IVULottoNumber = string.Empty;
                            objResponse.IVUDrawInfo = string.Empty;
                        }
                        //Setting the IsUsisuer card for that transaction
                        if (!string.IsNullOrEmpty(objResponse.USissuerMID) && !string.IsNullOrEmpty(objResponse.USissuerTID))
                        {
                            // The flag requires both the US issuer MID and TID to be non-empty.
                            // The same condition gates the mapping row below.
                            objTransactionInfo.IsUSissureCard = true;
                        }
                        else
                        {
                            objTransactionInfo.IsUSissureCard = false;
                        }

                        EmvTicketModel.TransactionInfo.Add(objTransactionInfo);
                        // Read later only, to fill CreatedBy on the ServerTransactionDetail row.
                        List<EMVRetail.Business.UserModel> UserDetails = objResponse.UserModel;
                        requestInfo.AppendFormat("Inserting transaction record into transactioninfo and updatin system trace "
                                + objResponse.IVULottoNumber
                                + " UserId " + objResponse.UserID.ToString()
                                + " Auth Code " + objResponse.AuthCode + " Date Time "
                                + Convert.ToString(objResponse.Date + objResponse.Time));
                        try
                        {
                            // A save failure is traced and swallowed, and execution continues. The
                            // TransactionID copied from the entity afterwards is then not a stored
                            // key.
                            EmvTicketModel.SaveChanges();
                        }
                        catch (DbUpdateException dbEx)
                        {
                            requestInfo.AppendFormat("A DbUpdateException4 was caught while inserting transaction record. ");
                            foreach (DbEntityEntry item in dbEx.Entries)
                            {
                                requestInfo.AppendFormat("Type: {0} was part of the problem. ", item.Entity.GetType().Name);
                            }
                            PelbeTo.Utility.ErrorLogging.LogTrace(Convert.ToString(requestInfo));
                        }

                        //Adding the record in usmid.. table if it is a usi-ssuer card.
                        if (!string.IsNullOrEmpty(objResponse.USissuerMID) && !string.IsNullOrEmpty(objResponse.USissuerTID))
                        {
                            USISSUERTRANSACTIONMAPPING objUsissuerTransac = new USISSUERTRANSACTIONMAPPING();
                            // Drops the first three characters of MerchantID to form the actual
                            // MID; for example, "ABC12345" gives "12345". A MerchantID shorter
                            // than three characters throws ArgumentOutOfRangeException, and the
                            // outer catch then skips every later step.
                            objUsissuerTransac.ActualMerchantID = objResponse.MerchantID.Remove(0, 3);
                            objUsissuerTransac.UserGeneratedMID = objResponse.MerchantID;
                            objUsissuerTransac.ActualMerchantTerminalID = objResponse.TerminalID;
                            objUsissuerTransac.USIssuerMerchantID = objResponse.USissuerMID;
                            objUsissuerTransac.USIssuerTerminalID = objResponse.USissuerTID;
                            objUsissuerTransac.TransactionDateTime = DateTime.Now;
                            objUsissuerTransac.TransactionAmount = objResponse.TransactionAmount;
                            objUsissuerTransac.Authcode = objResponse.AuthCode;
                            objUsissuerTransac.SystemTrace = objResponse.SystemTrace;
                            objUsissuerTransac.TransactionType = objResponse.TransactionType;
                            objUsissuerTransac.TransactionID = objResponse.TransactionID.ToString();
                            EmvTicketModel.USISSUERTRANSACTIONMAPPING.Add(objUsissuerTransac);
                            // This save has no DbUpdateException handler, so a failure here also
                            // skips the server, unadjusted and ticket rows below.
                            EmvTicketModel.SaveChanges();

                        }

                        //Getting the ID of the transaction that got added.
                        objResponse.TransactionID = objTransactionInfo.TransactionID;
                        //Adding the tip amount and ServerId to the STD.
                        if ((!string.IsNullOrEmpty(objResponse.SeverId))
                            && !objResponse.AcquirerRefData.Equals(PelbeTo.Utility.ParadigmStaticValue.AcuireReferenceIDZero.ToString()))
                        {
                            // Written only when a server ID is present and AcquirerRefData differs
                            // from AcuireReferenceIDZero. The next block handles the equal case,
                            // so at most one of the two server tables gets a row. A null
                            // AcquirerRefData throws in the condition and skips the remaining
                            // steps.
                            ServerTransactionDetail objSTD = new ServerTransactionDetail();
                            objSTD.ServerId = objResponse.SeverId;
                            objSTD.TransactionId = objResponse.TransactionID;
                            objSTD.TipAmount = objResponse.TipAmount;
                            // Falls back to the current time when the entity's timestamp is null.
                            // Otherwise it keeps the value stamped when the entity was built.
                            objSTD.TransactionDateTime = Equals(objTransactionInfo.TransactionDateTime, null) ? DateTime.Now : Convert.ToDateTime(objTransactionInfo.TransactionDateTime);
                            // The creator is the first entry of the response's UserModel list.
                            // With no list, or an empty one, CreatedBy is left unset.
                            if (!Equals(UserDetails, null) && UserDetails.Count() > 0)
                            {
                                EMVRetail.Business.UserModel user = UserDetails.FirstOrDefault();
                                objSTD.CreatedBy = user.UserId.ToString();
                            }
                            EmvTicketModel.ServerTransactionDetail.Add(objSTD);
                            requestInfo.AppendFormat("Inserting record into ServerTransactionDetail" 
                                + " UserId " + objResponse.UserID.ToString()
                                + " Auth Code " + objResponse.AuthCode + " Date Time "
                                + Convert.ToString(objResponse.Date + objResponse.Time));
                            try
                            {
                                EmvTicketModel.SaveChanges();
                            }
                            catch (DbUpdateException dbEx)
                            {
                                requestInfo.AppendFormat("A DbUpdateException4 was caught while inserting record in ServerTransactionDetail. ");
                                foreach (DbEntityEntry item in dbEx.Entries)
                                {
                                    requestInfo.AppendFormat("Type: {0} was part of the problem. ", item.Entity.GetType().Name);
                                }
                                PelbeTo.Utility.ErrorLogging.LogTrace(Convert.ToString(requestInfo));
                            }
                        }

                        //If the transaction is unadjusted then insert the record in UnadjustedServerDetail.
                        if ((!string.IsNullOrEmpty(objResponse.SeverId))
                            && objResponse.AcquirerRefData.Equals(PelbeTo.Utility.ParadigmStaticValue.AcuireReferenceIDZero.ToString()))
                        {
                            // Same server-ID test as above, but for AcquirerRefData equal to
                            // AcuireReferenceIDZero. The row records server, transaction and user
                            // with today's date.
                            UnadjustedServerDetail objUaSTD = new UnadjustedServerDetail();
                            objUaSTD.ServerId = objResponse.SeverId;
                            objUaSTD.TransactionId = objResponse.TransactionID;
                            objUaSTD.UserId = objResponse.UserID;
                            objUaSTD.CreatedDate = DateTime.Now;
                            EmvTicketModel.UnadjustedServerDetail.Add(objUaSTD);
                            requestInfo.AppendFormat("Inserting record into UnadjustedServerDetail"                                 
                                + " UserId " + objResponse.UserID.ToString()
                                + " Auth Code " + objResponse.AuthCode + " Date Time "
                                + Convert.ToString(objResponse.Date + objResponse.Time));
                            try
                            {
                                EmvTicketModel.SaveChanges();
                            }
                            catch (DbUpdateException dbEx)
                            {
                                requestInfo.AppendFormat("A DbUpdateException4 was caught while inserting record in UnadjustedServerDetail. ");
                                foreach (DbEntityEntry item in dbEx.Entries)
                                {
                                    requestInfo.AppendFormat("Type: {0} was part of the problem. ", item.Entity.GetType().Name);
                                }
                                PelbeTo.Utility.ErrorLogging.LogTrace(Convert.ToString(requestInfo));
                            }
                        }

                        //For these ticket request types insert data in ticketdetail.
                        if (objResponse.TalriVikRequesttype.Equals(503)
                            || objResponse.TalriVikRequesttype.Equals(508)
                            || objResponse.TalriVikRequesttype.Equals(502))
                        {
                            // Request types 503, 508 and 502 get a TicketDetail row with the five
                            // non-taxable amounts and descriptions, keyed by the new
                            // TransactionID.
                            TicketDetail objticketdetail = new TicketDetail
                            {                                
                                TransactionId = objResponse.TransactionID,
                                NonTaxable1 = objResponse.NonTaxable1,
                                NonTaxable2 = objResponse.NonTaxable2,
                                NonTaxable3 = objResponse.NonTaxable3,
                                NonTaxable4 = objResponse.NonTaxable4,
                                NonTaxable5 = objResponse.NonTaxable5,
                                NonTaxable1desc = objResponse.NonTaxable1desc,
                                NonTaxable2desc = objResponse.NonTaxable2desc,
                                NonTaxable3desc = objResponse.NonTaxable3desc,
                                NonTaxable4desc = objResponse.NonTaxable4desc,
                                NonTaxable5desc = objResponse.NonTaxable5desc
                            };
                            EmvTicketModel.TicketDetail.Add(objticketdetail);
                            requestInfo.AppendFormat("Inserting record into TicketDetail"                                
                                + " UserId " + objResponse.UserID.ToString()
                                + " Auth Code " + objResponse.AuthCode + " Date Time "
                                + Convert.ToString(objResponse.Date + objResponse.Time));
                            try
                            {
                                EmvTicketModel.SaveChanges();
                            }
                            catch (DbUpdateException dbEx)
                            {
                                requestInfo.AppendFormat("A DbUpdateException4 was caught while inserting record in TicketDetail. ");
                                foreach (DbEntityEntry item in dbEx.Entries)
                                {
                                    requestInfo.AppendFormat("Type: {0} was part of the problem. ", item.Entity.GetType().Name);
                                }
                                PelbeTo.Utility.ErrorLogging.LogTrace(Convert.ToString(requestInfo));
                            }

                        }

                    }
                    catch (Exception objException)
                    {
                        // Any exception in the insert sequence is logged, and rows saved before it
                        // stay saved.
                        PelbeTo.Utility.ErrorLogging.LogError(objException);
                    }
                    PelbeTo.Utility.GenericHandler.CreateFunctionEndTrace("UpdateTransactionNAssignLotto");
                }
            }
            catch (Exception objException)
            {
                PelbeTo.Utility.ErrorLogging.LogError(objException);
            }
            // Returned whether or not the steps above succeeded, so callers must inspect its
            // fields rather than rely on an exception.
            return objResponse;
        }

        /// <summary>
        /// This method is used to update transaction and assign Lotto to IVU for REST
        /// </summary>
        /// <param name="objResponse"></param>
        /// <returns></returns>
        public PelbeTo.Entities.TransactionResponseModel UpdateTransactionNAssignLottoRest(PelbeTo.Entities.TransactionResponseModel objResponse, long authTid = 0, bool isAuthVoid = false, bool isCapture = false, bool isRefund = false)
        {
            // Records an e-commerce transaction in ECommerceEntities. A lotto number comes first
            // from a matching earlier transaction, then from the pool of unaccessed IVULoto rows,
            // and only then from GetLotoNumber. authTid plus the three flags updates the earlier
            // authorization's status through SetTxnStatus; otherwise an UnadjustedServerDetail row
            // is added. Saves are not caught per step, so the first failure skips everything after
            // it. The host lookups throw to the caller, outside the try.
            string strHostName = Dns.GetHostName();
            IPHostEntry objIPHostEntry = Dns.GetHostEntry(strHostName);
            IPAddress[] objIPAddress = objIPHostEntry.AddressList;
            string ipaddress = objIPAddress[0].ToString();
            if (string.IsNullOrEmpty(objResponse.ChipType))
            {
                // Uses the literal "Keyed", where the EMV ticket method uses the name of
                // ParadigmEnums.EntryMode.Keyed.
                objResponse.ChipType = "Keyed";
            }
            try
            {
                string methodName = MethodBase.GetCurrentMethod().Name;
                StringBuilder stbLog = new StringBuilder();
                stbLog.Append("objResponse : ");
                stbLog.Append(objResponse);
                stbLog.Append(Environment.NewLine);
                PelbeTo.Utility.GenericHandler.CreateFunctionStartTrace(methodName, stbLog.ToString());

                using (ECommerce.Entities.ECommerceEntities objEntities = new ECommerce.Entities.ECommerceEntities())
                {
                    // Zero means no lotto. Only a positive value is linked to the transaction.
                    int IVULottoID = 0;
                    ECommerce.Entities.IVULoto objIVULoto = new ECommerce.Entities.IVULoto();
                    if (objResponse.AllowLotoGeneration && IsLottoGenerated(objResponse))
                    {
                        string AcuireReferenceIDZero = PelbeTo.Utility.ParadigmStaticValue.AcuireReferenceIDZero.ToString();
                        // Same four-field match as the other record methods. Here the filter is
                        // applied before the join.
                        var query = from TransInfo in objEntities.TransactionInfo.Where(E => E.AuthCode == objResponse.AuthCode && E.AcquirerRefData == AcuireReferenceIDZero && E.UserId == objResponse.UserID && E.CardNumber==objResponse.CardDigits)
                                    join Ivulotto in objEntities.IVULoto
                                    on TransInfo.IVULotoID equals Ivulotto.ID
                                    select new
                                    {
                                        IVULotoID = TransInfo.IVULotoID,
                                        IVULottoNumber = Ivulotto.IVUNumber
                                    };
                        var IVUDetails = query.ToList();
                        // Reuse happens only for exactly one match. Otherwise the pool is tried.
                        if (IVUDetails.Count.Equals(1))
                        {
                            IVULottoID = IVUDetails.FirstOrDefault().IVULotoID.Value;
                            objResponse.IVULottoNumber = IVUDetails.FirstOrDefault().IVULottoNumber;
                            objResponse.IVUDrawInfo = GetDrawInfo();
                        }
                        else
                        {
                            // Takes the first unaccessed pool row the query returns. No ordering
                            // is specified, so which row is picked is up to the database.
                            objIVULoto = objEntities.IVULoto.Where(x => x.IsAccessed == false).FirstOrDefault();
                            if (objIVULoto != null)
                            {
                                try
                                {
                                    IVULottoID = objIVULoto.ID;
                                    objResponse.IVULottoNumber = objIVULoto.IVUNumber;
                                    objResponse.IVUDrawInfo = GetDrawInfo();
                                    // Marking the row as accessed and saving it right away takes
                                    // it out of the pool before the transaction itself is written.
                                    objIVULoto.IsAccessed = true;
                                    objIVULoto.IVUDrawInfo = objResponse.IVUDrawInfo;
                                    // If this save fails, the catch logs it, but IVULottoID was
                                    // already set from the row, so the transaction still links to
                                    // that ID.
                                    objEntities.SaveChanges();
                                }
                                catch (Exception ex)
                                {
                                    PelbeTo.Utility.ErrorLogging.LogError(ex);
                                }
                            }
                            else
                            {
                                try
                                {
                                    objIVULoto = new ECommerce.Entities.IVULoto();
                                    // The pool is empty, so a number is generated on the spot.
                                    // GetLotoNumber has already saved it once with IsAccessed at
                                    // its default, and this adds a second row that is marked
                                    // accessed and carries the draw info.
                                    objIVULoto.IVUNumber = GetLotoNumber();
                                    objIVULoto.IsAccessed = true;
                                    objResponse.IVULottoNumber = objIVULoto.IVUNumber;
                                    objResponse.IVUDrawInfo = GetDrawInfo();
                                    objIVULoto.IVUDrawInfo = objResponse.IVUDrawInfo;
                                    objEntities.IVULoto.Add(objIVULoto);
                                    objEntities.SaveChanges();

                                    // Looks the new row up again by accessed flag, number and draw
                                    // info to read its ID. If no row is found, the next line
                                    // throws, the catch logs it, and IVULottoID stays 0, so the
                                    // lotto fields are cleared below.
                                    objIVULoto = objEntities.IVULoto.Where(x => x.IsAccessed == true && x.IVUNumber == objIVULoto.IVUNumber && x.IVUDrawInfo == objResponse.IVUDrawInfo).FirstOrDefault();
                                    IVULottoID = objIVULoto.ID;
                                }
                                catch (Exception ex)
                                {
                                    PelbeTo.Utility.ErrorLogging.LogError(ex);
                                }
                            }
                            // Counts unaccessed rows after this request took its number. At 100 or
                            // fewer, GenerateLottoNumbers starts as a long-running task on this
                            // instance and is not awaited: 100 left triggers a refill of 10,000,
                            // while 101 does not. The check runs only when no matching earlier
                            // transaction was found.
                            var checkCount = objEntities.IVULoto.Where(x => x.IsAccessed == false);
                            if (!(checkCount != null && checkCount.Count() > 100))
                                Task.Factory.StartNew(() => GenerateLottoNumbers(), TaskCreationOptions.LongRunning);
                        }
                    }
                    try
                    {
                        // RequestFrom is RestautantRequestType and ApplicationType is "Ecom". The
                        // e-commerce and 3-D Secure fields are recorded only in this method.
                        ECommerce.Entities.TransactionInfo objTransInfo = new ECommerce.Entities.TransactionInfo()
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
                            RequestFrom = PelbeTo.Utility.ParadigmStaticValue.RestautantRequestType,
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
                            ApplicationType = "Ecom",
                            IsRetail = false,
                            IPAddress = ipaddress,
                            ReducedStateTax = objResponse.ReducedStateTax,
                            FoodTransactionAmount = objResponse.FoodTransactionAmount,
                            TipAmount = Convert.ToDecimal(objResponse.TipAmount),
                            IsEcom = true,
                            CAVV = objResponse.CAVV,
                            XID = objResponse.XID,
                            ECI = objResponse.ECI,
                            Is3DSecure = objResponse.Is3DSecure,
                            DirectoryServerTransId = objResponse.DirectoryServerTransId,
                            ThreeDSVersion = objResponse.ThreeDSVersion,
                            ZipCode = objResponse.ZipCode,
                            EmployeeId = objResponse.EmployeeId,
                            NetworkLabel = objResponse.NetworkLabel,
                            DetailCardIndicator = objResponse.DetailCardIndicator,
                            DetailCardProduct = objResponse.DetailCardProduct
                        };
                        // Same rule as the other record methods: the lotto fields are cleared
                        // unless a positive ID is linked.
                        if (IVULottoID > 0)
                        {
                            objTransInfo.IVULotoID = IVULottoID;
                        }
                        else
                        {
                            objResponse.IVULottoNumber = string.Empty;
                            objResponse.IVUDrawInfo = string.Empty;
                        }
                        objEntities.TransactionInfo.Add(objTransInfo);

                        //Update User Table
                        var objUser = objEntities.User.Where(p => p.UserId == objResponse.UserID);
                        // objUser is a query, not a row. It runs each time FirstOrDefault or Count
                        // is called on it.
                        if (objUser != null)
                        {
                            // With no User row for UserID, FirstOrDefault returns null and the
                            // next line throws. The catch logs it and the SaveChanges below is
                            // never reached, so the transaction is not recorded.
                            var objUser1 = objUser.FirstOrDefault();
                            objUser1.SystemTrace = objUser1.SystemTrace;
                            // Convert.ToInt32 turns a null RetrievalRefNo into 0. Non-numeric text
                            // throws, with the same effect as a missing user.
                            objUser1.RetrievalRefNo = Convert.ToInt32(objResponse.RetrievalRefNo);
                        }

                        //Call to model for insertion
                        objEntities.SaveChanges();

                        //Get the inserted response for populating response
                        objResponse.TransactionID = objTransInfo.TransactionID;
                        // Server detail is written only for a present server ID and
                        // AcquirerRefData that differs from AcuireReferenceIDZero. A null
                        // AcquirerRefData throws here after the transaction has been saved.
                        if (!string.IsNullOrEmpty(objResponse.SeverId) && !(objResponse.AcquirerRefData.Equals(Convert.ToString(PelbeTo.Utility.ParadigmStaticValue.AcuireReferenceIDZero))))
                        {
                            ECommerce.Entities.ServerTransactionDetail objServerTransactionDetail = new ECommerce.Entities.ServerTransactionDetail();
                            objServerTransactionDetail.ServerId = objResponse.SeverId;
                            objServerTransactionDetail.TransactionId = objResponse.TransactionID;
                            objServerTransactionDetail.TipAmount = objResponse.TipAmount;
                            objServerTransactionDetail.TransactionDateTime = (Equals(objTransInfo.TransactionDateTime, null) ? DateTime.Now : Convert.ToDateTime(objTransInfo.TransactionDateTime));

                            // Count runs the user query again. The row exists by this point,
                            // because the earlier dereference would have thrown otherwise.
                            if (!Equals(objUser, null) && objUser.Count() > 0)
                            {
                                var objUser1 = objUser.FirstOrDefault();
                                objServerTransactionDetail.CreatedBy = objUser1.UserId.ToString();
                            }

                            objEntities.ServerTransactionDetail.Add(objServerTransactionDetail);
                            objEntities.SaveChanges();
                        }

                        // With an authorization ID and a saved transaction, SetTxnStatus updates
                        // the earlier authorization. The flags are checked in the order refund
                        // (3), void (2), capture (4), so if several are true the last call's
                        // status remains; for example, refund and capture both true leave 4.
                        if (authTid > 0 && objResponse.TransactionID > 0)
                        {
                            if (isRefund)
                                SetTxnStatus(objEntities, authTid, objResponse.UserID, objResponse.TransactionID, 3);
                            if (isAuthVoid)
                                SetTxnStatus(objEntities, authTid, objResponse.UserID, objResponse.TransactionID, 2);
                            if (isCapture)
                                SetTxnStatus(objEntities, authTid, objResponse.UserID, objResponse.TransactionID, 4);
                        }
                        else
                        {
                            // Otherwise a fresh unadjusted row is added for this transaction, even
                            // when SeverId is empty.
                            ECommerce.Entities.UnadjustedServerDetail objUnadjustedServerDetail = new ECommerce.Entities.UnadjustedServerDetail();
                            objUnadjustedServerDetail.ServerId = objResponse.SeverId;
                            objUnadjustedServerDetail.TransactionId = objResponse.TransactionID;
                            objUnadjustedServerDetail.UserId = objResponse.UserID;
                            objUnadjustedServerDetail.CreatedDate = DateTime.Now;
                            objEntities.UnadjustedServerDetail.Add(objUnadjustedServerDetail);
                            objEntities.SaveChanges();
                        }
                    }
                    catch (Exception ex)
                    {
                        // The failure is logged. Saves already made, such as the pool row and the
                        // transaction, stay committed.
                        PelbeTo.Utility.ErrorLogging.LogError(ex);
                    }
                    PelbeTo.Utility.GenericHandler.CreateFunctionEndTrace(methodName);
                }
            }
            catch (Exception ex)
            {
                PelbeTo.Utility.ErrorLogging.LogError(ex);
            }
            return objResponse;
        }

        /// <summary>
        /// Reads the draw file line by line and returns a comma-joined string. It starts with the
        /// last IntegerC04 characters of the trimmed FH line; then, if today falls after one DR
        /// date and on or before the next, two fields cut from that next DR line follow. It returns
        /// an empty string when the file does not exist, and what was built so far when reading
        /// fails. GetDrawInfo turns both cases into defaults.
        /// </summary>
        private static string GetDrawNumber()
        {
            string LottoString = string.Empty;
            
            //StringBuilder object to append the values for log file
            StringBuilder requestInfo = new StringBuilder();
            requestInfo.Append(Environment.NewLine);
            PelbeTo.Utility.GenericHandler.CreateFunctionStartTrace("GetDrawNumber", requestInfo.ToString());
            // The path comes from app settings on every call, so edits to the file take effect
            // without a restart.
            string DrawFilePath = Convert.ToString(ConfigurationManager.AppSettings[configTagDrawInfoFilePath]);
            Dictionary<string, string> drawDates = new Dictionary<string, string>();
            try
            {
                if (File.Exists(DrawFilePath))
                {
                    string line = string.Empty;
                    // Today's date in slash-separated form, so it and the rebuilt DR keys parse
                    // the same way under the current culture.
                    string currentDate = DateTime.Now.ToString("yyyy/MM/dd");

                    // Each call opens the file anew. No caching is done between calls.
                    StreamReader drawInfoReader = new StreamReader(DrawFilePath);
                    while ((line = drawInfoReader.ReadLine()) != null)
                    {
                        // A line shorter than IntegerC02 characters, including a blank line, makes
                        // Substring throw, which ends the read through the catch below.
                        if (line.Substring(0, PelbeTo.Utility.ParadigmStaticValue.IntegerC02).ToUpper().Equals(drawFileTagFH))
                        {
                            line = line.Trim();
                            int len = line.Length;
                            // Each FH line replaces LottoString, so the last FH line in the file
                            // wins. After trimming, it must be at least IntegerC04 characters
                            // long.
                            LottoString = line.Substring(len - PelbeTo.Utility.ParadigmStaticValue.IntegerC04, PelbeTo.Utility.ParadigmStaticValue.IntegerC04);

                        }
                        else if (line.Substring(0, PelbeTo.Utility.ParadigmStaticValue.IntegerC02).ToUpper().Equals(drawFileTagDR))
                        {
                            // The key is a fixed-position slice of the DR line. For a duplicate
                            // date, only the first line seen is kept.
                            string dateKey = line.Substring(PelbeTo.Utility.ParadigmStaticValue.IntegerC14, PelbeTo.Utility.ParadigmStaticValue.IntegerC08);
                            if (!drawDates.ContainsKey(dateKey))
                            {
                                drawDates.Add(dateKey, line.Trim());
                            }
                        }
                    }

                    // Walks consecutive pairs of entries as returned by ElementAt. The range test
                    // assumes the entries are in ascending date order.
                    for (int i = 0; i < drawDates.Count; i++)
                    {
                        KeyValuePair<string, string> draw = drawDates.ElementAt(i);
                        string drawDateKey = draw.Key;
                        // Rebuilds the key as three consecutive slices joined by slashes so that
                        // Convert.ToDateTime can parse it.
                        string firstArgDate = drawDateKey.Substring(0, PelbeTo.Utility.ParadigmStaticValue.IntegerC04) + dateSeperatorSlash + drawDateKey.Substring(PelbeTo.Utility.ParadigmStaticValue.IntegerC04, PelbeTo.Utility.ParadigmStaticValue.IntegerC02) + dateSeperatorSlash + drawDateKey.Substring(PelbeTo.Utility.ParadigmStaticValue.IntegerC06, PelbeTo.Utility.ParadigmStaticValue.IntegerC02);
                        // The last entry has no successor. If today is after the last listed date,
                        // no range is found and only the FH part is returned.
                        if ((i + 1) < drawDates.Count)
                        {
                            KeyValuePair<string, string> nextDraw = drawDates.ElementAt(i + 1);
                            string nextDrawDateKey = nextDraw.Key;
                            string secArgDate = nextDrawDateKey.Substring(0, PelbeTo.Utility.ParadigmStaticValue.IntegerC04) + dateSeperatorSlash + nextDrawDateKey.Substring(PelbeTo.Utility.ParadigmStaticValue.IntegerC04, PelbeTo.Utility.ParadigmStaticValue.IntegerC02) + dateSeperatorSlash + nextDrawDateKey.Substring(PelbeTo.Utility.ParadigmStaticValue.IntegerC06, PelbeTo.Utility.ParadigmStaticValue.IntegerC02);

                            // The range excludes the earlier date and includes the later one. If
                            // today equals a draw date, that draw is selected; the day after
                            // selects the next one.
                            if (Convert.ToDateTime(currentDate) > Convert.ToDateTime(firstArgDate) &&
                                Convert.ToDateTime(currentDate) <= Convert.ToDateTime(secArgDate))
                            {
                                // Appends two fixed-position slices of the next DR line.
                                // GetDrawInfo reads the first as the draw number and the second as
                                // the draw date. The break stops at the first matching range.
                                LottoString = LottoString + dateSeperatorComma + nextDraw.Value.Substring(PelbeTo.Utility.ParadigmStaticValue.IntegerC02, PelbeTo.Utility.ParadigmStaticValue.IntegerC03) + dateSeperatorComma + nextDraw.Value.Substring(PelbeTo.Utility.ParadigmStaticValue.IntegerC05, PelbeTo.Utility.ParadigmStaticValue.IntegerC09);
                                break;
                            }
                        }
                    }
                    drawInfoReader.Close();
                }
                else
                {
                    // A missing file returns the empty string without writing the end trace.
                    return LottoString;
                }
                PelbeTo.Utility.GenericHandler.CreateFunctionEndTrace("GetDrawNumber");
            }
            catch (Exception objException)
            {
                // Errors are logged, and the partly built string is returned.
                PelbeTo.Utility.ErrorLogging.LogError(objException);
            }
            return LottoString;
        }

        /// <summary>
        /// This method is used to get Draw Info
        /// </summary>
        /// <returns></returns>
        private static string GetDrawInfo()
        {
            // Builds the draw text as processor code, upper-cased IVUDraw, draw number, a space,
            // then draw date. Each missing piece falls back to its ParadigmStaticValue default.
            // For example, "F,N,D" from GetDrawNumber gives code + IVUDraw + "N D", while "F"
            // alone gives code + IVUDraw + DefaultDrawNumber + " " + DefaultDrawDate. On an
            // exception the result is an empty string.
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder stbLog = new StringBuilder();
            stbLog.Append(Environment.NewLine);
            PelbeTo.Utility.GenericHandler.CreateFunctionStartTrace(methodName, stbLog.ToString());
            string drawInfo = string.Empty;
            try
            {
                string drawReturn = GetDrawNumber();
                if (!string.IsNullOrEmpty(drawReturn))
                {
                    // Part 0, the FH value, is not used in the draw text.
                    string[] returnArrayValues = drawReturn.Split(',');
                    string strIVUProcessorCode = Convert.ToString(ConfigurationManager.AppSettings[configTagIVUProcessorCode]);
                    // The configured processor code is read only in this branch. The else branch
                    // below uses the default code without reading the setting.
                    if (string.IsNullOrEmpty(strIVUProcessorCode))
                        strIVUProcessorCode = PelbeTo.Utility.ParadigmStaticValue.DefaultProcessorCode;
                    string strDrawNumber = (returnArrayValues.Length > 1 && !string.IsNullOrEmpty(Convert.ToString(returnArrayValues[1]))) ? Convert.ToString(returnArrayValues[1]) : PelbeTo.Utility.ParadigmStaticValue.DefaultDrawNumber;
                    string strDrawDate = (returnArrayValues.Length > 2 && !string.IsNullOrEmpty(Convert.ToString(returnArrayValues[2]))) ? Convert.ToString(returnArrayValues[2]) : PelbeTo.Utility.ParadigmStaticValue.DefaultDrawDate;
                    drawInfo = strIVUProcessorCode + PelbeTo.Utility.ParadigmStaticValue.IVUDraw.ToUpper() + strDrawNumber + " " + strDrawDate;
                }
                else
                {
                    // When the draw file gave nothing, every piece is a default.
                    drawInfo = PelbeTo.Utility.ParadigmStaticValue.DefaultProcessorCode + PelbeTo.Utility.ParadigmStaticValue.IVUDraw.ToUpper() + PelbeTo.Utility.ParadigmStaticValue.DefaultDrawNumber + " " + PelbeTo.Utility.ParadigmStaticValue.DefaultDrawDate;
                }
                PelbeTo.Utility.GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                PelbeTo.Utility.ErrorLogging.LogError(ex);
            }
            return drawInfo;
        }

        /// <summary>
        /// Returns true only when all three conditions hold: the trimmed, upper-cased response code
        /// is ResponseCode00, ResponseCode10 or ResponseCode76; the IsLottoGenerated setting parses
        /// as true; and the lower-cased transaction type equals one of six MessageType names. Any
        /// exception, such as an unparsable setting, is logged and gives false. The callers also
        /// check AllowLotoGeneration first.
        /// </summary>
        private static bool IsLottoGenerated(PelbeTo.Entities.TransactionResponseModel objTransResp)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder stbLog = new StringBuilder();
            stbLog.Append("objTransResp : ");
            stbLog.Append(objTransResp);
            stbLog.Append(Environment.NewLine);
            PelbeTo.Utility.GenericHandler.CreateFunctionStartTrace(methodName, stbLog.ToString());

            bool isLottoGenerated = false;
            string transactionType = Convert.ToString(objTransResp.TransactionType);
            string responseCode = Convert.ToString(objTransResp.ResponseCode);
            try
            {
                // Trimming and upper-casing make the match ignore surrounding spaces and letter
                // case in the response code.
                string strResponseCode = responseCode.Trim().ToUpper();
                List<string> listResponseCode = new List<string>() { PelbeTo.Utility.ParadigmStaticValue.ResponseCode00, PelbeTo.Utility.ParadigmStaticValue.ResponseCode10, PelbeTo.Utility.ParadigmStaticValue.ResponseCode76 };
                if (listResponseCode.Contains(strResponseCode))
                {
                    bool blnIsLottoGenerated = Convert.ToBoolean(ConfigurationManager.AppSettings[configTagIsLottoGenerated]);
                    if (!string.IsNullOrEmpty(Convert.ToString(blnIsLottoGenerated)) && blnIsLottoGenerated)
                    {
                        // Compared with the lower-cased enum names, so the transaction type
                        // matches regardless of case, e.g. "creditsale" or "CreditSale".
                        string strTransactionType = Convert.ToString(transactionType).Trim().ToLower();
                        if (PelbeTo.Utility.MessageType.CreditSale.ToString().ToLower().Equals(strTransactionType)
                        || PelbeTo.Utility.MessageType.CreditCashback.ToString().ToLower().Equals(strTransactionType)
                        || PelbeTo.Utility.MessageType.DebitSale.ToString().ToLower().Equals(strTransactionType)
                        || PelbeTo.Utility.MessageType.DebitCashBack.ToString().ToLower().Equals(strTransactionType)
                        || PelbeTo.Utility.MessageType.ReferralSale.ToString().ToLower().Equals(strTransactionType)
                        || PelbeTo.Utility.MessageType.Cash.ToString().ToLower().Equals(strTransactionType))
                        {
                            isLottoGenerated = true;
                        }
                    }//end of if - is lotto generated                
                }//end of if
                PelbeTo.Utility.GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                PelbeTo.Utility.ErrorLogging.LogError(ex);
            }
            return isLottoGenerated;
        }

        /// <summary>
        /// Sets MasterTxnId and TxnStatus on the UnadjustedServerDetail row whose TransactionId is
        /// authTid. For txnFor equal to the integer value of RestAPITxnFor.CaptureVoid or
        /// CaptureRefund, it only updates an existing row. For any other value it also creates the
        /// row when none exists. Callers pass 2, 3 and 4.
        /// </summary>
        private void SetTxnStatus(ECommerce.Entities.ECommerceEntities db, long authTid, int userId, long txnId, int txnFor)
        {
            if (txnFor == Convert.ToInt32(PelbeTo.Utility.RestAPITxnFor.CaptureVoid) || txnFor == Convert.ToInt32(PelbeTo.Utility.RestAPITxnFor.CaptureRefund))
            {
                var objUnadjustedServerDetail = db.UnadjustedServerDetail.Where(x => x.TransactionId == authTid).FirstOrDefault();
                if (objUnadjustedServerDetail != null)
                {
                    objUnadjustedServerDetail.MasterTxnId = txnId;
                    objUnadjustedServerDetail.TxnStatus = txnFor;
                    db.SaveChanges();
                }
            }
            else
            {
                var objUnadjustedServerDetail = db.UnadjustedServerDetail.Where(x => x.TransactionId == authTid).FirstOrDefault();
                if (objUnadjustedServerDetail != null)
                {
                    objUnadjustedServerDetail.MasterTxnId = txnId;
                    objUnadjustedServerDetail.TxnStatus = txnFor;
                    db.SaveChanges();
                }
                else
                {
                    // The created row has an empty ServerId, today's date and the caller's user,
                    // standing for the authorization itself.
                    objUnadjustedServerDetail = new ECommerce.Entities.UnadjustedServerDetail();
                    // Convert.ToInt32 throws OverflowException for an authTid above int.MaxValue,
                    // and the caller's catch then ends its remaining steps.
                    objUnadjustedServerDetail.TransactionId = Convert.ToInt32(authTid);
                    objUnadjustedServerDetail.ServerId = string.Empty;
                    objUnadjustedServerDetail.CreatedDate = DateTime.Now;
                    objUnadjustedServerDetail.MasterTxnId = txnId;
                    objUnadjustedServerDetail.TxnStatus = txnFor;
                    objUnadjustedServerDetail.UserId = userId;
                    db.UnadjustedServerDetail.Add(objUnadjustedServerDetail);
                    db.SaveChanges();
                }
            }
        }
        private static readonly RandomNumberGenerator lottoRandom = RandomNumberGenerator.Create();
        /// <summary>
        /// Returns a uniform value in [0, maxExclusive) using the same rejection rule as
        /// NextRandomNumber, on its own static generator. A maxExclusive of 0 makes the modulo
        /// throw.
        /// </summary>
        private static int NextLottoValue(int maxExclusive)
        {
            byte[] buffer = new byte[4];
            uint range = (uint)maxExclusive;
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
        /// This method updates the transaction along with lotto number
        /// </summary>
        /// <param name="objResponse"></param>
        /// <returns>Created Transaction Object</returns>
        public PelbeTo.Entities.TransactionResponseModel UpdateTransactionNAssignLotto(PelbeTo.Entities.TransactionResponseModel objResponse, long authTid = 0, bool isAuthVoid = false, bool isCapture = false, bool isRefund = false)
        {
            //Getting Ip address of machine.
            string strHostName = Dns.GetHostName();
            // Records a restaurant EMV transaction in EMVRestParadigmDataContext. Lotto handling
            // follows the EMV ticket path: reuse on a single four-field match, otherwise
            // GetLotoNumber, with no pool. Saves are not caught per step, so the catch below ends
            // the sequence at the first error. The status flags behave as in the REST path, and
            // IsRefund is also stored on the transaction. The host lookups throw to the caller.
            IPHostEntry ipHostEntry = Dns.GetHostEntry(strHostName);
            IPAddress[] ipAddress = ipHostEntry.AddressList;
            string strIP = ipAddress[0].ToString();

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

                PelbeTo.Utility.GenericHandler.CreateFunctionStartTrace(funcName, funcParam.ToString());
                // Every insert below goes through this context, and each SaveChanges commits on
                // its own.
                using (EMVRestaurant.Entities.EMVRestParadigmDataContext db = new EMVRestaurant.Entities.EMVRestParadigmDataContext())
                {
                    int Ivulottoid = 0;
                    EMVRestaurant.Entities.IVULoto ivulotto = new EMVRestaurant.Entities.IVULoto();
                    if (objResponse.AllowLotoGeneration && IsLottoGenerated(objResponse))
                    {
                        string AcuireReferenceIDZero = PelbeTo.Utility.ParadigmStaticValue.AcuireReferenceIDZero.ToString();
                        // Same four-field match as in the other record methods, with the join
                        // limited to transactions that have a lotto row.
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

                        // Reuse happens only for exactly one match. Otherwise a new number is
                        // created.
                        if (lotteryInfo.Count.Equals(1))
                        {
                            Ivulottoid = lotteryInfo.FirstOrDefault().IVULotoID.Value;
                            objResponse.IVULottoNumber = lotteryInfo.FirstOrDefault().IVULottoNumber;
                            objResponse.IVUDrawInfo = GetDrawInfo();
                        }
                        else
                        {
                            try
                            {
                                // As in the ticket path, GetLotoNumber has already saved the
                                // number through its own context. Here it is added again as an
                                // accessed entity with draw info.
                                ivulotto = new EMVRestaurant.Entities.IVULoto();
                                ivulotto.IVUNumber = GetLotoNumber();
                                ivulotto.IsAccessed = true;
                                objResponse.IVULottoNumber = ivulotto.IVUNumber;
                                objResponse.IVUDrawInfo = GetDrawInfo();
                                ivulotto.IVUDrawInfo = objResponse.IVUDrawInfo;
                                db.IVULoto.Add(ivulotto);
                                db.SaveChanges();
                                // The ID is read after SaveChanges has filled it in. If the save
                                // throws, this line is skipped and Ivulottoid stays 0.
                                Ivulottoid = ivulotto.ID;
                            }
                            catch (Exception ex)
                            {
                                PelbeTo.Utility.ErrorLogging.LogError(ex);
                            }
                        }
                    }
                    try
                    {
                        // ApplicationType is "EMV" and RequestFrom is RestautantRequestType. The
                        // server ID, surcharge and refund flag are stored on the transaction
                        // itself.
                        var objTransaction = new EMVRestaurant.Entities.TransactionInfo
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
                            RequestFrom = PelbeTo.Utility.ParadigmStaticValue.RestautantRequestType,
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

                        if (Ivulottoid > 0)
                        {
                            objTransaction.IVULotoID = Ivulottoid;
                        }
                        else
                        {
                            objResponse.IVULottoNumber = string.Empty;
                            objResponse.IVUDrawInfo = string.Empty;
                        }

                        // Compares with the empty string using !=, so a null MID or TID leaves the
                        // flag true. The mapping insert below uses IsNullOrEmpty.
                        if ((objResponse.USissuerMID != "") && (objResponse.USissuerTID != ""))
                        {
                            objTransaction.IsUSissureCard = true;
                        }
                        else
                        {
                            objTransaction.IsUSissureCard = false;
                        }

                        db.TransactionInfo.Add(objTransaction);

                        // A deferred query that runs only when Count or FirstOrDefault is called.
                        // No user row is updated here, so a missing user does not stop the save.
                        var user = from p in db.User
                                   where p.UserId == objResponse.UserID
                                   select p;

                        // The transaction is saved first, and TransactionID is copied only after
                        // the save succeeds. A failure skips every later row.
                        db.SaveChanges();
                        objResponse.TransactionID = objTransaction.TransactionID;

                        if (!string.IsNullOrEmpty(objResponse.USissuerTID) && !string.IsNullOrEmpty(objResponse.USissuerMID))
                        {
                            var objUSTransaction = new EMVRestaurant.Entities.USISSUERTRANSACTIONMAPPING();
                            // Drops the first three characters of MerchantID; a shorter MerchantID
                            // throws and skips the rows that follow.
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

                        // Server detail is written only for a present server ID and
                        // AcquirerRefData that differs from AcuireReferenceIDZero. A null
                        // AcquirerRefData throws here.
                        if (!string.IsNullOrEmpty(objResponse.SeverId) && !objResponse.AcquirerRefData.Equals(PelbeTo.Utility.ParadigmStaticValue.AcuireReferenceIDZero.ToString()))
                        {
                            var serverDetail = new EMVRestaurant.Entities.ServerTransactionDetail();
                            serverDetail.ServerId = objResponse.SeverId;
                            serverDetail.TransactionId = objResponse.TransactionID;
                            serverDetail.TipAmount = objResponse.TipAmount;
                            serverDetail.TransactionDateTime = object.Equals(objTransaction.TransactionDateTime, null) ? DateTime.Now : Convert.ToDateTime(objTransaction.TransactionDateTime);
                            // The creator is the user found by UserID. With no such user,
                            // CreatedBy is left unset.
                            if (!object.Equals(user, null) && user.Count() > 0)
                            {
                                EMVRestaurant.Entities.User usr = user.FirstOrDefault();
                                serverDetail.CreatedBy = usr.UserId.ToString();
                            }
                            db.ServerTransactionDetail.Add(serverDetail);
                            db.SaveChanges();
                        }

                        // Flags are applied in the order refund, void, capture, so when several
                        // are true the last status written remains.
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
                            // Without an authorization link, a new unadjusted row records this
                            // transaction, even when SeverId is empty.
                            var unadjustedServerDetail = new EMVRestaurant.Entities.UnadjustedServerDetail();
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
                        PelbeTo.Utility.ErrorLogging.LogError(ex);
                    }
                    PelbeTo.Utility.GenericHandler.CreateFunctionEndTrace(funcName);
                }
            }
            catch (Exception ex)
            {
                PelbeTo.Utility.ErrorLogging.LogError(ex);
            }
            return objResponse;
        }
        /// <summary>
        /// Restaurant-context counterpart of the ECommerce SetTxnStatus. Status 2 (voided) or 3
        /// (refunded) only updates an existing row for authTid. Any other value, such as 4
        /// (captured), updates the row or creates it when missing.
        /// </summary>
        private void SetTxnStatus(EMVRestaurant.Entities.EMVRestParadigmDataContext db, long authTid, int userId, long txnId, int txnFor)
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
                // For other statuses an existing row is updated in place. Otherwise a row standing
                // for the authorization is created with an empty ServerId and the caller's user.
                var transMapping = db.UnadjustedServerDetail.FirstOrDefault(x => x.TransactionId == authTid);
                if (transMapping != null)
                {
                    transMapping.MasterTxnId = txnId;
                    transMapping.TxnStatus = txnFor;
                    db.SaveChanges();
                }
                else
                {
                    EMVRestaurant.Entities.UnadjustedServerDetail transId = new EMVRestaurant.Entities.UnadjustedServerDetail();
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
    }
}
