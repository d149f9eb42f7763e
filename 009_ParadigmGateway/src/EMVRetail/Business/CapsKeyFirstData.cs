/*
 * Builds the request message for one numbered block of a key download. CreateCapsKeyRequest copies
 * five values from the incoming transaction into a fresh entity and gets element values from
 * SendTransaction.FillData. SetAdditionalData then adds bit 63, and a fixed network info code is
 * added. The output is the bitmap computed over all elements, followed by their concatenated
 * values. Block index i starts at zero: only the first block carries table F1 with the file
 * creation stamp, and every block carries table FB. Errors are logged through the shared static
 * GenericHandler.TraceLog, which is cleared before rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using ParadigmGateway.Business;
using ParadigmGateway.Entities;
using EMVRetail.TransactionEntities;
using ParadigmGateway.Utility;
using System.Data.SqlClient;
using System.Data;
using System.Net.Sockets;
using EMVRetail.TransactionEntities.Bit63_Tables;
using log4net;

namespace EMVRetail.Business
{
    public class CapsKeyFirstData
    {
        /// <summary>
        /// construct the request for caps key download 
        /// </summary>
        public StringBuilder CreateCapsKeyRequest(int i, Iso8583TransactionEntities objTransaction, string downladedFileCreationDate)
        {
            // Builds the request for block i; downladedFileCreationDate matters only when i is
            // below 1.
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceLog = new StringBuilder();
            GenericHandler.CreateFunctionStartTrace(methodName, traceLog.ToString());
            StringBuilder requestData = new StringBuilder();
            try
            {
                SendTransaction objSale = new SendTransaction();
                TableF1 objTableF1 = new TableF1();
                TableFB objTableFB = new TableFB();
                Iso8583TransactionEntities objFields = new Iso8583TransactionEntities();
                objFields.ProcessingCode = objTransaction.ProcessingCode;
                objFields.SystemTrace = objTransaction.SystemTrace;
                objFields.NetworkInternationId = "001";
                objFields.TerminalId = objTransaction.TerminalId;
                objFields.MerchantId = objTransaction.MerchantId;
                // FillData turns the entity into the element dictionary that later steps extend
                // with Add, which throws if a key is already present.
                Dictionary<Element, string> dicElements = objSale.FillData(objFields);
                dicElements = SetAdditionalData(dicElements, i, downladedFileCreationDate);
                Iso8583BitmapDefinition objBit = new Iso8583BitmapDefinition();
                dicElements.Add(objBit.NetworkInfoCode, "|09|40");
                // The bitmap is computed only after every element has been added, so it includes
                // bit 63 and the network info code.
                var bitMap = objSale.SetBitmap(dicElements);
                bitMap = objSale.ApplyDatawireFormat(bitMap);
                requestData.Append(bitMap);
                // Values are joined with no separator, in the dictionary's enumeration order; the
                // dictionary is never empty here, so the unseeded Aggregate does not throw.
                var requestMsg = dicElements.Select(a => a.Value).Aggregate((x, y) => x + y);//concatnate bit values here 
                requestData.Append(requestMsg);
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                // The shared trace is logged and cleared so the next call starts with an empty
                // trace; throw keeps the original stack.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                throw;
            }
            return requestData;
        }

        /// <summary>
        /// set additional data 
        /// </summary>
        private Dictionary<Element, string> SetAdditionalData(Dictionary<Element, string> objElements, int i, string downladedFileCreationDate)
        {
            // Builds the bit 63 value for block i and adds it to the caller's dictionary,
            // returning that same instance.
            string methodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder traceLog = new StringBuilder();
            GenericHandler.CreateFunctionStartTrace(methodName, traceLog.ToString());
            SendTransaction objSale = new SendTransaction();
            Iso8583BitmapDefinition objBit = new Iso8583BitmapDefinition();

            StringBuilder addTableValue = new StringBuilder();
            try
            {
                // Only the first request (i of 0 or less) includes table F1.
                if (i < 1)
                {
                    TableF1 objTableF1 = new TableF1();
                    if (!string.IsNullOrEmpty(downladedFileCreationDate))
                    {
                        // A 14-character value splits into 8 date characters and 6 time
                        // characters; a shorter non-empty string throws
                        // ArgumentOutOfRangeException, which lands in the catch below.
                        objTableF1.File_CreationDate = downladedFileCreationDate.Substring(0, 8);
                        objTableF1.File_CreationTime = downladedFileCreationDate.Substring(8, 6);
                    }
                    else
                    {
                        // A null or empty stamp falls back to all-zero date and time.
                        objTableF1.File_CreationDate = "00000000";
                        objTableF1.File_CreationTime = "000000";
                    }
                    objTableF1.Function_Code = "R";
                    objTableF1.File_CRC = "|3E|30";
                    objTableF1.File_Size = "00000";
                    string aFieldF1 = objSale.SetTableProperties(objTableF1);
                    addTableValue.Append(aFieldF1);
                }
                TableFB objTableFB = new TableFB();
                // Worked example: i = 2 gives block "0003" and offset 2 × 256 = 512, padded to
                // "0000512"; i = 0 gives "0001" and "0000000".
                string fieldNo = Convert.ToString(i + 1).PadLeft(4, ParadigmStaticValue.Zero);
                objTableFB.ReqFile_Block = fieldNo;
                string fileOffset = Convert.ToString(i * 256).PadLeft(7, ParadigmStaticValue.Zero);
                objTableFB.Req_FileOffset = fileOffset;
                string aFieldFB = objSale.SetTableProperties(objTableFB);
                addTableValue.Append(aFieldFB);
                // The length prefix is computed over F1 plus FB and inserted at the front, so it
                // must come after both tables are appended.
                string addTableLength = objSale.SetAdditionalTableLength(addTableValue.ToString());
                addTableValue = addTableValue.Insert(0, addTableLength);
                objElements.Add(objBit.FDPrivateUsageData63, addTableValue.ToString());
                GenericHandler.CreateFunctionEndTrace(methodName);
                return objElements;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                // A new exception carrying only a fixed message replaces the original, which has
                // been logged just above.
                throw new Exception("Error in setting addtional data for bit 63.");
            }
        }
    }
}
