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

namespace PelbeTo.Business
{
    public class GenerateLotoUpdateTransaction
    {
        /// <summary>
        /// This constants used for Generating LottoNumber
        /// </summary>
        private const string strHoursFormat = "hh";
        private const string strMinutesFormat = "mm";
        private const string strLottoSeperator = "-";
        private const string strBase34CharacterSet = "0123456789ABCDEFGHJKLMNPQRSTUVWXYZ";
        private const string drawFileTagFH = "FH";
        private const string drawFileTagDR = "DR";
        private const string dateSeperatorSlash = "/";
        private const string dateSeperatorComma = ",";

        //AppSetting Key
        private const string configTagDrawInfoFilePath = "DrawInfoFilePath";
        private const string configTagIVUProcessorCode = "IVUProcessorCode";
        private const string configTagIsLottoGenerated = "IsLottoGenerated";

        private static readonly RandomNumberGenerator lottoRandomGenerator = RandomNumberGenerator.Create();

        /// <summary>
        /// Fills the IVULoto pool with 10,000 new unaccessed numbers in one bulk insert. Any
        /// failure, including a rolled-back bulk copy, is logged and swallowed, so a caller running
        /// this in the background never sees an error.
        /// </summary>
        public void GenerateLottoNumbers()
        {
            try
            {
                string methodName = MethodBase.GetCurrentMethod().Name;
                StringBuilder stbLog = new StringBuilder();
                stbLog.Append(Environment.NewLine);
                PelbeTo.Utility.GenericHandler.CreateFunctionStartTrace(methodName, stbLog.ToString());

                int intRandomNumber = 0;
                string strGeneratedLottoNumber = string.Empty;

                DataTable dataTable = new DataTable();

                //prepare table columns
                DataColumn dataCol1 = new DataColumn("IVUNumber");
                dataCol1.DataType = System.Type.GetType("System.String");
                dataTable.Columns.Add(dataCol1);
                DataColumn dataCol2 = new DataColumn("IsAccessed");
                dataCol2.DataType = System.Type.GetType("System.Boolean");
                dataTable.Columns.Add(dataCol2);

                // Each row joins two random five-character parts, so the pool holds 10,000 numbers
                // per call.
                for (int intDataRow = 0; intDataRow < 10000; intDataRow++)
                {
                    for (int intNumber = 0; intNumber < 2; intNumber++)
                    {
                        // 45435423 is one less than 34 to the fifth power (45435424), so the
                        // base-34 form of any draw is at most five characters long.
                        intRandomNumber = NextRandomNumber(0, 45435423);
                        string strConvertedRanNum = ConvertToBase(intRandomNumber, 34);
                        //Do the zero padding for numbers less than 1336335
                        if (intRandomNumber <= 1336335)
                        {
                            strConvertedRanNum = strConvertedRanNum.PadLeft(5, PelbeTo.Utility.ParadigmStaticValue.Zero);
                        }
                        strGeneratedLottoNumber += strConvertedRanNum;
                    }

                    DataRow dataRow = dataTable.NewRow();
                    //Insert the new record
                    dataRow[0] = strGeneratedLottoNumber.Insert(5, strLottoSeperator);//LottoNumber Format is XXXXX-XXXXX
                    // New pool rows start unaccessed. The assignment code takes the first row with
                    // IsAccessed false and then marks it true.
                    dataRow[1] = "False";
                    dataTable.Rows.Add(dataRow);
                    // The builder string is reset so the next row does not carry over the previous
                    // row's ten characters.
                    strGeneratedLottoNumber = string.Empty;
                }
                InsertIVULoto(dataTable);
                PelbeTo.Utility.GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                PelbeTo.Utility.ErrorLogging.LogError(ex);
            }
        }

        /// <summary>
        /// Writes every row of the table to IVULoto in a single transaction under a table lock, so
        /// either all rows land or none do. On failure it rolls back and rethrows to the caller.
        /// </summary>
        public void InsertIVULoto(DataTable dataTable)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["ParadigmRetailConnection"].ConnectionString;
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                SqlTransaction transaction = null;

                conn.Open();
                try
                {
                    transaction = conn.BeginTransaction();
                    using (SqlBulkCopy bulkCopy =
                       new SqlBulkCopy(conn, SqlBulkCopyOptions.TableLock, transaction))
                    {
                        bulkCopy.DestinationTableName = "IVULoto";
                        // Columns are mapped by name, so the source table must keep the column
                        // names IVUNumber and IsAccessed.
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
        /// Builds one lotto number the same way the pool does and saves it to IVULoto straight away
        /// as its own row. If generation or the save throws, the error is logged and an empty
        /// string is returned.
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

                using (ECommerce.Entities.ECommerceEntities objEntities = new ECommerce.Entities.ECommerceEntities())
                {
                    List<ECommerce.Entities.IVULoto> listIVULoto = new List<ECommerce.Entities.IVULoto>();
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
                    // Two five-character parts joined at index 5, the same XXXXX-XXXXX shape as
                    // the pooled numbers.
                    lottoNumber = strGeneratedLottoNumber.Insert(5, strLottoSeperator);//Ex :XXXXX-XXXXX

                    ECommerce.Entities.IVULoto objIVULoto = new ECommerce.Entities.IVULoto();
                    objIVULoto.IVUNumber = lottoNumber;
                    listIVULoto.Add(objIVULoto);
                    objEntities.IVULoto.AddRange(listIVULoto);
                    objEntities.SaveChanges();

                    PelbeTo.Utility.GenericHandler.CreateFunctionEndTrace(methodName);
                }
            }
            catch (Exception ex)
            {
                PelbeTo.Utility.ErrorLogging.LogError(ex);
            }
            return lottoNumber;
        }

        private static int NextRandomNumber(int minValue, int maxValue)
        {
            // The range is the exclusive upper bound minus the lower bound, so with 0 and 45435423
            // the result always falls in 0 to 45435422. Callers rely on that ceiling to keep every
            // base-34 part at five characters or fewer.
            uint range = (uint)(maxValue - minValue);
            // Limit is the largest multiple of range that fits in a uint. Raw values at or above
            // it are drawn again, so each result of value % range is equally likely. Without this,
            // the low residues would come up slightly more often.
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            byte[] buffer = new byte[4];
            uint value;
            do
            {
                // The generator is a cryptographic source shared through a static field. Every
                // lotto part, whether pooled or generated on demand, draws from it.
                lottoRandomGenerator.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            return (int)(minValue + (value % range));
        }

        /// <summary>
        /// Writes a non-negative int in the given base, most significant digit first, using the
        /// base-34 character set. For example, 35 in base 34 gives "11" and 0 gives "0". A base
        /// outside 2 to 34 returns an empty string, and any exception is logged and yields whatever
        /// had been built so far.
        /// </summary>
        private static string ConvertToBase(int num, int nbase)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder stbLog = new StringBuilder();
            stbLog.Append("num : ");
            stbLog.Append(num);
            stbLog.Append(Environment.NewLine);
            stbLog.Append("nbase : ");
            stbLog.Append(nbase);
            stbLog.Append(Environment.NewLine);
            PelbeTo.Utility.GenericHandler.CreateFunctionStartTrace(methodName, stbLog.ToString());

            string result = string.Empty;
            try
            {
                string baseChars = strBase34CharacterSet;
                // check if we can convert to another base
                if (nbase < 2 || nbase > baseChars.Length)
                    return string.Empty;
                // Each pass peels off the lowest digit and prepends it. The final digit, always
                // below nbase, is added after the loop, so a zero input still yields one
                // character.
                while (num >= nbase)
                {
                    var r = num % nbase;
                    result = baseChars[r] + result;
                    num /= nbase;
                }
                result = baseChars[num] + result;
                PelbeTo.Utility.GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                PelbeTo.Utility.ErrorLogging.LogError(ex);
            }
            return result;
        }

        /// <summary>
        /// This method is used to update transaction and assign Lotto to IVU
        /// </summary>
        /// <param name="objResponse"></param>
        /// <returns></returns>
        public PelbeTo.Entities.TransactionResponseModel UpdateTransactionNAssignLotto(PelbeTo.Entities.TransactionResponseModel objResponse)
        {
            // The recorded IP address is the first address DNS lists for this host, not the
            // client's address.
            string strHostName = Dns.GetHostName();
            IPHostEntry objIPHostEntry = Dns.GetHostEntry(strHostName);
            IPAddress[] objIPAddress = objIPHostEntry.AddressList;
            string ipaddress = objIPAddress[0].ToString();

            StringBuilder stbLog1 = new StringBuilder();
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
                    objEntities.Database.CommandTimeout = 180;
                    //Get the Loto Number from Database
                    int IVULottoID = 0;
                    // A number already on the response is taken as an IVULoto row ID. That ID is
                    // linked to the transaction unless a new lotto assignment below replaces it. A
                    // non-numeric value throws here, and the outer catch then returns the response
                    // without saving anything.
                    if (!string.IsNullOrEmpty(objResponse.IVULottoNumber))
                    {
                        IVULottoID = Convert.ToInt32(objResponse.IVULottoNumber);
                    }
                    ECommerce.Entities.IVULoto objIVULoto = new ECommerce.Entities.IVULoto();
                    // Lotto numbers are handed out only when the response allows generation and
                    // IsLottoGenerated accepts the response code, the configuration switch and the
                    // transaction type.
                    if (objResponse.AllowLotoGeneration && IsLottoGenerated(objResponse))
                    {
                        // The first unaccessed pool row decides which path runs. A pool with rows
                        // is drawn from; an empty pool falls through to generating a single number
                        // on demand.
                        objIVULoto = objEntities.IVULoto.Where(x => x.IsAccessed == false).FirstOrDefault();

                        if (objIVULoto != null && objIVULoto.ID > 0)
                        {
                            object thisLock = new object();
                            try
                            {
                                lock (thisLock)
                                {
                                    // The unaccessed row is read again before it is marked. The
                                    // row saved as accessed is this re-read one, not the row found
                                    // by the earlier check.
                                    objIVULoto = objEntities.IVULoto.Where(x => x.IsAccessed == false).FirstOrDefault();
                                    IVULottoID = objIVULoto.ID;
                                    objResponse.IVULottoNumber = objIVULoto.IVUNumber;
                                    objResponse.IVUDrawInfo = GetDrawInfo();
                                    objIVULoto.IsAccessed = true;
                                    // The draw info is stored on the lotto row as well as on the
                                    // response. The on-demand path below uses it to find its own
                                    // row again.
                                    objIVULoto.IVUDrawInfo = objResponse.IVUDrawInfo;

                                    stbLog1.AppendFormat("Updating IVU Lotto table IVUNumber " + objResponse.IVULottoNumber + " UserId " + objResponse.UserID.ToString() + " Auth Code " + objResponse.AuthCode + " Date Time " + Convert.ToString(objResponse.Date + objResponse.Time));
                                    try
                                    {
                                        // A failed save is only noted in the trace buffer.
                                        // IVULottoID keeps this row's ID, so the transaction still
                                        // links to it.
                                        objEntities.SaveChanges();
                                    }
                                    catch (System.Data.Entity.Infrastructure.DbUpdateException ex)
                                    {
                                        stbLog1.AppendFormat("A DbUpdateException1 was caught while updating IVUNumber. ");
                                        foreach (var validationError in ex.Entries)
                                        {
                                            stbLog1.AppendFormat("Type: {0} was part of the problem. ", validationError.Entity.GetType().Name);
                                        }
                                    }
                                }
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
                                // With no unaccessed row in the pool, one number is generated on
                                // demand and stored as accessed, together with the current draw
                                // info.
                                objIVULoto = new ECommerce.Entities.IVULoto();
                                objIVULoto.IVUNumber = GetLotoNumber();
                                objIVULoto.IsAccessed = true;
                                objResponse.IVULottoNumber = objIVULoto.IVUNumber;
                                objResponse.IVUDrawInfo = GetDrawInfo();
                                objIVULoto.IVUDrawInfo = objResponse.IVUDrawInfo;
                                objEntities.IVULoto.Add(objIVULoto);
                                stbLog1.AppendFormat("Inserting IVUNumber in IVU Lotto table " + objResponse.IVULottoNumber + " UserId " + objResponse.UserID.ToString() + "Auth Code " + objResponse.AuthCode + " Date Time " + Convert.ToString(objResponse.Date + objResponse.Time));
                                try
                                {
                                    objEntities.SaveChanges();
                                }
                                catch (System.Data.Entity.Infrastructure.DbUpdateException ex)
                                {
                                    stbLog1.AppendFormat("A DbUpdateException2 was caught while inserting IVUNumber. ");
                                    foreach (var validationError in ex.Entries)
                                    {
                                        stbLog1.AppendFormat("Type: {0} was part of the problem. ", validationError.Entity.GetType().Name);
                                    }
                                    PelbeTo.Utility.ErrorLogging.LogTrace(Convert.ToString(stbLog1));
                                }

                                // The inserted row is looked up by number, accessed flag and draw
                                // info to obtain its ID. If nothing matches, reading ID throws,
                                // the error is logged, and IVULottoID is left at zero or its
                                // earlier value.
                                objIVULoto = objEntities.IVULoto.Where(x => x.IsAccessed == true && x.IVUNumber == objIVULoto.IVUNumber && x.IVUDrawInfo == objResponse.IVUDrawInfo).FirstOrDefault();
                                IVULottoID = objIVULoto.ID;
                            }
                            catch (Exception ex)
                            {
                                PelbeTo.Utility.ErrorLogging.LogError(ex);
                            }
                        }
                        try
                        {
                            // The pool is topped up on a long-running background task once 100 or
                            // fewer unaccessed numbers remain. This call does not wait for the
                            // refill.
                            var checkCount = objEntities.IVULoto.Where(x => x.IsAccessed == false);
                            if (!(checkCount != null && checkCount.Count() > 100))
                                Task.Factory.StartNew(() => GenerateLottoNumbers(), TaskCreationOptions.LongRunning);
                        }
                        catch (System.Data.Entity.Infrastructure.DbUpdateException ex)
                        {
                            stbLog1.AppendFormat("A DbUpdateException3 was caught while inserting Bulk IVUNumber. ");
                            foreach (var validationError in ex.Entries)
                            {
                                stbLog1.AppendFormat("Type: {0} was part of the problem. ", validationError.Entity.GetType().Name);
                            }
                            PelbeTo.Utility.ErrorLogging.LogTrace(Convert.ToString(stbLog1));
                        }
                    }
                    try
                    {
                        // A UCAF value fills an empty CAVV, so the stored record keeps one
                        // authentication value whichever of the two fields the response carried.
                        if (!string.IsNullOrEmpty(objResponse.UCAF) && string.IsNullOrEmpty(objResponse.CAVV))
                        {
                            objResponse.CAVV = objResponse.UCAF;
                        }
                        // Account number and expiry date are stored only in their encrypted form.
                        // The card is stored as the CardDigits value from the response.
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
                            ApplicationType = "Ecom",
                            DebitType = objResponse.DebitType,
                            IPAddress = ipaddress,
                            CountryCode = objResponse.CountryCode,
                            IsEcom = true,
                            Is3DSecure = objResponse.Is3DSecure,
                            Level2ReferanceNumber = objResponse.Level2ReferanceNumber,
                            IsRetail = true,
                            ECI = objResponse.ECI,
                            CAVV = objResponse.CAVV,
                            XID = objResponse.XID,
                            ZipCode = objResponse.ZipCode,
                            IsPANOnly = Convert.ToBoolean(objResponse.ISPANOnly),
                            ReducedStateTax = objResponse.ReducedStateTax,
                            FoodTransactionAmount = objResponse.FoodTransactionAmount,
                            EmployeeId = objResponse.EmployeeId,
                            SurchargeAmount = objResponse.SurchargeAmount,
                            NetworkLabel = objResponse.NetworkLabel,
                            DetailCardIndicator = objResponse.DetailCardIndicator,
                            DetailCardProduct = objResponse.DetailCardProduct,
                            AcquirerRefData = objResponse.AcquirerRefData
                        };
                        // Only a positive ID is linked. Otherwise the lotto number and draw info
                        // are blanked so the response never shows a number that the stored
                        // transaction does not reference.
                        if (IVULottoID > 0)
                        {
                            objTransInfo.IVULotoID = IVULottoID;
                        }
                        else
                        {
                            objResponse.IVULottoNumber = string.Empty;
                            objResponse.IVUDrawInfo = string.Empty;
                        }

                        // The US issuer flag is set only when both the issuer MID and TID differ
                        // from the empty string.
                        if (objResponse.USissuerMID != "" && objResponse.USissuerTID != "")
                        {
                            objTransInfo.IsUSissureCard = true;
                        }
                        else
                        {
                            objTransInfo.IsUSissureCard = false;
                        }

                        objEntities.TransactionInfo.Add(objTransInfo);

                        //Update User Table
                        if (!objResponse.TransactionType.ToLower().Equals(PelbeTo.Utility.MessageType.CreditReversalRequest.ToString().ToLower())
                            && !objResponse.TransactionType.ToLower().Equals(PelbeTo.Utility.MessageType.DebitReversalRequest.ToString().ToLower())
                            && !objResponse.TransactionType.ToLower().Equals(PelbeTo.Utility.MessageType.CashReversalRequest.ToString().ToLower()))
                        {
                            var objUser = objEntities.User.Where(p => p.UserId == objResponse.UserID);
                            if (objUser != null)
                            {
                                var objUser1 = objUser.FirstOrDefault();
                                // The stored trace only moves forward. A response with an equal or
                                // lower SystemTrace leaves both user fields unchanged.
                                if (objUser1.SystemTrace < objResponse.SystemTrace)
                                {
                                    objUser1.SystemTrace = Convert.ToInt32(objResponse.SystemTrace);
                                    objUser1.RetrievalRefNo = Convert.ToInt32(objResponse.RetrievalRefNo);
                                }
                            }
                        }

                        //Update System Trace for Credit,Debit and Cash Refund
                        if (objResponse.TransactionType.ToLower().Equals(PelbeTo.Utility.MessageType.CreditRefundRequest.ToString().ToLower())
                            || objResponse.TransactionType.ToLower().Equals(PelbeTo.Utility.MessageType.CashRefundRequest.ToString().ToLower()))
                        {
                            var objUser = objEntities.User.Where(p => p.UserId == objResponse.UserID);
                            if (objUser != null)
                            {
                                var objUser1 = objUser.FirstOrDefault();
                                if (objUser1.SystemTrace < objResponse.SystemTrace)
                                {
                                    objUser1.SystemTrace = Convert.ToInt32(objResponse.SystemTrace);
                                    objUser1.RetrievalRefNo = Convert.ToInt32(objResponse.RetrievalRefNo);
                                }
                            }
                        }
                        stbLog1.AppendFormat("Inserting transaction record into transactioninfo and updatin system trace " + objResponse.IVULottoNumber + " UserId " + objResponse.UserID.ToString() + " Auth Code " + objResponse.AuthCode + " Date Time " + Convert.ToString(objResponse.Date + objResponse.Time));
                        try
                        {
                            // A failed save is written to the trace log and the method carries on.
                            // TransactionID then keeps whatever value the entity holds without a
                            // database-generated key.
                            objEntities.SaveChanges();
                        }
                        catch (System.Data.Entity.Infrastructure.DbUpdateException ex)
                        {
                            stbLog1.AppendFormat("A DbUpdateException4 was caught while inserting transaction record. ");
                            foreach (var validationError in ex.Entries)
                            {
                                stbLog1.AppendFormat("Type: {0} was part of the problem. ", validationError.Entity.GetType().Name);
                            }
                            PelbeTo.Utility.ErrorLogging.LogTrace(Convert.ToString(stbLog1));
                        }
                        // TransactionID is filled in by SaveChanges from the inserted row, so it
                        // has to be read after the save.
                        objResponse.TransactionID = objTransInfo.TransactionID;
                        if (!string.IsNullOrEmpty(objResponse.USissuerMID) && !string.IsNullOrEmpty(objResponse.USissuerTID))
                        {
                            ECommerce.Entities.USISSUERTRANSACTIONMAPPING objUSissuerTransInfo = new ECommerce.Entities.USISSUERTRANSACTIONMAPPING();
                            // The actual merchant ID is the response MerchantID with its first
                            // three characters removed. A MerchantID shorter than three characters
                            // throws, and the catch below logs it, so no mapping row is written.
                            objUSissuerTransInfo.ActualMerchantID = objResponse.MerchantID.Remove(0, 3);
                            objUSissuerTransInfo.UserGeneratedMID = objResponse.MerchantID;
                            objUSissuerTransInfo.ActualMerchantTerminalID = objResponse.TerminalID;
                            objUSissuerTransInfo.USIssuerMerchantID = objResponse.USissuerMID;
                            objUSissuerTransInfo.USIssuerTerminalID = objResponse.USissuerTID;
                            objUSissuerTransInfo.TransactionDateTime = DateTime.Now;
                            objUSissuerTransInfo.TransactionAmount = objResponse.TransactionAmount;
                            objUSissuerTransInfo.Authcode = objResponse.AuthCode;
                            objUSissuerTransInfo.SystemTrace = objResponse.SystemTrace;
                            objUSissuerTransInfo.TransactionType = objResponse.TransactionType;
                            objUSissuerTransInfo.TransactionID = objResponse.TransactionID.ToString();
                            objEntities.USISSUERTRANSACTIONMAPPING.Add(objUSissuerTransInfo);
                            objEntities.SaveChanges();
                        }
                    }
                    catch (Exception ex)
                    {
                        PelbeTo.Utility.ErrorLogging.LogError(ex);
                    }
                    PelbeTo.Utility.GenericHandler.CreateFunctionEndTrace(methodName);
                }
            }
            catch (Exception ex)
            {
                PelbeTo.Utility.ErrorLogging.LogError(ex);
            }
            finally
            {
                stbLog1.Clear();
            }
            return objResponse;
        }

        /// <summary>
        /// This method is used to update transaction and assign Lotto to IVU for REST
        /// </summary>
        /// <param name="objResponse"></param>
        /// <returns></returns>
        public PelbeTo.Entities.TransactionResponseModel UpdateTransactionNAssignLottoRest(PelbeTo.Entities.TransactionResponseModel objResponse, long authTid = 0, bool isAuthVoid = false, bool isCapture = false, bool isRefund = false)
        {
            string strHostName = Dns.GetHostName();
            IPHostEntry objIPHostEntry = Dns.GetHostEntry(strHostName);
            IPAddress[] objIPAddress = objIPHostEntry.AddressList;
            string ipaddress = objIPAddress[0].ToString();
            // Responses without a chip type are recorded as keyed entry.
            if (string.IsNullOrEmpty(objResponse.ChipType))
            {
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
                    int IVULottoID = 0;
                    ECommerce.Entities.IVULoto objIVULoto = new ECommerce.Entities.IVULoto();
                    if (objResponse.AllowLotoGeneration && IsLottoGenerated(objResponse))
                    {
                        string AcuireReferenceIDZero = PelbeTo.Utility.ParadigmStaticValue.AcuireReferenceIDZero.ToString();
                        // An earlier transaction counts as a match when it has the same auth code,
                        // user and card digits, has the zero acquirer reference value and is
                        // linked to a lotto row. Only exactly one match is reused; zero or several
                        // matches take a fresh number instead.
                        var query = from TransInfo in objEntities.TransactionInfo.Where(E => E.AuthCode == objResponse.AuthCode && E.AcquirerRefData == AcuireReferenceIDZero && E.UserId == objResponse.UserID && E.CardNumber==objResponse.CardDigits)
                                    join Ivulotto in objEntities.IVULoto
                                    on TransInfo.IVULotoID equals Ivulotto.ID
                                    select new
                                    {
                                        IVULotoID = TransInfo.IVULotoID,
                                        IVULottoNumber = Ivulotto.IVUNumber
                                    };
                        var IVUDetails = query.ToList();
                        if (IVUDetails.Count.Equals(1))
                        {
                            IVULottoID = IVUDetails.FirstOrDefault().IVULotoID.Value;
                            objResponse.IVULottoNumber = IVUDetails.FirstOrDefault().IVULottoNumber;
                            // Draw info is computed fresh from the schedule file, not taken from
                            // the earlier assignment, so it reflects the draw current at this
                            // call.
                            objResponse.IVUDrawInfo = GetDrawInfo();
                        }
                        else
                        {
                            objIVULoto = objEntities.IVULoto.Where(x => x.IsAccessed == false).FirstOrDefault();
                            if (objIVULoto != null)
                            {
                                try
                                {
                                    IVULottoID = objIVULoto.ID;
                                    objResponse.IVULottoNumber = objIVULoto.IVUNumber;
                                    objResponse.IVUDrawInfo = GetDrawInfo();
                                    objIVULoto.IsAccessed = true;
                                    objIVULoto.IVUDrawInfo = objResponse.IVUDrawInfo;
                                    // The pool row is marked accessed and saved inside the try. On
                                    // failure, IVULottoID is already set, so the transaction still
                                    // links to this row.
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
                                    objIVULoto.IVUNumber = GetLotoNumber();
                                    objIVULoto.IsAccessed = true;
                                    objResponse.IVULottoNumber = objIVULoto.IVUNumber;
                                    objResponse.IVUDrawInfo = GetDrawInfo();
                                    objIVULoto.IVUDrawInfo = objResponse.IVUDrawInfo;
                                    objEntities.IVULoto.Add(objIVULoto);
                                    objEntities.SaveChanges();

                                    // The new row's ID is found by number, accessed flag and draw
                                    // info. If it is not found, the exception is logged and
                                    // IVULottoID stays zero.
                                    objIVULoto = objEntities.IVULoto.Where(x => x.IsAccessed == true && x.IVUNumber == objIVULoto.IVUNumber && x.IVUDrawInfo == objResponse.IVUDrawInfo).FirstOrDefault();
                                    IVULottoID = objIVULoto.ID;
                                }
                                catch (Exception ex)
                                {
                                    PelbeTo.Utility.ErrorLogging.LogError(ex);
                                }
                            }
                            // The pool refill check runs only when a new number was taken, not
                            // when an earlier number was reused.
                            var checkCount = objEntities.IVULoto.Where(x => x.IsAccessed == false);
                            if (!(checkCount != null && checkCount.Count() > 100))
                                Task.Factory.StartNew(() => GenerateLottoNumbers(), TaskCreationOptions.LongRunning);
                        }
                    }
                    try
                    {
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
                        if (objUser != null)
                        {
                            var objUser1 = objUser.FirstOrDefault();
                            objUser1.SystemTrace = objUser1.SystemTrace;
                            objUser1.RetrievalRefNo = Convert.ToInt32(objResponse.RetrievalRefNo);
                        }

                        //Call to model for insertion
                        objEntities.SaveChanges();

                        //Get the inserted response for populating response
                        objResponse.TransactionID = objTransInfo.TransactionID;
                        // A server detail row is written only when a server ID is present and the
                        // acquirer reference data differs from the zero value.
                        if (!string.IsNullOrEmpty(objResponse.SeverId) && !(objResponse.AcquirerRefData.Equals(Convert.ToString(PelbeTo.Utility.ParadigmStaticValue.AcuireReferenceIDZero))))
                        {
                            ECommerce.Entities.ServerTransactionDetail objServerTransactionDetail = new ECommerce.Entities.ServerTransactionDetail();
                            objServerTransactionDetail.ServerId = objResponse.SeverId;
                            objServerTransactionDetail.TransactionId = objResponse.TransactionID;
                            objServerTransactionDetail.TipAmount = objResponse.TipAmount;
                            objServerTransactionDetail.TransactionDateTime = (Equals(objTransInfo.TransactionDateTime, null) ? DateTime.Now : Convert.ToDateTime(objTransInfo.TransactionDateTime));

                            if (!Equals(objUser, null) && objUser.Count() > 0)
                            {
                                var objUser1 = objUser.FirstOrDefault();
                                objServerTransactionDetail.CreatedBy = objUser1.UserId.ToString();
                            }

                            objEntities.ServerTransactionDetail.Add(objServerTransactionDetail);
                            objEntities.SaveChanges();
                        }

                        // Linking to an original authorisation needs both a positive authTid and a
                        // saved transaction ID. The status codes are 3 for refund, 2 for auth void
                        // and 4 for capture. If several flags are true, each is applied in turn
                        // and the last one's status stays.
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
                            // Without an original authorisation, the new transaction is itself
                            // recorded as unadjusted, so a later void, capture or refund can find
                            // it by TransactionId.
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
        /// This method is used to get Draw Number
        /// </summary>
        /// <returns></returns>
        private static string GetDrawNumber()
        {
            string drawNumber = string.Empty;
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder stbLog = new StringBuilder();
            stbLog.Append(Environment.NewLine);
            PelbeTo.Utility.GenericHandler.CreateFunctionStartTrace(methodName, stbLog.ToString());
            string drawInfoFilePath = Convert.ToString(ConfigurationManager.AppSettings[configTagDrawInfoFilePath]);

            try
            {
                Dictionary<string, string> dictDate = new Dictionary<string, string>();
                if (System.IO.File.Exists(drawInfoFilePath))
                {
                    string strLineValue = string.Empty;
                    // Today's date is formatted with slashes so it parses in the same way as the
                    // file dates rebuilt below.
                    string currentDate = DateTime.Now.ToString("yyyy/MM/dd");
                    System.IO.StreamReader file = new System.IO.StreamReader(drawInfoFilePath);
                    while ((strLineValue = file.ReadLine()) != null)
                    {
                        // Every line needs at least two characters for the tag check. A shorter
                        // line throws, and the catch ends the read.
                        if (strLineValue.Substring(0, 2).ToUpper().Equals(drawFileTagFH))
                        {
                            strLineValue = strLineValue.Trim();
                            int intLenthofString = strLineValue.Length;
                            // A later FH line overwrites an earlier one, so the last FH line in
                            // the file supplies the base.
                            drawNumber = strLineValue.Substring(intLenthofString - 4, 4);
                        }
                        else if (strLineValue.Substring(0, 2).ToUpper().Equals(drawFileTagDR))
                        {
                            // DR lines carry an eight-digit yyyyMMdd date at positions 14 to 21.
                            // Only the first line for each date is kept.
                            string strDate = strLineValue.Substring(14, 8);
                            if (!dictDate.ContainsKey(strDate))
                            {
                                dictDate.Add(strDate, strLineValue.Trim());
                            }
                        }
                    }
                    // Entries are compared as consecutive pairs in the order they were read. The
                    // file is expected to list DR dates in ascending order.
                    for (int intCount = 0; intCount < dictDate.Count; intCount++)
                    {
                        KeyValuePair<string, string> element = dictDate.ElementAt(intCount);
                        string strKeyDate = element.Key;
                        string strDate1 = strKeyDate.Substring(0, 4) + dateSeperatorSlash + strKeyDate.Substring(4, 2) + dateSeperatorSlash + strKeyDate.Substring(6, 2);
                        if (intCount + 1 < dictDate.Count)
                        {
                            KeyValuePair<string, string> element1 = dictDate.ElementAt(intCount + 1);
                            string strKeyDate1 = element1.Key;
                            string strDate2 = strKeyDate1.Substring(0, 4) + dateSeperatorSlash + strKeyDate1.Substring(4, 2) + dateSeperatorSlash + strKeyDate1.Substring(6, 2);
                            // The window is open at the earlier date and closed at the later one.
                            // On the earlier date itself, today belongs to the previous pair's
                            // window, and the later entry supplies the draw.
                            if (Convert.ToDateTime(currentDate) > Convert.ToDateTime(strDate1) && Convert.ToDateTime(currentDate) <= Convert.ToDateTime(strDate2))
                            {
                                {
                                    // From the chosen DR line, characters 2 to 4 and 5 to 13 are
                                    // appended as the draw code and draw date, each preceded by a
                                    // comma.
                                    drawNumber = drawNumber + dateSeperatorComma + element1.Value.Substring(2, 3) + dateSeperatorComma + element1.Value.Substring(5, 9);
                                }
                                break;
                            }
                        }
                    }//end of for loop
                    file.Close();
                    file.Dispose();
                }
                else
                {
                    return drawNumber;
                }
                PelbeTo.Utility.GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                PelbeTo.Utility.ErrorLogging.LogError(ex);
            }
            return drawNumber;
        }

        /// <summary>
        /// This method is used to get Draw Info
        /// </summary>
        /// <returns></returns>
        private static string GetDrawInfo()
        {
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
                    // Index 0 is the FH base and is not used here. Index 1 becomes the draw number
                    // and index 2 the draw date.
                    string[] returnArrayValues = drawReturn.Split(',');
                    // The IVUProcessorCode app setting overrides the default processor code only
                    // when it is non-empty.
                    string strIVUProcessorCode = Convert.ToString(ConfigurationManager.AppSettings[configTagIVUProcessorCode]);
                    if (string.IsNullOrEmpty(strIVUProcessorCode))
                        strIVUProcessorCode = PelbeTo.Utility.ParadigmStaticValue.DefaultProcessorCode;
                    string strDrawNumber = (returnArrayValues.Length > 1 && !string.IsNullOrEmpty(Convert.ToString(returnArrayValues[1]))) ? Convert.ToString(returnArrayValues[1]) : PelbeTo.Utility.ParadigmStaticValue.DefaultDrawNumber;
                    string strDrawDate = (returnArrayValues.Length > 2 && !string.IsNullOrEmpty(Convert.ToString(returnArrayValues[2]))) ? Convert.ToString(returnArrayValues[2]) : PelbeTo.Utility.ParadigmStaticValue.DefaultDrawDate;
                    drawInfo = strIVUProcessorCode + PelbeTo.Utility.ParadigmStaticValue.IVUDraw.ToUpper() + strDrawNumber + " " + strDrawDate;
                }
                else
                {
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
        /// True only when the trimmed, upper-cased response code is one of the three listed codes,
        /// the IsLottoGenerated app setting is true, and the transaction type is one of the listed
        /// sale, cashback, referral or cash types, compared without regard to case. A missing
        /// setting reads as false. A non-boolean setting throws, and the catch returns false.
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
                string strResponseCode = responseCode.Trim().ToUpper();
                List<string> listResponseCode = new List<string>() { PelbeTo.Utility.ParadigmStaticValue.ResponseCode00, PelbeTo.Utility.ParadigmStaticValue.ResponseCode10, PelbeTo.Utility.ParadigmStaticValue.ResponseCode76 };
                if (listResponseCode.Contains(strResponseCode))
                {
                    bool blnIsLottoGenerated = Convert.ToBoolean(ConfigurationManager.AppSettings[configTagIsLottoGenerated]);
                    if (!string.IsNullOrEmpty(Convert.ToString(blnIsLottoGenerated)) && blnIsLottoGenerated)
                    {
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
        /// Records the outcome of a follow-up transaction against the original authorisation row.
        /// Capture void and capture refund only update an existing row. Other kinds update the row
        /// or create one when it is missing.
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
                    objUnadjustedServerDetail = new ECommerce.Entities.UnadjustedServerDetail();
                    // authTid is a long, but this conversion throws above int.MaxValue, so only
                    // IDs within int range can get a new row.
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
    }
}
