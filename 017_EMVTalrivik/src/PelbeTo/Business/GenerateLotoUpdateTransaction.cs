/*
 * Generates IVU lotto numbers from cryptographic random values written in a 34-symbol alphabet.
 * Numbers are made either in bulk batches loaded into the IVULoto table, or one at a time while a
 * payment transaction is saved. UpdateTransactionNAssignLotto is the main path: it asks
 * IsLottoGenerated whether the transaction qualifies, then either reuses the lotto row of a
 * matching earlier transaction or creates one with GetLotoNumber. It attaches draw text that
 * GetDrawInfo builds from the file GetDrawNumber reads, then writes the TransactionInfo row and
 * its dependent rows through one data context. The bulk and single paths share NextLottoValue and
 * ConvertToBase, so a change to the encoding affects both. Most failures are logged and swallowed,
 * so callers get the response object back even when some inserts did not happen.
 */
using System;
using System.Text;
using PelbeTo.Utility;
using PelbeTo.Entities;
using EMVTalrivik.Entities;
using EMVTalrivik.Business;
using System.Configuration;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Security.Cryptography;

namespace PelbeTo.Business
{
    /// <summary>
    /// Keeps no per-instance state; every field is a constant or static, so separate instances
    /// share only the random generator.
    /// </summary>
    public class GenerateLotoUpdateTransaction
    {
        #region Constant Declaration
        private const string strHoursFormat = "hh";
        private const string strMinutesFormat = "mm";
        private const string strLottoSeperator = "-";
        private const string strBase34CharacterSet = "0123456789ABCDEFGHJKLMNPQRSTUVWXYZ";

        /// <summary>
        /// Compared against the uppercased first two characters of each draw file line: an FH line
        /// supplies the header value and each DR line describes one draw.
        /// </summary>
        private const string drawFileTagFH = "FH";
        private const string drawFileTagDR = "DR";
        /// <summary>
        /// The slash rebuilds an eight-character draw key into a date string that
        /// Convert.ToDateTime can parse.
        /// </summary>
        private const string dateSeperatorSlash = "/";
        /// <summary>
        /// The comma joins the pieces of the draw string in GetDrawNumber, and GetDrawInfo splits
        /// on it, so both methods depend on this one separator.
        /// </summary>
        private const string dateSeperatorComma = ",";

        //App Sett Tags.
        private const string configTagDrawInfoFilePath = "DrawInfoFilePath";
        private const string configTagIVUProcessorCode = "IVUProcessorCode";
        /// <summary>
        /// Doubles as the trace name in IsLottoGenerated, so renaming the setting also renames that
        /// trace entry.
        /// </summary>
        private const string configTagIsLottoGenerated = "IsLottoGenerated";
        #endregion

        /// <summary>
        /// A shared cryptographic generator used by NextLottoValue for every lotto part, in both
        /// the bulk path and the single path.
        /// </summary>
        private static readonly RandomNumberGenerator lottoRandom = RandomNumberGenerator.Create();

        /// <summary>
        /// Returns a uniformly distributed value in the range [0, maxExclusive).
        /// </summary>
        private static int NextLottoValue(int maxExclusive)
        {
            // Four random bytes give one candidate unsigned 32-bit value per draw; maxExclusive
            // must be positive, because a range of zero would make the modulo below divide by
            // zero.
            byte[] buffer = new byte[4];
            uint range = (uint)maxExclusive;
            // The limit is the largest multiple of range that fits in a uint, and candidates at or
            // above it are rejected so each remainder is equally likely. For range 10:
            // uint.MaxValue % 10 is 5, so limit is 4294967290, and the six top values are redrawn.
            uint limit = uint.MaxValue - (uint.MaxValue % range);
            uint value;
            // Redraws happen only when a candidate lands in the small rejected tail, so for ranges
            // far below 2^32 the loop almost always ends after one pass.
            do
            {
                lottoRandom.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);
            // The remainder is below maxExclusive, so the cast back to int cannot overflow.
            return (int)(value % range);
        }

        /// <summary>
        /// Method to Generate Loto number.
        /// </summary>
        /// <returns></returns>
        public void GenerateLottoNumbers()
        {
            // StringBuilder object used to append the values to log file
            try
            {
                // The trace text is only a newline; the start and end traces bracket the whole
                // batch.
                StringBuilder requestInfo = new StringBuilder();
                requestInfo.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace("GenerateLottoNumbers", requestInfo.ToString());
                int lottoGeneratedNumber = 0;
                string lottoFinalNumber = string.Empty;

                // The column names here must match the ColumnMappings in InsertIVULoto, because
                // the bulk copy maps source columns by name.
                DataTable loto = new DataTable();
                DataColumn ivuNumber = new DataColumn("IVUNumber", typeof(System.String));
                loto.Columns.Add(ivuNumber);
                DataColumn isAccessed = new DataColumn("IsAccessed", typeof(System.Boolean));
                loto.Columns.Add(isAccessed);

                //There would be 10000 rows that would be inserted into the Database
                for (int indexCnt = 0; indexCnt < 10000; ++indexCnt)
                {
                    //For Each IVU Number there would two sub encoded numbers
                    for (int cntVal = 0; cntVal < 2; ++cntVal)
                    {
                        //To get a Random number for each encoded number
                        lottoGeneratedNumber = NextLottoValue(45435423);
                        // Each of the 10000 rows gets two random parts, each drawn below 45435423
                        // and encoded with ConvertToBase. Nothing here checks for repeats within
                        // the batch or against rows already in the table.
                        string lottoEncodedNumber = ConvertToBase(lottoGeneratedNumber, ParadigmStaticValue.IntegerC34);

                        // Small values give short encodings and are left-padded with
                        // ParadigmStaticValue.Zero to five characters. With base 34, for example,
                        // 1000 encodes to "VE" and becomes three pad characters followed by VE;
                        // values above the threshold keep the length ConvertToBase returns.
                        if (lottoGeneratedNumber <= 1336335)
                        {
                            lottoEncodedNumber = lottoEncodedNumber.PadLeft(5, ParadigmStaticValue.Zero);
                        }
                        // The two encoded parts are joined with no separator; the dash is added
                        // only once both are in place.
                        lottoFinalNumber += lottoEncodedNumber;
                    }
                    DataRow dr = loto.NewRow();
                    // The dash goes in at character index IntegerC05 of the joined string, counted
                    // from the start whatever the length of each part.
                    dr[0] = lottoFinalNumber.Insert(ParadigmStaticValue.IntegerC05, strLottoSeperator);
                    // Bulk rows are stored with IsAccessed false, while numbers created in
                    // UpdateTransactionNAssignLotto are stored with true.
                    dr[1] = false;
                    loto.Rows.Add(dr);
                    // Resetting is required; without it each row would start with every earlier
                    // row's digits.
                    lottoFinalNumber = string.Empty;
                }
                // InsertIVULoto rolls back and rethrows on failure, so the whole batch is
                // committed or none of it is. The catch below only logs, so the caller is not told
                // which happened.
                InsertIVULoto(loto);
                GenericHandler.CreateFunctionEndTrace("GenerateLottoNumbers");
            }
            catch (Exception objException)
            {
                ErrorLogging.LogError(objException);
            }
        }

        /// <summary>
        /// Builds one lotto number with the same steps as a single row of GenerateLottoNumbers. It
        /// returns an empty string if any step throws, and it does not check the result against
        /// numbers already stored.
        /// </summary>
        private static string GetLotoNumber()
        {
            //StringBuilder object to append the values for log file
            string lottoFinalNumber = string.Empty;
            try
            {
                StringBuilder requestInfo = new StringBuilder();
                requestInfo.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace("GetLotoNumber", requestInfo.ToString());
                int lottogeneratedNumber = 0;
                string lottoFinalNo = string.Empty;
                string lottoNumber = string.Empty;

                int indexCnt = 0;
                for (indexCnt = 0; indexCnt < 2; ++indexCnt)
                {
                    //To get a Random number for each encoded number
                    lottogeneratedNumber = NextLottoValue(45435423);
                    string lottoEncodedNumber = ConvertToBase(lottogeneratedNumber, ParadigmStaticValue.IntegerC34);

                    if (lottogeneratedNumber <= 1336335)
                    {
                        lottoEncodedNumber = lottoEncodedNumber.PadLeft(5, ParadigmStaticValue.Zero);
                    }
                    lottoFinalNo += lottoEncodedNumber;
                }
                // The dash is inserted at index IntegerC05 of the two joined parts, exactly as in
                // the bulk path.
                lottoFinalNumber = lottoFinalNo.Insert(ParadigmStaticValue.IntegerC05, strLottoSeperator);
                GenericHandler.CreateFunctionEndTrace("GetLotoNumber");
            }
            catch (Exception objException)
            {
                ErrorLogging.LogError(objException);
            }
            // An empty return means generation failed; the caller still stores it as the IVUNumber
            // of the new row.
            return lottoFinalNumber;
        }

        /// <summary>
        /// To Convert a Number to base 34, here 34 is the nbase.
        /// </summary>
        /// <param name="num">To Convert</param>
        /// <param name="nbase">Number base 34 </param>
        /// <returns></returns>
        private static string ConvertToBase(int num, int nbase)
        {
            //StringBuilder object to append the request values for log file
            StringBuilder requestInfo = new StringBuilder();
            // Every call writes its arguments to a start trace; each lotto number calls this
            // twice, so a bulk batch produces twenty thousand trace pairs.
            requestInfo.Append("num : ");
            requestInfo.Append(num);
            requestInfo.Append(Environment.NewLine);
            requestInfo.Append("nbase : ");
            requestInfo.Append(nbase);
            requestInfo.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("ConvertToBase", requestInfo.ToString());
            string digits = string.Empty; 
            try
            {
                // check if is a valid base  
                string base34Chars = strBase34CharacterSet;
                // Bases below IntegerC02 or above the 34 symbols of the alphabet return an empty
                // string, because larger bases would have no symbol for some remainders.
                if (nbase < ParadigmStaticValue.IntegerC02 || nbase > (base34Chars).Length) return String.Empty;
                // Repeated division peels off the lowest digit first and prepends it. For 1000 in
                // base 34: 1000 % 34 = 14 gives E, 1000 / 34 = 29, and the loop stops because 29 <
                // 34.
                while (!(num < nbase))
                {
                    int mod = num % nbase;
                    digits = base34Chars[mod] + digits;
                    num = num / nbase;
                }
                // The last quotient is below nbase and becomes the leading digit, so in the
                // example 29 gives V and the result is "VE". Zero yields the alphabet's first
                // symbol. A negative num skips the loop and fails on the index, which the catch
                // logs, returning an empty string.
                digits = base34Chars[num] + digits;
                GenericHandler.CreateFunctionEndTrace("ConvertToBase");
            }
            catch (Exception objException)
            {
                // Failures are logged and digits is returned as built so far, which is empty for
                // the only failing case reachable here.
                ErrorLogging.LogError(objException);
            }
            return digits;
        }
        
        /// <summary>
        /// Updates and returns the same response object: it sets ChipType when missing, sets
        /// IVULottoNumber and IVUDrawInfo or clears them, and sets TransactionID from the saved
        /// row. Each insert step saves separately, so a failure in a later step leaves the earlier
        /// rows committed.
        /// </summary>
        public TransactionResponseModel UpdateTransactionNAssignLotto(TransactionResponseModel objResponse)
        {
            //Get IP Address
            string hostName = Dns.GetHostName();
            // The DNS lookup runs before the try block, so resolver failures reach the caller
            // instead of being logged here.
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
            // One builder collects messages from every insert step, so each DbUpdateException log
            // contains the text of all the steps before it.
            StringBuilder requestInfo = new StringBuilder();
            try
            {
                //StringBuilder object to append the values for log file
                StringBuilder LottoTrace = new StringBuilder();
                LottoTrace.Append("objResponse : ");
                LottoTrace.Append(objResponse);
                LottoTrace.Append(Environment.NewLine);
                GenericHandler.CreateFunctionStartTrace("UpdateTransactionNAssignLotto", LottoTrace.ToString());
                // Every insert below goes through this context. An entity whose save fails stays
                // in the Added state, so the next SaveChanges tries to insert it again along with
                // the new row.
                using (EMVTicketParadigmDataContext EmvTicketModel = new EMVTicketParadigmDataContext())
                {
                    // The timeout applies to each command this context sends, including every
                    // SaveChanges below.
                    EmvTicketModel.Database.CommandTimeout = ParadigmStaticValue.IntegerC180;
                    // Zero means no lotto row is linked; any positive value is written to
                    // TransactionInfo.IVULotoID later.
                    int ivuloto = ParadigmStaticValue.IntegerC00;
                    IVULoto objIvuLoto = new IVULoto();
                    //Check for Possiblity of generating No. if not generating LotoNo then no need to check for existing IVU Number.
                    //Instead above part is code is to say 
                    //If lotto is no applicable then do nothing and if lotto is applicable then gets business logic to apply 
                    //and accordingly say generate the lotto or not to generate the lotto.
                    if (objResponse.AllowLotoGeneration && IsLottoGenerated(objResponse))
                    {
                        // Only earlier transactions whose AcquirerRefData equals this zero
                        // reference, with the same auth code, user and card digits, can hand their
                        // lotto number to this one.
                        string ARDZero = ParadigmStaticValue.AcuireReferenceIDZero.ToString();
                        // The join drops transactions without a lotto row, so each match already
                        // carries an IVULoto ID and number.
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

                        // Exactly one match reuses that lotto row. No match, or more than one,
                        // falls through to creating a new number.
                        if (lottoExist.Count.Equals(ParadigmStaticValue.IntegerC01))
                        {
                            ivuloto = lottoExist.FirstOrDefault().IVULotoID.Value;
                            objResponse.IVULottoNumber = lottoExist.FirstOrDefault().IVULottoNumber;
                            // Draw info is recomputed from the draw file at this moment, not read
                            // back from the stored lotto row.
                            objResponse.IVUDrawInfo = GetDrawInfo();
                        }
                        else
                        {
                            try
                            {
                                // The new lotto row is marked accessed and carries the same draw
                                // text that goes into the response.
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
                                    // When the insert succeeds, Entity Framework fills
                                    // objIvuLoto.ID with the generated key; when it fails, the
                                    // DbUpdateException is logged and the ID keeps the value the
                                    // new object started with.
                                    EmvTicketModel.SaveChanges();
                                }
                                catch (DbUpdateException dbEx)
                                {
                                    requestInfo.AppendFormat("A DbUpdateException2 was caught while inserting IVUNumber. ");
                                    foreach (DbEntityEntry item in dbEx.Entries)
                                    {
                                        requestInfo.AppendFormat("Type: {0} was part of the problem. ", item.Entity.GetType().Name);
                                    }
                                    ErrorLogging.LogTrace(Convert.ToString(requestInfo));
                                }
                                // A positive ID here links the transaction to the new lotto row
                                // below; otherwise the response's lotto fields are cleared later.
                                ivuloto = objIvuLoto.ID;
                            }
                            catch (Exception objException)
                            {
                                // Any other failure while creating the number is logged, and the
                                // transaction is still saved without a lotto link.
                                ErrorLogging.LogError(objException);
                            }
                        }
                    }                    
                    string systemTrace = string.Empty;
                    // Request types 503, 501 and 502 map to fixed RequestFrom labels; every other
                    // type, including 508, leaves RequestFrom empty.
                    int TalriVikRequesttype = objResponse.TalriVikRequesttype;

                    switch (TalriVikRequesttype)
                    {
                        case 503:
                            systemTrace = ParadigmStaticValue.TicketSale;
                            break;
                        case 501:
                            systemTrace = ParadigmStaticValue.OpenTicket;
                            break;
                        case 502:
                            systemTrace = ParadigmStaticValue.closeTicket;
                            break;
                        default:
                            break;
                    }                 

                    try
                    {

                        // Most values are copied straight from the response. The account number
                        // and expiry date pass through EncryptManager.Encrypt first.
                        // Convert.ToInt32 throws on a non-numeric SystemTrace, which sends control
                        // to the catch at the end and skips every insert below.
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

                        // Only a positive lotto ID is linked; otherwise the number and draw text
                        // are removed from the response, so the caller never receives a number
                        // that is not linked to this transaction.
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
                            objTransactionInfo.IsUSissureCard = true;
                        }
                        else
                        {
                            objTransactionInfo.IsUSissureCard = false;
                        }

                        EmvTicketModel.TransactionInfo.Add(objTransactionInfo);
                        // Captured now because the ServerTransactionDetail step takes its
                        // CreatedBy from the first user in this list.
                        List<UserModel> UserDetails = objResponse.UserModel;
                        requestInfo.AppendFormat("Inserting transaction record into transactioninfo and updatin system trace "
                                + objResponse.IVULottoNumber
                                + " UserId " + objResponse.UserID.ToString()
                                + " Auth Code " + objResponse.AuthCode + " Date Time "
                                + Convert.ToString(objResponse.Date + objResponse.Time));
                        try
                        {
                            // On success Entity Framework fills objTransactionInfo.TransactionID,
                            // which the later rows use as their TransactionId.
                            EmvTicketModel.SaveChanges();
                        }
                        catch (DbUpdateException dbEx)
                        {
                            requestInfo.AppendFormat("A DbUpdateException4 was caught while inserting transaction record. ");
                            foreach (DbEntityEntry item in dbEx.Entries)
                            {
                                requestInfo.AppendFormat("Type: {0} was part of the problem. ", item.Entity.GetType().Name);
                            }
                            ErrorLogging.LogTrace(Convert.ToString(requestInfo));
                        }

                        //Adding the record in usmid.. table if it is a usi-ssuer card.
                        if (!string.IsNullOrEmpty(objResponse.USissuerMID) && !string.IsNullOrEmpty(objResponse.USissuerTID))
                        {
                            USISSUERTRANSACTIONMAPPING objUsissuerTransac = new USISSUERTRANSACTIONMAPPING();
                            // Drops the first three characters of the merchant ID to get the
                            // actual merchant ID; a merchant ID shorter than three characters
                            // throws and jumps to the catch at the end.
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
                            // This save has no DbUpdateException handler of its own, so a failure
                            // here skips the server and ticket inserts that follow.
                            EmvTicketModel.SaveChanges();

                        }

                        //Getting the ID of the transaction that got added.
                        objResponse.TransactionID = objTransactionInfo.TransactionID;
                        //Adding the tip amount and ServerId to the STD.
                        if ((!string.IsNullOrEmpty(objResponse.SeverId))
                            && !objResponse.AcquirerRefData.Equals(ParadigmStaticValue.AcuireReferenceIDZero.ToString()))
                        {
                            // The TransactionId comes from objResponse.TransactionID, which was
                            // just set from the saved TransactionInfo. This row is written only
                            // when a server ID is present and AcquirerRefData differs from the
                            // zero reference; a null AcquirerRefData throws on Equals.
                            ServerTransactionDetail objSTD = new ServerTransactionDetail();
                            objSTD.ServerId = objResponse.SeverId;
                            objSTD.TransactionId = objResponse.TransactionID;
                            objSTD.TipAmount = objResponse.TipAmount;
                            // Falls back to the current time only when the transaction row has no
                            // date; otherwise it reuses the local time set on that row.
                            objSTD.TransactionDateTime = Equals(objTransactionInfo.TransactionDateTime, null) ? DateTime.Now : Convert.ToDateTime(objTransactionInfo.TransactionDateTime);
                            // CreatedBy stays unset when the user list is null or empty; otherwise
                            // it takes the first user's ID.
                            if (!Equals(UserDetails, null) && UserDetails.Count() > 0)
                            {
                                UserModel user = UserDetails.FirstOrDefault();
                                objSTD.CreatedBy = user.UserId.ToString();
                            }
                            EmvTicketModel.ServerTransactionDetail.Add(objSTD);
                            requestInfo.AppendFormat("Inserting record into ServerTransactionDetail" 
                                + " UserId " + objResponse.UserID.ToString()
                                + " Auth Code " + objResponse.AuthCode + " Date Time "
                                + Convert.ToString(objResponse.Date + objResponse.Time));
                            try
                            {
                                // A failed insert is logged with every message collected so far,
                                // and the method continues with the next step.
                                EmvTicketModel.SaveChanges();
                            }
                            catch (DbUpdateException dbEx)
                            {
                                requestInfo.AppendFormat("A DbUpdateException4 was caught while inserting record in ServerTransactionDetail. ");
                                foreach (DbEntityEntry item in dbEx.Entries)
                                {
                                    requestInfo.AppendFormat("Type: {0} was part of the problem. ", item.Entity.GetType().Name);
                                }
                                ErrorLogging.LogTrace(Convert.ToString(requestInfo));
                            }
                        }

                        //If the transaction is unadjusted then insert the record in UnadjustedServerDetail.
                        if ((!string.IsNullOrEmpty(objResponse.SeverId))
                            && objResponse.AcquirerRefData.Equals(ParadigmStaticValue.AcuireReferenceIDZero.ToString()))
                        {
                            // This is the counterpart of the ServerTransactionDetail branch: with
                            // a server ID present, exactly one of the two runs, chosen by whether
                            // AcquirerRefData equals the zero reference.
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
                                // As with the other detail rows, a DbUpdateException is logged and
                                // does not stop the ticket step.
                                EmvTicketModel.SaveChanges();
                            }
                            catch (DbUpdateException dbEx)
                            {
                                requestInfo.AppendFormat("A DbUpdateException4 was caught while inserting record in UnadjustedServerDetail. ");
                                foreach (DbEntityEntry item in dbEx.Entries)
                                {
                                    requestInfo.AppendFormat("Type: {0} was part of the problem. ", item.Entity.GetType().Name);
                                }
                                ErrorLogging.LogTrace(Convert.ToString(requestInfo));
                            }
                        }

                        //For these ticket request types insert data in ticketdetail.
                        if (objResponse.TalriVikRequesttype.Equals(503)
                            || objResponse.TalriVikRequesttype.Equals(508)
                            || objResponse.TalriVikRequesttype.Equals(502))
                        {
                            // Ticket details are stored for request types 503, 508 and 502 but not
                            // for 501, so open-ticket requests get no TicketDetail row.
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
                                // A failed ticket insert is logged; the response is still returned
                                // with the transaction ID set above.
                                EmvTicketModel.SaveChanges();
                            }
                            catch (DbUpdateException dbEx)
                            {
                                requestInfo.AppendFormat("A DbUpdateException4 was caught while inserting record in TicketDetail. ");
                                foreach (DbEntityEntry item in dbEx.Entries)
                                {
                                    requestInfo.AppendFormat("Type: {0} was part of the problem. ", item.Entity.GetType().Name);
                                }
                                ErrorLogging.LogTrace(Convert.ToString(requestInfo));
                            }

                        }

                    }
                    catch (Exception objException)
                    {
                        // Non-database failures anywhere after the lotto step land here. Rows
                        // already saved stay committed, because no transaction spans the separate
                        // SaveChanges calls.
                        ErrorLogging.LogError(objException);
                    }
                    // Reached whether or not the inner block failed, but skipped when the outer
                    // catch runs.
                    GenericHandler.CreateFunctionEndTrace("UpdateTransactionNAssignLotto");
                }
            }
            catch (Exception objException)
            {
                // Catches failures before the inner block, such as context creation or the lotto
                // lookup, so the caller always gets objResponse back.
                ErrorLogging.LogError(objException);
            }
            return objResponse;
        }


        /// <summary>
        /// Reads the draw file and returns the FH header value, followed by a comma and two pieces
        /// of the current draw's line, then another comma and the second piece. When no draw window
        /// matches it returns only the header, and it returns an empty string when the file is
        /// missing.
        /// </summary>
        private static string GetDrawNumber()
        {
            string LottoString = string.Empty;
            
            //StringBuilder object to append the values for log file
            StringBuilder requestInfo = new StringBuilder();
            requestInfo.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("GetDrawNumber", requestInfo.ToString());
            // A missing setting gives a null path; File.Exists then returns false and the method
            // returns an empty string without writing the end trace.
            string DrawFilePath = Convert.ToString(ConfigurationManager.AppSettings[configTagDrawInfoFilePath]);
            Dictionary<string, string> drawDates = new Dictionary<string, string>();
            try
            {
                if (File.Exists(DrawFilePath))
                {
                    string line = string.Empty;
                    // Today's date is formatted with slashes so it can be parsed the same way as
                    // the rebuilt draw keys below.
                    string currentDate = DateTime.Now.ToString("yyyy/MM/dd");

                    // The reader is closed at the end of the normal path; an exception while
                    // reading goes to the catch before that point.
                    StreamReader drawInfoReader = new StreamReader(DrawFilePath);
                    while ((line = drawInfoReader.ReadLine()) != null)
                    {
                        // Every line is tested by its first two characters, so a line shorter than
                        // two characters throws, and the catch returns whatever header was read
                        // before it.
                        if (line.Substring(0, ParadigmStaticValue.IntegerC02).ToUpper().Equals(drawFileTagFH))
                        {
                            line = line.Trim();
                            int len = line.Length;
                            // Takes the last four characters of the trimmed FH line; if the file
                            // has several FH lines, the last one wins.
                            LottoString = line.Substring(len - ParadigmStaticValue.IntegerC04, ParadigmStaticValue.IntegerC04);

                        }
                        else if (line.Substring(0, ParadigmStaticValue.IntegerC02).ToUpper().Equals(drawFileTagDR))
                        {
                            // The draw key is the IntegerC08 characters starting at offset
                            // IntegerC14 of the untrimmed line. Only the first DR line for a given
                            // key is kept, so later duplicates are ignored.
                            string dateKey = line.Substring(ParadigmStaticValue.IntegerC14, ParadigmStaticValue.IntegerC08);
                            if (!drawDates.ContainsKey(dateKey))
                            {
                                drawDates.Add(dateKey, line.Trim());
                            }
                        }
                    }

                    // Each key is compared with the one after it in the dictionary's enumeration
                    // order, which makes consecutive entries the bounds of a draw window.
                    for (int i = 0; i < drawDates.Count; i++)
                    {
                        KeyValuePair<string, string> draw = drawDates.ElementAt(i);
                        string drawDateKey = draw.Key;
                        // The key is cut at offsets IntegerC04 and IntegerC06 into year, month and
                        // day pieces, then joined with slashes into a parseable date.
                        string firstArgDate = drawDateKey.Substring(0, ParadigmStaticValue.IntegerC04) + dateSeperatorSlash + drawDateKey.Substring(ParadigmStaticValue.IntegerC04, ParadigmStaticValue.IntegerC02) + dateSeperatorSlash + drawDateKey.Substring(ParadigmStaticValue.IntegerC06, ParadigmStaticValue.IntegerC02);
                        if ((i + 1) < drawDates.Count)
                        {
                            KeyValuePair<string, string> nextDraw = drawDates.ElementAt(i + 1);
                            string nextDrawDateKey = nextDraw.Key;
                            string secArgDate = nextDrawDateKey.Substring(0, ParadigmStaticValue.IntegerC04) + dateSeperatorSlash + nextDrawDateKey.Substring(ParadigmStaticValue.IntegerC04, ParadigmStaticValue.IntegerC02) + dateSeperatorSlash + nextDrawDateKey.Substring(ParadigmStaticValue.IntegerC06, ParadigmStaticValue.IntegerC02);

                            // The window is open at the earlier date and closed at the later one.
                            // If today falls after the first key's date and on or before the
                            // second's, the second line supplies the draw. A day equal to the
                            // first key's date belongs to the window ending there.
                            if (Convert.ToDateTime(currentDate) > Convert.ToDateTime(firstArgDate) &&
                                Convert.ToDateTime(currentDate) <= Convert.ToDateTime(secArgDate))
                            {
                                // Two fixed-position pieces of the later draw's trimmed line are
                                // appended, each preceded by a comma; GetDrawInfo reads them as
                                // draw number and draw date.
                                LottoString = LottoString + dateSeperatorComma + nextDraw.Value.Substring(ParadigmStaticValue.IntegerC02, ParadigmStaticValue.IntegerC03) + dateSeperatorComma + nextDraw.Value.Substring(ParadigmStaticValue.IntegerC05, ParadigmStaticValue.IntegerC09);
                                // Stops at the first matching window. When today lies before the
                                // first key or after the last, nothing is appended and only the
                                // header is returned.
                                break;
                            }
                        }
                    }
                    drawInfoReader.Close();
                }
                else
                {
                    // The early return skips the end trace.
                    return LottoString;
                }
                GenericHandler.CreateFunctionEndTrace("GetDrawNumber");
            }
            catch (Exception objException)
            {
                // A failure is logged, and the header or partial string built so far is still
                // returned.
                ErrorLogging.LogError(objException);
            }
            return LottoString;
        }

        /// <summary>
        /// Get the details for the LottoDrawInfo - This is a private method. This logic will look at the text file and read the information based on the 
        /// current-time
        /// </summary>
        /// <returns></returns>
        private static string GetDrawInfo()
        {
            //StringBuilder object to append the values for log file
            StringBuilder requestInfo = new StringBuilder();
            requestInfo.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("GetDrawInfo", requestInfo.ToString());
            // Builds the draw text: processor code, the uppercased IVUDraw label, the draw number,
            // a space and the draw date. Each part falls back to a ParadigmStaticValue default
            // when it is missing.
            string losDtoString = string.Empty;
            try
            {
                // GetDrawNumber returns header,number,date or only the header; the header at index
                // 0 is never used here.
                string drawNum_Date = GetDrawNumber();
                if (!string.IsNullOrEmpty(drawNum_Date))
                {
                    // For an input of "H,N,D" the split gives three entries, and the result is
                    // processorCode + IVUDRAW text + "N D".
                    string[] drawinfo = drawNum_Date.Split(char.Parse(dateSeperatorComma));
                    // An absent or empty IVUProcessorCode setting falls back to
                    // DefaultProcessorCode.
                    string processorCode = Convert.ToString(ConfigurationManager.AppSettings[configTagIVUProcessorCode]);
                    if (string.IsNullOrEmpty(processorCode))
                        processorCode = ParadigmStaticValue.DefaultProcessorCode;

                    // With only the header present, both the draw number and the draw date fall
                    // back to their defaults.
                    string drawNumber = (drawinfo.Length > ParadigmStaticValue.IntegerC01) && !string.IsNullOrEmpty(Convert.ToString(drawinfo[ParadigmStaticValue.IntegerC01]))
                        ? Convert.ToString(drawinfo[ParadigmStaticValue.IntegerC01]) : ParadigmStaticValue.DefaultDrawNumber;

                    string drawDate = (drawinfo.Length > ParadigmStaticValue.IntegerC02) && !string.IsNullOrEmpty(Convert.ToString(drawinfo[ParadigmStaticValue.IntegerC02]))
                            ? Convert.ToString(drawinfo[ParadigmStaticValue.IntegerC02]) : ParadigmStaticValue.DefaultDrawDate;

                    losDtoString = processorCode + ParadigmStaticValue.IVUDraw.ToUpper() + drawNumber + " " + drawDate;
                }
                else
                {
                    // With no draw string at all, every part comes from the defaults, so callers
                    // always receive non-empty text unless an exception occurs.
                    losDtoString = ParadigmStaticValue.DefaultProcessorCode + ParadigmStaticValue.IVUDraw.ToUpper() + ParadigmStaticValue.DefaultDrawNumber + " " + ParadigmStaticValue.DefaultDrawDate;
                }

                GenericHandler.CreateFunctionEndTrace("GetDrawInfo");
            }
            catch (Exception objException)
            {
                // On failure an empty string is returned, and that is what gets stored as the draw
                // info.
                ErrorLogging.LogError(objException);
            }
            return losDtoString;
        }

        /// <summary>
        /// Check if the Lotto has to be generated for this transaction or not.
        /// Method to Generate Loto number based on the rules defined.
        /// </summary>
        /// <param name="objTransResp">objTransResp is the TransactionResponseModel containing the values</param>
        /// <returns></returns>
        private static bool IsLottoGenerated(TransactionResponseModel objTransResp)
        {
            StringBuilder argsBuilder = new StringBuilder();
            argsBuilder.Append("objTransResp : ");
            argsBuilder.Append(objTransResp);
            argsBuilder.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(configTagIsLottoGenerated, argsBuilder.ToString());
            // Stays false unless every check below passes; any exception also leaves it false.
            bool LottoGenerated = false;
            //Transaction type is extracted from the TransactionResponseModel Object
            string TransType = Convert.ToString(objTransResp.TransactionType);
            //Response Code is extracted from the TransactionResponseModel Object
            string ResponseCode = Convert.ToString(objTransResp.ResponseCode);
            try
            {                
                // The response code is trimmed and uppercased before matching, so surrounding
                // spaces do not block approval.
                string respCode = ResponseCode.Trim().ToUpper();
                // Only these three response codes count as approved for lotto purposes; every
                // other code returns false without reading the configuration.
                List<string> approvedFlags = new List<string>() { "00", "10", "76" };
                if (approvedFlags.Contains(respCode))
                {
                    //Get the app-setting value for the IsLottoGenerated
                    bool isLottoApplicable = Convert.ToBoolean(ConfigurationManager.AppSettings[configTagIsLottoGenerated]);
                    // Convert.ToBoolean turns a missing setting into false; text other than true
                    // or false throws, is logged, and the method returns false.
                    if (!string.IsNullOrEmpty(Convert.ToString(isLottoApplicable)) && isLottoApplicable)
                    {
                        // Both sides are lowercased, so the transaction type matches the enum
                        // names regardless of case.
                        string strServerEvalContnet = Convert.ToString(TransType).Trim().ToLower();
                        // Six message types qualify: credit sale, credit cashback, debit sale,
                        // debit cashback, referral sale and cash. Any other type, refunds
                        // included, gets no lotto number.
                        if (MessageType.CreditSale.ToString().ToLower().Equals(strServerEvalContnet)
                            || MessageType.CreditCashback.ToString().ToLower().Equals(strServerEvalContnet)
                            || MessageType.DebitSale.ToString().ToLower().Equals(strServerEvalContnet)
                            || MessageType.DebitCashBack.ToString().ToLower().Equals(strServerEvalContnet)
                            || MessageType.ReferralSale.ToString().ToLower().Equals(strServerEvalContnet)
                            || MessageType.Cash.ToString().ToLower().Equals(strServerEvalContnet))
                        {
                            LottoGenerated = true;
                        }
                    }
                }
                GenericHandler.CreateFunctionEndTrace(configTagIsLottoGenerated);
            }
            catch (Exception objException)
            {
                // A failure is logged and reported as not eligible, so lotto assignment is skipped
                // rather than the transaction being blocked.
                ErrorLogging.LogError(objException);
            }
            return LottoGenerated;
        }
        /// <summary>
        /// Method to Bulk Insert IVULoto number.
        /// </summary>
        /// <returns></returns>
        public void InsertIVULoto(DataTable dataTable)
        {
            // The connection string comes from the RestaurantPDContext entry. This lookup and the
            // Open call sit outside the try block, so their failures propagate directly to the
            // caller.
            string conString = ConfigurationManager.ConnectionStrings["RestaurantPDContext"].ConnectionString;
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(conString))
            {
                // Declared before the try so that the catch can roll back a transaction that was
                // started.
                System.Data.SqlClient.SqlTransaction transaction = null;
                connection.Open();

                try
                {
                    // Starts the transaction on the same connection as the SqlBulkCopy object
                    transaction = connection.BeginTransaction();
                    // The bulk copy runs inside the transaction and takes a table lock, so other
                    // writers to IVULoto wait until Commit or Rollback. All rows become visible
                    // together or not at all.
                    using (System.Data.SqlClient.SqlBulkCopy sbc = new System.Data.SqlClient.SqlBulkCopy(connection, System.Data.SqlClient.SqlBulkCopyOptions.TableLock, transaction))
                    {
                        sbc.DestinationTableName = "IVULoto";
                        // Source and destination columns are mapped by name, so only IVUNumber and
                        // IsAccessed are written; the other IVULoto columns are left to the
                        // database.
                        sbc.ColumnMappings.Add("IVUNumber", "IVUNumber");
                        sbc.ColumnMappings.Add("IsAccessed", "IsAccessed");
                        sbc.WriteToServer(dataTable);
                    }
                    // Commits the transaction if all ok
                    transaction.Commit();
                }
                catch (Exception)
                {
                    // Rolls back the partial bulk copy and rethrows with the original stack, so
                    // GenerateLottoNumbers logs the failure.
                    transaction.Rollback();
                    throw;
                }
            }
        }
    }

}
