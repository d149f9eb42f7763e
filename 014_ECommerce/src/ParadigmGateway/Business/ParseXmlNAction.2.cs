/*
 * Turns a delimited gateway request string into a TransactionRequest object, picking the field
 * layout from functionCode: 102 reads up to eighty positional fields of a payment request, and 401
 * reads a function code and a date range. The string is split on ParadigmStaticValue.splitand with
 * a tag pattern taken from resources. Each field's value is the text left after its first four
 * characters, trimmed. For 102, several fields are then adjusted from the database: the user is
 * resolved by name or by merchant and terminal IDs, the US-issuer flag can come from an earlier
 * stored transaction, and the merchant country decides whether US-issuer IDs are filled in. Any
 * exception is logged and the method returns null.
 */
using ECommerce.Entities;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System;
using System.Linq;
using System.Text;

namespace ParadigmGateway.Business
{
    public partial class ParseXmlNAction
    { 
    /// <summary>
    /// Returns the parsed request typed as object, so callers must cast it; for both handled codes
    /// it is a ParadigmGateway.Entities.TransactionRequest. It returns null when Request lacks the
    /// separator, when functionCode is neither 102 nor 401, or when parsing or a lookup throws.
    /// This works because the result variable is set only after a case has finished building its
    /// object.
    /// </summary>
    private static object FillData(string Request, int functionCode)
        {
            // Reflection yields the name of this method, which labels both the start trace and the
            // end trace so the two entries can be matched.
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder startinfo = new StringBuilder();
            startinfo.Append("Request length : ");
            // Only the length of Request is traced, never its content. The null check lets this
            // line run on a null Request and log 0 before the try block is reached.
            startinfo.Append(Request == null ? 0 : Request.Length);
            startinfo.Append(Environment.NewLine);
            startinfo.Append("functionCode : ");
            startinfo.Append(functionCode);
            startinfo.Append(Environment.NewLine);
            // The start trace is written outside the try block, so it is recorded even for calls
            // that fail later on.
            GenericHandler.CreateFunctionStartTrace(methodName, startinfo.ToString());

            // Stays null unless a case runs to its end. It is the value returned after the catch,
            // so an exception thrown while a case is still building leaves the caller with null
            // instead of a half-filled request.
            object transactionRequest = null;
            // Receives the IsUSissureCard value read from a stored transaction. It is only filled
            // for auth-only or refund requests that carry both a MID and a TID.
            string usflagValue = string.Empty;
            try
            {
                // A Request without the separator skips all parsing, writes the end trace and
                // returns null. A null Request throws here, and the catch logs that exception,
                // which also ends in null.
                if (Request.Contains(ParadigmStaticValue.splitand))
                {
                    // The resource holds the tag pattern that the split helper uses. After the
                    // split, every field is read purely by position and guarded by a Length check,
                    // so a shorter array leaves the later fields at their defaults.
                    string requestTags = GenericHandler.GetResourceValue("Regex_RequestResponseTag");

                    string[] values = GenericHandler.SplitTagOnSeperator(Request, ParadigmStaticValue.splitand, requestTags);

                    // Only codes 102 and 401 are handled. Any other code falls to the default
                    // branch, which throws.
                    switch (functionCode)
                    {
                        // Payment request layout. Each field follows one pattern: if the index
                        // exists and is not empty, its text is trimmed, the first four characters
                        // are dropped and the rest is trimmed again. If nothing is left, or the
                        // index is missing, a default is used instead (0, an empty string, "0" or
                        // a fixed flag value). Numbers go through Convert, so malformed numeric
                        // text throws and the whole call returns null.
                        case 102:
                            ParadigmGateway.Entities.TransactionRequest transactionRequest1 = new ParadigmGateway.Entities.TransactionRequest();
                            // Keeps the raw text of the system trace field at index 8 so a later
                            // check can compare it with "000". The integer form of the same field
                            // would turn "000" into 0 and lose that distinction.
                            string SystemTrace = string.Empty;
                            if (values.Length > 0 && !string.IsNullOrEmpty(values[0]))
                            {
                                string typeParameter = Convert.ToString(values[0]).Trim();
                                // Example: a value made of four tag characters followed by " 102"
                                // becomes "102" after Substring(4) and Trim, so FunctionCode is
                                // 102. A value of four characters or fewer gives 0. This embedded
                                // code is stored apart from the functionCode argument that
                                // selected this case.
                                transactionRequest1.FunctionCode = typeParameter.Length > 4 ? Convert.ToInt32(typeParameter.Substring(4).Trim()) : 0;
                            }
                            else transactionRequest1.FunctionCode = 0;
                            // Index 1 identifies the user, either as a numeric ID or as a user
                            // name.
                            if (values.Length > 1 && !string.IsNullOrEmpty(values[1]))
                            {
                                string userIdParameter = Convert.ToString(values[1]).Trim();
                                userIdParameter = userIdParameter.Length > 4 ? userIdParameter.Substring(4).Trim() : string.Empty;
                                // A value made only of digits is taken directly as the user ID.
                                // Any other text is treated as a user name and looked up in the
                                // database.
                                if (userIdParameter.All(char.IsDigit)) transactionRequest1.UserID = Convert.ToInt32(userIdParameter);
                                else
                                {
                                    // A fresh context is opened and disposed just for this lookup.
                                    // Each later database step opens its own context.
                                    using (ECommerceEntities context = new ECommerceEntities())
                                    {
                                        // Both sides are lower-cased, so the name match ignores
                                        // case. Only active users qualify, and the first match
                                        // wins; with no match UserID is 0. This UserID can still
                                        // be replaced later by the MID/TID lookup.
                                        var tempuser = context.User.Where(uid => uid.UserName.ToLower().Equals(userIdParameter.ToLower()) && uid.IsActive).FirstOrDefault();
                                        transactionRequest1.UserID = object.Equals(tempuser, null) ? 0 : tempuser.UserId;
                                    }
                                }
                            }
                            else transactionRequest1.UserID = 0;
                            if (values.Length > 2 && !string.IsNullOrEmpty(values[2]))
                            {
                                string TransactionAmountParameter = Convert.ToString(values[2]).Trim();
                                transactionRequest1.TransactionAmount = TransactionAmountParameter.Length > 4 ? Convert.ToDouble(TransactionAmountParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else transactionRequest1.TransactionAmount = Convert.ToDouble(0);
                            if (values.Length > 3 && !string.IsNullOrEmpty(values[3]))
                            {
                                string CardNumberParameter = Convert.ToString(values[3]).Trim();
                                // The card number, expiry, card type, CVV and track 2 data are
                                // stored as the trimmed text after the tag, with no format check.
                                // A bare tag gives an empty string.
                                transactionRequest1.CardNumber = CardNumberParameter.Length > 4 ? CardNumberParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.CardNumber = string.Empty;
                            if (values.Length > 4 && !string.IsNullOrEmpty(values[4]))
                            {
                                string ExpiryDateParameter = Convert.ToString(values[4]).Trim();
                                transactionRequest1.ExpiryDate = ExpiryDateParameter.Length > 4 ? ExpiryDateParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.ExpiryDate = string.Empty;
                            if (values.Length > 5 && !string.IsNullOrEmpty(values[5]))
                            {
                                string CardTypeParameter = Convert.ToString(values[5]).Trim();
                                // CardType is parsed before the message type at index 9 because
                                // GetMessageType needs it there.
                                transactionRequest1.CardType = CardTypeParameter.Length > 4 ? CardTypeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.CardType = string.Empty;
                            if (values.Length > 6 && !string.IsNullOrEmpty(values[6]))
                            {
                                string CardCVVParameter = Convert.ToString(values[6]).Trim();
                                transactionRequest1.CardCVV = CardCVVParameter.Length > 4 ? CardCVVParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.CardCVV = string.Empty;
                            if (values.Length > 7 && !string.IsNullOrEmpty(values[7]))
                            {
                                string Track2DataParameter = Convert.ToString(values[7]).Trim();
                                transactionRequest1.Track2Data = Track2DataParameter.Length > 4 ? Track2DataParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.Track2Data = string.Empty;
                            if (values.Length > 8 && !string.IsNullOrEmpty(values[8]))
                            {
                                string UserSystemTraceParameter = Convert.ToString(values[8]).Trim();
                                // SystemTrace keeps the text form, for example "000", while the
                                // next line stores the integer value of the same characters in
                                // UserSystemTrace, which is 0 for that text.
                                SystemTrace = Convert.ToString(UserSystemTraceParameter.Substring(4).Trim());
                                transactionRequest1.UserSystemTrace = UserSystemTraceParameter.Length > 4 ? Convert.ToInt32(UserSystemTraceParameter.Substring(4).Trim()) : 0;
                            }
                            else transactionRequest1.UserSystemTrace = 0;

                            // The message type is resolved through GetMessageType from the card
                            // type (index 5, parsed above) together with the message type text
                            // sent at index 9.
                            if (values.Length > 9 && !string.IsNullOrEmpty(values[9]))
                            {
                                string MessageTypeParameter = Convert.ToString(values[9]).Trim();
                                string tempMessageType = MessageTypeParameter.Length > 4 ? MessageTypeParameter.Substring(4).Trim() : string.Empty;
                                // When CashbackAmount is above zero, the literal "11" is passed to
                                // GetMessageType in place of the message type text from the
                                // request.
                                if (!string.IsNullOrEmpty(Convert.ToString(transactionRequest1.CashbackAmount)) && transactionRequest1.CashbackAmount > 0.0)
                                    transactionRequest1.MessageType = GetMessageType(transactionRequest1.CardType, "11");
                                else
                                    transactionRequest1.MessageType = GetMessageType(transactionRequest1.CardType, tempMessageType);

                                
                                // A system trace of exactly "000" turns a credit sale into an
                                // auth-only sale. The match is on the raw text, so "0" or "00" do
                                // not qualify even though they convert to the same integer.
                                if(SystemTrace == "000" && transactionRequest1.MessageType == (int)MessageType.CreditSaleRequest)
                                {
                                    transactionRequest1.MessageType = (int)MessageType.CreditSaleOnlyAuthRequest;
                                }
                                // A refund is marked as an online refund with the string "1". The
                                // no-auth check further down resets this to "0", so that check has
                                // to stay after this one.
                                if (Convert.ToInt32(transactionRequest1.MessageType) == Convert.ToInt32(MessageType.CreditRefundRequest))
                                {
                                    transactionRequest1.IsOnlineRefund = "1"; 
                                }
                            }
                            else transactionRequest1.MessageType = 0;                            
                            // The address fields, the encrypted PIN and the merchant sub-fields
                            // that follow are copies of the text after the tag. The amount fields
                            // among them are parsed as doubles.
                            if (values.Length > 10 && !string.IsNullOrEmpty(values[10]))
                            {
                                string ZipCodeParameter = Convert.ToString(values[10]).Trim();
                                transactionRequest1.ZipCode = ZipCodeParameter.Length > 4 ? ZipCodeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.ZipCode = string.Empty;
                            if (values.Length > 11 && !string.IsNullOrEmpty(values[11]))
                            {
                                string StreetAddressParameter = Convert.ToString(values[11]).Trim();
                                transactionRequest1.StreetAddress = StreetAddressParameter.Length > 4 ? StreetAddressParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.StreetAddress = string.Empty;
                            if (values.Length > 12 && !string.IsNullOrEmpty(values[12]))
                            {
                                string EncryptedPINParameter = Convert.ToString(values[12]).Trim();
                                transactionRequest1.EncryptedPIN = EncryptedPINParameter.Length > 4 ? EncryptedPINParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.EncryptedPIN = string.Empty;
                            if (values.Length > 13 && !string.IsNullOrEmpty(values[13]))
                            {
                                string CashbackAmountParameter = Convert.ToString(values[13]).Trim();
                                // The cashback amount is a double defaulting to 0, for example
                                // "5.00" after the tag gives 5.
                                transactionRequest1.CashbackAmount = CashbackAmountParameter.Length > 4 ? Convert.ToDouble(CashbackAmountParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else transactionRequest1.CashbackAmount = Convert.ToDouble(0);
                            if (values.Length > 14 && !string.IsNullOrEmpty(values[14]))
                            {
                                string SMIDParameter = Convert.ToString(values[14]).Trim();
                                transactionRequest1.SMID = SMIDParameter.Length > 4 ? SMIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.SMID = string.Empty;
                            if (values.Length > 15 && !string.IsNullOrEmpty(values[15]))
                            {
                                string AuthCodeParameter = Convert.ToString(values[15]).Trim();
                                transactionRequest1.AuthCode = AuthCodeParameter.Length > 4 ? AuthCodeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.AuthCode = string.Empty;
                            if (values.Length > 16 && !string.IsNullOrEmpty(values[16]))
                            {
                                string InvoiceNumberParameter = Convert.ToString(values[16]).Trim();
                                // Invoice number, names, e-mail, description and company name are
                                // stored as trimmed text, with an empty string as the default.
                                transactionRequest1.InvoiceNumber = InvoiceNumberParameter.Length > 4 ? InvoiceNumberParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.InvoiceNumber = string.Empty;
                            if (values.Length > 17 && !string.IsNullOrEmpty(values[17]))
                            {
                                string FirstNameParameter = Convert.ToString(values[17]).Trim();
                                transactionRequest1.FirstName = FirstNameParameter.Length > 4 ? FirstNameParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.FirstName = string.Empty;
                            if (values.Length > 18 && !string.IsNullOrEmpty(values[18]))
                            {
                                string LastNameParameter = Convert.ToString(values[18]).Trim();
                                transactionRequest1.LastName = LastNameParameter.Length > 4 ? LastNameParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.LastName = string.Empty;
                            if (values.Length > 19 && !string.IsNullOrEmpty(values[19]))
                            {
                                string EMailIdParameter = Convert.ToString(values[19]).Trim();
                                transactionRequest1.EMailId = EMailIdParameter.Length > 4 ? EMailIdParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.EMailId = string.Empty;
                            if (values.Length > 20 && !string.IsNullOrEmpty(values[20]))
                            {
                                string DescriptionParameter = Convert.ToString(values[20]).Trim();
                                transactionRequest1.Description = DescriptionParameter.Length > 4 ? DescriptionParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.Description = string.Empty;
                            if (values.Length > 21 && !string.IsNullOrEmpty(values[21]))
                            {
                                string CompanyNameParameter = Convert.ToString(values[21]).Trim();
                                transactionRequest1.CompanyName = CompanyNameParameter.Length > 4 ? CompanyNameParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.CompanyName = string.Empty;
                            if (values.Length > 22 && !string.IsNullOrEmpty(values[22]))
                            {
                                string AllowLotoGenerationParameter = Convert.ToString(values[22]).Trim();
                                string AllowLotoGenerationParameter1 = AllowLotoGenerationParameter.Length > 4 ? AllowLotoGenerationParameter.Substring(4).Trim() : string.Empty;
                                // Index 22 is true unless its value is exactly "0". An empty value
                                // after the tag, any other text, or a missing index all give true.
                                if (AllowLotoGenerationParameter1.Equals("0")) transactionRequest1.AllowLotoGeneration = false;
                                else transactionRequest1.AllowLotoGeneration = true;
                            }
                            else transactionRequest1.AllowLotoGeneration = true;
                            if (values.Length > 23 && !string.IsNullOrEmpty(values[23]))
                            {
                                string RecurringTypeParameter = Convert.ToString(values[23]).Trim();
                                // The recurring type and, below, the installment default to the
                                // string "0", not to an empty string, whether the index is missing
                                // or holds only its tag.
                                transactionRequest1.RecurringType = RecurringTypeParameter.Length > 4 ? RecurringTypeParameter.Substring(4).Trim() : "0";
                            }
                            else transactionRequest1.RecurringType = "0";
                            if (values.Length > 24 && !string.IsNullOrEmpty(values[24]))
                            {
                                string InstallmentParameter = Convert.ToString(values[24]).Trim();
                                transactionRequest1.Installment = InstallmentParameter.Length > 4 ? InstallmentParameter.Substring(4).Trim() : "0";
                            }
                            else transactionRequest1.Installment = "0";
                            // This case does not read index 25; the next field comes from index
                            // 26.
                            if (values.Length > 26 && !string.IsNullOrEmpty(values[26]))
                            {
                                string StateTaxParameter = Convert.ToString(values[26]).Trim();
                                // State tax, municipal tax and the amount without tax are parsed
                                // as doubles; a bare tag gives 0.
                                transactionRequest1.StateTax = StateTaxParameter.Length > 4 ? Convert.ToDouble(StateTaxParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else transactionRequest1.StateTax = Convert.ToDouble(0);
                            if (values.Length > 27 && !string.IsNullOrEmpty(values[27]))
                            {
                                string MunicipalTaxParameter = Convert.ToString(values[27]).Trim();
                                transactionRequest1.MunicipalTax = MunicipalTaxParameter.Length > 4 ? Convert.ToDouble(MunicipalTaxParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else transactionRequest1.MunicipalTax = Convert.ToDouble(0);
                            if (values.Length > 28 && !string.IsNullOrEmpty(values[28]))
                            {
                                string TStateTaxParameter = Convert.ToString(values[28]).Trim();
                                // The value at index 28 is stored as TransAmtWithoutTax.
                                transactionRequest1.TransAmtWithoutTax = TStateTaxParameter.Length > 4 ? Convert.ToDouble(TStateTaxParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else transactionRequest1.TransAmtWithoutTax = Convert.ToDouble(0);
                            if (values.Length > 29 && !string.IsNullOrEmpty(values[29]))
                            {
                                string ManualTaxTypeParameter = Convert.ToString(values[29]).Trim();
                                transactionRequest1.ManualTaxType = ManualTaxTypeParameter.Length > 4 ? ManualTaxTypeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.ManualTaxType = string.Empty;
                            if (values.Length > 30 && !string.IsNullOrEmpty(values[30]))
                            {
                                string AllowServiceTaxParameter = Convert.ToString(values[30]).Trim();
                                string AllowServiceTaxParameter1 = AllowServiceTaxParameter.Length > 4 ? AllowServiceTaxParameter.Substring(4).Trim() : string.Empty;
                                // Index 30 gives false for "0" and for any unrecognised text, and
                                // true only for "1". When the index is missing or empty, however,
                                // the default is true.
                                if (AllowServiceTaxParameter1.Equals("0")) transactionRequest1.AllowServiceTax = false;
                                else if (AllowServiceTaxParameter1.Equals("1")) transactionRequest1.AllowServiceTax = true;
                                else transactionRequest1.AllowServiceTax = false;
                            }
                            else transactionRequest1.AllowServiceTax = true;
                            if (values.Length > 31 && !string.IsNullOrEmpty(values[31]))
                            {
                                string ServiceTaxParameter = Convert.ToString(values[31]).Trim();
                                // The service tax is a double defaulting to 0.
                                transactionRequest1.ServiceTax = ServiceTaxParameter.Length > 4 ? Convert.ToDouble(ServiceTaxParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else transactionRequest1.ServiceTax = Convert.ToDouble(0);
                            if (values.Length > 32 && !string.IsNullOrEmpty(values[32]))
                            {
                                string MIDParameter = Convert.ToString(values[32]).Trim();
                                // MID and TID are kept as text. Both must be non-empty for the
                                // user to be re-resolved from them and for the US-issuer mapping
                                // further down.
                                transactionRequest1.MID = MIDParameter.Length > 4 ? MIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.MID = string.Empty;
                            if (values.Length > 33 && !string.IsNullOrEmpty(values[33]))
                            {
                                string TIDParameter = Convert.ToString(values[33]).Trim();
                                transactionRequest1.TID = TIDParameter.Length > 4 ? TIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.TID = string.Empty;
                            if (values.Length > 34 && !string.IsNullOrEmpty(values[34]))
                            {
                                string IsGatwayTaxtApplicableParameter = Convert.ToString(values[34]).Trim();
                                string IsGatwayTaxtApplicableParameter1 = IsGatwayTaxtApplicableParameter.Length > 4 ? IsGatwayTaxtApplicableParameter.Substring(4).Trim() : string.Empty;
                                // Flags like this one are true only for the exact text "1";
                                // "true", "01" or a missing field all give false. Indices 59, 60,
                                // 61 and 78 follow the same rule.
                                transactionRequest1.IsGatwayTaxtApplicable = IsGatwayTaxtApplicableParameter1 == "1" ? true : false;
                            }
                            else transactionRequest1.IsGatwayTaxtApplicable = false;
                            if (values.Length > 35 && !string.IsNullOrEmpty(values[35]))
                            {
                                string DeviceSerialNoParameter = Convert.ToString(values[35]).Trim();
                                // The device serial number is copied as text.
                                transactionRequest1.DeviceSerialNo = DeviceSerialNoParameter.Length > 4 ? DeviceSerialNoParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.DeviceSerialNo = string.Empty;
                            if (values.Length > 36 && !string.IsNullOrEmpty(values[36]))
                            {
                                string ActualCardTypeParameter = Convert.ToString(values[36]).Trim();
                                transactionRequest1.ActualCardType = !string.IsNullOrEmpty(ActualCardTypeParameter) ? Convert.ToString(ActualCardTypeParameter.Substring(4).Trim()) : string.Empty;
                            }
                            else transactionRequest1.ActualCardType = string.Empty;
                            if (values.Length > 37 && !string.IsNullOrEmpty(values[37]))
                            {
                                string ChipInfoParameter = Convert.ToString(values[37]).Trim();
                                transactionRequest1.ChipInfo = !string.IsNullOrEmpty(ChipInfoParameter) ? Convert.ToString(ChipInfoParameter.Substring(4).Trim()) : string.Empty;
                            }
                            else transactionRequest1.ChipInfo = string.Empty;
                            if (values.Length > 38 && !string.IsNullOrEmpty(values[38]))
                            {
                                string ChipTypeParameter = Convert.ToString(values[38]).Trim();
                                // The chip fields from index 38 to 43 (chip type, AID, application
                                // label, IAD, TVR, TSI) are copied as text with an empty default.
                                transactionRequest1.ChipType = ChipTypeParameter.Length > 4 ? ChipTypeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.ChipType = string.Empty;
                            if (values.Length > 39 && !string.IsNullOrEmpty(values[39]))
                            {
                                string AIDParameter = Convert.ToString(values[39]).Trim();
                                transactionRequest1.AID = AIDParameter.Length > 4 ? AIDParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.AID = string.Empty;
                            if (values.Length > 40 && !string.IsNullOrEmpty(values[40]))
                            {
                                string APPLabelParameter = Convert.ToString(values[40]).Trim();
                                transactionRequest1.APPLabel = APPLabelParameter.Length > 4 ? APPLabelParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.APPLabel = string.Empty;
                            if (values.Length > 41 && !string.IsNullOrEmpty(values[41]))
                            {
                                string IADParameter = Convert.ToString(values[41]).Trim();
                                transactionRequest1.IAD = IADParameter.Length > 4 ? IADParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.IAD = string.Empty;
                            if (values.Length > 42 && !string.IsNullOrEmpty(values[42]))
                            {
                                string TVRParameter = Convert.ToString(values[42]).Trim();
                                transactionRequest1.TVR = TVRParameter.Length > 4 ? TVRParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.TVR = string.Empty;
                            if (values.Length > 43 && !string.IsNullOrEmpty(values[43]))
                            {
                                string TSIParameter = Convert.ToString(values[43]).Trim();
                                transactionRequest1.TSI = TSIParameter.Length > 4 ? TSIParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.TSI = string.Empty;
                            if (values.Length > 44 && !string.IsNullOrEmpty(values[44]))
                            {
                                string PinFlagParameter = Convert.ToString(values[44]).Trim();
                                // PinFlag is converted to an integer, so non-numeric text after
                                // the tag makes the whole call return null.
                                transactionRequest1.PinFlag = PinFlagParameter.Length > 4 ? Convert.ToInt32(PinFlagParameter.Substring(4).Trim()) : 0;
                            }
                            else transactionRequest1.PinFlag = 0;
                            if (values.Length > 45 && !string.IsNullOrEmpty(values[45]))
                            {
                                string TransactionCardTypeParameter = Convert.ToString(values[45]).Trim();
                                // The transaction card type and the request type are plain text
                                // fields, separate from CardType at index 5.
                                transactionRequest1.TransactionCardType = TransactionCardTypeParameter.Length > 4 ? TransactionCardTypeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.TransactionCardType = string.Empty;
                            if (values.Length > 46 && !string.IsNullOrEmpty(values[46]))
                            {
                                string RequestTypeParameter = Convert.ToString(values[46]).Trim();
                                transactionRequest1.RequestType = RequestTypeParameter.Length > 4 ? RequestTypeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.RequestType = string.Empty;


                            if (values.Length > 47 && !string.IsNullOrEmpty(values[47]))
                            {
                                string DebitTypeParameter = Convert.ToString(values[47]).Trim();
                                // Indices 47 to 54 hold the debit type and the values named CAVV,
                                // ECI, UCAF, XID, UCAF indicator, 3DS version and 3DS transaction
                                // ID. Each is stored as text with an empty default.
                                transactionRequest1.DebitType = DebitTypeParameter.Length > 4 ? DebitTypeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.DebitType = string.Empty;
                            if (values.Length > 48 && !string.IsNullOrEmpty(values[48]))
                            {
                                string CaVVParameter = Convert.ToString(values[48]).Trim();
                                transactionRequest1.CAVV = CaVVParameter.Length > 4 ? CaVVParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.CAVV = string.Empty;
                            if (values.Length > 49 && !string.IsNullOrEmpty(values[49]))
                            {
                                string EciParameter = Convert.ToString(values[49]).Trim();
                                transactionRequest1.ECI = EciParameter.Length > 4 ? EciParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.ECI = string.Empty;
                            if (values.Length > 50 && !string.IsNullOrEmpty(values[50]))
                            {
                                string UcafParameter = Convert.ToString(values[50]).Trim();
                                transactionRequest1.UCAF = UcafParameter.Length > 4 ? UcafParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.UCAF = string.Empty;
                            if (values.Length > 51 && !string.IsNullOrEmpty(values[51]))
                            {
                                string XidParameter = Convert.ToString(values[51]).Trim();
                                transactionRequest1.XID = XidParameter.Length > 4 ? XidParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.XID = string.Empty;
                            if (values.Length > 52 && !string.IsNullOrEmpty(values[52]))
                            {
                                string UcafIndicatorParameter = Convert.ToString(values[52]).Trim();
                                transactionRequest1.UCAFIndicator = UcafIndicatorParameter.Length > 4 ? UcafIndicatorParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.UCAFIndicator = string.Empty;
                            if (values.Length > 53 && !string.IsNullOrEmpty(values[53]))
                            {
                                string Version3DSParameter = Convert.ToString(values[53]).Trim();
                                transactionRequest1.Version3DS = Version3DSParameter.Length > 4 ? Version3DSParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.Version3DS = string.Empty;
                            if (values.Length > 54 && !string.IsNullOrEmpty(values[54]))
                            {
                                string TransactionID3DSParameter = Convert.ToString(values[54]).Trim();
                                transactionRequest1.TransactionID3DS = TransactionID3DSParameter.Length > 4 ? TransactionID3DSParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.TransactionID3DS = string.Empty;
                            if (values.Length > 55 && !string.IsNullOrEmpty(values[55]))
                            {
                                string IsOnlineVoidReversalParameter = Convert.ToString(values[55]).Trim();
                                // IsOnlineVoidReversal is kept as raw text rather than being
                                // turned into a bool like the other flags.
                                transactionRequest1.IsOnlineVoidReversal = IsOnlineVoidReversalParameter.Length > 4 ? IsOnlineVoidReversalParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.IsOnlineVoidReversal = string.Empty;
                            if (values.Length > 56 && !string.IsNullOrEmpty(values[56]))
                            {
                                string TaxAmountParameter = Convert.ToString(values[56]).Trim();
                                // The tax amount is a double defaulting to 0.
                                transactionRequest1.TaxAmount = TaxAmountParameter.Length > 4 ? Convert.ToDouble(TaxAmountParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else transactionRequest1.TaxAmount = Convert.ToDouble(0);
                            if (values.Length > 57 && !string.IsNullOrEmpty(values[57]))
                            {
                                string LevelFlagParameter = Convert.ToString(values[57]).Trim();
                                // The level flag and the purchase identifier are copied as text.
                                transactionRequest1.LevelFlag = LevelFlagParameter.Length > 4 ? LevelFlagParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.LevelFlag = string.Empty;
                            if (values.Length > 58 && !string.IsNullOrEmpty(values[58]))
                            {
                                string PurchaseIndentifierParameter = Convert.ToString(values[58]).Trim();
                                transactionRequest1.PurchaseIndentifier = PurchaseIndentifierParameter.Length > 4 ? PurchaseIndentifierParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.PurchaseIndentifier = string.Empty;
                            if (values.Length > 59 && !string.IsNullOrEmpty(values[59]))
                            {
                                string IsNoAuthParameter = Convert.ToString(values[59]).Trim();
                                string IsNoAuthParameter1 = IsNoAuthParameter.Length > 4 ? IsNoAuthParameter.Substring(4).Trim() : string.Empty;
                                // Index 59 sets IsNoAuth only for the exact text "1".
                                transactionRequest1.IsNoAuth = IsNoAuthParameter1 == "1" ? true : false;
                            }
                            else transactionRequest1.IsNoAuth = false;
                            // Runs after both the message type and index 59 are known, so a
                            // no-auth request never keeps the online refund marker set during the
                            // message type step.
                            if (transactionRequest1.IsNoAuth)
                            {
                                transactionRequest1.IsOnlineRefund = "0";
                            }
                            if (values.Length > 60 && !string.IsNullOrEmpty(values[60]))
                            {
                                string IsElvibexIdNotApplicableParameter = Convert.ToString(values[60]).Trim();
                                string IsElvibexIdNotApplicableParameter1 = IsElvibexIdNotApplicableParameter.Length > 4 ? IsElvibexIdNotApplicableParameter.Substring(4).Trim() : string.Empty;
                                transactionRequest1.IsElvibexIdNotApplicable = IsElvibexIdNotApplicableParameter1 == "1" ? true : false;
                            }
                            else transactionRequest1.IsElvibexIdNotApplicable = false;
                            if (values.Length > 61 && !string.IsNullOrEmpty(values[61]))
                            {
                                string IsAuthCaptureRequestParameter = Convert.ToString(values[61]).Trim();
                                string IsAuthCaptureRequestParameter1 = IsAuthCaptureRequestParameter.Length > 4 ? IsAuthCaptureRequestParameter.Substring(4).Trim() : string.Empty;
                                // Index 61 decides whether the tip and completion fields are read
                                // at all.
                                transactionRequest1.IsAuthCaptureRequest = IsAuthCaptureRequestParameter1 == "1" ? true : false;
                            }
                            else
                            {
                                transactionRequest1.IsAuthCaptureRequest = false;
                            }
                            // Indices 62 to 64 are read only for auth-capture requests. Otherwise
                            // RestSaleCompletion, TipAmount and ServerId are not assigned here,
                            // not even to their defaults.
                            if (transactionRequest1.IsAuthCaptureRequest)
                            {
                                if (values.Length > 62 && !string.IsNullOrEmpty(values[62]))
                                {
                                    string RestSaleCompletionParameter = Convert.ToString(values[62]).Trim();
                                    // RestSaleCompletion is an integer, 0 when only the tag is
                                    // sent.
                                    transactionRequest1.RestSaleCompletion = RestSaleCompletionParameter.Length > 4 ? Convert.ToInt32(RestSaleCompletionParameter.Substring(4).Trim()) : 0;
                                }
                                else transactionRequest1.RestSaleCompletion = 0;
                                if (values.Length > 63 && !string.IsNullOrEmpty(values[63]))
                                {
                                    // A tip sent as "S63=NA" is rewritten to the bare tag "S63=",
                                    // whose length of 4 fails the length test on the next line, so
                                    // the tip becomes 0 and "NA" is never converted. For example,
                                    // "S63=2.00" gives 2.
                                    string TipAmountParameter = Convert.ToString(values[63]).Trim() == "S63=NA" ? "S63=" : Convert.ToString(values[63]).Trim();
                                    transactionRequest1.TipAmount = TipAmountParameter.Length > 4 ? Convert.ToDouble(TipAmountParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                                }
                                else transactionRequest1.TipAmount = Convert.ToDouble(0);
                                if (values.Length > 64 && !string.IsNullOrEmpty(values[64]))
                                {
                                    string ServerIdParameter = Convert.ToString(values[64]).Trim();
                                    transactionRequest1.ServerId = ServerIdParameter.Length > 4 ? ServerIdParameter.Substring(4).Trim() : string.Empty;
                                }
                                else transactionRequest1.ServerId = string.Empty;
                            }
                            if (values.Length > 65 && !string.IsNullOrEmpty(values[65]))
                            {
                                string WalletIndicatorParameter = Convert.ToString(values[65]).Trim();
                                string WalletIndicatorParameter1 = WalletIndicatorParameter.Length > 4 ? WalletIndicatorParameter.Substring(4).Trim() : string.Empty;
                                // The wallet indicator, surcharge prefix, customer reference and
                                // destination country are passed through as text. The surcharge,
                                // discount, freight and duty amounts are doubles defaulting to 0.
                                transactionRequest1.WalletIndicator = WalletIndicatorParameter1;
                            }
                            else
                            {
                                transactionRequest1.WalletIndicator = string.Empty;
                            }
                            if (values.Length > 66 && !string.IsNullOrEmpty(values[66]))
                            {
                                string SurchargePrefixParameter = Convert.ToString(values[66]).Trim();
                                string SurchargePrefixParameter1 = SurchargePrefixParameter.Length > 4 ? SurchargePrefixParameter.Substring(4).Trim() : string.Empty;
                                transactionRequest1.SurchargePrefix = SurchargePrefixParameter1;
                            }
                            else
                            {
                                transactionRequest1.SurchargePrefix = string.Empty;
                            }
                            if (values.Length > 67 && !string.IsNullOrEmpty(values[67]))
                            {
                                string SurchargeParameter = Convert.ToString(values[67]).Trim();
                                transactionRequest1.Surcharge = SurchargeParameter.Length > 4 ? Convert.ToDouble(SurchargeParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                transactionRequest1.Surcharge = Convert.ToDouble(0);
                            }

                            if (values.Length > 68 && !string.IsNullOrEmpty(values[68]))
                            {
                                string CustomerReferenceIdentifierParameter = Convert.ToString(values[68]).Trim();
                                string CustomerReferenceIdentifierParameter1 = CustomerReferenceIdentifierParameter.Length > 4 ? CustomerReferenceIdentifierParameter.Substring(4).Trim() : string.Empty;
                                transactionRequest1.CustomerReferenceIdentifier = CustomerReferenceIdentifierParameter1;
                            }
                            else
                            {
                                transactionRequest1.CustomerReferenceIdentifier = string.Empty;
                            }
                            if (values.Length > 69 && !string.IsNullOrEmpty(values[69]))
                            {
                                string DiscountAmountParameter = Convert.ToString(values[69]).Trim();
                                transactionRequest1.DiscountAmount = DiscountAmountParameter.Length > 4 ? Convert.ToDouble(DiscountAmountParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                transactionRequest1.DiscountAmount = Convert.ToDouble(0);
                            }
                            if (values.Length > 70 && !string.IsNullOrEmpty(values[70]))
                            {
                                string FreightAmountParameter = Convert.ToString(values[70]).Trim();
                                transactionRequest1.FreightAmount = FreightAmountParameter.Length > 4 ? Convert.ToDouble(FreightAmountParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                transactionRequest1.FreightAmount = Convert.ToDouble(0);
                            }
                            if (values.Length > 71 && !string.IsNullOrEmpty(values[71]))
                            {
                                string DutyAmountParameter = Convert.ToString(values[71]).Trim();
                                transactionRequest1.DutyAmount = DutyAmountParameter.Length > 4 ? Convert.ToDouble(DutyAmountParameter.Substring(4).Trim()) : Convert.ToDouble(0);
                            }
                            else
                            {
                                transactionRequest1.DutyAmount = Convert.ToDouble(0);
                            }
                            if (values.Length > 72 && !string.IsNullOrEmpty(values[72]))
                            {
                                string DestinationCountryCodeParameter = Convert.ToString(values[72]).Trim();
                                string DestinationCountryCodeParameter1 = DestinationCountryCodeParameter.Length > 4 ? DestinationCountryCodeParameter.Substring(4).Trim() : string.Empty;
                                transactionRequest1.DestinationCountryCode = DestinationCountryCodeParameter1;
                            }
                            else
                            {
                                transactionRequest1.DestinationCountryCode = string.Empty;
                            }
                            if (values.Length > 73 && !string.IsNullOrEmpty(values[73]))
                            {
                                string Bit63ResponseParameter = Convert.ToString(values[73]).Trim();
                                string Bit63ResponseParameter1 = Bit63ResponseParameter.Length > 4 ? Bit63ResponseParameter.Substring(4).Trim() : string.Empty;
                                // Bit63Response and the initial-or-subsequent marker below are
                                // stored as the text after the tag.
                                transactionRequest1.Bit63Response = Bit63ResponseParameter1;
                            }
                            else
                            {
                                transactionRequest1.Bit63Response = string.Empty;
                            }
                            if (values.Length > 74 && !string.IsNullOrEmpty(values[74]))
                            {
                                string InitialOrSubsequentParameter = Convert.ToString(values[74]).Trim();
                                string InitialOrSubsequentParameter1 = InitialOrSubsequentParameter.Length > 4 ? InitialOrSubsequentParameter.Substring(4).Trim() : string.Empty;
                                transactionRequest1.InitialOrSubsequent = InitialOrSubsequentParameter1;
                            }
                            else
                            {
                                transactionRequest1.InitialOrSubsequent = string.Empty;
                            }

                            if (values.Length > 75 && !string.IsNullOrEmpty(values[75]))
                            {
                                string TransactionMerchantType = Convert.ToString(values[75]).Trim();
                                // The value at index 75 is stored as DeviceModel.
                                transactionRequest1.DeviceModel = TransactionMerchantType.Length > 4 ? TransactionMerchantType.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.DeviceModel = string.Empty;


                            if (values.Length > 76 && !string.IsNullOrEmpty(values[76]))
                            {
                                string IsPANOnly = Convert.ToString(values[76]).Trim();
                                // IsPANOnly is kept as text rather than a bool.
                                transactionRequest1.IsPANOnly = IsPANOnly.Length > 4 ? IsPANOnly.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.IsPANOnly = string.Empty;
                            if (values.Length > 77 && !string.IsNullOrEmpty(values[77]))
                            {
                                string employeeParameter = Convert.ToString(values[77]).Trim();
                                // The employee ID is copied as text.
                                transactionRequest1.EmployeeID = employeeParameter.Length > 4 ? employeeParameter.Substring(4).Trim() : string.Empty;
                            }
                            else transactionRequest1.EmployeeID = string.Empty;
                            if (values.Length > 78 && !string.IsNullOrEmpty(values[78]))
                            {
                                string IsRTAU = Convert.ToString(values[78]).Trim();
                                string IsRTAU1 = IsRTAU.Length > 4 ? IsRTAU.Substring(4).Trim() : string.Empty;
                                // IsRTAU is true only for the exact text "1".
                                transactionRequest1.IsRTAU = IsRTAU1 == "1" ? true : false;
                            }
                            else
                            {
                                transactionRequest1.IsRTAU = false;
                            }
                            if (values.Length > 79 && !string.IsNullOrEmpty(values[79]))
                            {
                                string IsManualUSDModeParameter = Convert.ToString(values[79]).Trim();
                                string IsManualUSDModeParameter1 = IsManualUSDModeParameter.Length > 4 ? IsManualUSDModeParameter.Substring(4).Trim() : string.Empty;
                                // Index 79 treats "1" or "true" in any case as true. "0", "false",
                                // any other text and a missing index all give false. This value
                                // can be replaced by a stored flag further down.
                                if (IsManualUSDModeParameter1.Equals("0") || IsManualUSDModeParameter1.ToLower().Equals("false")) transactionRequest1.IsUSissureCard = false;
                                else if (IsManualUSDModeParameter1.Equals("1") || IsManualUSDModeParameter1.ToLower().Equals("true")) transactionRequest1.IsUSissureCard = true;
                                else transactionRequest1.IsUSissureCard = false;
                            }
                            else transactionRequest1.IsUSissureCard = false;


                            // Only when both MID and TID are present is the user re-resolved from
                            // them, overriding the UserID taken from index 1.
                            if (!string.IsNullOrEmpty(transactionRequest1.MID) && !string.IsNullOrEmpty(transactionRequest1.TID))
                            {
                                using (ECommerceEntities context = new ECommerceEntities())
                                {
                                    // The credit merchant and terminal pair is tried first, and
                                    // the first matching user is used.
                                    var tempuser = context.User.Where(x => x.CreditMerchantID == transactionRequest1.MID && x.CreditTerminalID == transactionRequest1.TID).FirstOrDefault();
                                    if (!object.Equals(tempuser, null))
                                    {
                                        transactionRequest1.UserID = tempuser.UserId;
                                    }
                                    else
                                    {
                                        // If no credit pair matches, the debit pair is tried. If
                                        // neither matches, the UserID set earlier stays unchanged.
                                        tempuser = context.User.Where(x => x.DebitMerchantID == transactionRequest1.MID && x.DebitTerminalID == transactionRequest1.TID).FirstOrDefault();
                                        if (!object.Equals(tempuser, null))
                                        {
                                            transactionRequest1.UserID = tempuser.UserId;
                                        }
                                    }

                                    // For auth-only sales and refunds, the US-issuer flag comes
                                    // from the first stored TransactionInfo whose SystemTrace
                                    // equals this request's UserSystemTrace, replacing whatever
                                    // index 79 gave. This includes sales switched to auth-only by
                                    // the "000" rule above.
                                    if (transactionRequest1.MessageType == (int)MessageType.CreditSaleOnlyAuthRequest || transactionRequest1.MessageType == (int)MessageType.CreditRefundRequest)
                                    {
                                       // The stored flag is turned into text so it can be compared
                                       // against "1" or "true" below.
                                       usflagValue = context.TransactionInfo.Where(x => x.SystemTrace == transactionRequest1.UserSystemTrace).Select(x => x.IsUSissureCard).FirstOrDefault().ToString();
                                        if (!object.Equals("_getusflag", null))
                                        {
                                            // Text equal to "1" or "true" in any case sets the
                                            // flag; any other text clears it.
                                            if (usflagValue.Equals("1") || usflagValue.ToLower().Equals("true"))
                                            {
                                                transactionRequest1.IsUSissureCard = true;
                                            }
                                            else
                                            {
                                                transactionRequest1.IsUSissureCard = false;
                                            }
                                        }
                                    }
                                }
                            }
                            // The merchant country is looked up by the final UserID, after all the
                            // reassignments above, and copied onto the request. The first matching
                            // MerchantBasicInformation row is used.
                            using (ECommerceEntities context = new ECommerceEntities())
                            {
                                var merchantBasicInformation = context.MerchantBasicInformation.Where(x => x.UserID == transactionRequest1.UserID).FirstOrDefault();
                                transactionRequest1.Merchantcountrycode = merchantBasicInformation.Country;
                            }
                            // A US-issuer card at a merchant whose country is "pr" or "pri" (any
                            // case) takes part in the US-issuer mapping. For any other combination
                            // the US-issuer IDs are left unassigned.
                            if (transactionRequest1.IsUSissureCard && (transactionRequest1.Merchantcountrycode.ToLower() == "pr" || transactionRequest1.Merchantcountrycode.ToLower() == "pri"))
                            {
                                using (ECommerceEntities context = new ECommerceEntities())
                                {
                                    // The mapping row is matched on UserGeneratedMID, compared as
                                    // text against MID, and on the actual terminal ID against TID.
                                    var iusMapping = context.ActualIssuerMerchantMapping.Where(x => x.UserGeneratedMID.ToString() == transactionRequest1.MID && x.ActualMerchantTerminalID == transactionRequest1.TID).FirstOrDefault();
                                    if (!object.Equals(iusMapping, null))
                                    {
                                        // A matching row supplies the US-issuer merchant and
                                        // terminal IDs. If no row matches, both stay unassigned.
                                        transactionRequest1.USissuerMID = iusMapping.USIssuerMerchantID;
                                        transactionRequest1.USissuerTID = iusMapping.USIssuerTerminalID;
                                    }
                                }
                            }
                            // The finished request becomes the return value only at this point.
                            transactionRequest = transactionRequest1;
                            break;
                        // Date-range layout with three fields: the function code, a start date and
                        // an end date, each taken from the text after its four-character tag.
                        case 401:
                            ParadigmGateway.Entities.TransactionRequest transactionRequest2 = new ParadigmGateway.Entities.TransactionRequest();
                            if (values.Length > 0 && !string.IsNullOrEmpty(values[0]))
                            {
                                string typeParameter = Convert.ToString(values[0]).Trim();
                                // As in case 102, the embedded function code is parsed to an
                                // integer, with 0 when only the tag is present.
                                transactionRequest2.FunctionCode = typeParameter.Length > 4 ? Convert.ToInt32(typeParameter.Substring(4).Trim()) : 0;
                            }
                            else transactionRequest2.FunctionCode = 0;

                            if (values.Length > 1 && !string.IsNullOrEmpty(values[1]))
                            {
                                string StartDatevalue = Convert.ToString(values[1]).Trim();
                                // If the value holds only its tag, today's date is used in
                                // MM-dd-yyyy form. If index 1 is missing or empty, StartDate is
                                // not assigned at all.
                                transactionRequest2.StartDate = StartDatevalue.Length > 4 ? StartDatevalue.Substring(4).Trim() : DateTime.Now.ToString("MM-dd-yyyy").Trim();
                            }

                            if (values.Length > 2 && !string.IsNullOrEmpty(values[2]))
                            {
                                string EndDatevalue = Convert.ToString(values[2]).Trim();
                                // The end date follows the same rule: a bare tag gives today's
                                // date, and a missing index leaves EndDate unassigned.
                                transactionRequest2.EndDate = EndDatevalue.Length > 4 ? EndDatevalue.Substring(4).Trim() : DateTime.Now.ToString("MM-dd-yyyy").Trim();
                            }
                            transactionRequest = transactionRequest2;
                            break;
                        default:
                            // The message comes from resources. The catch below logs the exception
                            // and the method returns null.
                            throw new Exception(GenericHandler.GetResourceValue("InvalidFunctionCode"));
                    }
                }
                // Reached only when no exception was thrown, so a failed call leaves a start trace
                // with no matching end trace.
                GenericHandler.CreateFunctionEndTrace(methodName);
            }
            catch (Exception ex)
            {
                // Every exception, including the invalid function code, is logged and swallowed
                // here. Callers only see the result, which is null when a case did not finish.
                ErrorLogging.LogError(ex);
            }
            return transactionRequest;
        }
    }
}
