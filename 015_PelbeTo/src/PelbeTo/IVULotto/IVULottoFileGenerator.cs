using System;
using System.IO;
using System.Text;

using PelbeTo.Utility;//added to get RecordType and FileType from Utility


namespace PelbeTo.IVULotto //added Namespace to follow standard
{
    public class IVULottoFileGenerator
    {
        /// <summary>
        /// Writes the headers, then the card and cash batches when they are non-empty, then the
        /// trailers.
        /// </summary>
        public void WriteIVULottoFile()
        {

            StringBuilder sb = new StringBuilder(); 

            sb.Append(GetHeaders());

            string strCardTransactionBatch = GetCardTransactionBatch();
            if (!string.IsNullOrEmpty(strCardTransactionBatch))
                sb.Append(strCardTransactionBatch); 
                     
            string strCashTransactionBatch = GetCashTransactionBatch();
            if (!string.IsNullOrEmpty(strCashTransactionBatch))
                sb.Append(strCashTransactionBatch);
            
            sb.Append(GetTrailers());

            // AppendText creates the file if it is absent and otherwise adds to it, so every call
            // appends another full block after the earlier ones.
            using (StreamWriter  file = File.AppendText("d:\\lotto.txt")) { file.Write(sb); }
        }

       /// <summary>
       /// Function which creates Headers for Lotto File
       /// </summary>
       /// <returns></returns>
        public string GetHeaders()
        {
            // Fields are fixed-width and placed by position. A value of the wrong length shifts
            // every later field of its record, since nothing here trims or pads the literals.
            StringBuilder headerString = new StringBuilder();
             /******************************** FILE HEADER - 183 BYTES ******************************************/

            headerString.Append(RecordType.FH.ToString()); // RECORD TYPE CONSTANT VALUE - “FH” - Start
            headerString.Append(' ', 4); //Filler
            // yyyyMMdd always gives eight digits, so this field never needs the right-side space
            // fill.
            headerString.Append(System.DateTime.Now.ToString("yyyyMMdd"));//FINAL CHANGE - TRANSMISSION DATE IN FORMAT YYYYMMDD SPACE FILLED ON THE RIGHT IF NECESSARY;
            headerString.Append(FileType.INFO); //FILE TYPE = ‘P’ OUTPUT FILE ‘I’ INFO FILE
            headerString.Append("12345678910");//ACQUIRER/PROCESSOR– NUMERIC IVU ASSIGNED VALUE
            headerString.Append(' ', 11); //Filler
            headerString.Append("NorthwndApp");// VENDOR – ALPHA-NUMERIC VENDOR CONTROLLED VALUE
            headerString.Append("01"); //RELEASE NUMBER – NUMERIC DEVELOPER ASSIGNED VALUE
            // The filler counts set the record width. If any value before them changes length, the
            // matching filler must change with it.
            headerString.Append(' ', 138); //Filler 
            headerString.Append(Environment.NewLine);//Filler


            /***************************************** INFO HEADER - 183 BYTES ************************************/
                     

            headerString.Append(RecordType.IH.ToString());// RECORD TYPE CONSTANT VALUE - “IH”
            headerString.Append(' ', 4); //Filler            
            headerString.Append(System.DateTime.Now.ToString("yyyyMMdd"));//FINAL CHANGE - TRANSMISSION DATE IN FORMAT YYYYMMDD SPACE FILLED ON THE RIGHT IF NECESSARY;
            headerString.Append(' ', 4); //Filler
            headerString.Append("12345678910");//ACQUIRER/PROCESSOR– NUMERIC IVU ASSIGNED VALUE
            headerString.Append("45678978910");//MERCHANT/VENDOR  - NUMERIC IVU ASSIGNED VALUE
            headerString.Append("NorthwndAppGoToapplicatio");//VENDOR – THIS IS THE NAME OF THE VENDOR SOFTWARE PACKAGE PROVIDING THE READ.
            headerString.Append(' ', 140); //Filler
            headerString.Append(Environment.NewLine);//Filler


            /********************************* MERCHANT HEADER - 183 BYTES *************************/

            headerString.Append(RecordType.MH.ToString());// RECORD TYPE CONSTANT VALUE - “MH”
            headerString.Append(' ', 4); //Filler            
            headerString.Append(System.DateTime.Now.ToString("yyyyMMdd"));//FINAL CHANGE - TRANSMISSION DATE IN FORMAT YYYYMMDD SPACE FILLED ON THE RIGHT IF NECESSARY;
            headerString.Append(' ', 4); //Filler
            headerString.Append("12345678910");//ACQUIRER/PROCESSOR– NUMERIC IVU ASSIGNED VALUE
            headerString.Append("45678978910");//MERCHANT/VENDOR  - NUMERIC IVU ASSIGNED VALUE
            headerString.Append("12354697891");//MERCHANT NUMBER  - NUMERIC MERCHANT CONTROLLED VALUE
            headerString.Append("1235469789154697891");//– TERMINAL NUMBER –  ALPHA-NUMERIC MERCHANT ASSIGNED VALUE
            headerString.Append("NorthwndAppMerchantName");//MERCHANT NAME (FIRST 20 CHARACTERS)
            headerString.Append("NorthwndMERCHANTCITY");//MERCHANT CITY
            headerString.Append("PT"); //MERCHANT STATE – EITHER TWO-BYTE STATE CODE OR TWO-BYTE PROVINCE CODE
            headerString.Append("11001"); //MERCHANT ZIP OR POSTAL CODE – USE FIRST FIVE SPACE FILL ON RIGHT IF NECESSARY 
            headerString.Append(' ', 83); //Filler

            // No line break follows the merchant header, so any text appended after it by
            // WriteIVULottoFile continues on the same line.
            return headerString.ToString();
        }

       /// <summary>
       /// Function which creates Transaction BYTES for lotto file 
       /// </summary>
       /// <returns></returns>
        public string GetCardTransactionBatch()
        {
            return string.Empty;
        }

       /// <summary>
       /// Function which creates Cash transaction in Lotto file
       /// </summary>
       /// <returns></returns>
        public string GetCashTransactionBatch()
        {
            return string.Empty;
        }

        /// <summary>
        /// FUNCTION WHICH CREATES ADDITIONAL BYTES FOR LOTTO FILE - DRAW RESULTS - WHICH IS TABLE – LR – LOTTERY DRAW RESULTS – COME IN TWO PARTS
       /// </summary>
       /// <returns></returns>
        public string GetTrailers()
        {
            return string.Empty;
        }
    }
}
