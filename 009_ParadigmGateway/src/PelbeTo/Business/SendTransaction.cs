/*
 * Downloads a CAP key file over an ISO 8583 link in blocks and stores the result. SendCAPRequest
 * looks up the merchant type for the transaction's industry and reads the last stored key record.
 * It then repeatedly builds a request, sends it through DatawireHandler and pulls field 63 from
 * the response. From that field it unpacks two hex-encoded tables: one for the block and its
 * status, one for the file. Blocks are appended while the status asks for more, and the loop stops
 * early when the file is marked N or is not newer than the stored one. The helper methods below
 * decode the table fields.
 */
using log4net;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace ParadigmGateway.Business
{
    public partial class SendTransaction
    {
       
     
        /// <summary>
        /// Returns a tagged envelope holding the last stored request id and either the joined block
        /// text, "Not available" or "Download available". On any exception it returns
        /// ErrorFormatResponse() instead.
        /// </summary>
        public string SendCAPRequest(int userId, MessageType objMessageType, Iso8583TransactionEntities objTransactionEntities)
        {
            const string methodName = nameof(SendCAPRequest);
            StringBuilder input = new StringBuilder();
            input.Append("userId : ");
            input.Append(userId);
            input.Append(Environment.NewLine);
            input.Append("objMessageType : ");
            input.Append(objMessageType);
            input.Append(Environment.NewLine);
            input.Append("objTransactionEntities : ");
            input.Append(objTransactionEntities);
            input.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, input.ToString());
            string strFormatedResponse = string.Empty;
            string strStatusCode = string.Empty;
            StringBuilder strRawData = new StringBuilder();
            // objCap collects everything later saved by UpdateCapkeyRequest and UpdateCapkey,
            // starting with the device identity taken from the transaction.
            CAPKeyDownload.Business.CapkeyResponse objCap = new CAPKeyDownload.Business.CapkeyResponse();
            objCap.MerchantID = objTransactionEntities.MerchantId;
            objCap.TerminalID = objTransactionEntities.TerminalId;
            objCap.DeviceSerialNo = objTransactionEntities.DeviceSerialNo;
            try
            {
            // dynamic because the retail path and the restaurant/ticket path return different
            // types; only MerchantTypeId is read from it later.
            dynamic MCC = null;

            //PGX-14430 start
            if (objTransactionEntities.Industry == "retail")
            {
                using (CAPKeyDownload.Entities.CAPKeyParadigmDataContext _processor = new CAPKeyDownload.Entities.CAPKeyParadigmDataContext())
                {
                    // SingleOrDefault expects at most one active MCC row per user and throws if
                    // there are several.
                    MCC = _processor.MCCInfo.Where(E => E.UserId == userId && E.IsActive == true).SingleOrDefault();
                }
            }
            if (objTransactionEntities.Industry == "restaurant" || objTransactionEntities.Industry == "ticket")
            {
                CAPKeyDownload.Business.RestaurantInformation objCAPKeyTc = new CAPKeyDownload.Business.RestaurantInformation();
                MCC = objCAPKeyTc.GetMCCInfo(userId);
            }
            //PGX-14430 end
            string StrMerchant_Password = string.Empty;
                string strFormatedResponsePayload = string.Empty;
                string CAPKData = string.Empty;
                int iCapkeyProcessvalue = 1;
                string CapkeyfileName = string.Empty;
                ResponseHandler PL = new ResponseHandler();
                // Last stored key record; its creation date is sent with each request and later
                // compared with the server's file date, and its id feeds the "Download available"
                // check.
                var capkvalue = PL.GetFileCreationDate();
                long capkeyLastfileID = 0;
                string capkey = string.Empty;
                if (capkvalue != null)
                {
                    capkey = capkvalue.FileCreationDate;
                    capkeyLastfileID = Convert.ToInt32(capkvalue.CapkeyRequestID);
                }
                // The bound grows inside the loop: it starts at 1 and is raised by one whenever a
                // block returns status "C". With three blocks where only the last is not "C", the
                // loop runs for iCapkeyProcess 0, 1 and 2.
                for (int iCapkeyProcess = 0; iCapkeyProcess < iCapkeyProcessvalue; iCapkeyProcess++)
                {
                    ISO8583Response objIso8583ResponseTO = new ISO8583Response();
                    // iCapkeyProcess is passed so each request asks for the next block.
                    string strRequestPayload = BuildMessage(objMessageType, objTransactionEntities, MCC.MerchantTypeId, userId, iCapkeyProcess, capkey);

                    //PGX-16363 start
                    string strMerchant = objTransactionEntities.MerchantId + objTransactionEntities.TerminalId;
                    DatawireHandler _DW = new DatawireHandler();
                    strFormatedResponse = _DW.SendTransaction(userId, strRequestPayload, strMerchant, objTransactionEntities.Industry);
                    //PGX-16363 end

                    var xmlDoc = XElement.Parse(strFormatedResponse);
                    // The Datawire reply is XML; only the first Payload element is used, and its
                    // value is formatted before the ISO 8583 fields are filled from the full
                    // reply.
                    var DWPayload = (from items in xmlDoc.Descendants("Payload")
                                     select items).FirstOrDefault();
                    var Payload = DWPayload.Value;

                    //PGX-2082：Moving IpVersion Logic to Formt PayLoad Function
                    ResponseHandler RFP = new ResponseHandler();
                    RFP.FormatPayLoad(Payload.ToString());

                    objIso8583ResponseTO = RFP.FillISO8583Response(strFormatedResponse);
                    // Field 63 arrives as hex text, two characters per byte, so every offset below
                    // counts hex characters.
                    CAPKData = objIso8583ResponseTO.FDPrivateUsageData63;

                    EMVRetail.TransactionEntities.Bit63_Tables.TableFB objTableFB = new EMVRetail.TransactionEntities.Bit63_Tables.TableFB();
                    EMVRetail.TransactionEntities.Bit63_Tables.TableF1 objTableF1 = new EMVRetail.TransactionEntities.Bit63_Tables.TableF1();
                    var TableIDFB = CAPKData.Substring(0, 4);
                    // The block table sits at offset 4. Block number is 4 bytes at 34, block size
                    // 3 bytes at 42, file offset 7 bytes at 48 and status 1 byte at 62.
                    if (CAPKData.Substring(4, 4) == "4642")
                    {
                        objTableFB.ReqFile_Block = ConvertHexToAscii(Convert.ToString(CAPKData.Substring(34, 8)));
                        objTableFB.Req_FileBlockSize = ConvertHexToAscii(Convert.ToString(CAPKData.Substring(42, 6)));
                        objTableFB.Req_FileOffset = ConvertHexToAscii(Convert.ToString(CAPKData.Substring(48, 14)));
                        objTableFB.FileBlock_StatusCode = ConvertHexToAscii(Convert.ToString(CAPKData.Substring(62, 2)));
                    }
                    // Block data starts at hex offset 64 and spans the decoded block size times
                    // two characters. A size of "512" takes 1024 hex characters and yields 512
                    // characters. If the block table was not matched, the size is null,
                    // Convert.ToInt32 gives 0 and the data is empty.
                    strFormatedResponsePayload = ConvertHexToAscii(Convert.ToString(CAPKData.Substring(64, (Convert.ToInt32(objTableFB.Req_FileBlockSize) * 2))));
                    // Whatever follows the block data is treated as the file table.
                    string TableIDf1 = CAPKData.Substring(64 + Convert.ToInt32(objTableFB.Req_FileBlockSize) * 2);
                    if (!string.IsNullOrEmpty(TableIDf1))
                    {
                        var TableIdF1 = TableIDf1.Substring(0, 4);
                        // File table layout in bytes after the 4-byte header: version 3, file name
                        // 10, creation date 8, time 6, size 5, CRC 2, function code 1.
                        if (TableIDf1.Substring(4, 4) == "4631")
                        {
                            objTableF1.Table_Version = ConvertHexToAscii(Convert.ToString(TableIDf1.Substring(8, 6)));
                            objTableF1.Download_File = ConvertHexToAscii(Convert.ToString(TableIDf1.Substring(14, 20)));
                            objTableF1.File_CreationDate = ConvertHexToAscii(Convert.ToString(TableIDf1.Substring(34, 16)));
                            objTableF1.File_CreationTime = ConvertHexToAscii(Convert.ToString(TableIDf1.Substring(50, 12)));
                            objTableF1.File_Size = ConvertHexToAscii(Convert.ToString(TableIDf1.Substring(62, 10)));
                            objTableF1.File_CRC = ConvertHexToAscii(Convert.ToString(TableIDf1.Substring(72, 4)));
                            objTableF1.Function_Code = ConvertHexToAscii(Convert.ToString(TableIDf1.Substring(76, 2)));
                            objCap.FileCreationDate = objTableF1.File_CreationDate + objTableF1.File_CreationTime;
                            objCap.FileType = objTableF1.Download_File.Substring(0, 7);
                            objCap.FileSize = objTableF1.File_Size;
                        }
                        var expirationdate = capkey.Substring(0, 8);
                        DateTime? expdate = ParseDate_Mdyyyyhmmsstt(expirationdate);
                        DateTime? CAPKExptime = ParseDate_Mdyyyyhmmsstt(objTableF1.File_CreationDate);
                        // A file that is marked "N", or is dated no later than the stored one,
                        // ends the download before this block is appended, so RawData stays empty
                        // and nothing is saved.
                        if ((objTableF1.Function_Code == "N") || (CAPKExptime <= expdate))// compare date and if its old stop our application from crash
                        {
                            strFormatedResponse = "Not available";
                            break;
                        }
                    }
                    // Records the loop bound before any increment, so it stays one ahead of the
                    // zero-based block index.
                    objCap.CapkeySeqNumber = iCapkeyProcessvalue;
                    strRawData.Append(strFormatedResponsePayload);
                    if (objTableFB.FileBlock_StatusCode == "C")
                    {
                        iCapkeyProcessvalue++;
                    }
                    // The response carries all block text joined so far; FunCode and CapkeyData
                    // keep only the last block's values.
                    strFormatedResponse = Convert.ToString(strRawData);
                    objCap.FunCode = objTableFB.FileBlock_StatusCode;
                    objCap.CapkeyData = strFormatedResponsePayload;
                }
                objCap.RawData = Convert.ToString(strRawData);
                if (!string.IsNullOrEmpty(objCap.RawData))
                {
                    ResponseHandler DC = new ResponseHandler();
                    // The request row must be written first because its returned id is attached to
                    // objCap before UpdateCapkey stores the key.
                    long capkeyrequestid = DC.UpdateCapkeyRequest(objCap);
                    objCap.CapkeyRequestID = capkeyrequestid;
                    ResponseHandler RPC = new ResponseHandler();
                    RPC.UpdateCapkey(objCap);
                    WriteCAPKeyLog(Convert.ToString(strFormatedResponse));
                }
                // capkeyLastfileID was read before this download, so a caller holding an older
                // request id is told a download is available, overriding the block text.
                if (objTransactionEntities.CapkeyRequestID < capkeyLastfileID)
                {
                    strFormatedResponse = "Download available";
                }
                if (!string.Equals(strStatusCode, "205"))
                {
                    StringBuilder strFormatedRawData = new StringBuilder();
                    // Envelope order: tag 0 with an empty value, tag 1 with the last stored
                    // request id, then tag 2 with the response, joined by splitand.
                    strFormatedRawData.Append(ParadigmStaticValue.ResponseTag0);
                    strFormatedRawData.Append("");
                    strFormatedRawData.Append(ParadigmStaticValue.splitand.ToString());
                    strFormatedRawData.Append(ParadigmStaticValue.ResponseTag1);
                    strFormatedRawData.Append(capkeyLastfileID);
                    strFormatedRawData.Append(ParadigmStaticValue.splitand.ToString());
                    strFormatedRawData.Append(ParadigmStaticValue.ResponseTag2);
                    strFormatedRawData.Append(strFormatedResponse);
                    strFormatedResponse = Convert.ToString(strFormatedRawData);
                }
                GenericHandler.CreateFunctionEndTrace(methodName); 
            }
            catch (Exception ex)
            {
                // The accumulated trace is written out and cleared on failure; the end trace is
                // only written on the success path.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                strFormatedResponse = ErrorFormatResponse();
            }
            return strFormatedResponse;
        }

        /// <summary>
        /// Parses exactly eight digits as MMddyyyy with the invariant culture; any other length or
        /// format throws FormatException, so it never returns null.
        /// </summary>
        public DateTime? ParseDate_Mdyyyyhmmsstt(string txtDate)
        {
            System.Globalization.CultureInfo enUS = System.Globalization.CultureInfo.InvariantCulture;

            return DateTime.ParseExact(txtDate, "MMddyyyy", enUS);
        }

        /// <summary>
        /// Turns each pair of hex digits into one character, so "313233" becomes "123". An
        /// odd-length string makes the last Substring throw, and the catch rethrows it unchanged.
        /// </summary>
        public string ConvertHexToAscii(string hexString)
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                for (int i = 0; i < hexString.Length; i += 2)
                {
                    string hs = hexString.Substring(i, 2);
                    sb.Append(Convert.ToChar(Convert.ToUInt32(hs, 16)));
                }
            }
            catch (Exception)
            {
                throw;
            }
            return sb.ToString();
        }
    }
}
