/*
 * Builds the additional-data table strings that go into ISO 8583 requests, and holds the hex,
 * binary, Base64 and amount conversions those requests use. Table 14 for a reversal is rebuilt
 * from the bit 63 text saved on the transaction entity, with the total auth amount patched in at
 * issuer-specific offsets. Table 36 and the per-issuer P2 tables are filled as objects, and
 * SetTableProperties flattens them. Every table leaves here with a pipe-delimited length header
 * from SetAdditionalTableLength in front, so callers can append it as is. ApplyDatawireFormat
 * splits hex text into pipe-separated pairs, and that pair layout is what the length header
 * counts. A canned not-found response and a per-user partial-auth lookup sit alongside.
 */
using ECommerce.Entities;
using PelbeTo.Entities;
using PelbeTo.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Compression;
using System.Data.OleDb;
using System.Data;
using Newtonsoft.Json;
using System.Net.Mail;
using System.Runtime.Serialization.Json;
using Iso8583TransactionEntities = ParadigmGateway.Entities.Iso8583TransactionEntities;
using Table36 = ParadigmGateway.Entities.Table36;
namespace PelbeTo.Business
{
    public partial class SendTransaction
    {
        #region Private Method
        /// <summary>
        /// Reads table 14 back out of the stored reversal bit 63 and replaces its amount slots with
        /// the hex form of TotalAuthAmount. It then prefixes the table id, pipe-formats the result
        /// and adds the length header. It clears both inputs on the entity when done, so it can be
        /// used once per reversal.
        /// </summary>
        private string GetTable14ForReversal(Iso8583TransactionEntities objTransactionEntities, CardIssuer cIssuer)
        {
            // The dictionary is keyed by table id, and the indexer throws KeyNotFoundException
            // when bit 63 carries no table 14.
            Dictionary<string, string> dicBit63 = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);
            string strT14 = dicBit63["14"];

            string feeProg = string.Empty;
            string AmountCS = string.Empty;

            switch (cIssuer)
            {
                case CardIssuer.None:
                case CardIssuer.MC:
                case CardIssuer.DCI:
                    // The switch covers None, MC and DCI together. This test splits MC, which
                    // patches only the 24-character slot at offset 68, from None and DCI, which
                    // patch both slots.
                    if (cIssuer == CardIssuer.MC)
                    {
                        strT14 = strT14.Remove(68, 24);
                        string TotalAmount = FormatAmount(CurrencyCode.US, Convert.ToDouble(objTransactionEntities.TotalAuthAmount));
                        TotalAmount = PelbeTo.Utility.GenericHandler.ConvertToHex(TotalAmount);
                        strT14 = strT14.Insert(68, TotalAmount);
                    }
                    else
                    {
                        // The slot at 68 is removed before the one at 44, so offset 44 still
                        // points at the same text. Offsets are counted in the string as it is
                        // already edited. The insert at 68 lands right after the amount placed at
                        // 44 only when that amount is 24 characters long, like the segment it
                        // replaced.
                        strT14 = strT14.Remove(68, 24);
                        string TotalAmount = FormatAmount(CurrencyCode.US, Convert.ToDouble(objTransactionEntities.TotalAuthAmount));
                        TotalAmount = PelbeTo.Utility.GenericHandler.ConvertToHex(TotalAmount);

                        strT14 = strT14.Remove(44, 24);
                        strT14 = strT14.Insert(44, TotalAmount);
                        strT14 = strT14.Insert(68, TotalAmount);
                    }
                    break;
                case CardIssuer.Visa:
                    // Both 24-character slots, 44 through 91, are cut out in one call. The two hex
                    // amounts are appended to the end of whatever follows, not put back at offset
                    // 44.
                    strT14 = strT14.Remove(44, 48);
                    AmountCS = FormatAmount(CurrencyCode.US, Convert.ToDouble(objTransactionEntities.TotalAuthAmount));
                    AmountCS = PelbeTo.Utility.GenericHandler.ConvertToHex(AmountCS);

                    feeProg = FormatAmount(CurrencyCode.US, Convert.ToDouble(objTransactionEntities.TotalAuthAmount));
                    feeProg = PelbeTo.Utility.GenericHandler.ConvertToHex(feeProg);

                    strT14 = strT14 + AmountCS + feeProg;
                    break;
                case CardIssuer.Elvibex:
                    // Elvibex makes no amount changes. This value only overwrites the first two
                    // characters of the table below.
                    feeProg = "58";
                    break;
            }

            // For Elvibex, Substring(2) drops the table's first two characters so that "58" takes
            // their place. Every issuer gets the same "3134" prefix.
            if (cIssuer == CardIssuer.Elvibex)
                strT14 = "3134" + feeProg + strT14.Substring(2);
            else
                strT14 = "3134" + strT14;


            strT14 = ApplyDatawireFormat(strT14);

            // The header is computed on the pipe-formatted text, because SetAdditionalTableLength
            // counts characters net of pipes.
            strT14 = SetAdditionalTableLength(strT14) + strT14;

            // Clearing these stops a later request from reusing an old reversal amount or bit 63
            // buffer.
            objTransactionEntities.TotalAuthAmount = string.Empty;
            objTransactionEntities.ReversalBit63 = string.Empty;

            return strT14;
        }
        /// <summary>
        /// Fills Table36 with customer number, e-commerce URL and order number, but only for the
        /// values the entity has. It then flattens the table with its length header. Properties
        /// left unset stay empty, and SetTableProperties skips them.
        /// </summary>
        private string GetTable36ForAll(Iso8583TransactionEntities objTransactionEntities, CardIssuer issuer, int MerchantTypeId)
        {
            // The two CardIssuer enums are converted by underlying numeric value, so their members
            // must stay aligned.
            Table36 tableObj36 = new Table36((ParadigmGateway.Utility.CardIssuer)issuer);

            if (!string.IsNullOrEmpty(objTransactionEntities.CustomerNumber))
            {
                // The number is left-padded to ten characters. Longer numbers are not cut, since
                // PadLeft never truncates.
                tableObj36.CustomerNumber = objTransactionEntities.CustomerNumber.PadLeft(10, ParadigmStaticValue.Zero);
                tableObj36.CustomerNumber = ApplyDatawireFormat(PelbeTo.Utility.GenericHandler.ConvertToHex(tableObj36.CustomerNumber));
            }
            // The URL is left out entirely for the direct-marketing merchant category, even when
            // one is supplied.
            if (!string.IsNullOrEmpty(objTransactionEntities.EcomURL) && !(MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing)))
            {
                // The field is padded to 32 with the Hash character, and then every Hash is
                // swapped for PI20. A Hash already inside the URL is replaced as well. Values
                // longer than 32 are kept whole.
                tableObj36.EcomURL = objTransactionEntities.EcomURL.PadRight(32, Convert.ToChar(ParadigmStaticValue.Hash));
                tableObj36.EcomURL = tableObj36.EcomURL.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
            }

            if (!string.IsNullOrEmpty(objTransactionEntities.OrderNumber))
            {
                // Same pad-then-replace scheme as the URL, at a width of 15.
                tableObj36.OrderNumber = objTransactionEntities.OrderNumber.PadRight(15, Convert.ToChar(ParadigmStaticValue.Hash));
                tableObj36.OrderNumber = tableObj36.OrderNumber.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
            }

            string strT36 = SetTableProperties(tableObj36);
            return strT36;
        }

        /// <summary>
        /// Builds the P2 table for Visa as a run of fields, each starting with a two-digit tag. All
        /// of them except the last one written end in pipe plus "1C". Optional fields that are zero
        /// or empty are left out, while the date, destination postal code and ship-from postal code
        /// are always present.
        /// </summary>
        private string GetTableP2ForVISA(Iso8583TransactionEntities objTransactionEntities)
        {
            TableP2 tableObjP2 = new TableP2();
            // The order date uses the server's local clock in yyMMdd, so a request built just
            // after local midnight carries the new day.
            tableObjP2.OrderDate = "01" + DateTime.Now.ToString("yyMMdd") + ParadigmStaticValue.pipe + "1C";

            // There are three tax cases. A nonzero amount sends amount plus indicator "031". A
            // zero amount with taxes not enabled sends a zero amount plus "032". A zero amount
            // with taxes enabled sends only indicator "030".
            if (objTransactionEntities.TaxAmount != Convert.ToDouble(0))
            {
                // The amount passes through decimal and "0.00" so it is rounded to cents before
                // FormatAmount sees it. For example, 7.5 becomes "7.50" and then 7.5 again as a
                // double.
                tableObjP2.TaxAmount = Convert.ToDecimal(objTransactionEntities.TaxAmount).ToString("0.00");
                tableObjP2.TaxAmount = "02" + FormatAmount(CurrencyCode.US, Convert.ToDouble(tableObjP2.TaxAmount)) + ParadigmStaticValue.pipe + "1C";
                tableObjP2.TaxIndicator = "031" + ParadigmStaticValue.pipe + "1C";
            }
            else if (!objTransactionEntities.IsTaxesEnables)
            {
                tableObjP2.TaxAmount = "02" + FormatAmount(CurrencyCode.US, Convert.ToDouble("0.00")) + ParadigmStaticValue.pipe + "1C";
                tableObjP2.TaxIndicator = "032" + ParadigmStaticValue.pipe + "1C";
            }
            else
                tableObjP2.TaxIndicator = "030" + ParadigmStaticValue.pipe + "1C";

            if (!string.IsNullOrEmpty(objTransactionEntities.PurchaseIdentifier))
            {
                tableObjP2.PurchaseIdentifier = objTransactionEntities.PurchaseIdentifier;
                // The purchase identifier is padded to 25 with Hash, which is then turned into
                // PI20. Longer identifiers are not cut.
                tableObjP2.PurchaseIdentifier = tableObjP2.PurchaseIdentifier.PadRight(25, Convert.ToChar(ParadigmStaticValue.Hash));
                tableObjP2.PurchaseIdentifier = "04" + tableObjP2.PurchaseIdentifier.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + ParadigmStaticValue.pipe + "1C";
            }

            if (!string.IsNullOrEmpty(objTransactionEntities.CustomerReferenceIdentifier))
            {
                tableObjP2.CustomerReferenceIdentifier = "05" + objTransactionEntities.CustomerReferenceIdentifier + ParadigmStaticValue.pipe + "1C";
            }

            if (objTransactionEntities.DiscountAmount != Convert.ToDouble(0))
            {
                tableObjP2.DiscountAmount = Convert.ToDecimal(objTransactionEntities.DiscountAmount).ToString("0.00");
                tableObjP2.DiscountAmount = "06" + FormatAmount(CurrencyCode.US, Convert.ToDouble(tableObjP2.DiscountAmount)) + ParadigmStaticValue.pipe + "1C";
            }

            if (objTransactionEntities.FreightAmount != Convert.ToDouble(0))
            {
                tableObjP2.FreightAmount = Convert.ToDecimal(objTransactionEntities.FreightAmount).ToString("0.00");
                tableObjP2.FreightAmount = "07" + FormatAmount(CurrencyCode.US, Convert.ToDouble(tableObjP2.FreightAmount)) + ParadigmStaticValue.pipe + "1C";
            }

            if (objTransactionEntities.DutyAmount != Convert.ToDouble(0))
            {
                tableObjP2.DutyAmount = Convert.ToDecimal(objTransactionEntities.DutyAmount).ToString("0.00");
                tableObjP2.DutyAmount = "08" + FormatAmount(CurrencyCode.US, Convert.ToDouble(tableObjP2.DutyAmount)) + ParadigmStaticValue.pipe + "1C";
            }

            // The customer's zip is used when present, and the merchant's otherwise. Whichever one
            // is chosen must not be null, or PadRight throws.
            if (!string.IsNullOrEmpty(objTransactionEntities.ZipCode))
                tableObjP2.DestinationPostalCode = objTransactionEntities.ZipCode;
            else
                tableObjP2.DestinationPostalCode = objTransactionEntities.MerchantZip;

            tableObjP2.DestinationPostalCode = tableObjP2.DestinationPostalCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));
            tableObjP2.DestinationPostalCode = "09" + tableObjP2.DestinationPostalCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + ParadigmStaticValue.pipe + "1C";

            // Ship-from always comes from MerchantZip, so a null merchant zip fails here even when
            // ZipCode is set.
            tableObjP2.ShipFromPostalZipCode = objTransactionEntities.MerchantZip;
            tableObjP2.ShipFromPostalZipCode = tableObjP2.ShipFromPostalZipCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));

            // Field 10 gets the trailing separator only when field 11 follows it. Without a
            // destination country it is the last field and ends bare.
            if (!string.IsNullOrEmpty(objTransactionEntities.DestinationCountryCode))
                tableObjP2.ShipFromPostalZipCode = "10" + tableObjP2.ShipFromPostalZipCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + ParadigmStaticValue.pipe + "1C";
            else
                tableObjP2.ShipFromPostalZipCode = "10" + tableObjP2.ShipFromPostalZipCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);

            if (!string.IsNullOrEmpty(objTransactionEntities.DestinationCountryCode))
            {
                // Field 11 is always the last field written for Visa, so it carries no separator.
                tableObjP2.DestinationCountryCode = "11" + objTransactionEntities.DestinationCountryCode;
            }

            string strP2 = SetTableProperties(tableObjP2);

            return strP2;
        }

        /// <summary>
        /// Builds the P2 table for MC. It uses the same tag scheme as Visa, but has no order date
        /// or discount field, uses different tax indicator values and adds merchant tax id as field
        /// 12.
        /// </summary>
        private string GetTableP2ForMC(Iso8583TransactionEntities objTransactionEntities)
        {
            TableP2 tableObjP2 = new TableP2();

            if (objTransactionEntities.TaxAmount != Convert.ToDouble(0))
            {
                tableObjP2.TaxAmount = Convert.ToDecimal(objTransactionEntities.TaxAmount).ToString("0.00");
                tableObjP2.TaxAmount = FormatAmount(CurrencyCode.US, Convert.ToDouble(tableObjP2.TaxAmount));
                // The first three characters of the FormatAmount output are dropped here, unlike
                // the Visa and Elvibex tables, which send the full formatted amount.
                tableObjP2.TaxAmount = "02" + tableObjP2.TaxAmount.Substring(3) + ParadigmStaticValue.pipe + "1C";
                tableObjP2.TaxIndicator = "03Y" + ParadigmStaticValue.pipe + "1C";
            }
            else if (!objTransactionEntities.IsTaxesEnables)
            {
                tableObjP2.TaxAmount = FormatAmount(CurrencyCode.US, Convert.ToDouble("0.00"));
                tableObjP2.TaxAmount = "02" + tableObjP2.TaxAmount.Substring(3) + ParadigmStaticValue.pipe + "1C";
                tableObjP2.TaxIndicator = "03N" + ParadigmStaticValue.pipe + "1C";
            }
            else
                tableObjP2.TaxIndicator = "03" + ParadigmStaticValue.pipe + "20" + ParadigmStaticValue.pipe + "1C";

            if (!string.IsNullOrEmpty(objTransactionEntities.PurchaseIdentifier))
            {
                tableObjP2.PurchaseIdentifier = objTransactionEntities.PurchaseIdentifier;
                tableObjP2.PurchaseIdentifier = tableObjP2.PurchaseIdentifier.PadRight(25, Convert.ToChar(ParadigmStaticValue.Hash));
                tableObjP2.PurchaseIdentifier = "04" + tableObjP2.PurchaseIdentifier.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + ParadigmStaticValue.pipe + "1C";
            }

            if (!string.IsNullOrEmpty(objTransactionEntities.CustomerReferenceIdentifier))
            {
                tableObjP2.CustomerReferenceIdentifier = "05" + objTransactionEntities.CustomerReferenceIdentifier + ParadigmStaticValue.pipe + "1C";
            }

            if (objTransactionEntities.FreightAmount != Convert.ToDouble(0))
            {
                tableObjP2.FreightAmount = Convert.ToDecimal(objTransactionEntities.FreightAmount).ToString("0.00");
                tableObjP2.FreightAmount = "07" + FormatAmount(CurrencyCode.US, Convert.ToDouble(tableObjP2.FreightAmount)) + ParadigmStaticValue.pipe + "1C";
            }

            if (objTransactionEntities.DutyAmount != Convert.ToDouble(0))
            {
                tableObjP2.DutyAmount = Convert.ToDecimal(objTransactionEntities.DutyAmount).ToString("0.00");
                tableObjP2.DutyAmount = "08" + FormatAmount(CurrencyCode.US, Convert.ToDouble(tableObjP2.DutyAmount)) + ParadigmStaticValue.pipe + "1C";
            }

            if (!string.IsNullOrEmpty(objTransactionEntities.ZipCode))
                tableObjP2.DestinationPostalCode = objTransactionEntities.ZipCode;
            else
                tableObjP2.DestinationPostalCode = objTransactionEntities.MerchantZip;

            tableObjP2.DestinationPostalCode = tableObjP2.DestinationPostalCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));
            tableObjP2.DestinationPostalCode = "09" + tableObjP2.DestinationPostalCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + ParadigmStaticValue.pipe + "1C";

            tableObjP2.ShipFromPostalZipCode = objTransactionEntities.MerchantZip;
            tableObjP2.ShipFromPostalZipCode = tableObjP2.ShipFromPostalZipCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));
            // Unlike Visa, field 10 always ends with the separator here.
            tableObjP2.ShipFromPostalZipCode = "10" + tableObjP2.ShipFromPostalZipCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + ParadigmStaticValue.pipe + "1C";

            if (!string.IsNullOrEmpty(objTransactionEntities.DestinationCountryCode))
            {
                // Field 11 keeps its separator because field 12 may follow. When there is no
                // merchant tax id, the table ends on this separator, or on field 10's.
                tableObjP2.DestinationCountryCode = "11" + objTransactionEntities.DestinationCountryCode + ParadigmStaticValue.pipe + "1C";
            }

            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantTaxId))
            {
                tableObjP2.MerchantTaxID = objTransactionEntities.MerchantTaxId;
                tableObjP2.MerchantTaxID = tableObjP2.MerchantTaxID.PadRight(15, Convert.ToChar(ParadigmStaticValue.Hash));
                // Field 12 is padded to 15 and is the last field, so it has no separator.
                tableObjP2.MerchantTaxID = "12" + tableObjP2.MerchantTaxID.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
            }

            string strP2 = SetTableProperties(tableObjP2);

            return strP2;
        }

        /// <summary>
        /// Builds the P2 table for Elvibex with only tax amount, purchase identifier, customer
        /// reference and destination postal code. Tax is always sent, as zero when unset, and no
        /// tax indicator is written.
        /// </summary>
        private string GetTableP2ForELVIBEX(Iso8583TransactionEntities objTransactionEntities)
        {
            TableP2 tableObjP2 = new TableP2();

            if (objTransactionEntities.TaxAmount != Convert.ToDouble(0))
            {
                tableObjP2.TaxAmount = Convert.ToDecimal(objTransactionEntities.TaxAmount).ToString("0.00");
                tableObjP2.TaxAmount = "02" + FormatAmount(CurrencyCode.US, Convert.ToDouble(tableObjP2.TaxAmount)) + ParadigmStaticValue.pipe + "1C";
            }
            else
            {
                tableObjP2.TaxAmount = "0.00";
                tableObjP2.TaxAmount = "02" + FormatAmount(CurrencyCode.US, Convert.ToDouble(tableObjP2.TaxAmount)) + ParadigmStaticValue.pipe + "1C";
            }

            if (!string.IsNullOrEmpty(objTransactionEntities.PurchaseIdentifier))
            {
                tableObjP2.PurchaseIdentifier = objTransactionEntities.PurchaseIdentifier;
                tableObjP2.PurchaseIdentifier = tableObjP2.PurchaseIdentifier.PadRight(25, Convert.ToChar(ParadigmStaticValue.Hash));
                tableObjP2.PurchaseIdentifier = "04" + tableObjP2.PurchaseIdentifier.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + ParadigmStaticValue.pipe + "1C";
            }

            if (!string.IsNullOrEmpty(objTransactionEntities.CustomerReferenceIdentifier))
            {
                tableObjP2.CustomerReferenceIdentifier = "05" + objTransactionEntities.CustomerReferenceIdentifier + ParadigmStaticValue.pipe + "1C";
            }

            if (!string.IsNullOrEmpty(objTransactionEntities.ZipCode))
                tableObjP2.DestinationPostalCode = objTransactionEntities.ZipCode;
            else
                tableObjP2.DestinationPostalCode = objTransactionEntities.MerchantZip;

            tableObjP2.DestinationPostalCode = tableObjP2.DestinationPostalCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));
            // The postal code is the final Elvibex field, so no separator follows it.
            tableObjP2.DestinationPostalCode = "09" + tableObjP2.DestinationPostalCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);

            string strP2 = SetTableProperties(tableObjP2);

            return strP2;
        }
        #endregion Private Method

        /// <summary>
        /// Joins the string form of every public property of the table object whose value is not
        /// empty. The fields appear in the order reflection returns them, and the length header
        /// from SetAdditionalTableLength goes in front. The start and end calls trace each use.
        /// </summary>
        public string SetTableProperties(object tableToFill)
        {
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder csvDataName = new StringBuilder();
            csvDataName.Append("tableToFill : "); csvDataName.Append(tableToFill); csvDataName.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, csvDataName.ToString());


            Type Myobj = tableToFill.GetType();
            // GetProperties does not promise any particular order, so the field order on the wire
            // rests on the order it returns.
            System.Reflection.PropertyInfo[] mp = Myobj.GetProperties();
            String csvdObjData = "";
            foreach (System.Reflection.PropertyInfo item in mp)
            {
                string tableName = Convert.ToString(item.GetValue(tableToFill));
                // Null and empty properties add nothing, which is how optional fields are left out
                // of a table.
                if (!string.IsNullOrEmpty(tableName))
                    csvdObjData += tableName;
            }
            csvdObjData = SetAdditionalTableLength(csvdObjData) + csvdObjData;

            GenericHandler.CreateFunctionEndTrace(methodName);
            return csvdObjData;
        }

        /// <summary>
        /// Returns a length header for data. The header is the count of non-pipe characters minus
        /// the count of pipes, padded to four digits, split into two pipe-led pairs and led by
        /// another pipe. For "|31|34|41" that is 6 minus 3, which gives 3, then "0003", and the
        /// result is "|00|03". The count is written in decimal digits, and PadLeft does not cut
        /// counts above 9999.
        /// </summary>
        public string SetAdditionalTableLength(string data)
        {
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder csvDataName = new StringBuilder();
            csvDataName.Append("data : "); csvDataName.Append(data); csvDataName.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, csvDataName.ToString());


            string tableNameLength = string.Empty;
            int dataLength = 0;
            // For text fully split into two-character chunks, each chunk adds one pipe and two
            // characters. Subtracting the pipe count therefore gives the number of chunks, which
            // is the byte count.
            int table36PipeCount = data.Count(p => p.Equals(ParadigmStaticValue.pipe));
            dataLength = data.Replace(Convert.ToString(ParadigmStaticValue.pipe), "").Length;
            tableNameLength = Convert.ToString(ParadigmStaticValue.pipe) + Convert.ToString((dataLength - table36PipeCount)).PadLeft(4, ParadigmStaticValue.Zero).Insert(2, Convert.ToString(ParadigmStaticValue.pipe));

            GenericHandler.CreateFunctionEndTrace(methodName);
            return tableNameLength;
        }

        /// <summary>
        /// Puts a pipe before each piece that GetChunks makes from the text in pieces of two, and
        /// joins them. So "313435" becomes "|31|34|35". Text of two characters or fewer just gets
        /// one leading pipe, so "AB" becomes "|AB" and empty text becomes "|". A null input throws
        /// on Length.
        /// </summary>
        public string ApplyDatawireFormat(string dataToFormat)
        {
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder csvDataName = new StringBuilder();
            csvDataName.Append("dataToFormat : "); csvDataName.Append(dataToFormat); csvDataName.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, csvDataName.ToString());


            string dataAfterFormat = string.Empty;
            if (dataToFormat.Length > 2)
            {
                IEnumerable<string> chunks = GetChunks(dataToFormat, 2);
                dataAfterFormat = Convert.ToString(ParadigmStaticValue.pipe) + string.Join(Convert.ToString(ParadigmStaticValue.pipe), chunks);
            }
            else
                dataAfterFormat = Convert.ToString(ParadigmStaticValue.pipe) + dataToFormat;

            GenericHandler.CreateFunctionEndTrace(methodName);
            return dataAfterFormat;
        }


        /// <summary>
        /// Builds the standard response string for a transaction that cannot be found. Tag 0 is
        /// "05" and tag 1 is the TransactionNotFound text. Tags 2 to 20 are present but empty, and
        /// every pair is separated by splitand, with none after the last one.
        /// </summary>
        private string ErrorFormatResponse()
        {
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder csvDataName = new StringBuilder();
            csvDataName.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(methodName, csvDataName.ToString());


            StringBuilder reponseData = new StringBuilder();

            try
            {
                reponseData.Append(ParadigmStaticValue.ResponseTag0);
                reponseData.Append("05");
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag1);
                reponseData.Append(ParadigmStaticValue.TransactionNotFound);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag2);
                reponseData.Append(string.Empty);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag3);
                reponseData.Append(string.Empty);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag4);
                reponseData.Append(string.Empty);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag5);
                reponseData.Append(string.Empty);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag6);
                reponseData.Append(string.Empty);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag7);
                reponseData.Append(string.Empty);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag8);
                reponseData.Append(string.Empty);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag9);
                reponseData.Append(string.Empty);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag10);
                reponseData.Append(string.Empty);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag11);
                reponseData.Append(string.Empty);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag12);
                reponseData.Append(string.Empty);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag13);
                reponseData.Append(string.Empty);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag14);
                reponseData.Append(string.Empty);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag15);
                reponseData.Append(string.Empty);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag16);
                reponseData.Append(string.Empty);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag17);
                reponseData.Append(string.Empty);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag18);
                reponseData.Append(string.Empty);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag19);
                reponseData.Append(string.Empty);
                reponseData.Append(ParadigmStaticValue.splitand);

                reponseData.Append(ParadigmStaticValue.ResponseTag20);
                reponseData.Append(string.Empty);

                // The end trace is written only on the success path. If an append throws, the
                // error is logged and the text built so far is returned.
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception exception)
            {
                ErrorLogging.LogError(exception);
            }

            return reponseData.ToString();
        }

        /// <summary>
        /// Reads the partial-authorization flag of the user with this id from the database. Any
        /// failure gives false, including no matching user, where details is null and reading its
        /// flag throws.
        /// </summary>
        private bool IsPartialAuth(int userid)
        {
            User details;
            bool isPartialAuth;
            try
            {
                using (ECommerceEntities objECommerceEntities = new ECommerceEntities())
                {
                    details = objECommerceEntities.User.Where(x => x.UserId == userid).FirstOrDefault();
                    isPartialAuth = details.IsPartialAuth;
                }
            }
            catch (Exception ex)
            {
                isPartialAuth = false;
            }
            return isPartialAuth;
        }

        /// <summary>
        /// Appends each character's code in uppercase hex with no padding. So 'A' gives "41" and a
        /// tab gives "9", and the output length is not always twice the input.
        /// </summary>
        public string ConvertToHex_Test(string data)
        {
            StringBuilder hex = new StringBuilder();
            char[] values = data.ToCharArray();
            try
            {
                foreach (char letter in values)
                {
                    int value = Convert.ToInt32(letter);
                    string hexoutput = String.Format("{0:X}", value);
                    hex.Append(Convert.ToString(hexoutput));
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return hex.ToString();
        }
        /// <summary>
        /// Decodes Base64 to bytes, reads them as UTF-8 text and then turns that text into hex
        /// through StringToBinary and HexConverted. The result is byte-aligned only while every
        /// decoded character has a code below 256, because larger codes give more than eight bits.
        /// </summary>
        public string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            var UTF = System.Text.Encoding.UTF8.GetString(base64EncodedBytes, 0, base64EncodedBytes.Length);
            string binaryKey = StringToBinary(UTF);
            string Hexvalue = HexConverted(binaryKey);
            return Hexvalue;

        }
        /// <summary>
        /// Turns a string of binary digits into uppercase hex, two digits per eight bits. It first
        /// left-pads with zeros to a multiple of eight, so "101" becomes "00000101" and then "05".
        /// Null or empty input is returned as is. A non-binary digit makes Convert.ToByte throw,
        /// and the empty catch then returns the hex built up to that point.
        /// </summary>
        public string HexConverted(string binary)
        {
            if (string.IsNullOrEmpty(binary))
                return binary;

            var result = new StringBuilder(binary.Length / 8 + 1);

            try
            {
                int mod4Len = binary.Length % 8;
                if (mod4Len != 0)
                {
                    // pad to length multiple of 8
                    binary = binary.PadLeft(((binary.Length / 8) + 1) * 8, '0');
                }

                for (int i = 0; i < binary.Length; i += 8)
                {
                    string eightBits = binary.Substring(i, 8);
                    result.AppendFormat("{0:X2}", Convert.ToByte(eightBits, 2));
                }
            }
            catch
            {
            }

            return result.ToString();
        }
        /// <summary>
        /// Writes each character's code as binary, padded to at least eight digits. For example,
        /// 'A', code 65, gives "01000001".
        /// </summary>
        public string StringToBinary(string data)
        {
            StringBuilder sb = new StringBuilder();

            foreach (char c in data.ToCharArray())
            {
                sb.Append(Convert.ToString((int)c, 2).PadLeft(8, '0'));
            }
            return sb.ToString();
        }

        #region Triple_Des_Encryption

        /// <summary>
        /// Decodes Base64 and returns the bytes as uppercase hex with no separators. BitConverter
        /// writes "0A-FF", and removing the dashes gives "0AFF". Invalid Base64 throws
        /// FormatException, which is thrown again to the caller.
        /// </summary>
        public static string Base64To40ByteHex(string Base64string)
        {
            string HexOutput = string.Empty;
            try
            {
                byte[] base64EncodedBytes = System.Convert.FromBase64String(Base64string);
                string hex = BitConverter.ToString(base64EncodedBytes);
                hex = hex.Replace("-", "");
                HexOutput = hex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return HexOutput;
        }

        /// <summary>
        /// Formats an amount as cents, left-padded with zeros to eight digits. It splits the
        /// number's text on the current culture's decimal separator and rounds to two places only
        /// when a fractional part exists. For example, 12.5 gives "12.50", then "1250", then
        /// "00001250", and 1234.567 rounds to 1234.57, giving "00123457". Values of more than eight
        /// digits are not cut.
        /// </summary>
        public static string FormatAmountEightBytes(double value)
        {
            char[] splitchar = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray();
            string[] decimalsplit = value.ToString().Split(splitchar);
            string DecSplit = string.Empty;

            switch (decimalsplit.Length)
            {
                case 1:
                    // Do nothing
                    break;
                case 2:
                    // add rounding
                    value = Math.Round(value, 2);
                    break;
                default:
                    // Should never get here
                    throw new InvalidOperationException("Something bad happened!");
            }
            // Only "." is removed, so the output is pure digits when the current culture formats
            // with a dot.
            DecSplit = string.Format("{0:0.00}", value).Replace(".", "");

            return DecSplit.PadLeft(8, ParadigmStaticValue.Zero);
        }
        /// <summary>
        /// Parses hex text, with or without dashes, into bytes two digits at a time, so "0A-FF"
        /// becomes {0x0A, 0xFF}. The array length is the digit count divided by two, so an odd
        /// trailing digit is ignored, and a non-hex pair throws FormatException.
        /// </summary>
        public static byte[] FromHexByte(string hex)
        {
            hex = hex.Replace("-", "");
            byte[] raw = new byte[hex.Length / 2];

            for (int i = 0; i < raw.Length; i++)
            {
                raw[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return raw;
        }
        #endregion Triple_Des_Encryption
    }
}
