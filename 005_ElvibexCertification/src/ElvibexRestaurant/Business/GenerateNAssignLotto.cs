/*
 * Produces IVU lotto codes of the form XXXXX-XXXXX from cryptographically random values written in
 * a 34-symbol alphabet, and records card transactions with their lotto and draw details through
 * Entity Framework. GenerateLottoNumbers fills the IVULoto table in one bulk insert of 10000
 * unaccessed codes. UpdateTransactionNAssignLotto works one transaction at a time: it asks
 * IsLottoGenerated whether a code is due, reuses the code of a single matching earlier transaction
 * or saves a new one, saves the TransactionInfo row, then writes server and unadjusted-server
 * records, the latter through SetTxnStatus for follow-up transactions. Draw text comes from
 * GetDrawInfo, which formats the fields GetDrawNumber picks out of a configured draw file and
 * falls back to ParadigmStaticValue defaults. Most methods trace entry and exit through
 * GenericHandler and log exceptions instead of rethrowing them, returning empty strings, false,
 * zero or the input response.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Text;
using System.Reflection;
using System.Security.Cryptography;
using ElvibexRestaurant.Model;
using ElvibexRestaurant.DAL;
using ElvibexCertification.DAL;
using UnadjustedServerDetail = BatchCloseOut.Entities.UnadjustedServerDetail;
using ServerTransactionDetail = BatchCloseOut.Entities.ServerTransactionDetail;
using ElvibexCertification.Utility;
#endregion Using directives

namespace ElvibexRestaurant.Business
{
    /// <summary>
    /// Generates and assigns lotto numbers and stores transaction data.
    /// </summary>
    public class GenerateNAssignLotto
    {
        #region Declaration
        /// <summary>
        /// specify hour format
        /// </summary>
        private const string strHoursFormat = "hh";
        /// <summary>
        /// specify minutes format
        /// </summary>
        private const string strMinutesFormat = "mm";
        /// <summary>
        /// specify seperator format
        /// </summary>
        private const string strLottoSeperator = "-";
        /// <summary>
        /// specify base 34 character set
        /// </summary>
        private const string strBase34CharacterSet = "0123456789ABCDEFGHJKLMNPQRSTUVWXYZ";
        /// <summary>
        /// specify "FH" format
        /// </summary>
        private const string drawFileTagFH = "FH";
        /// <summary>
        /// specify "DR" format
        /// </summary>
        private const string drawFileTagDR = "DR";
        /// <summary>
        /// specify "/" slash seperator
        /// </summary>
        private const string dateSeperatorSlash = "/";
        /// <summary>
        /// specify "," Comma seperator
        /// </summary>
        private const string dateSeperatorComma = ",";
        /// <summary>
        /// specify Draw info file path tag
        /// </summary>
        private const string configTagDrawInfoFilePath = "DrawInfoFilePath";
        /// <summary>
        /// specify IVU processor code tag
        /// </summary>
        private const string configTagIVUProcessorCode = "IVUProcessorCode";
        /// <summary>
        /// specify IsLottoNumberGenerated tag
        /// </summary>
        private const string configTagIsLottoGenerated = "IsLottoGenerated";
        #endregion Declaration

        /// <summary>
        /// Generates a batch of lotto numbers and stores them.
        /// </summary>
        public void GenerateLottoNumbers()
        {
            // Any exception lands in the catch below, including a failed bulk insert rethrown by
            // InsertIVULoto, so the caller gets no signal that the batch was not stored.
            try
            {
                string strFunctionName = MethodBase.GetCurrentMethod().Name;
                StringBuilder lstrExceptionMessage = new StringBuilder();
                lstrExceptionMessage.Append(Environment.NewLine);

                GenericHandler.CreateFunctionStartTrace(strFunctionName, lstrExceptionMessage.ToString());

                string lstrlottoNumber = string.Empty;

                // One generator serves all 20000 draws of the batch.
                using (RandomNumberGenerator randomGenerator = RandomNumberGenerator.Create())
                using (ElvibexRestaurantEntities entities = new ElvibexRestaurantEntities())
                {
                    // The two column names must match the ColumnMappings in InsertIVULoto;
                    // renaming either breaks the bulk copy.
                    DataTable dataTable = new DataTable();
                    DataColumn column = new DataColumn("IVUNumber", typeof(System.String));
                    dataTable.Columns.Add(column);
                    DataColumn columnAcc = new DataColumn("IsAccessed", typeof(System.Boolean));
                    dataTable.Columns.Add(columnAcc);


                    // Builds 10000 codes, each from two 5-character halves drawn by the inner
                    // loop.
                    for (int i = 0; i < 10000; i++)
                    {
                        for (int j = 0; j < 2; j++)
                        {

                            // Values fall in 0 to 45435422; 34^5 is 45435424, so every value fits
                            // in at most five base-34 digits.
                            int value = NextLottoValue(randomGenerator, 45435423);
                            string strBase34 = ConvertToBase(value, 34);
                            // 34^4 is 1336336, so any value up to 1336335 has four or fewer digits
                            // and is left-padded to five, while larger values already have five.
                            // Example: 35 converts to "11" and gets three pad characters in front.
                            if (value <= 1336335)
                            {
                                strBase34 = strBase34.PadLeft(5, ParadigmStaticValue.Zero);
                            }

                            // After both passes the string is exactly ten characters long.
                            lstrlottoNumber = lstrlottoNumber + strBase34;
                        }

                        DataRow row = dataTable.NewRow();
                        // Inserting the separator at index 5 splits the two halves, giving an
                        // 11-character code.
                        row[0] = lstrlottoNumber.Insert(5, strLottoSeperator);
                        // Batch codes start unaccessed; codes saved by
                        // UpdateTransactionNAssignLotto are instead written with IsAccessed true.
                        row[1] = false;
                        dataTable.Rows.Add(row);
                        // Cleared so the next row does not append to this code.
                        lstrlottoNumber = string.Empty;
                    }

                    // All rows go in through one bulk copy inside one SQL transaction, so either
                    // the whole batch is stored or none of it. Codes are not checked for
                    // duplicates before the insert.
                    InsertIVULoto(dataTable);

                    GenericHandler.CreateFunctionEndTrace(strFunctionName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
        }

        /// <summary>
        /// Returns a new lotto number.
        /// </summary>
        /// <returns></returns>
        private static string GetLotoNumber()
        {
            // Stays empty if anything below throws, so callers receive an empty code rather than
            // an exception.
            string lstrlottoNumber = string.Empty;
            try
            {
                string strFunctionName = MethodBase.GetCurrentMethod().Name;
                StringBuilder lstrExceptionMessage = new StringBuilder();
                lstrExceptionMessage.Append(Environment.NewLine);

                GenericHandler.CreateFunctionStartTrace(strFunctionName, lstrExceptionMessage.ToString());

                string lstrBase34Number = string.Empty;

                // A new generator is created on every call, whereas the batch path shares one
                // generator across its whole loop.
                using (RandomNumberGenerator randomGenerator = RandomNumberGenerator.Create())
                {
                    // Same scheme as GenerateLottoNumbers: two halves, each padded to exactly five
                    // base-34 characters.
                    for (int j = 0; j < 2; j++)
                    {

                        int value = NextLottoValue(randomGenerator, 45435423);
                        string strBase34 = ConvertToBase(value, 34);
                        if (value <= 1336335)
                        {
                            strBase34 = strBase34.PadLeft(5, ParadigmStaticValue.Zero);
                        }

                        lstrBase34Number = lstrBase34Number + strBase34;
                    }
                }
                // The padding guarantees the first half is five characters, so the separator
                // always lands between the halves.
                lstrlottoNumber = lstrBase34Number.Insert(5, strLottoSeperator);

                GenericHandler.CreateFunctionEndTrace(strFunctionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return lstrlottoNumber;
        }

        /// <summary>
        /// Returns a uniformly distributed value in the range [0, maxExclusive).
        /// </summary>
        private static int NextLottoValue(RandomNumberGenerator randomGenerator, int maxExclusive)
        {
            // Rejection sampling: a plain sample % range would favour low results whenever 2^32 is
            // not a multiple of range.
            byte[] buffer = new byte[4];
            uint range = (uint)maxExclusive;
            // limit is the largest multiple of range not above uint.MaxValue, so accepted samples
            // 0..limit-1 hit every residue equally often. Example: range 10 gives uint.MaxValue %
            // 10 = 5 and limit 4294967290. A maxExclusive of zero makes the modulo throw
            // DivideByZeroException.
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            uint sample;
            do
            {
                randomGenerator.GetBytes(buffer);
                sample = BitConverter.ToUInt32(buffer, 0);
            } while (sample >= limit);
            // The sample is below limit, a multiple of range, so the result is evenly spread over
            // 0..maxExclusive-1 and always fits in an int.
            return (int)(sample % range);
        }

        /// <summary>
        /// Returns the number converted to the given base.
        /// </summary>
        private static string ConvertToBase(int num, int nbase)
        {
            // The trace detail records both arguments.
            string strFunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder lstrExceptionMessage = new StringBuilder();
            lstrExceptionMessage.Append("num : ");
            lstrExceptionMessage.Append(num);
            lstrExceptionMessage.Append(Environment.NewLine);
            lstrExceptionMessage.Append("nbase : ");
            lstrExceptionMessage.Append(nbase);
            lstrExceptionMessage.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strFunctionName, lstrExceptionMessage.ToString());

            // check if base out of range
            string strCharacterSet = strBase34CharacterSet;
            string result = string.Empty;
            try
            {
                // Bases outside 2..34 return an empty string; the early return also skips the end
                // trace.
                if (nbase < 2 || nbase > strCharacterSet.Length)
                {
                    return string.Empty;
                }
                // Each pass takes the least significant digit and prepends it. Example for 35 in
                // base 34: 35 % 34 = 1 gives "1", num becomes 1, the loop ends and the final step
                // prepends "1" to give "11". Zero skips the loop and yields "0"; a negative num
                // also skips it and then fails on a negative index, which is caught and logged,
                // returning an empty string.
                while (num >= nbase)
                {
                    int i = num % nbase;
                    result = strCharacterSet[i] + result;
                    num = num / nbase;
                }

                // to catch last digit
                result = strCharacterSet[num] + result;

                GenericHandler.CreateFunctionEndTrace(strFunctionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            return result;
        }



        /// <summary>
        /// Saves a transaction and assigns a lotto number to it
        /// </summary>
        /// <param name="objResponse">transaction response object</param>
        /// <returns>return the updated transaction response</returns>
        public ElvibexResponseField UpdateTransactionNAssignLotto(ElvibexResponseField objResponse, long authTid = 0, bool isAuthVoid = false, bool isCapture = false, bool isRefund = false)
        {
            // Resolved before the try block, so a DNS failure reaches the caller instead of being
            // logged. The first address in the list may be IPv4 or IPv6 and is stored as the
            // transaction's IPAddress.
            string hostname = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString();
            try
            {
                string strFunctionName = MethodBase.GetCurrentMethod().Name;
                StringBuilder lstrExceptionMessage = new StringBuilder();
                lstrExceptionMessage.Append("objResponse : ");
                lstrExceptionMessage.Append(objResponse);
                lstrExceptionMessage.Append(Environment.NewLine);

                GenericHandler.CreateFunctionStartTrace(strFunctionName, lstrExceptionMessage.ToString());

                using (ElvibexRestaurantEntities objEntities = new ElvibexRestaurantEntities())
                {
                    // Stays 0 unless a lotto row is found or saved; 0 later means the transaction
                    // is stored without a lotto link and the response's lotto fields are cleared.
                    int ivuLotoNumberId = 0;
                    IVULoto ivuObject = new IVULoto();

                    // Lotto handling runs only when the caller allows it and IsLottoGenerated
                    // approves the response code, the configuration and the transaction type.
                    if(objResponse.AllowLotoGeneration && IsLottoGenerated(objResponse))
                    {
                        string AcuireReferenceIDZero = ParadigmStaticValue.AcuireReferenceIDZero.ToString();
                        // Any value other than "2" is replaced by the zero reference, so from here
                        // AcquirerRefData is either "2" or that zero value.
                        objResponse.AcquirerRefData = (objResponse.AcquirerRefData == "2") ? "2" : AcuireReferenceIDZero;

                        // Candidate earlier rows share auth code, user and card digits and were
                        // stored with the zero reference.
                        var isExist = objEntities.TransactionInfo.Where(E => E.AuthCode == objResponse.AuthCode  && E.AcquirerRefData == AcuireReferenceIDZero && E.UserId == objResponse.UserID && E.CardNumber == objResponse.CardDigits);

                        // The inner join drops candidates that have no IVULoto row, so only
                        // transactions carrying a lotto code count.
                        var transinfoResultSet = (from TransInfo in isExist
                                                  join Ivulotto in objEntities.IVULoto on TransInfo.IVULotoID equals
                                                  Ivulotto.ID
                                                  select new
                                                  {
                                                      TransInfo.IVULotoID,
                                                      Ivulotto.IVUNumber
                                                  }).ToList();



                        // Three outcomes: exactly one match reuses its code and marks the response
                        // with reference two; "2" with no match gets no code; anything else,
                        // whether zero matches or several, gets a brand-new code.
                        if (transinfoResultSet.Count.Equals(1))
                        {
                            objResponse.AcquirerRefData = ParadigmStaticValue.AcuireReferenceIDtwo.ToString();
                            ivuLotoNumberId = transinfoResultSet.FirstOrDefault().IVULotoID.Value;
                            objResponse.IVULottoNumber = transinfoResultSet.FirstOrDefault().IVUNumber;
                            // Draw information is recomputed now rather than copied from the
                            // earlier row.
                            objResponse.IVUDrawInfo = GetDrawInfo();
                        }
                        else
                        {
                            if(objResponse.AcquirerRefData == "2" && transinfoResultSet.Count.Equals(0))
                            {
                                objResponse.IVULottoNumber = string.Empty;
                                objResponse.IVUDrawInfo = string.Empty;
                            }
                            else
                            {
                                try
                                {
                                    ivuObject = new IVULoto();
                                    ivuObject.IVUNumber = GetLotoNumber();
                                    // Codes saved here are marked accessed at creation, unlike the
                                    // batch rows.
                                    ivuObject.IsAccessed = true;
                                    objResponse.IVULottoNumber = ivuObject.IVUNumber;
                                    objResponse.IVUDrawInfo = GetDrawInfo();
                                    ivuObject.IVUDrawInfo = objResponse.IVUDrawInfo;
                                    // The code is saved on its own, before the transaction row, so
                                    // its ID can be linked below; if this save fails the error is
                                    // logged, the ID stays 0 and the transaction is stored without
                                    // a code.
                                    objEntities.IVULoto.Add(ivuObject);
                                    objEntities.SaveChanges();
                                    ivuLotoNumberId = ivuObject.ID;
                                }
                                catch (Exception ex)
                                {
                                    ErrorLogging.LogError(ex);
                                }
                            }
                        }
                    }

                    // Failures from here on are logged and the response is still returned;
                    // anything already saved, including a new IVULoto row, stays in the database.
                    try
                    {
                        // IVULotoID starts null and is set below only when a lotto row exists. A
                        // Convert call that fails on a response field skips the whole save through
                        // the catch below.
                        TransactionInfo objTransInfo = new TransactionInfo
                        {
                            ApprovedOrDeclinedMessage = objResponse.ApprovedOrDeclinedMessage,
                            AuthCode = objResponse.AuthCode,
                            Date = objResponse.Date,
                            Host = objResponse.Host,
                            MerchantID = objResponse.MerchantID,
                            MuncipalTax = Convert.ToDouble(objResponse.MunicipalTax),
                            SalesTax = Convert.ToDouble(objResponse.SalesTax),
                            TipAmount = objResponse.TipAmount,
                            TerminalID = objResponse.TerminalId,
                            Time = objResponse.Time,
                            Total = objResponse.Total,
                            TransactionAmount = Convert.ToDouble(objResponse.TransactionAmount),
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
                            ServiceTax = Convert.ToDouble(objResponse.ServiceTax),
                            ServiceTaxPercent = objResponse.ServiceTaxPercent,
                            RetrievalReferenceNumber = objResponse.RetrievalRefNo,
                            AccountNumber = objResponse.AccountNumber,
                            CardExpiryDate = objResponse.ExpiryDate,
                            AcquirerRefData = objResponse.AcquirerRefData,
                            RequestFrom = ParadigmStaticValue.RestautantRequestType,
                            DeviceModel = objResponse.DeviceModel,
                            DeviceSerialNo = objResponse.DeviceSerialNo,
                            ActualCardType = objResponse.ActualCardType,
                            ActualCardIssuer = objResponse.ActualCardIssuer,
                            IsElvibex = true,
                            CardEntryMode = objResponse.CardEntryMode,
                            AID = objResponse.AID,
                            APPLabel = objResponse.APPLabel,
                            IAD = objResponse.IAD,
                            TVR = objResponse.TVR,
                            TSI = objResponse.TSI,
                            PinFlag = objResponse.PinFlag,
                            ApplicationType = "EMV",
                            ElvibexTranscionId = objResponse.Amextransactionid,
                            ApprovalCode = objResponse.ApprovalCode,
                            ICCData = objResponse.ICCData,
                            Posdata = objResponse.PosData,
                            IPAddress = hostname,
                            ReducedStateTax = objResponse.ReducedStateTax,
                            FoodTransactionAmount = objResponse.FoodTransactionAmount,
                            IsRetail = false,
                            ECI = objResponse.ECI,
                            CAVV = objResponse.ElvibexSafeKey,
                            XID = objResponse.XID,
                            Is3DSecure = (objResponse.ElvibexSafeKey == null ? false : true),
                            IVULotoID = null,
                            EmployeeId = objResponse.EmployeeId,
                            ServerId = objResponse.ServerId,
                            DetailCardIndicator = objResponse.DetailCardIndicator,
                            DetailCardProduct = objResponse.DetailCardProduct,
                            IsNlga = objResponse.IsGamblingMerchant                         
                        };

                        // Links the lotto row only when one was found or saved; otherwise the
                        // lotto number and draw text are blanked so the response does not show a
                        // code the transaction lacks.
                        if (ivuLotoNumberId > 0)
                        {
                            objTransInfo.IVULotoID = ivuLotoNumberId;
                        }
                        else
                        {
                            objResponse.IVULottoNumber = string.Empty;
                            objResponse.IVUDrawInfo = string.Empty;
                        }
                         
                        objEntities.TransactionInfo.Add(objTransInfo);

                        var userDetails = objEntities.User.Where(p => p.UserId == objResponse.UserID);
                        if (userDetails != null)
                        {
                            var result = userDetails.FirstOrDefault();
                            result.SystemTrace = result.SystemTrace;

                        }

                        // One SaveChanges writes the transaction row together with any pending
                        // user change.
                        objEntities.SaveChanges();

                        // Read after SaveChanges, the point at which Entity Framework fills in
                        // store-generated keys.
                        objResponse.TransactionID = objTransInfo.TransactionID;

                        // A server record is written only when a server is named and the reference
                        // is not the zero value; a sale that got a brand-new code without arriving
                        // as "2" still holds the zero value and gets none.
                        if (!string.IsNullOrEmpty(objResponse.ServerId) && !objResponse.AcquirerRefData.Equals(ParadigmStaticValue.AcuireReferenceIDZero.ToString()))
                        {
                            ServerTransactionDetail objServerTransDetails = new ServerTransactionDetail();
                            objServerTransDetails.ServerId = objResponse.ServerId;
                            objServerTransDetails.TransactionId = Convert.ToInt32(objResponse.TransactionID);
                            objServerTransDetails.TipAmount = Convert.ToDouble(objResponse.TipAmount);
                            objServerTransDetails.TransactionDateTime = (object.Equals(objTransInfo.TransactionDateTime, null) ? DateTime.Now : Convert.ToDateTime(objTransInfo.TransactionDateTime));
                            // CreatedBy is the requesting user's ID when a matching user row
                            // exists; otherwise it is left unset.
                            if (!object.Equals(userDetails, null) && userDetails.Count() > 0)
                            {
                                var userResult = userDetails.FirstOrDefault();
                                objServerTransDetails.CreatedBy = userResult.UserId.ToString();
                            }
                            objEntities.ServerTransactionDetail.Add(objServerTransDetails);
                            objEntities.SaveChanges();
                        }

                        // With a positive authTid the earlier transaction's unadjusted record is
                        // updated through SetTxnStatus instead of a new record being added; if
                        // none of the three flags is set, this branch writes nothing.
                        if (authTid > 0 && Convert.ToInt32(objResponse.TransactionID) > 0)
                        {

                            // Status codes are 3 for refund, 2 for auth void and 4 for capture.
                            // The flags are checked independently, so several set flags run
                            // several updates in this order and the last one's status remains.
                            if (isRefund)
                            {
                                SetTxnStatus(objEntities, authTid, objResponse.UserID, Convert.ToInt32(objResponse.TransactionID), 3);
                            }

                            if (isAuthVoid)
                            {
                                SetTxnStatus(objEntities, authTid, objResponse.UserID, Convert.ToInt32(objResponse.TransactionID), 2);
                            }
                            if (isCapture)
                            {
                                SetTxnStatus(objEntities, authTid, objResponse.UserID, Convert.ToInt32(objResponse.TransactionID), 4);
                            }
                        }
                        else
                        {
                            // Runs for every other saved transaction, including one with a
                            // positive authTid whose TransactionID is not positive, and adds a
                            // record even when ServerId is empty.
                            UnadjustedServerDetail objUnadjustedServerDetails = new UnadjustedServerDetail();
                            objUnadjustedServerDetails.ServerId = objResponse.ServerId;
                            objUnadjustedServerDetails.TransactionId = Convert.ToInt32(objResponse.TransactionID);
                            objUnadjustedServerDetails.UserId = objResponse.UserID;
                            objUnadjustedServerDetails.CreatedDate = DateTime.Now;

                            objEntities.UnadjustedServerDetail.Add(objUnadjustedServerDetails);
                            objEntities.SaveChanges();
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogging.LogError(ex);
                    }

                    GenericHandler.CreateFunctionEndTrace(strFunctionName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // After the DNS lookup the response is always returned; if the transaction save
            // failed, TransactionID keeps whatever value the caller passed in.
            return objResponse;
        }

        /// <summary>
        /// Gets the draw number.
        /// </summary>
        /// <returns>
        /// returns Draw number with din and draw flag
        /// </returns>
        private static string GetDrawNumber()
        {
            string strFunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder lstrExceptionMessage = new StringBuilder();
            lstrExceptionMessage.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(strFunctionName, lstrExceptionMessage.ToString());

            string strDrawInfo = string.Empty;
            // Comes from the DrawInfoFilePath setting; a missing setting gives null, File.Exists
            // returns false for null, and the method returns an empty string.
            string strDrawFile = Convert.ToString(ConfigurationManager.AppSettings[configTagDrawInfoFilePath]);
            // Keyed by the 8-character date field of each DR line; only the first line seen for a
            // given date is kept.
            Dictionary<string, string> strDrawFileRangeContent = new Dictionary<string, string>();
            try
            {
                if (System.IO.File.Exists(strDrawFile))
                {
                    string srLine = string.Empty;
                    string strCurrentdate = DateTime.Now.ToString("yyyy/MM/dd");
                    System.IO.StreamReader file = new System.IO.StreamReader(strDrawFile);

                    while ((srLine = file.ReadLine()) != null)
                    {
                        // Lines shorter than two characters cannot carry a tag and would make
                        // Substring(0, 2) throw.
                        if (srLine.Length < 2)
                        {
                            continue;
                        }

                        // An FH line sets the result to its last four characters after trimming,
                        // and a later FH line overwrites an earlier one. An FH line under four
                        // characters after trimming throws, and the catch returns whatever was
                        // built so far.
                        if (srLine.Substring(0, 2).ToUpper().Equals(drawFileTagFH))
                        {
                            srLine = srLine.Trim();
                            int len = srLine.Length;
                            strDrawInfo = srLine.Substring(len - 4, 4);
                        }
                        else if (srLine.Substring(0, 2).ToUpper().Equals(drawFileTagDR))
                        {
                            // Characters 14 to 21 are read as a yyyyMMdd date below; a DR line
                            // shorter than 22 characters throws here and ends the scan through the
                            // catch.
                            string hashkeyvalue = srLine.Substring(14, 8);
                            if (!strDrawFileRangeContent.ContainsKey(hashkeyvalue))
                            {
                                strDrawFileRangeContent.Add(hashkeyvalue, srLine.Trim());
                            }
                        }
                    }

                    // Walks the entries in the dictionary's enumeration order, comparing each date
                    // with the next one. Example with dates A before B: a current date after A and
                    // up to and including B selects B's line.
                    for (int i = 0; i < strDrawFileRangeContent.Count; i++)
                    {
                        var dictionary = strDrawFileRangeContent.ElementAt(i);
                        string startrange = dictionary.Key;

                        // Rebuilds the key as yyyy/MM/dd to match strCurrentdate; both strings are
                        // parsed by Convert.ToDateTime under the current culture.
                        string drawrangedate = startrange.Substring(0, 4) + dateSeperatorSlash + startrange.Substring(4, 2) + dateSeperatorSlash + startrange.Substring(6, 2);

                        if (i + 1 < strDrawFileRangeContent.Count)
                        {
                            var nextDictionary = strDrawFileRangeContent.ElementAt(i + 1);
                            string nextStartRange = nextDictionary.Key;

                            string drawrangedate2 = nextStartRange.Substring(0, 4) + dateSeperatorSlash + nextStartRange.Substring(4, 2) + dateSeperatorSlash + nextStartRange.Substring(6, 2);

                            // Strict on the earlier date and inclusive on the later one, so a
                            // current date equal to a DR key falls in the range ending at that
                            // key.
                            if (Convert.ToDateTime(strCurrentdate) > Convert.ToDateTime(drawrangedate) && Convert.ToDateTime(strCurrentdate) <= Convert.ToDateTime(drawrangedate2))
                            {
                                // Appends three characters from index 2 and nine from index 5 of
                                // the chosen line; GetDrawInfo reads them as the draw number and
                                // the draw date.
                                strDrawInfo = strDrawInfo + dateSeperatorComma + nextDictionary.Value.Substring(2, 3) + dateSeperatorComma + nextDictionary.Value.Substring(5, 9);
                                break;
                            }
                        }
                    }

                    file.Close();
                }
                else
                {
                    return strDrawInfo;
                }
                GenericHandler.CreateFunctionEndTrace(strFunctionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // Without a matching pair this holds only the FH tail, or nothing, so GetDrawInfo
            // finds no second or third field and uses its defaults.
            return strDrawInfo;
        }

        /// <summary>
        /// Gets the draw information.
        /// </summary>
        /// <returns>
        /// returns Draw number with din and draw flag
        /// </returns>
        private static string GetDrawInfo()
        {
            string strFunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder lstrExceptionMessage = new StringBuilder();
            lstrExceptionMessage.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(strFunctionName, lstrExceptionMessage.ToString());

            string strDrawInfo = string.Empty;

            try
            {
                // Expected form is header,drawNumber,drawDate; the header part at index 0 does not
                // appear in the output.
                string strDrawNumber = GetDrawNumber();

                if (!string.IsNullOrEmpty(strDrawNumber))
                {
                    string[] strDources = strDrawNumber.Split(',');
                    string lstrProcessorCode = Convert.ToString(ConfigurationManager.AppSettings[configTagIVUProcessorCode]);

                    // Uses the IVUProcessorCode setting, or the default when it is missing or
                    // empty.
                    if (string.IsNullOrEmpty(lstrProcessorCode))
                    {
                        lstrProcessorCode = ParadigmStaticValue.DefaultProcessorCode;
                    }

                    // Each field falls back to its default separately, so a header-only result
                    // still yields a full draw string.
                    string lstrDrawNumber = strDources.Length > 1 && !string.IsNullOrEmpty(Convert.ToString(strDources[1]))
                                       ? Convert.ToString(strDources[1])
                                       : ParadigmStaticValue.DefaultDrawNumber;
                    string lstrDrawDate = strDources.Length > 2 && !string.IsNullOrEmpty(Convert.ToString(strDources[2]))
                                     ? Convert.ToString(strDources[2])
                                     : ParadigmStaticValue.DefaultDrawDate;

                    // Built as processor code, the upper-cased IVUDraw text, the draw number, a
                    // space, then the draw date.
                    strDrawInfo = lstrProcessorCode + ParadigmStaticValue.IVUDraw.ToUpper() + lstrDrawNumber + " " + lstrDrawDate;
                }
                else
                {
                    strDrawInfo = ParadigmStaticValue.DefaultProcessorCode + ParadigmStaticValue.IVUDraw.ToUpper() + ParadigmStaticValue.DefaultDrawNumber + " " + ParadigmStaticValue.DefaultDrawDate;
                }
                GenericHandler.CreateFunctionEndTrace(strFunctionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // An exception leaves this empty, and UpdateTransactionNAssignLotto then stores and
            // returns an empty draw text.
            return strDrawInfo;
        }

        /// <summary>
        /// Verify Is Loto Number need to generate
        /// </summary>
        /// <param name="objTransResp"></param>
        /// <returns></returns>
        private static bool IsLottoGenerated(ElvibexResponseField objTransResp)
        {
            string strFunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder lstrExceptionMessage = new StringBuilder();
            lstrExceptionMessage.Append("objTransResp : ");
            lstrExceptionMessage.Append(objTransResp);
            lstrExceptionMessage.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(strFunctionName, lstrExceptionMessage.ToString());

            bool blnIsLottoGenerated = false;
            string strTransactionType = Convert.ToString(objTransResp.TransactionType);
            string strResponseCode = Convert.ToString(objTransResp.ResponseCode);
            try
            {
                string lstrLowerResponseCode = strResponseCode.Trim().ToUpper();
                // One of these three response codes is required, compared after trimming and
                // upper-casing.
                List<string> lstrResponseCodes = new List<string> { "00", "10", "76"};
                if (lstrResponseCodes.Contains(lstrLowerResponseCode))
                {
                    // Convert.ToBoolean gives false for a missing setting; text other than true or
                    // false throws FormatException, which the catch turns into a false result.
                    bool lblnLottoReqConfig = Convert.ToBoolean(ConfigurationManager.AppSettings[configTagIsLottoGenerated]);
                    if (!string.IsNullOrEmpty(Convert.ToString(lblnLottoReqConfig)) && lblnLottoReqConfig)
                    {
                        string lstrTransTypeLowerCase = Convert.ToString(strTransactionType).Trim().ToLower();

                        // Only a credit sale gets a code; the type is matched case-insensitively
                        // against the name of MessageType.CreditSale.
                        if (MessageType.CreditSale.ToString().ToLower().Equals(lstrTransTypeLowerCase))
                        {
                            blnIsLottoGenerated = true;
                        }
                    }
                }
                GenericHandler.CreateFunctionEndTrace(strFunctionName);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return blnIsLottoGenerated;
        }

        /// <summary>
        /// Records a follow-up transaction on the unadjusted record of the earlier transaction
        /// authTid, setting MasterTxnId to txnId and TxnStatus to txnFor. Codes 2 and 3 only update
        /// an existing record; any other code, such as 4 for capture, creates the record with an
        /// empty ServerId when none exists. Exceptions are not caught here and go to the caller's
        /// handler.
        /// </summary>
        private void SetTxnStatus(ElvibexRestaurantEntities db, long authTid, int userId, long txnId, int txnFor)
        {
            if (txnFor == 2 || txnFor == 3)
            {
                // FirstOrDefault updates one record if several share this TransactionId.
                var unadjustedServerDetails = db.UnadjustedServerDetail.FirstOrDefault(x => x.TransactionId == authTid);
                if (unadjustedServerDetails != null)
                {
                    unadjustedServerDetails.MasterTxnId = txnId;
                    unadjustedServerDetails.TxnStatus = txnFor;
                    db.SaveChanges();
                }
            }
            else
            {
                var unadjustedServerDetails = db.UnadjustedServerDetail.FirstOrDefault(x => x.TransactionId == authTid);
                if (unadjustedServerDetails != null)
                {
                    unadjustedServerDetails.MasterTxnId = txnId;
                    unadjustedServerDetails.TxnStatus = txnFor;
                    db.SaveChanges();
                }
                else
                {
                    UnadjustedServerDetail detail = new UnadjustedServerDetail();
                    // An authTid above int.MaxValue makes Convert.ToInt32 throw OverflowException.
                    detail.TransactionId = Convert.ToInt32(authTid);
                    detail.ServerId = string.Empty;
                    detail.CreatedDate = DateTime.Now;
                    detail.MasterTxnId = txnId;
                    detail.TxnStatus = txnFor;
                    detail.UserId = userId;
                    db.UnadjustedServerDetail.Add(detail);
                    db.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Bulk-copies the rows into IVULoto on one connection under one transaction: either all
        /// rows are committed, or the transaction is rolled back and the exception rethrown. Only
        /// the IVUNumber and IsAccessed columns are mapped, so the source DataTable needs columns
        /// with those names and other destination columns are left to the database.
        /// </summary>
        public void InsertIVULoto(DataTable dataTable)
        {
            using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["ParadigmRestConnection"].ConnectionString))
            {
                SqlTransaction transaction = null;
                connection.Open();
                try
                {
                    transaction = connection.BeginTransaction();

                    // TableLock takes a bulk update lock for the duration of the copy instead of
                    // row locks.
                    using (SqlBulkCopy bulkInsert = new SqlBulkCopy(connection, SqlBulkCopyOptions.TableLock, transaction))
                    {

                        bulkInsert.DestinationTableName = "IVULoto";
                        bulkInsert.ColumnMappings.Add("IVUNumber", "IVUNumber");
                        bulkInsert.ColumnMappings.Add("IsAccessed", "IsAccessed");
                        bulkInsert.WriteToServer(dataTable);

                    }

                    transaction.Commit();
                }
                catch (System.Exception)
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Update a transaction respone
        /// </summary>
        /// <param name="transactionId">transaction id</param>
        /// <param name="objResponse">transaction response object</param>
        /// <returns></returns>
        public int UpdateTransactionResponse(int transactionId, ElvibexResponseField objResponse)
        {
            string strFunctionName = MethodBase.GetCurrentMethod().Name;
            StringBuilder lstrExceptionMessage = new StringBuilder();
            lstrExceptionMessage.Append("transactionId : ");
            lstrExceptionMessage.Append(transactionId);
            lstrExceptionMessage.Append(Environment.NewLine);
            lstrExceptionMessage.Append("objResponse : ");
            lstrExceptionMessage.Append(objResponse);
            lstrExceptionMessage.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(strFunctionName, lstrExceptionMessage.ToString());

            int lstrTransactionResponseID = 0;
            try
            {
                using (ElvibexRestaurantEntities objEntities = new ElvibexRestaurantEntities())
                {
                    // The local transmission time and date come from this machine's clock at save
                    // time.
                    TransactionResponse objTransResponse = new TransactionResponse
                    {
                        TransactionID = transactionId,
                        ResponseType = objResponse.TransactionType,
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
                        NationalUseData = objResponse.NationalUseData
                    };

                    objEntities.TransactionResponse.Add(objTransResponse);
                    objEntities.SaveChanges();

                    // The ID is looked up by transaction ID and system trace rather than read from
                    // the saved entity; if earlier rows share both values, FirstOrDefault may
                    // return one of them.
                    lstrTransactionResponseID = objEntities.TransactionResponse.Where(r => r.TransactionID == transactionId && r.SystemTrace == objResponse.SystemTrace).Select(t => t.ID).FirstOrDefault();

                    GenericHandler.CreateFunctionEndTrace(strFunctionName);

                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // 0 means the save or lookup failed and was logged, or no row matched.
            return lstrTransactionResponseID;
        }
    }
}
