/*
 * Builds the tagged, padded additional-data tables for a transaction message: a Table 36 with
 * customer number, e-commerce URL and order number, and P2 tables whose fields differ for VISA, MC
 * and ELVIBEX. Each builder fills the string properties of a table entity and passes it to
 * SetTableProperties. SetTableProperties joins every non-empty property through reflection and
 * puts a length prefix in front. In the P2 tables, each field is a two-digit tag, then the value,
 * then a "|1C" separator when another field follows. The code also looks up a user's
 * partial-authorization flag and formats amounts as eight-digit strings.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using log4net;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using EMVRetail.Entities;

#endregion

namespace ParadigmGateway.Business
{
    public partial class SendTransaction
    {

        #region Methods
        /// <summary>
        /// Each of the three fields is set only when its source has a value. Absent fields stay
        /// null, and SetTableProperties then leaves them out of the output.
        /// </summary>
        private string GetTable36ForAll(Iso8583TransactionEntities objTransactionEntities,int MerchantTypeId)
        {
            Table36 table36Entity = new Table36();
            if (!string.IsNullOrEmpty(objTransactionEntities.CustomerNumber))
            {
                // The customer number is left-padded with the Zero character to 10 characters, so
                // "4521" gains six leading Zero characters; longer values are not cut. The padded
                // value is hex-converted and passed through ApplyDatawireFormat.
                table36Entity.CustomerNumber = objTransactionEntities.CustomerNumber.PadLeft(10, ParadigmStaticValue.Zero);
                table36Entity.CustomerNumber = ApplyDatawireFormat(GenericHandler.ConvertToHex(table36Entity.CustomerNumber));
            }
            // The URL is skipped for the direct-marketing merchant type even when one is supplied.
            if (!string.IsNullOrEmpty(objTransactionEntities.EcomURL) && !MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
            {
                // The URL is padded to 32 with the Hash character, and then every Hash becomes
                // PI20. A Hash already in the URL is replaced as well, and a URL longer than 32
                // passes through at full length.
                table36Entity.EcomURL = objTransactionEntities.EcomURL.PadRight(32, Convert.ToChar(ParadigmStaticValue.Hash));
                table36Entity.EcomURL = table36Entity.EcomURL.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
            }
            if (!string.IsNullOrEmpty(objTransactionEntities.OrderNumber))
            {
                // The order number follows the same pad-then-replace pattern as the URL, with a
                // width of 15.
                table36Entity.OrderNumber = objTransactionEntities.OrderNumber.PadRight(15, Convert.ToChar(ParadigmStaticValue.Hash));
                table36Entity.OrderNumber = table36Entity.OrderNumber.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
            }
            string transTable36 = SetTableProperties(table36Entity);
            return transTable36;
        }

        /// <summary>
        /// Property values are joined in the order GetProperties returns them, so the field order
        /// comes from the table type's property order, not from the order in which callers assign
        /// values. Null values give an empty string through Convert.ToString and are dropped, as
        /// are empty strings.
        /// </summary>
        public string SetTableProperties(object tableToFill)
        {
            StringBuilder strNewMessage = new StringBuilder();
            strNewMessage.Append("tableToFill : ");
            strNewMessage.Append(tableToFill);
            strNewMessage.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SetTableProperties", strNewMessage.ToString());
            Type fillObj = tableToFill.GetType();
            System.Reflection.PropertyInfo[] props = fillObj.GetProperties();
            string strBuildTable = String.Empty;
            foreach (var prop in props)
            {
                string strData = Convert.ToString(prop.GetValue(tableToFill));
                if (!string.IsNullOrEmpty(strData))
                    strBuildTable += strData;
            }
            // The length prefix is computed after joining, so it counts only the fields that were
            // present.
            strBuildTable = SetAdditionalTableLength(strBuildTable) + strBuildTable;
            GenericHandler.CreateFunctionEndTrace("SetTableProperties");
            return strBuildTable;
        }
        private string GetTableP2ForVISA(Iso8583TransactionEntities objTransactionEntities)
        {
            TableP2 tableP2 = new TableP2();

            //order date
            tableP2.OrderDate = "01" + DateTime.Now.ToString("yyMMdd") + "|1C";

            // There are three tax cases. A nonzero amount sends tag 02 with indicator 031. Zero
            // with taxes disabled sends a zero amount with indicator 032. Zero with taxes enabled
            // sends only indicator 030.
            if (objTransactionEntities.TaxAmount != Convert.ToDouble(0))
            {
                // The round trip through decimal "0.00" rounds to cents before FormatAmount, so
                // 12.345 becomes "12.35". Both conversions use the current culture, so parsing the
                // string back matches the way it was formatted.
                tableP2.TaxAmount = Convert.ToDecimal(objTransactionEntities.TaxAmount).ToString("0.00");
                tableP2.TaxAmount = "02" + FormatAmount(PelbeTo.Entities.CurrencyCode.US, Convert.ToDouble(tableP2.TaxAmount)) + "|1C";
                tableP2.TaxIndicator = "031|1C";
            }
            else if (!objTransactionEntities.IsTaxesEnables)
            {
                tableP2.TaxAmount = "02" + FormatAmount(PelbeTo.Entities.CurrencyCode.US, Convert.ToDouble("0.00")) + "|1C";
                tableP2.TaxIndicator = "032|1C";
            }
            else
            {
                tableP2.TaxIndicator = "030|1C";
            }
            if (!string.IsNullOrEmpty(objTransactionEntities.PurchaseIdentifier))
            {
                tableP2.PurchaseIdentifier = objTransactionEntities.PurchaseIdentifier;
                // PadRight never truncates, so an identifier longer than 25 characters is sent
                // whole.
                tableP2.PurchaseIdentifier = tableP2.PurchaseIdentifier.PadRight(25, Convert.ToChar(ParadigmStaticValue.Hash));
                tableP2.PurchaseIdentifier = "04" + tableP2.PurchaseIdentifier.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";
            }
            if (!string.IsNullOrEmpty(objTransactionEntities.CustomerReferenceIdentifier))
            {
                // The customer reference is sent as given, with no padding.
                tableP2.CustomerReferenceIdentifier = "05" + objTransactionEntities.CustomerReferenceIdentifier + "|1C";
            }
            // Discount, freight and duty (tags 06, 07 and 08) are each sent only when nonzero.
            if (objTransactionEntities.DiscountAmount != Convert.ToDouble(0))
            {
                tableP2.DiscountAmount = Convert.ToDecimal(objTransactionEntities.DiscountAmount).ToString("0.00");
                tableP2.DiscountAmount = "06" + FormatAmount(PelbeTo.Entities.CurrencyCode.US, Convert.ToDouble(tableP2.DiscountAmount)) + "|1C";
            }
            if (objTransactionEntities.FreightAmount != Convert.ToDouble(0))
            {
                tableP2.FreightAmount = Convert.ToDecimal(objTransactionEntities.FreightAmount).ToString("0.00");
                tableP2.FreightAmount = "07" + FormatAmount(PelbeTo.Entities.CurrencyCode.US, Convert.ToDouble(tableP2.FreightAmount)) + "|1C";
            }
            if (objTransactionEntities.DutyAmount != Convert.ToDouble(0))
            {
                tableP2.DutyAmount = Convert.ToDecimal(objTransactionEntities.DutyAmount).ToString("0.00");
                tableP2.DutyAmount = "08" + FormatAmount(PelbeTo.Entities.CurrencyCode.US, Convert.ToDouble(tableP2.DutyAmount)) + "|1C";
            }
            // for cases when destination postal code set to blank
            if (!string.IsNullOrEmpty(objTransactionEntities.ZipCode))
                tableP2.DestinationPostalCode = objTransactionEntities.ZipCode;
            else
                tableP2.DestinationPostalCode = objTransactionEntities.MerchantZip;

            // The destination code is padded unconditionally, so when ZipCode is empty,
            // MerchantZip must not be null.
            tableP2.DestinationPostalCode = tableP2.DestinationPostalCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));
            tableP2.DestinationPostalCode = "09" + tableP2.DestinationPostalCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";

            // ship from postal code
            tableP2.ShipFromPostalZipCode = objTransactionEntities.MerchantZip;
            // This field ends with a separator only when a country code follows it; otherwise it
            // is the last field and has none.
            tableP2.ShipFromPostalZipCode = tableP2.ShipFromPostalZipCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));
            // for cases when destination country code set to blank
            if (!string.IsNullOrEmpty(objTransactionEntities.DestinationCountryCode))
                tableP2.ShipFromPostalZipCode = "10" + tableP2.ShipFromPostalZipCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";
            else
                tableP2.ShipFromPostalZipCode = "10" + tableP2.ShipFromPostalZipCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
            // international merchants only
            if (!string.IsNullOrEmpty(objTransactionEntities.DestinationCountryCode))
            {
                // The country code is the final field, so no separator follows it.
                tableP2.DestinationCountryCode = "11" + objTransactionEntities.DestinationCountryCode;
            }
            string transTableP2 = SetTableProperties(tableP2);
            return transTableP2;
        }
        /// <summary>
        /// Compared with VISA, there is no order date or discount field, and the tax indicators are
        /// Y or N. The country code always ends with a separator, and the merchant tax ID (tag 12)
        /// is the final field.
        /// </summary>
        private string GetTableP2ForMC(Iso8583TransactionEntities objTransactionEntities)
        {
            TableP2 tableP2 = new TableP2();

            if (objTransactionEntities.TaxAmount != Convert.ToDouble(0))
            {
                tableP2.TaxAmount = Convert.ToDecimal(objTransactionEntities.TaxAmount).ToString("0.00");
                tableP2.TaxAmount = FormatAmount(PelbeTo.Entities.CurrencyCode.US, Convert.ToDouble(tableP2.TaxAmount));
                // Substring(3) drops the first three characters of FormatAmount's output, but only
                // for tax; freight and duty keep the full output.
                tableP2.TaxAmount = "02" + tableP2.TaxAmount.Substring(3) + "|1C";
                tableP2.TaxIndicator = "03Y|1C";
            }
            else if (!objTransactionEntities.IsTaxesEnables)
            {
                tableP2.TaxAmount = FormatAmount(PelbeTo.Entities.CurrencyCode.US, Convert.ToDouble("0.00"));
                tableP2.TaxAmount = "02" + tableP2.TaxAmount.Substring(3) + "|1C";
                tableP2.TaxIndicator = "03N|1C";
            }
            else
            {
                // Zero tax with taxes enabled sends no tax amount field, only this indicator.
                tableP2.TaxIndicator = "03|20|1C";
            }

            if (!string.IsNullOrEmpty(objTransactionEntities.PurchaseIdentifier))
            {
                tableP2.PurchaseIdentifier = objTransactionEntities.PurchaseIdentifier;
                tableP2.PurchaseIdentifier = tableP2.PurchaseIdentifier.PadRight(25, Convert.ToChar(ParadigmStaticValue.Hash));
                tableP2.PurchaseIdentifier = "04" + tableP2.PurchaseIdentifier.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";
            }
            if (!string.IsNullOrEmpty(objTransactionEntities.CustomerReferenceIdentifier))
            {
                tableP2.CustomerReferenceIdentifier = "05" + objTransactionEntities.CustomerReferenceIdentifier + "|1C";
            }
            if (objTransactionEntities.FreightAmount != Convert.ToDouble(0))
            {
                tableP2.FreightAmount = Convert.ToDecimal(objTransactionEntities.FreightAmount).ToString("0.00");
                tableP2.FreightAmount = "07" + FormatAmount(PelbeTo.Entities.CurrencyCode.US, Convert.ToDouble(tableP2.FreightAmount)) + "|1C";
            }
            if (objTransactionEntities.DutyAmount != Convert.ToDouble(0))
            {
                tableP2.DutyAmount = Convert.ToDecimal(objTransactionEntities.DutyAmount).ToString("0.00");
                tableP2.DutyAmount = "08" + FormatAmount(PelbeTo.Entities.CurrencyCode.US, Convert.ToDouble(tableP2.DutyAmount)) + "|1C";
            }
            // for cases when destination postal code set to blank
            if (!string.IsNullOrEmpty(objTransactionEntities.ZipCode))
                tableP2.DestinationPostalCode = objTransactionEntities.ZipCode;
            else
                tableP2.DestinationPostalCode = objTransactionEntities.MerchantZip;

            tableP2.DestinationPostalCode = tableP2.DestinationPostalCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));
            tableP2.DestinationPostalCode = "09" + tableP2.DestinationPostalCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";

            // ship from postal code
            tableP2.ShipFromPostalZipCode = objTransactionEntities.MerchantZip;
            tableP2.ShipFromPostalZipCode = tableP2.ShipFromPostalZipCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));
            // Unlike VISA, the ship-from field always ends with a separator, whether or not a
            // country code follows.
            tableP2.ShipFromPostalZipCode = "10" + tableP2.ShipFromPostalZipCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";
            // international merchants only
            if (!string.IsNullOrEmpty(objTransactionEntities.DestinationCountryCode))
            {
                tableP2.DestinationCountryCode = "11" + objTransactionEntities.DestinationCountryCode + "|1C";
            }
            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantTaxId))
            {
                tableP2.MerchantTaxID = objTransactionEntities.MerchantTaxId;
                tableP2.MerchantTaxID = tableP2.MerchantTaxID.PadRight(15, Convert.ToChar(ParadigmStaticValue.Hash));
                // The tax ID is padded to 15 and is the final field, so it has no separator.
                tableP2.MerchantTaxID = "12" + tableP2.MerchantTaxID.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
            }

            string transTableP2 = SetTableProperties(tableP2);
            return transTableP2;
        }
        /// <summary>
        /// Elvibex always sends a tax amount, zero when none is given, and ends with the destination
        /// postal code.
        /// </summary>
        private string GetTableP2ForELVIBEX(Iso8583TransactionEntities objTransactionEntities)
        {
            // No tax indicator, discount, freight, duty, ship-from or country field is set here;
            // only tags 02, 04, 05 and 09 can appear.
            TableP2 tableP2 = new TableP2();
            if (objTransactionEntities.TaxAmount != Convert.ToDouble(0))
            {
                tableP2.TaxAmount = Convert.ToDecimal(objTransactionEntities.TaxAmount).ToString("0.00");
                tableP2.TaxAmount = "02" + FormatAmount(PelbeTo.Entities.CurrencyCode.US, Convert.ToDouble(tableP2.TaxAmount)) + "|1C";
            }
            else
            {
                // A zero amount goes through the same string-to-double path as a nonzero one, so
                // both reach FormatAmount the same way.
                tableP2.TaxAmount = "0.00";
                tableP2.TaxAmount = "02" + FormatAmount(PelbeTo.Entities.CurrencyCode.US, Convert.ToDouble(tableP2.TaxAmount)) + "|1C";
            }
            if (!string.IsNullOrEmpty(objTransactionEntities.PurchaseIdentifier))
            {
                tableP2.PurchaseIdentifier = objTransactionEntities.PurchaseIdentifier;
                tableP2.PurchaseIdentifier = tableP2.PurchaseIdentifier.PadRight(25, Convert.ToChar(ParadigmStaticValue.Hash));
                tableP2.PurchaseIdentifier = "04" + tableP2.PurchaseIdentifier.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20) + "|1C";
            }
            if (!string.IsNullOrEmpty(objTransactionEntities.CustomerReferenceIdentifier))
            {
                tableP2.CustomerReferenceIdentifier = "05" + objTransactionEntities.CustomerReferenceIdentifier + "|1C";
            }
            // for cases when destination postal code set to blank
            if (!string.IsNullOrEmpty(objTransactionEntities.ZipCode))
                tableP2.DestinationPostalCode = objTransactionEntities.ZipCode;
            else
                tableP2.DestinationPostalCode = objTransactionEntities.MerchantZip;

            tableP2.DestinationPostalCode = tableP2.DestinationPostalCode.PadRight(10, Convert.ToChar(ParadigmStaticValue.Hash));
            // The postal code is the final field, so it has no separator.
            tableP2.DestinationPostalCode = "09" + tableP2.DestinationPostalCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
            
            string transTableP2 = SetTableProperties(tableP2);
            return transTableP2;
        }







        /// <summary>
        /// The flag is read through a fresh data context that is disposed after the query. Any
        /// failure returns false, including the case where no user matches: FirstOrDefault then
        /// gives null, and reading the flag throws.
        /// </summary>
        private bool IsPartialAuth(int userid)
        {
            try
            {
                using (EMVRetailParadigmDataContext ctx = new EMVRetailParadigmDataContext())
                {
                    User user = ctx.User.Where(x=> x.UserId == userid).FirstOrDefault();
                    return user.IsPartialAuth;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Format the amount in 8 bytes
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string FormatAmountEightBytes(double value)
        {
            //ensure only two decimal places in the value
            char[] cArray = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray();
            // The default string form is split on the current culture's decimal separator to count
            // parts. One part means a whole number. Two parts mean there is a fraction, which is
            // rounded to two places with Math.Round's default ties-to-even rule. Any other count
            // throws.
            string[] s = value.ToString().Split(cArray);
            string amountHolder = string.Empty;

            switch (s.Length)
            {
                case 1:
                    //do nothing
                    break;
                case 2:
                    value = Math.Round(value, 2);
                    break;
                default:
                    throw new InvalidOperationException("Something bad happened!");
            }

            // For example, 3.14159 rounds to 3.14, formats as "3.14", becomes "314" and is padded
            // to "00000314". Only "." is removed, "{0:0.00}" follows the current culture, and
            // results longer than 8 characters are not cut.
            amountHolder = string.Format("{0:0.00}", value).Replace(".", "");
            return amountHolder.PadLeft(8, ParadigmStaticValue.Zero);
        }

        #endregion


    }
}
