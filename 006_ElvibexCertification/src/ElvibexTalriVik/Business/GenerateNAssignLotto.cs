/*
 * Creates lottery numbers made of five base-34 characters, a dash and five more characters, either
 * in bulk into the IVULoto table or one at a time while a payment response is being recorded.
 * UpdateTransactionNAssignLotto is the main path. It asks IsLottoGenerated whether the response
 * qualifies, then reuses or creates an IVULoto row and attaches draw text built by GetDrawInfo
 * from a configured draw file. It then writes the TransactionInfo row and the dependent server,
 * unadjusted-server and ticket rows through one Entity Framework context. Random values come from
 * NextLottoValue and are rendered by ConvertToBase. Most methods catch and log their own
 * exceptions and return a default, so callers get empty strings, zero or a partly updated
 * response; InsertIVULoto instead rolls back and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using ElvibexTalriVik.DAL;
using ElvibexCertification.DAL;
using UnadjustedServerDetail = BatchCloseOut.Entities.UnadjustedServerDetail;
using ServerTransactionDetail = BatchCloseOut.Entities.ServerTransactionDetail;
using TicketDetail = BatchCloseOut.Entities.TicketDetail;
using ElvibexTalriVik.Model;
using ElvibexCertification.Utility;
using System.Net;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;

namespace ElvibexTalriVik.Business
{
    /// <summary>
    /// Holds no instance state: every method works from its arguments, configuration and the
    /// database, so one instance can serve any number of calls.
    /// </summary>
    public class GenerateNAssignLotto
    {
        private const string strHoursFormat = "hh";
        private const string strMinutesFormat = "mm";
        private const string strLottoSeperator = "-";
        private const string strBase34CharacterSet = "0123456789ABCDEFGHJKLMNPQRSTUVWXYZ";
        /// <summary>
        /// Line tags that GetDrawNumber looks for at the start of draw-file lines, compared after
        /// upper-casing the first two characters.
        /// </summary>
        private const string drawFileTagFH = "FH";
        private const string drawFileTagDR = "DR";
        private const string dateSeperatorSlash = "/";
        private const string dateSeperatorComma = ",";
        /// <summary>
        /// Keys read from appSettings: the draw file path, the processor code that prefixes the
        /// draw text, and the switch that enables lotto assignment.
        /// </summary>
        private const string configTagDrawInfoFilePath = "DrawInfoFilePath";
        private const string configTagIVUProcessorCode = "IVUProcessorCode";
        private const string configTagIsLottoGenerated = "IsLottoGenerated";
        /// <summary>
        /// Pre-generates 10,000 lotto numbers into a DataTable shaped like the IVULoto columns and
        /// bulk-inserts them in one transaction. Any failure, including a rethrown rollback from
        /// InsertIVULoto, is only logged, so the caller cannot tell whether the rows were written.
        /// </summary>
        public void GenerateLottoNumbers()
        {


            try
            {

                string strMethodName = MethodBase.GetCurrentMethod().Name;
                StringBuilder sbFunctionParam = new StringBuilder();
                sbFunctionParam.Append(Environment.NewLine);
                // Start and end traces bracket the method; the end trace is skipped when an
                // exception jumps to the catch.
                GenericHandler.CreateFunctionStartTrace(strMethodName, sbFunctionParam.ToString());

                #region FUNCTION CODE
                string ivuNumber = string.Empty;

                // These column names must match the ColumnMappings in InsertIVULoto, which copies
                // them by name into IVULoto.
                DataTable table = new DataTable();  
                table.Columns.Add(new DataColumn("IVUNumber", typeof(string)));
                table.Columns.Add(new DataColumn("IsAccessed", typeof(bool)));

                // One generator serves all 20,000 draws and is disposed once the table is filled,
                // before the database insert.
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    for (int count = 0; count < 10000; count++)
                    {
                
                        // Two random halves make up each number.
                        for (int index = 0; index < 2; index++)
                        {
                            // Each half is uniform over 0 to 45435422. The largest of these
                            // converts to ZZZZY, so a half never needs more than five characters.
                            int num = NextLottoValue(rng, 45435423);
                       

                            string tmpiVUNumber = ConvertToBase(num, 34);
                            // Values up to 1336335 convert to four characters or fewer (1336335
                            // gives ZZZZ, 0 gives 0), so they are left-padded to five, while
                            // 1336336 already gives 10000. Every half is therefore exactly five
                            // characters.
                            if (num <= 1336335)
                            {
                                tmpiVUNumber = tmpiVUNumber.PadLeft(5, ParadigmStaticValue.Zero);
                            }
                            // Joining the two halves yields ten characters; for example, 00012 and
                            // A0B3C give 00012A0B3C.
                            ivuNumber = ivuNumber + tmpiVUNumber;
                        }

                        var row = table.NewRow();
                        // The dash goes at index 5, between the halves, giving the stored form,
                        // such as 00012-A0B3C.
                        row[0] = ivuNumber.Insert(5, strLottoSeperator);
                        // Pool rows start as not accessed; the bool column converts this text to
                        // false.
                        row[1] = "False";
                        table.Rows.Add(row);
                        // ivuNumber lives outside the loop, so it must be cleared here, or the
                        // next row would carry this number's characters in front of its own.
                        ivuNumber = string.Empty;

                    }
                }

                // Runs after the generator is disposed; an exception from the insert reaches the
                // catch below and is only logged.
                InsertIVULoto(table);

                #endregion

                GenericHandler.CreateFunctionEndTrace(strMethodName);

            }
            catch (Exception e)
            {
                // Swallows every failure, so a missing connection string or a failed bulk copy
                // leaves only a log entry.
                ErrorLogging.LogError(e);
            }
        }

        /// <summary>
        /// Builds one number exactly as GenerateLottoNumbers does for each row and returns it with
        /// the dash, for example 00012-A0B3C. If anything throws, the exception is logged and the
        /// result stays an empty string, which UpdateTransactionNAssignLotto then stores as the
        /// IVUNumber.
        /// </summary>
        private static string GetLotoNumber()
        {
            string ivuNumber = string.Empty;

            try
            {
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                StringBuilder sbFunctionParam = new StringBuilder();
                sbFunctionParam.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace(strMethodName, sbFunctionParam.ToString());

                #region FUNCTION CODE
                string strRetValue = string.Empty;

                // A fresh generator is created for each call and is disposed before the dash is
                // inserted.
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                {
                    for (int index = 0; index < 2; index++)
                    {
                        // Same range and padding rules as in GenerateLottoNumbers, so each half is
                        // five characters.
                        int num = NextLottoValue(rng, 45435423);

                        string tmpiVUNumber = ConvertToBase(num, 34);
                        if (num <= 1336335)
                        {
                            tmpiVUNumber = tmpiVUNumber.PadLeft(5, ParadigmStaticValue.Zero);
                        }
                        strRetValue = strRetValue + tmpiVUNumber;
                    }
                }

                // strRetValue is ten characters at this point, so index 5 always falls between the
                // two halves.
                ivuNumber = strRetValue.Insert(5, strLottoSeperator);         
                #endregion

                GenericHandler.CreateFunctionEndTrace(strMethodName);

            }
            catch (Exception e)
            {
                ErrorLogging.LogError(e);
            }
            return ivuNumber;

        }

        /// <summary>
        /// Returns a uniformly distributed integer from 0 to maxExclusive minus 1 by rejection
        /// sampling over 32-bit random values. maxExclusive must be positive, because zero makes
        /// the modulo throw.
        /// </summary>
        private static int NextLottoValue(RandomNumberGenerator rng, int maxExclusive)
        {
            ulong range = (ulong)maxExclusive;
            ulong full = 1UL << 32;
            // limit is the largest multiple of range not above 2^32. For 45435423: 4294967296 %
            // 45435423 = 24037534, so limit = 4270929762, which is 94 × 45435423.
            ulong limit = full - (full % range);
            byte[] buffer = new byte[4];
            ulong value;
            // Draws at or above limit are discarded and redrawn, because keeping them would make
            // the low residues slightly more likely. For the lotto range, about 0.56% of draws are
            // retried.
            do
            {
                rng.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            // Since value is below limit, every residue comes from the same number of accepted
            // values: 94 each for the lotto range.
            return (int)(value % range);
        }

        /// <summary>
        /// Renders a non-negative int in the given base, most significant digit first, with no
        /// padding. A base outside 2 to 34 returns an empty string without the end trace. A
        /// negative num skips the loop and fails on chars[num]; that exception is logged and the
        /// empty result is returned.
        /// </summary>
        private static string ConvertToBase(int num, int nbase)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionParam = new StringBuilder();
            sbFunctionParam.Append("num : ");
            sbFunctionParam.Append(num);
            sbFunctionParam.Append(System.Environment.NewLine);
            sbFunctionParam.Append("nbase : ");
            sbFunctionParam.Append(nbase);
            sbFunctionParam.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, sbFunctionParam.ToString());

            #region FUNCTION CODE
            string result = string.Empty;
            try
            {
                string chars = strBase34CharacterSet;

                // check if the base is valid
                if (nbase < 2 || nbase > chars.Length)
                    return ""; //supported bases

                // Each pass takes the lowest remaining digit and prepends it. For num 35 in base
                // 34, 35 % 34 = 1 gives the digit 1, and num becomes 1, which ends the loop.
                while (num >= nbase)
                {
                    result = chars[num % nbase] + result;
                    num /= nbase;
                }
                // The leftover quotient, now below nbase, is the leading digit: 35 becomes 11, and
                // 0 becomes the single digit 0.
                result = chars[num] + result;
                #endregion

                GenericHandler.CreateFunctionEndTrace(strMethodName);

            }
            catch (Exception e)
            {
                ErrorLogging.LogError(e);
            }
            return result;
        }

        /// <summary>
        /// Records a processed response. It optionally attaches a lotto number and draw text,
        /// inserts the TransactionInfo row, raises the user's stored trace counters, and adds
        /// server or ticket detail rows. It returns the same objResponse with IVULottoNumber,
        /// IVUDrawInfo and TransactionID set. Each SaveChanges catches its own DbUpdateException
        /// and carries on, so later steps still run after an earlier insert has failed.
        /// </summary>
        public ElvibexResponseField UpdateTransactionNAssignLotto(ElvibexResponseField objResponse)
        {
            // Resolved before the try, so a DNS failure here propagates to the caller; the first
            // address found is stored later as the transaction's IPAddress.
            string myHostName = System.Net.Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString();

            StringBuilder strStacktrace = new StringBuilder();
            try
            {
                #region FUNCTION CODE
                string strMethodName = MethodBase.GetCurrentMethod().Name;
                StringBuilder sbFunctionParam = new StringBuilder();
                sbFunctionParam.Append("objResponse : ");
                sbFunctionParam.Append(objResponse);
                sbFunctionParam.Append(System.Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace(strMethodName, sbFunctionParam.ToString());

                // One context spans every insert below, so entities added by an earlier step stay
                // tracked and take part in each later SaveChanges.
                using (ElvibexTicketEntities dbobj = new ElvibexTicketEntities())
                {
                    // Allows 180 seconds for each command issued through this context.
                    dbobj.Database.CommandTimeout = 180;
                    int IVULottoID = 0;
                    IVULoto objlotto = new IVULoto();

                    // Both conditions must hold: the response's own flag, and IsLottoGenerated
                    // (approved response code, feature switch on, credit sale). Otherwise
                    // IVULottoID stays 0, and the response's lotto fields are blanked further
                    // down.
                    if (objResponse.AllowLotoGeneration && IsLottoGenerated(objResponse))
                    {
                        // Only earlier transactions whose AcquirerRefData equals the zero
                        // reference ID, compared as text, are matched.
                        string referenceId = ParadigmStaticValue.AcuireReferenceIDZero.ToString();

                        // Looks for a prior transaction with the same auth code, user and card
                        // digits that is already joined to an IVULoto row; a single match lets its
                        // number be reused instead of issuing another.
                        var list = (from TransInfo in dbobj.TransactionInfo
                                    join Ivulotto in dbobj.IVULoto
                                    on TransInfo.IVULotoID equals Ivulotto.ID
                                    where TransInfo.AuthCode == objResponse.AuthCode
                                    && TransInfo.AcquirerRefData == referenceId
                                    && TransInfo.UserId == objResponse.UserID
                                    && TransInfo.CardNumber == objResponse.CardDigits
                                    select new
                                    {
                                        IVULotoID = TransInfo.IVULotoID,
                                        IVULottoNumber = Ivulotto.IVUNumber,
                                    }).ToList();

                        var listCount = list.Count;
                        // Exactly one match reuses that number; zero matches, and also two or
                        // more, go to the else branch and issue a new number. The draw text is
                        // rebuilt from the current draw file in both cases.
                        if (listCount.Equals(1))
                        {
                            IVULottoID = Convert.ToInt32(list.FirstOrDefault().IVULotoID);
                            objResponse.IVULottoNumber = list.FirstOrDefault().IVULottoNumber;
                            objResponse.IVUDrawInfo = GetDrawInfo();
                        }
                        else
                        {
                            try
                            {
                                // The new IVULoto row is marked accessed at once, unlike the pool
                                // rows from GenerateLottoNumbers.
                                objlotto = new IVULoto();
                                objlotto.IVUNumber = GetLotoNumber();
                                objlotto.IsAccessed = true;

                                // The response receives the number and draw text before the save.
                                // If the insert fails, they stay there until the IVULottoID check
                                // below clears them, which happens whenever no positive ID was
                                // obtained.
                                objResponse.IVULottoNumber = objlotto.IVUNumber;
                                objResponse.IVUDrawInfo = GetDrawInfo();
                                objlotto.IVUDrawInfo = objResponse.IVUDrawInfo;

                                dbobj.IVULoto.Add(objlotto);
                                // strStacktrace accumulates across the whole call, so each trace
                                // logged below carries every message written so far, not only the
                                // failing step.
                                strStacktrace.AppendFormat("Inserting IVUNumber in IVU Lotto table " + objResponse.IVULottoNumber + " UserId " + objResponse.UserID + " Auth Code " + objResponse.AuthCode + " Date Time " + Convert.ToString(objResponse.Date + objResponse.Time), new object[] { });
                                try
                                {
                                    dbobj.SaveChanges();
                                }
                                catch (System.Data.Entity.Infrastructure.DbUpdateException dbEx)
                                {
                                    strStacktrace.AppendFormat("A DbUpdateException2 was caught while inserting IVUNumber. ", new object[] { });

                                    // Lists the entity types that took part in the failed update.
                                    foreach (var entry in dbEx.Entries)
                                    {
                                        strStacktrace.AppendFormat("Type: {0} was part of the problem. ", entry.Entity.GetType().Name);

                                    }
                                    ErrorLogging.LogTrace(Convert.ToString(strStacktrace));

                                }

                                // Read after SaveChanges, which fills in a store-generated key
                                // when the insert succeeds.
                                IVULottoID = objlotto.ID;
                            }
                            catch (Exception e)
                            {
                                // Any other failure here is logged and leaves IVULottoID at 0, so
                                // the transaction is saved without a lotto link.
                                ErrorLogging.LogError(e);
                            }

                        }
                    }

                    // Maps the request code to the RequestFrom text: 503 is ticket sale, 501 open
                    // ticket, 502 close ticket; any other code leaves RequestFrom empty.
                    int requestof = objResponse.TalriVikRequesttype;
                    string RequestForType = string.Empty;
                    switch (requestof)
                    {
                        case 503:
                            RequestForType = ParadigmStaticValue.TicketSale;
                            break;
                        case 501:
                            RequestForType = ParadigmStaticValue.OpenTicket;
                            break;
                        case 502:
                            RequestForType = ParadigmStaticValue.closeTicket;
                            break;
                    }

                    try
                    {
                        // Mostly a field-for-field copy of the response. Fixed values mark the row
                        // as Elvibex, EMV and not retail, and Is3DSecure is true whenever
                        // ElvibexSafeKey is non-null, even when it is empty.
                        TransactionInfo objtransactioninfo = new TransactionInfo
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
                            ServiceTax = objResponse.ServiceTax,
                            ServiceTaxPercent = objResponse.ServiceTaxPercent,
                            RetrievalReferenceNumber = objResponse.RetrievalRefNo,
                            AccountNumber = objResponse.AccountNumber,
                            CardExpiryDate = objResponse.ExpiryDate,
                            AcquirerRefData = objResponse.AcquirerRefData,
                            RequestFrom = RequestForType,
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
                            Posdata = objResponse.PosData,
                            ElvibexTranscionId = objResponse.Amextransactionid,
                            ApprovalCode = objResponse.ApprovalCode,
                            ICCData = objResponse.ICCData,
                            IPAddress = myHostName,
                            ReducedStateTax = objResponse.ReducedStateTax,
                            FoodTransactionAmount = objResponse.FoodTransactionAmount,
                            IsRetail = false,
                            ECI = objResponse.ECI,
                            CAVV = objResponse.ElvibexSafeKey,
                            XID = objResponse.XID,
                            Is3DSecure = objResponse.ElvibexSafeKey != null ? true : false,
                            DetailCardIndicator = objResponse.DetailCardIndicator,
                            DetailCardProduct = objResponse.DetailCardProduct
                        };

                        // Only a positive lotto ID is linked. Otherwise the number and draw text
                        // are blanked, so the returned response carries no number that this
                        // transaction row does not reference.
                        if (IVULottoID > 0)
                        {
                            objtransactioninfo.IVULotoID = IVULottoID;
                        }
                        else
                        {
                            objResponse.IVULottoNumber = string.Empty;
                            objResponse.IVUDrawInfo = string.Empty;
                        }
                        dbobj.TransactionInfo.Add(objtransactioninfo);

                        #region UPDATE   SYSTEM TRACE NUMBER

                        // A deferred query that runs again each time it is enumerated, by
                        // FirstOrDefault or Count below; the variable itself is never null.
                        var usertable = (from p in dbobj.User where p.UserId == objResponse.UserID select p);
                        // Reversals never move the user's counters. For other types, SystemTrace
                        // and RetrievalRefNo are raised only when the incoming trace is higher, so
                        // the stored values only grow; for example, stored 120 with incoming 118
                        // leaves both unchanged.
                        if (!objResponse.TransactionType.ToLower().Equals(MessageType.CreditReversalRequest.ToString().ToLower()) && usertable != null)
                        {
                            User objuser = usertable.FirstOrDefault<User>();
                            if (objuser.SystemTrace < Convert.ToInt32(objResponse.SystemTrace))
                            {
                                objuser.SystemTrace = Convert.ToInt32(objResponse.SystemTrace);
                               objuser.RetrievalRefNo = Convert.ToInt32(objResponse.RetrievalRefNo);
                            }
                        }
                        // A refund is not a reversal, so the block above has already applied the
                        // same raise-only update. The context returns the same tracked User, whose
                        // trace is already raised, so this repeat changes nothing.
                        if (objResponse.TransactionType.ToLower().Equals(MessageType.CreditRefundRequest.ToString().ToLower()))
                        {
                            User objuser = usertable.FirstOrDefault<User>();
                            if (objuser.SystemTrace < Convert.ToInt32(objResponse.SystemTrace))
                            {
                                objuser.SystemTrace = Convert.ToInt32(objResponse.SystemTrace);
                                objuser.RetrievalRefNo = Convert.ToInt32(objResponse.RetrievalRefNo);
                            }

                        }
                        #endregion
                        
                        strStacktrace.AppendFormat("Inserting transaction record into transactioninfo and updatin system trace " + objResponse.IVULottoNumber + " UserId " + objResponse.UserID + " Auth Code " + objResponse.AuthCode + " Date Time " + Convert.ToString(objResponse.Date + objResponse.Time), new object[] { });
                        try
                        {
                            // Saves the TransactionInfo row together with any User counter change
                            // in one call; on success, the generated TransactionID is available on
                            // the entity.
                            dbobj.SaveChanges();
                        }
                        catch (System.Data.Entity.Infrastructure.DbUpdateException dbEx)
                        {
                            strStacktrace.AppendFormat("A DbUpdateException4 was caught while inserting transaction record. ", new object[] { });

                            foreach (var entry in dbEx.Entries)
                            {
                                strStacktrace.AppendFormat("Type: {0} was part of the problem. ", entry.Entity.GetType().Name);

                            }
                            ErrorLogging.LogTrace(Convert.ToString(strStacktrace));

                        }

                        // Copied back so that the detail rows below and the caller see the new
                        // transaction's ID.
                        objResponse.TransactionID = objtransactioninfo.TransactionID;

                        #region   ServerTransaction details

                        // Server rows split on the AcquirerRefData test. A non-zero reference ID
                        // gets a ServerTransactionDetail with tip and time here; the zero
                        // reference ID gets an UnadjustedServerDetail below; a response without a
                        // ServerId gets neither.
                        if (!string.IsNullOrEmpty(objResponse.ServerId) && !objResponse.AcquirerRefData.Equals(ParadigmStaticValue.AcuireReferenceIDZero.ToString()))
                        {
                            ServerTransactionDetail obj = new ServerTransactionDetail();
                            obj.ServerId = objResponse.ServerId;
                            obj.TransactionId = Convert.ToInt32(objResponse.TransactionID);
                            obj.TipAmount = Convert.ToDouble(objResponse.TipAmount);

                            // TransactionDateTime was set to DateTime.Now above, so the
                            // current-time fallback applies only when it is null.
                            obj.TransactionDateTime = object.Equals(objtransactioninfo.TransactionDateTime, null) ? DateTime.Now : Convert.ToDateTime(objtransactioninfo.TransactionDateTime);

                            // Count and FirstOrDefault each run the user query again; CreatedBy
                            // stays unset when no user matches.
                            if (!object.Equals(usertable, null) && usertable.Count() > 0)
                            {
                                User objuser = usertable.FirstOrDefault<User>();
                                obj.CreatedBy = objuser.UserId.ToString();
                            }

                            dbobj.ServerTransactionDetail.Add(obj);
                            strStacktrace.AppendFormat("Inserting record into ServerTransactionDetail UserId " + objResponse.UserID + " Auth Code " + objResponse.AuthCode + " Date Time " + Convert.ToString(objResponse.Date + objResponse.Time), new object[] { });
                            try
                            {
                                dbobj.SaveChanges();
                            }
                            catch (System.Data.Entity.Infrastructure.DbUpdateException dbEx)
                            {
                                strStacktrace.AppendFormat("A DbUpdateException4 was caught while inserting record in ServerTransactionDetail. ", new object[] { });

                                foreach (var entry in dbEx.Entries)
                                {
                                    strStacktrace.AppendFormat("Type: {0} was part of the problem. ", entry.Entity.GetType().Name);

                                }
                                ErrorLogging.LogTrace(Convert.ToString(strStacktrace));

                            }
                        }

                        #endregion

                        #region UnadjustedServerDetail

                        // The complement of the server-transaction test, so a response with a
                        // ServerId gets exactly one of the two server rows.
                        if (!string.IsNullOrEmpty(objResponse.ServerId) && objResponse.AcquirerRefData.Equals(ParadigmStaticValue.AcuireReferenceIDZero.ToString()))
                        {
                            UnadjustedServerDetail objserverdetail = new UnadjustedServerDetail();
                            objserverdetail.ServerId = objResponse.ServerId;
                            objserverdetail.TransactionId = Convert.ToInt32(objResponse.TransactionID);
                            objserverdetail.UserId = objResponse.UserID;
                            objserverdetail.CreatedDate = DateTime.Now;
                            dbobj.UnadjustedServerDetail.Add(objserverdetail);
                            strStacktrace.AppendFormat("Inserting record into UnadjustedServerDetail UserId " + objResponse.UserID + " Auth Code " + objResponse.AuthCode + " Date Time " + Convert.ToString(objResponse.Date + objResponse.Time), new object[] { });
                            try
                            {
                                dbobj.SaveChanges();
                            }
                            catch (System.Data.Entity.Infrastructure.DbUpdateException dbEx)
                            {
                                strStacktrace.AppendFormat("A DbUpdateException4 was caught while inserting record in UnadjustedServerDetail. ", new object[] { });

                                foreach (var entry in dbEx.Entries)
                                {
                                    strStacktrace.AppendFormat("Type: {0} was part of the problem. ", entry.Entity.GetType().Name);

                                }
                                ErrorLogging.LogTrace(Convert.ToString(strStacktrace));

                            }
                        }
                        #endregion

                        // Ticket detail, with the five non-taxable amounts and their descriptions,
                        // is written only for ticket sale (503) and close ticket (502), not for
                        // open ticket (501).
                        if (objResponse.TalriVikRequesttype.Equals(503) || objResponse.TalriVikRequesttype.Equals(502))
                        {

                            #region Insert ticket detail
                            TicketDetail objTicketDetail = new TicketDetail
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
                            dbobj.TicketDetail.Add(objTicketDetail);
                            strStacktrace.AppendFormat("Inserting record into TicketDetail UserId " + objResponse.UserID + " Auth Code " + objResponse.AuthCode + " Date Time " + Convert.ToString(objResponse.Date + objResponse.Time), new object[] { });
                            try
                            {
                                dbobj.SaveChanges();
                            }
                            catch (System.Data.Entity.Infrastructure.DbUpdateException dbEx)
                            {
                                strStacktrace.AppendFormat("A DbUpdateException4 was caught while inserting record in TicketDetail. ", new object[] { });

                                foreach (var entry in dbEx.Entries)
                                {
                                    strStacktrace.AppendFormat("Type: {0} was part of the problem. ", entry.Entity.GetType().Name);

                                }
                                ErrorLogging.LogTrace(Convert.ToString(strStacktrace));

                            }
                                #endregion
                        }

   
                    }
                    catch (Exception e)
                    {
                        ErrorLogging.LogError(e);
                    }


                }
                // Reached whenever no exception escapes the context block. The inner catch covers
                // most failures, so this usually runs even after a failed step.
                GenericHandler.CreateFunctionEndTrace(strMethodName);

                #endregion
            }
            catch (Exception e)
            {
                ErrorLogging.LogError(e);
            }
            // Returns the caller's own object, changed in place; after a failure it holds whatever
            // fields were set before the error.
            return objResponse;

        }

        /// <summary>
        /// Reads the configured draw file and returns the last four characters of the FH line. When
        /// today falls in a draw window, it appends a comma, a three-character field, another comma
        /// and a nine-character field from the next DR line. Returns an empty string when the file
        /// does not exist, and whatever was built so far if reading throws.
        /// </summary>
        private static string GetDrawNumber()
        {
            string drawnbr = string.Empty;
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionParam = new StringBuilder();
            sbFunctionParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, sbFunctionParam.ToString());


            // A missing appSetting gives a null path, for which File.Exists returns false.
            string path = Convert.ToString(ConfigurationManager.AppSettings[configTagDrawInfoFilePath]);
            Dictionary<string, string> todaysDrawRecord = new Dictionary<string, string>();
            try
            {
                if (File.Exists(path))
                {
                    string strDateTime = string.Empty;
                    // Today's date as yyyy/MM/dd text, so it parses the same way as the DR dates
                    // rebuilt below.
                    string today = DateTime.Now.ToString("yyyy/MM/dd");
                    StreamReader sr = new StreamReader(path);
                    while ((strDateTime = sr.ReadLine()) != null)
                    {
                        // Every line must have at least two characters; a shorter line makes
                        // Substring throw, which ends the read with a logged exception.
                        if (strDateTime.Substring(0, 2).ToUpper().Equals(drawFileTagFH))
                        {
                            strDateTime = strDateTime.Trim();
                            int iLastChar = strDateTime.Length;
                            // Takes the last four characters of the trimmed FH line; with several
                            // FH lines, the last one wins.
                            drawnbr = strDateTime.Substring(iLastChar - 4, 4);

                        }
                        else if (strDateTime.Substring(0, 2).ToUpper().Equals(drawFileTagDR))
                        {
                            // DR lines need at least 22 characters. Positions 14 to 21 hold an
                            // eight-digit date key, which the reformatting below reads as
                            // yyyyMMdd.
                            string drawdateinstring = strDateTime.Substring(14, 8);
                            // Only the first DR line for each date is kept; later lines with the
                            // same date are ignored.
                            if (!todaysDrawRecord.ContainsKey(drawdateinstring))
                            {
                                todaysDrawRecord.Add(drawdateinstring, strDateTime.Trim());
                            }
                        }

                    }

                    // Compares each stored date with the next one. A pair is picked when today is
                    // after the earlier date and up to and including the later one, so with dates
                    // A before B, any day after A through B picks B's line. A day on or before the
                    // first date, or after the last, matches nothing. The windows only line up
                    // when the DR lines are in ascending date order.
                    for (int i = 0; i < todaysDrawRecord.Count; i++)
                    {
                        var pair = todaysDrawRecord.ElementAt(i);
                        var key = pair.Key;

                        // Rebuilds yyyyMMdd as yyyy/MM/dd so that Convert.ToDateTime can parse it
                        // with the current culture.
                        string currentday = key.Substring(0, 4) + "/" + key.Substring(4, 2) + "/" + key.Substring(6, 2);
                        if ((i + 1) < todaysDrawRecord.Count)
                        {
                            var pair2 = todaysDrawRecord.ElementAt(i + 1);
                            var key2 = pair2.Key;
                            string nextday = key2.Substring(0, 4) + "/" + key2.Substring(4, 2) + "/" + key2.Substring(6, 2);
                            if (Convert.ToDateTime(today) > Convert.ToDateTime(currentday) && Convert.ToDateTime(today) <= Convert.ToDateTime(nextday))
                            {
                                // Appends the three characters after the DR tag and the nine
                                // characters after those; GetDrawInfo splits on the commas and
                                // uses them as draw number and draw date. The first matching
                                // window ends the search.
                                drawnbr = drawnbr + dateSeperatorComma + Convert.ToString(pair2.Value.Substring(2, 3)) + dateSeperatorComma + Convert.ToString(pair2.Value.Substring(5, 9));
                                break;
                            }
                        }

                    }

                    sr.Close();
                }
                else
                {
                    // With no file there is no draw data; this return also skips the end trace.
                    return drawnbr;
                }
                GenericHandler.CreateFunctionEndTrace(strMethodName);

            }
            catch (Exception e)
            {
                ErrorLogging.LogError(e);
            }

            return drawnbr;
        }
        /// <summary>
        /// Formats the draw text shown with a lotto number: processor code, the upper-cased IVUDraw
        /// text, draw number, a space and draw date. Each missing part falls back to a
        /// ParadigmStaticValue default. An empty result from GetDrawNumber uses defaults for all
        /// three parts, and an exception returns an empty string.
        /// </summary>
        private static string GetDrawInfo()
        {
            // drawnbr here holds the method name for the trace calls, not a draw number.
            string drawnbr = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionParam = new StringBuilder();
            sbFunctionParam.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(drawnbr, sbFunctionParam.ToString());
            string drawinfo = string.Empty;
            try
            {

                string drawnum = GetDrawNumber();
                if (!string.IsNullOrEmpty(drawnum))
                {
                    // Index 0 holds the FH characters and is not used; indexes 1 and 2 exist only
                    // when a draw window matched.
                    string[] DrawInfoList = drawnum.Split(new char[] { ',' });
                    string processorCode = Convert.ToString(ConfigurationManager.AppSettings[configTagIVUProcessorCode]);
                    // A missing or empty appSetting falls back to the default processor code.
                    if(string.IsNullOrEmpty(processorCode))
                    {
                        processorCode = ParadigmStaticValue.DefaultProcessorCode;
                    }
                    string drawNumber = DrawInfoList.Length > 1 && !string.IsNullOrEmpty(Convert.ToString(DrawInfoList[1])) ? Convert.ToString(DrawInfoList[1]) : ParadigmStaticValue.DefaultDrawNumber;
                    string drawDate = DrawInfoList.Length > 2 && !string.IsNullOrEmpty(Convert.ToString(DrawInfoList[2])) ? Convert.ToString(DrawInfoList[2]) : ParadigmStaticValue.DefaultDrawDate;
                    drawinfo = processorCode + ParadigmStaticValue.IVUDraw.ToUpper() + drawNumber + " " + drawDate;
                }
                else
                {
                    drawinfo = ParadigmStaticValue.DefaultProcessorCode + ParadigmStaticValue.IVUDraw.ToUpper() + ParadigmStaticValue.DefaultDrawNumber + " " + ParadigmStaticValue.DefaultDrawDate;
                }
                GenericHandler.CreateFunctionEndTrace(drawnbr);
            }
            catch (Exception e)
            {
                ErrorLogging.LogError(e);
            }
            return drawinfo;
        }

        /// <summary>
        /// Returns true only when all three hold: the response code, trimmed and upper-cased, is
        /// 00, 10 or 76; the IsLottoGenerated appSetting is true; and the transaction type matches
        /// CreditSale, ignoring case and surrounding spaces. Any exception yields false.
        /// </summary>
        private static bool IsLottoGenerated(ElvibexResponseField objTransResp)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionParam = new StringBuilder();
            sbFunctionParam.Append("objTransResp : ");
            sbFunctionParam.Append(objTransResp);
            sbFunctionParam.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, sbFunctionParam.ToString());

            bool isMatched = false;

            string strTransactionType = Convert.ToString(objTransResp.TransactionType);
            string strResponseCode = Convert.ToString(objTransResp.ResponseCode);

            try
            {

                string loadResponseCode = strResponseCode.Trim().ToUpper();

                var responseCodes = new List<string>() { "00", "10", "76" };

                if (responseCodes.Contains(loadResponseCode))
                {
                    // A missing appSetting converts to false; text other than true or false throws
                    // FormatException, which is caught, so the result is false.
                    bool isLottoGenerated = Convert.ToBoolean(ConfigurationManager.AppSettings[configTagIsLottoGenerated]);
                    if (!string.IsNullOrEmpty(Convert.ToString(isLottoGenerated)) && isLottoGenerated)
                    {
                        string loadTransactionType = Convert.ToString(strTransactionType).Trim().ToLower();
                        if (MessageType.CreditSale.ToString().ToLower().Equals(loadTransactionType))
                        {
                            isMatched = true;
                        }
                    }
                }

                GenericHandler.CreateFunctionEndTrace(strMethodName);
            }
            catch (Exception e)
            {
                ErrorLogging.LogError(e);
            }

            return isMatched;
        }

        /// <summary>
        /// Bulk-copies the table's IVUNumber and IsAccessed columns into IVULoto over the
        /// ParadigmRestConnection connection, inside one transaction, so either every row is
        /// written or none. Failures inside the transaction are rolled back and rethrown to the
        /// caller.
        /// </summary>
        public void InsertIVULoto(DataTable dataTable)
        {

            

            using (SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["ParadigmRestConnection"].ConnectionString))
            {
                SqlTransaction transaction = null;
                // Opened before the try, so a connection failure propagates directly without a
                // rollback attempt.
                cn.Open();
                try
                {
                    transaction = cn.BeginTransaction();
                    // TableLock takes a bulk update lock on IVULoto for the duration of the copy.
                    using (SqlBulkCopy copy = new SqlBulkCopy(cn, SqlBulkCopyOptions.TableLock, transaction))
                    {
                        copy.DestinationTableName = "IVULoto";
                        // Columns are mapped by name, so the DataTable must name them exactly
                        // IVUNumber and IsAccessed; other IVULoto columns are left to their
                        // database defaults.
                        copy.ColumnMappings.Add("IVUNumber", "IVUNumber");
                        copy.ColumnMappings.Add("IsAccessed", "IsAccessed");
                        copy.WriteToServer(dataTable);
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
        /// Inserts one TransactionResponse row for transactionId from the response fields and
        /// returns its ID. Returns 0 if the save or the lookup throws, or if no row matches.
        /// </summary>
        public int UpdateTransactionResponse(int transactionId, ElvibexResponseField objResponse)
        {
            string strMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder sbFunctionParam = new StringBuilder();
            sbFunctionParam.Append("transactionId : ");
            sbFunctionParam.Append(transactionId);
            sbFunctionParam.Append(System.Environment.NewLine);
            sbFunctionParam.Append("objResponse : ");
            sbFunctionParam.Append(objResponse);
            sbFunctionParam.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(strMethodName, sbFunctionParam.ToString());

            int id = 0;
            try
            {
                using (ElvibexTicketEntities dbobj = new ElvibexTicketEntities())
                {

                    // Local transmission time and date come from the moment of saving, formatted
                    // with the ParadigmStaticValue patterns, not from the response.
                    TransactionResponse objTransactionResp = new TransactionResponse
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
                    dbobj.TransactionResponse.Add(objTransactionResp);
                    dbobj.SaveChanges();
                    // The ID is found by querying on transaction ID and system trace. When several
                    // rows share both, FirstOrDefault returns whichever the database yields first,
                    // and 0 when none match.
                    id = (from p in dbobj.TransactionResponse
                          where p.TransactionID == transactionId && p.SystemTrace == objResponse.SystemTrace
                          select p.ID).FirstOrDefault<int>();
                    GenericHandler.CreateFunctionEndTrace(strMethodName);
                }

                return id;

            }
            catch (Exception e)
            {
                ErrorLogging.LogError(e);
            }
            return id;

        }
    }
}
