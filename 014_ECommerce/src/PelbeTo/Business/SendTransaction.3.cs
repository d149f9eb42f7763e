/*
 * Builds the private-use element 63 of an ISO 8583 request. It chooses a set of numbered or
 * lettered sub-tables from the card type, then the card issuer, then the message type. It fills
 * each table from the transaction entity, the merchant type and the user, and joins their strings
 * in a fixed order per case. SetAdditionalData is the single entry point: it reads objElements for
 * an acquirer reference, prefixes the joined tables with a length, and adds the result back into
 * that dictionary under FDPrivateUsageData63. Some branches pad MasterCardAssignedID or VISAMVV
 * and store the result back on the entity, so the caller sees those changes. Any exception is
 * logged and swallowed, and the dictionary is returned without the new element.
 */
using EMVRetail;
using PelbeTo.Entities;
using PelbeTo.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using TableEV = EMVRetail.TransactionEntities.Bit63_Tables.TableEV;
using Table66 = EMVRetail.TransactionEntities.Bit63_Tables.Table66;
using TableSK = ECommerce.TransactionEntities.Bit63_Tables.TableSK;
using Table14AdditionalDiscoverData = ParadigmGateway.Entities.Table14AdditionalDiscoverData;
using Table14AdditionalMasterData = ParadigmGateway.Entities.Table14AdditionalMasterData;
using Table14AdditionalVisaData = ParadigmGateway.Entities.Table14AdditionalVisaData;
using Table14ELVIBEXData = ParadigmGateway.Entities.Table14ELVIBEXData;
using Table59 = ParadigmGateway.Entities.Table59;
using Table65 = ParadigmGateway.Entities.Table65;
using Table68 = ParadigmGateway.Entities.Table68;
using Table69 = ParadigmGateway.Entities.Table69;
using TableDS = ParadigmGateway.Entities.TableDS;
using TableSD = ParadigmGateway.Entities.TableSD;
using TableSDForDebit = ParadigmGateway.Entities.TableSDForDebit;
using TableSDForMCDebit = ParadigmGateway.Entities.TableSDForMCDebit;
using TableSDOR = ParadigmGateway.Entities.TableSDForMCDebit;
using TableTK = ParadigmGateway.Entities.TableTK;
using TableVI = ParadigmGateway.Entities.TableVI;
using Iso8583TransactionEntities = ParadigmGateway.Entities.Iso8583TransactionEntities;
using Iso8583BitmapDefinition = ParadigmGateway.Entities.Iso8583BitmapDefinition;
using Element = ParadigmGateway.Entities.Element;
using CardType = ParadigmGateway.Utility.CardType;


namespace PelbeTo.Business
{
    public partial class SendTransaction
    {

        /// <summary>
        /// Returns the dictionary it was given, with one entry added under the FDPrivateUsageData63
        /// key when the build succeeds. objMessageType picks the case within each issuer.
        /// MerchantTypeId is compared with the direct-marketing and e-commerce merchant codes to
        /// choose bill-payment indicators. userId is used only to ask IsPartialAuth.
        /// objTransactionEntities is read throughout and modified in a few PFAC branches.
        /// objElements must not already hold the table-63 key, because Dictionary.Add throws on a
        /// duplicate key.
        /// </summary>
        private Dictionary<Element, string> SetAdditionalData(MessageType objMessageType, Dictionary<Element, string> objElements, Iso8583TransactionEntities objTransactionEntities, int MerchantTypeId, int userId)       
        {
            // The method name and a text form of three of the arguments are logged at entry.
            // MerchantTypeId and userId are not included in the trace text.
            string strCurrentMethodName = MethodBase.GetCurrentMethod().Name;
            StringBuilder strCurrentMethodParams = new StringBuilder();
            strCurrentMethodParams.Append("objMessageType : ");
            strCurrentMethodParams.Append(objMessageType);
            strCurrentMethodParams.Append(Environment.NewLine);
            strCurrentMethodParams.Append("objElements : ");
            // Appending the dictionary uses its ToString, which for Dictionary gives the type name
            // and not the key/value pairs, so the trace does not show the elements.
            strCurrentMethodParams.Append(objElements);
            strCurrentMethodParams.Append(Environment.NewLine);
            strCurrentMethodParams.Append("objTransactionEntities : ");
            strCurrentMethodParams.Append(objTransactionEntities);
            strCurrentMethodParams.Append(Environment.NewLine);
            // The matching end trace is written only at the bottom of the try block. A run that
            // throws therefore logs a start trace with no end trace, only the error log.
            GenericHandler.CreateFunctionStartTrace(strCurrentMethodName, strCurrentMethodParams.ToString());
            // A new bitmap definition supplies the two Element keys used here: AcquirerReference
            // to look up an existing element, and FDPrivateUsageData63 to store the finished table
            // 63.
            Iso8583BitmapDefinition objBitmap = new Iso8583BitmapDefinition();
            // Every sub-table string is appended to this builder in the order the branches run.
            // Reordering the appends inside a case changes the bytes of element 63.
            StringBuilder Table63Builder = new StringBuilder();
            // Holds the length prefix that SetAdditionalTableLength computes after all branches
            // have run.
            string strLength = null;
            // The try covers the whole build. A null field dereferenced, a Substring past the end
            // of a string, a missing dictionary key or a bad numeric conversion anywhere below
            // lands in the catch, and table 63 is then not added.
            try
            {
            // Credit cards are dispatched first by issuer and then by message type. Debit cards
            // skip the issuer switch and go by message type alone. A card type that is neither
            // adds no sub-tables, and only the length prefix of an empty string is stored.
            if (objTransactionEntities.CardType == CardType.Credit)
            {
                //############################ Bitmap 63- Credit Card Txn Starts

                CardIssuer objCardIssuer = GenericHandler.GetCardIssuer(objTransactionEntities);
                // Issuers other than MC, Visa, Elvibex, DCI, Maestro and UnionPay match no case,
                // so a credit message for them carries no sub-tables, only the length prefix.
                switch (objCardIssuer)
                {
                    case CardIssuer.MC:

                        // Within Mastercard, message types not listed here, such as
                        // CreditBillInstallment or CreditInitialInstallment, match no case and add
                        // nothing to table 63.
                        switch (objMessageType)
                        {
                            #region MasterCard Credit Card Messages

                            // Mastercard credit sale appends in this order, each part under its
                            // own condition: formatted SMID, then tables 14, 60, 68, 69, MC, SD,
                            // 49, 36, 59, P2 and TK.
                            case MessageType.CreditSale:
                                string strSMID = objTransactionEntities.SMID;
                                // The SMID block is sent only when the entity has a non-empty
                                // SMID. It is formatted by FormatSMID, passed through
                                // ApplyDatawireFormat, and placed ahead of every table.
                                if ((!string.IsNullOrEmpty(strSMID)))
                                {
                                    string formattedID = FormatSMID(strSMID);
                                    // Convert.ToString on a string returns the same string, so
                                    // this step just hands the FormatSMID result to
                                    // ApplyDatawireFormat.
                                    formattedID = ApplyDatawireFormat(Convert.ToString(formattedID));
                                    Table63Builder.Append(formattedID);
                                }

                                //---------------------------- Table14-Additional Masterdata-Start
                                Table14AdditionalMasterData objTb14 = new Table14AdditionalMasterData();
                                // Table 14 is appended in every Mastercard sale. Only when an
                                // earlier table 63 is present in ReversalBit63 are the bank-net
                                // date and reference copied from it; otherwise the table goes out
                                // with neither field set.
                                if ((!string.IsNullOrEmpty(objTransactionEntities.ReversalBit63)))
                                {
                                    // ResponseHandler.SetBit63TablesResponse turns the earlier
                                    // table 63 into a string map that is read here by the key
                                    // "14". If there is no "14" entry, the indexer throws
                                    // KeyNotFoundException and the catch drops table 63.
                                    Dictionary<string, string> BitResponse = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);

                                    // for Netdate
                                    string rawNetDateData = BitResponse["14"].Substring(2, 8);
                                    // The substring just taken is the eight characters at indexes
                                    // 2 to 9 of the earlier table 14. For a table string
                                    // "xx12345678…", BankNetDate is built from "12345678" after
                                    // ApplyDatawireFormat.
                                    string formattedNetDateData = rawNetDateData;
                                    objTb14.BankNetDate = ApplyDatawireFormat(formattedNetDateData);

                                    // for NetRef
                                    string rawReference = BitResponse["14"].Substring(10, 18);
                                    // The reference is the 18 characters at indexes 10 to 27,
                                    // directly after the date. An earlier table 14 shorter than 28
                                    // characters therefore throws ArgumentOutOfRangeException
                                    // here, and the catch leaves out the whole element.
                                    string formattedReferenceData = rawReference;
                                    objTb14.BankNetReference = ApplyDatawireFormat(formattedReferenceData);

                                }
                                // Serialised whether or not the earlier response supplied values,
                                // so a first sale sends a table 14 object with no properties set.
                                string strTb14 = SetTableProperties(objTb14);  
                                
                                // Table 14 follows the SMID directly, before any other table in
                                // this case.
                                Table63Builder.Append(strTb14);
	                            //---------------------------- Table14-Additional Masterdata-End


	                            //---------------------------- Table60-Start
	                            Table60 objTb60 = new Table60();
                                
                                // Table 60's indicator comes from the first rule that matches: the
                                // direct-marketing merchant code, then the e-commerce merchant
                                // code, then a non-empty wallet indicator, then a non-empty ECI.
                                // When none of them match, the indicator stays unset.
                                if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                {
                                    // The message-type name is compared with CreditBillInstallment
                                    // without regard to case. A match picks the installment
                                    // indicator; anything else picks the recurring indicator.
                                    if (objMessageType.ToString().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower())) objTb60.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                    else objTb60.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                }
                                else if(MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                {
                                    // E-commerce merchants send the ECI when it is present and
                                    // fall back to the fixed e-commerce indicator when it is
                                    // empty.
                                    if (!string.IsNullOrEmpty(objTransactionEntities.ECI)) objTb60.BillPaymentTypeIndicator = objTransactionEntities.ECI;
                                    else objTb60.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                }
                                else if (!string.IsNullOrEmpty(objTransactionEntities.WalletIndicator))
                                {
                                    // For wallet payments at other merchant types the ECI is
                                    // copied as it is, including when it is empty.
                                    objTb60.BillPaymentTypeIndicator = objTransactionEntities.ECI;
                                }
                                else if (!string.IsNullOrEmpty(objTransactionEntities.ECI))
                                {
                                    // Merchants that are neither direct marketing nor e-commerce
                                    // and have no wallet still pass a non-empty ECI through as the
                                    // indicator.
                                    objTb60.BillPaymentTypeIndicator = objTransactionEntities.ECI;
                                }
	                            // The serialised table 60 must be at least six characters long,
	                            // because the prefix test below calls Substring(0, 6) and throws
	                            // on anything shorter.
	                            string strTb60 = SetTableProperties(objTb60);

                                // Table 60 is left out when its string begins with "|00|02". The
                                // same six-character prefix test gates the optional tables SD and
                                // 60 throughout this method.
                                if (strTb60.Substring(0, 6) != "|00|02")
                                    Table63Builder.Append(strTb60);
	                            //---------------------------- Table60-End

                                //---------------------------- Table68-Start
	                            Table68 objTb68 = new Table68();
                                // IsPartialAuth(userId) decides the table 68 capability. This sale
                                // path writes both outcomes explicitly, while the recurring and
                                // installment paths assign only the disabled value.
                                if (!IsPartialAuth(userId))
                                {
                                    objTb68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }
                                else
                                {
                                    objTb68.PartialAuthApprovalCapability = ParadigmStaticValue.EnablePartialAuth;
                                }
	                            // Table 68 is appended without a prefix test, so every Mastercard
	                            // sale carries it.
	                            string strTb68 = SetTableProperties(objTb68);

                                Table63Builder.Append(strTb68);
	                            //---------------------------- Table68-End


	                            //---------------------------- Table69-Start
	                            Table69 objTb69 = new Table69();
                                string strTb69 = string.Empty;

                                // Table 69 goes out from a new Table69 with no properties set,
                                // whatever DebitType holds.
                                if (string.IsNullOrEmpty(objTransactionEntities.DebitType))
                                {
                                    strTb69 = SetTableProperties(objTb69);
                                }
                                else
                                {
                                    strTb69 = SetTableProperties(objTb69);
                                }

                                // Table 69 follows table 68 and comes before the optional table
                                // MC.
                                Table63Builder.Append(strTb69);
	                            //---------------------------- Table69-End

                                IEnumerable<KeyValuePair<Element, string>> acquirerRefKVP = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                // With no acquirer-reference element in objElements,
                                // FirstOrDefault yields a default pair whose Value is null, so the
                                // null check below skips table MC.
                                if (acquirerRefKVP != null)
                                {
                                    // Only the first matching element's value is used. Elements
                                    // are matched by ElementID, not by the Element key instance.
                                    string acquirerRef = acquirerRefKVP.FirstOrDefault().Value;
                                    TableMC objPaymentTypeIndicator = new TableMC();
                                    string strPaymentTypeIndicator = string.Empty;

                                    // Table MC is added for any acquirer reference except the
                                    // exact string "|011"; the comparison is case-sensitive and
                                    // includes the leading bar.
                                    if (acquirerRef != null && !acquirerRef.Equals("|011"))
                                    {
                                        // TableMC is serialised with no properties set, so only
                                        // its presence depends on the acquirer reference.
                                        strPaymentTypeIndicator = SetTableProperties(objPaymentTypeIndicator);
                                        Table63Builder.Append(strPaymentTypeIndicator);
                                    }
                                }

                                //----------------------------- Table-SD-Start
                                TableSDForMCDebit objTable61 = new TableSDForMCDebit();

                                // VC is set only for DebitType "VC" when there is no UCAF data.
                                // RecurringType "0" maps to "6"; "1", "2" and "3" pass through
                                // unchanged; any other value leaves VC unset. RecurringType must
                                // not be null here, because Equals is called on it.
                                if (objTransactionEntities.DebitType == "VC" && string.IsNullOrEmpty(objTransactionEntities.UCAF))
                                {
                                    if (objTransactionEntities.RecurringType.Equals("0"))
                                        objTable61.VC = Convert.ToString("6");
                                    else if (objTransactionEntities.RecurringType.Equals("1"))
                                        objTable61.VC = Convert.ToString("1");
                                    else if (objTransactionEntities.RecurringType.Equals("2"))
                                        objTable61.VC = Convert.ToString("2");
                                    else if (objTransactionEntities.RecurringType.Equals("3"))
                                        objTable61.VC = Convert.ToString("3");
                                }

                                // DC is always "C" in this credit table SD, so the table is never
                                // entirely unset.
                                objTable61.DC = "C";

                                // PFAC merchants fill the A-series fields only from non-empty
                                // entity values. Mastercard gets the merchant name with a "PAR*"
                                // prefix, so "SHOP" is sent as "PAR*SHOP". A8 is not sent on this
                                // path.
                                if (objTransactionEntities.IsPFACEnabled)
                                {
                                    if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                        objTable61.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.StreetAddress))
                                        objTable61.A2 = objTransactionEntities.StreetAddress;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                        objTable61.A3 = objTransactionEntities.PFAC_City;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                        objTable61.A4 = objTransactionEntities.PFAC_State;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                        objTable61.A5 = objTransactionEntities.MerchantRegion;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.MerchantZip))
                                        objTable61.A6 = objTransactionEntities.MerchantZip;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                        objTable61.A7 = objTransactionEntities.PFAC_CountryCode;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                        objTable61.A9 = objTransactionEntities.MerchantPhone;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                        objTable61.AA = objTransactionEntities.MerchantEmail;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                        objTable61.AB = objTransactionEntities.SubMerchantId;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.MasterCardAssignedID))
                                    {
                                        // MasterCardAssignedID is right-padded with the Zero
                                        // character to ten characters and written back onto the
                                        // entity before it is copied to MV. "ABC123" gains four
                                        // Zero characters; values of ten or more characters are
                                        // left unchanged.
                                        objTransactionEntities.MasterCardAssignedID = objTransactionEntities.MasterCardAssignedID.PadRight(10, ParadigmStaticValue.Zero);
                                        objTable61.MV = objTransactionEntities.MasterCardAssignedID;
                                    }
                                }

                                // Each known wallet indicator maps to a fixed WI value. Google Pay
                                // instead reads the GooglePayWI app setting, which leaves WI null
                                // when the setting is missing. An unrecognised indicator leaves WI
                                // unset.
                                if (!string.IsNullOrEmpty(objTransactionEntities.WalletIndicator))
                                {
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.ApplePayIndicator) objTable61.WI = ParadigmStaticValue.ApplePay;
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.AndroidPayIndicator) objTable61.WI = ParadigmStaticValue.AndroidPay;
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.SamsungPayIndicator) objTable61.WI = ParadigmStaticValue.SamsungPay;
                                    // ConfigurationManager.AppSettings is read on every Google Pay
                                    // request, so a change to the setting takes effect without a
                                    // code change.
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.GooglePayIndicator) objTable61.WI = ConfigurationManager.AppSettings["GooglePayWI"];
                                }

                                // Any non-empty UCAF sets UC to "000"; the UCAF data itself goes
                                // into table 59 further down.
                                if (!string.IsNullOrEmpty(objTransactionEntities.UCAF))
                                {
                                    objTable61.UC = "000";
                                }

                                // U1 is "Y" only when IsRTAU is true; otherwise it stays unset.
                                if (objTransactionEntities.IsRTAU)
                                {
                                    objTable61.U1 = "Y";
                                }
                                // The SD table, built from VC, DC, PFAC, WI, UC and U1 fields, is
                                // serialised once and passed through the same prefix test as table
                                // 60.
                                string strTable61 = SetTableProperties(objTable61);
                                if (strTable61.Substring(0, 6) != "|00|02")
                                    Table63Builder.Append(strTable61);
                                //---------------------------- Table-SD-End

                                //---------------------------- Table49-Start
                                Table49 objTb49 = new Table49();
                                // Table 49 is added only when a CVV code exists. The code is
                                // trimmed, left-padded to four characters with the Hash character,
                                // and then every Hash is replaced by PI20, so a three-character
                                // code gains one PI20 in front.
                                if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                {
                                    objTb49.PresenceIndicator = "1";
                                    // Convert.ToChar requires Hash to be a one-character string.
                                    // Codes of four or more characters are not padded or cut.
                                    string strCVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                    // The replacement covers every Hash in the string, including
                                    // one that was part of the original code.
                                    strCVVCode = strCVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                    objTb49.CardCode = strCVVCode;
                                    string strTb49 = SetTableProperties(objTb49);
                                    Table63Builder.Append(strTb49);
                                }
                                
                                //---------------------------- Table49-End
                                //---------------------------- Table36-Start

                                if (!objTransactionEntities.IsAuthCaptureRequest)
                                {
                                    if (Convert.ToDouble(objTransactionEntities.AmountOfTransaction) > 0)
                                    {
                                        // The same GetTable36ForAll helper is called for every
                                        // issuer in this method, with the issuer and merchant type
                                        // passed in.
                                        string strTable36ForAll = GetTable36ForAll(objTransactionEntities, CardIssuer.MC, MerchantTypeId);
                                        Table63Builder.Append(strTable36ForAll);
                                    }
                                }

                                ////---------------------------- Table36-End
                                //---------------------------- Table59-Start
                                Table59 objTb59 = new Table59();
                                // When UCAF is present, table 59 carries the UCAF data converted
                                // twice by ConvertToHex_Test. If the UCAF contains the literal
                                // "PARTIALSHIPMENT0000000000000", the result of one conversion is
                                // kept instead.
                                if (!string.IsNullOrEmpty(objTransactionEntities.UCAF))
                                {
                                    string ucafdata = ConvertToHex_Test(objTransactionEntities.UCAF);
                                    string ucafdata1 = ConvertToHex_Test(ucafdata);
                                    if (objTransactionEntities.UCAF.Contains("PARTIALSHIPMENT0000000000000"))
                                    {
                                        ucafdata1 = ucafdata;
                                    }

                                    // Both ConvertToHex_Test calls run in every UCAF case; the
                                    // literal check only decides which of the two results is
                                    // stored.
                                    objTb59.UCAFDatainfo = ucafdata1;
 
                                    // ApplyDatawireFormat runs after the choice between the single
                                    // and double conversion, so both variants get the same final
                                    // formatting.
                                    objTb59.UCAFDatainfo = ApplyDatawireFormat(objTb59.UCAFDatainfo);
                                
                                    // The UCAF indicator is copied as it is, even when empty.
                                    objTb59.UCAFIndicatorData = objTransactionEntities.UCAFIndicator;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.TransactionID3DS))
                                    {
                                        // The protocol version is sent only when a 3DS transaction
                                        // ID exists.
                                        objTb59.ProgramProtocolData = objTransactionEntities.Version3DS;
                                    }

                                    // The directory-server transaction ID is assigned in every
                                    // UCAF case, possibly as null or empty.
                                    objTb59.DirectoryServerTransactionIDData = objTransactionEntities.TransactionID3DS;
                                    string strTb59 = SetTableProperties(objTb59);

                                    // Table 59 comes after table 36 and before P2 in the
                                    // Mastercard sale order.
                                    Table63Builder.Append(strTb59);
                                    //---------------------------- Table59-End
                                }
                                else if (objTransactionEntities.UCAFIndicator == "0")
                                {
                                    // Without UCAF data, table 59 is still sent when the UCAF
                                    // indicator is exactly "0". It then carries only that
                                    // indicator.
                                    objTb59.UCAFIndicatorData = objTransactionEntities.UCAFIndicator;
                                    string strTb59UCAFIndicator = SetTableProperties(objTb59);
                                    Table63Builder.Append(strTb59UCAFIndicator);
                                }

                                // LevelFlag "1" appends the P2 table from GetTableP2ForMC; any
                                // other value, null included, skips it.
                                if (objTransactionEntities.LevelFlag == "1")
                                {
                                    string strTable63ForP2 = GetTableP2ForMC(objTransactionEntities);
                                    Table63Builder.Append(strTable63ForP2);
                                }
                             
                                if (!string.IsNullOrEmpty(objTransactionEntities.WalletIndicator))
                                {
                                    // Wallet payments end with table TK, whose TR field holds a
                                    // fixed literal.
                                    TableTK objTableTK = new TableTK();
                                    objTableTK.TR = "01234567890";
                                    string strTableTK = SetTableProperties(objTableTK);
                                    Table63Builder.Append(strTableTK);

                                }
                                break;

                            #endregion

                            #region MasterCard Credit Reversal Messages
                            // Mastercard reversal sends the reversal table 14 from
                            // GetTable14ForReversal, then table SD with OR and MV when they are
                            // set, then table 60 for wallets only.
                            case MessageType.CreditReversalRequest:
                                string strTable14ForReversal = GetTable14ForReversal(objTransactionEntities, CardIssuer.MC);
                                Table63Builder.Append(strTable14ForReversal);

                                TableSDForMCDebit objTable61ForReversal = new TableSDForMCDebit();
                                // IsOnlineVoidReversal is a string flag. Only "1" is copied into
                                // OR, and a null value throws because Equals is called on it.
                                if (objTransactionEntities.IsOnlineVoidReversal.Equals("1"))
                                {
                                    objTable61ForReversal.OR = objTransactionEntities.IsOnlineVoidReversal;
                                }
                                if (objTransactionEntities.IsPFACEnabled)
                                {
                                    if (!string.IsNullOrEmpty(objTransactionEntities.MasterCardAssignedID))
                                    {
                                        // As in the sale path, the padded MasterCardAssignedID is
                                        // stored back on the entity, so later code that reads it
                                        // sees the ten-character form.
                                        objTransactionEntities.MasterCardAssignedID = objTransactionEntities.MasterCardAssignedID.PadRight(10, ParadigmStaticValue.Zero);
                                        objTable61ForReversal.MV = objTransactionEntities.MasterCardAssignedID;
                                    }
                                }
                                string strTable61ForReversal = SetTableProperties(objTable61ForReversal);
                                // Whether table SD goes out here depends only on the prefix test
                                // of its string.
                                if (strTable61ForReversal.Substring(0, 6) != "|00|02") Table63Builder.Append(strTable61ForReversal);

                                if (!string.IsNullOrEmpty(objTransactionEntities.WalletIndicator))
                                {
                                    Table60 objTB60 = new Table60();
                                    // Table 60 takes the ECI when present and is otherwise sent
                                    // with no indicator.
                                    if (!string.IsNullOrEmpty(objTransactionEntities.ECI))
                                    {
                                        objTB60.BillPaymentTypeIndicator = objTransactionEntities.ECI;
                                    }
                                    // This wallet table 60 is appended without the prefix test
                                    // used for the sale.
                                    string objstrTB60 = SetTableProperties(objTB60);
                                    Table63Builder.Append(objstrTB60);

                                }

                                break;
                            #endregion

                            #region MasterCard Credit Refund Messages
                            // Mastercard refund always starts with table 36. The online-refund or
                            // PFAC block follows, or else a no-auth table 60. Then, for online
                            // refunds only, tables 14, 69 and MC are added.
                            case MessageType.CreditRefundRequest:
                                string strTable36ForAllRefund = GetTable36ForAll(objTransactionEntities, CardIssuer.MC, MerchantTypeId);
                                // The refund's table 36 has no amount or auth-capture check,
                                // unlike the sale.
                                Table63Builder.Append(strTable36ForAllRefund);


                                // The first branch runs for an online refund ("1") or any PFAC
                                // merchant. IsNoAuth is checked only when neither is true. A null
                                // IsOnlineRefund throws here.
                                if (objTransactionEntities.IsOnlineRefund.Equals("1") || objTransactionEntities.IsPFACEnabled)
                                {
                                    //---------------------------- Table60-Start
                                    Table60 objTb60Online = new Table60();
                                    // Direct-marketing refunds pick the installment or recurring
                                    // indicator by the same case-insensitive name test as the
                                    // sale.
                                    if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                    {
                                        if (objMessageType.ToString().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower())) objTb60Online.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                        else objTb60Online.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                    }
                                    else if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                    {
                                        // In this refund path, e-commerce merchants always use the
                                        // fixed e-commerce indicator and never the ECI.
                                        objTb60Online.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                    }
                                    // Other merchant types leave the refund's table 60 without an
                                    // indicator.
                                    string strTb60Online = SetTableProperties(objTb60Online);

                                    // The refund's table 60 is appended without the prefix test.
                                    Table63Builder.Append(strTb60Online);
                                    //---------------------------- Table60-End


                                    //----------------------------- Table-SD-Start
                                    TableSDOR objTable61Refund = new TableSDOR();
                                    // OR is "1" for every IsOnlineRefund value except "0". A PFAC
                                    // refund therefore carries OR whenever its flag is anything
                                    // other than "0".
                                    if (!objTransactionEntities.IsOnlineRefund.Equals("0"))
                                        objTable61Refund.OR = "1";

                                    if (objTransactionEntities.IsPFACEnabled)
                                    {
                                        // Refund PFAC fields match the Mastercard sale, including
                                        // the "PAR*" prefix on the name.
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                            objTable61Refund.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.StreetAddress))
                                            objTable61Refund.A2 = objTransactionEntities.StreetAddress;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                            objTable61Refund.A3 = objTransactionEntities.PFAC_City;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                            objTable61Refund.A4 = objTransactionEntities.PFAC_State;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                            objTable61Refund.A5 = objTransactionEntities.MerchantRegion;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantZip))
                                            objTable61Refund.A6 = objTransactionEntities.MerchantZip;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                            objTable61Refund.A7 = objTransactionEntities.PFAC_CountryCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                            objTable61Refund.A9 = objTransactionEntities.MerchantPhone;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                            objTable61Refund.AA = objTransactionEntities.MerchantEmail;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                            objTable61Refund.AB = objTransactionEntities.SubMerchantId;
                                        // Here the padded MV is not written back to the entity,
                                        // unlike in the sale and reversal paths.
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MasterCardAssignedID))
                                            objTable61Refund.MV = objTransactionEntities.MasterCardAssignedID.PadRight(10, ParadigmStaticValue.Zero);
                                    }

                                    string strTable61Refund = SetTableProperties(objTable61Refund);
                                    // The refund SD table goes through the usual prefix test.
                                    if (strTable61Refund.Substring(0, 6) != "|00|02") Table63Builder.Append(strTable61Refund);

                                }
                                else if (objTransactionEntities.IsNoAuth)
                                {
                                    // A no-auth refund that is neither online nor PFAC gets only
                                    // the table 60 indicator logic, without table SD.
                                    Table60 objTb60Online = new Table60();
                                    if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                    {
                                        if (objMessageType.ToString().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower())) objTb60Online.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                        else objTb60Online.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                    }
                                    else if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                    {
                                        // As above, e-commerce no-auth refunds use the fixed
                                        // e-commerce indicator.
                                        objTb60Online.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                    }
                                    string strTb60Online = SetTableProperties(objTb60Online);

                                    Table63Builder.Append(strTb60Online);
                                }

                                // Online refunds add a table 14 with no properties set, then table
                                // 69 and, when an acquirer reference other than "|011" exists,
                                // table MC. These come after the tables above.
                                if (objTransactionEntities.IsOnlineRefund.Equals("1"))
                                {
                                    //---------------------------- Table14-Additional Masterdata-Start
                                    Table14AdditionalMasterData objTb14Adddata = new Table14AdditionalMasterData();
                                    // This table 14 never takes values from an earlier response,
                                    // unlike the sale.
                                    string strTb14Adddata = SetTableProperties(objTb14Adddata);
                                    Table63Builder.Append(strTb14Adddata);



                                    //---------------------------- Table69-Start
                                    Table69 objTb69Refund = new Table69();
                                    string strTb69Refund = string.Empty;

                                    if (string.IsNullOrEmpty(objTransactionEntities.DebitType))
                                    {
                                        strTb69Refund = SetTableProperties(objTb69Refund);
                                    }
                                    else
                                    {
                                        strTb69Refund = SetTableProperties(objTb69Refund);
                                    }
                                    Table63Builder.Append(strTb69Refund);

                                    // The acquirer-reference lookup repeats the sale's rule: no
                                    // matching element, or the value "|011", means no table MC.
                                    IEnumerable<KeyValuePair<Element, string>> acquirerRefKVPRefund = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                    if (acquirerRefKVPRefund != null)
                                    {
                                        string acquirerRef = acquirerRefKVPRefund.FirstOrDefault().Value;
                                        TableMC objPaymentTypeIndicator = new TableMC();
                                        string strPaymentTypeIndicator = string.Empty;

                                        if (acquirerRef != null && !acquirerRef.Equals("|011"))
                                        {
                                            strPaymentTypeIndicator = SetTableProperties(objPaymentTypeIndicator);
                                            Table63Builder.Append(strPaymentTypeIndicator);
                                        }
                                    }
                                }
                                break;
                            #endregion

                            #region MasterCard Initialize TOR
                            // Mastercard TOR sends the SMID, a table 14 with no values set, table
                            // SD with only the lane number when one exists, and a table EV with no
                            // values set.
                            case MessageType.CreditTORRequest:
                                string strSMID1 = objTransactionEntities.SMID;
                                if ((!string.IsNullOrEmpty(strSMID1)))
                                {
                                    // The SMID is formatted exactly as in the sale case.
                                    string formattedID = FormatSMID(strSMID1);
                                    formattedID = ApplyDatawireFormat(Convert.ToString(formattedID));
                                    Table63Builder.Append(formattedID);
                                }


                                //---------------------------- Table14AdditionalMasterdata - Start
                                Table14AdditionalMasterData objTb14Init = new Table14AdditionalMasterData();
                                string strTb14Init = SetTableProperties(objTb14Init);
                                Table63Builder.Append(strTb14Init);
                                //---------------------------- Table14AdditionalMasterdata - End
                                TableSD objTableSD = new TableSD();

                                // LaneNumber is copied only when non-empty; Convert.ToString
                                // returns the same string.
                                if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                    objTableSD.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                string strTableSD = SetTableProperties(objTableSD);
                                // This plain TableSD is appended without the "|00|02" test used
                                // for the other SD tables.
                                Table63Builder.Append(strTableSD);

                                TableEV objEVTable = new TableEV();
                                // TableEV comes from the EMVRetail namespace alias and is appended
                                // with no properties set.
                                string strEvTable = SetTableProperties(objEVTable);
                                Table63Builder.Append(strEvTable);
                                break;
                            #endregion

                            #region Mastercard Initial Recurring and Initial Installment
                            // Mastercard initial recurring appends tables 14, 68, 69, MC, 60, an
                            // optional 49 and 36, in that order. No SMID is sent.
                            case MessageType.CreditInitialRecurring:
                                //---------------------------- Table14-Additional Masterdata-Start
                                Table14AdditionalMasterData objTb14AdddataCreIni = new Table14AdditionalMasterData();
                                // Table 14 is sent with no values set; ReversalBit63 is not read
                                // here.
                                string strTb14AdddataCreIni = SetTableProperties(objTb14AdddataCreIni);
                                Table63Builder.Append(strTb14AdddataCreIni);

                                //---------------------------- Table14-Additional Masterdata-End
                                //---------------------------- Table68-Start
                                Table68 objTb68Ini = new Table68();

                                // Only the disabled capability is assigned. When partial auth is
                                // allowed, table 68 is serialised with whatever its default value
                                // is.
                                if (!IsPartialAuth(userId))
                                {
                                    objTb68Ini.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }

                                string strTb68Ini = SetTableProperties(objTb68Ini);

                                Table63Builder.Append(strTb68Ini);

                                Table69 objTb69RecuIni = new Table69();
                                string strTb69RecuIni = SetTableProperties(objTb69RecuIni);

                                Table63Builder.Append(strTb69RecuIni);

                                // The acquirer-reference rule matches the sale: with no element or
                                // a "|011" value, table MC is left out.
                                var acquirerRefKVPRecuIni = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                if (acquirerRefKVPRecuIni != null)
                                {
                                    string acquirerRef = acquirerRefKVPRecuIni.FirstOrDefault().Value;
                                    if (acquirerRef != null && !acquirerRef.Equals("|011"))
                                    {
                                        TableMC objPaymentTypeIndicator = new TableMC();
                                        string strPaymentTypeIndicator = SetTableProperties(objPaymentTypeIndicator);
                                        Table63Builder.Append(strPaymentTypeIndicator);
                                    }
                                }
                                //---------------------------- Table60-Start
                                Table60 objTb60RecuIni = new Table60();
                                // Direct-marketing merchants get the recurring indicator, and
                                // every other merchant type gets the e-commerce indicator.
                                if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing)) objTb60RecuIni.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                else objTb60RecuIni.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                string strTb60RecuIni = SetTableProperties(objTb60RecuIni);

                                Table63Builder.Append(strTb60RecuIni);
                                //---------------------------- Table60-End

                                if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                {
                                    // Table 49 is added only when PosEntryModePinCapability starts
                                    // with "01". It is then appended even without a CVV, with no
                                    // presence indicator or card code set. A null
                                    // PosEntryModePinCapability throws.
                                    Table49 objTb49RecuIni = new Table49();
                                    if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                    {
                                        objTb49RecuIni.PresenceIndicator = "1";
                                        // The CVV is padded with Hash and PI20 in the same way as
                                        // in the sale.
                                        string strCVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                        strCVVCode = strCVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                        objTb49RecuIni.CardCode = strCVVCode;
                                    }

                                    string strTb49 = SetTableProperties(objTb49RecuIni);

                                    Table63Builder.Append(strTb49);
                                }

                                // Table 36 goes out with no amount check here.
                                string strTable36ForAllRecuIni = GetTable36ForAll(objTransactionEntities, CardIssuer.MC, MerchantTypeId);
                                Table63Builder.Append(strTable36ForAllRecuIni);

                                break;
                            // Mastercard bill recurring appends tables 14, MC, 55, 60, 68, 69 and
                            // 36, in that order.
                            case MessageType.CreditBillRecurring:
                                //---------------------------- Table14-Additional Masterdata-Start
                                Table14AdditionalMasterData objTb14AdddataBillRecu = new Table14AdditionalMasterData();
                                string strTb14AdddataBillRecu = SetTableProperties(objTb14AdddataBillRecu);
                                Table63Builder.Append(strTb14AdddataBillRecu);

                                //---------------------------- Table14-Additional Masterdata-End

                                var acquirerRefKVPBillRecu = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                if (acquirerRefKVPBillRecu != null)
                                {
                                    string acquirerRef = acquirerRefKVPBillRecu.FirstOrDefault().Value;
                                    if (acquirerRef != null && !acquirerRef.Equals("|011"))
                                    {
                                        TableMC objPaymentTypeIndicator = new TableMC();
                                        string strPaymentTypeIndicator = SetTableProperties(objPaymentTypeIndicator);
                                        Table63Builder.Append(strPaymentTypeIndicator);
                                    }
                                }
                                //  ---------------------------- Table55-Start
                                Table55 objTb55BillRecu = new Table55();

                                // Table 55 is sent with no properties set and only on
                                // bill-recurring paths.
                                string strTb55BillRecu = SetTableProperties(objTb55BillRecu);
                                Table63Builder.Append(strTb55BillRecu);
                                //  ---------------------------- Table55-End

                                //---------------------------- Table60-Start
                                Table60 objTb60BillRecu = new Table60();
                                // Merchant types other than direct marketing and e-commerce leave
                                // table 60 without an indicator.
                                if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                {
                                    if (objMessageType.ToString().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower())) objTb60BillRecu.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                    else objTb60BillRecu.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                }
                                else if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                {
                                    objTb60BillRecu.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                }
                                string strTb60BillRecu = SetTableProperties(objTb60BillRecu);

                                Table63Builder.Append(strTb60BillRecu);
                                //---------------------------- Table60-End

                                //---------------------------- Table68-Start
                                Table68 objTb68BillRecu = new Table68();

                                // As in the initial recurring case, only the disabled capability
                                // is written.
                                if (!IsPartialAuth(userId))
                                {
                                    objTb68BillRecu.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }

                                string strTb68BillRecu = SetTableProperties(objTb68BillRecu);

                                Table63Builder.Append(strTb68BillRecu);
                                //---------------------------- Table68-End


                                //---------------------------- Table69-Start
                                Table69 objTb69BillRecu = new Table69();
                                string strTb69BillRecu = SetTableProperties(objTb69BillRecu);

                                Table63Builder.Append(strTb69BillRecu);

                                //----------------------------- Table36-Start

                                string strTable36ForAllBillRecu = GetTable36ForAll(objTransactionEntities, CardIssuer.MC, MerchantTypeId);
                                // Table 36 closes the bill-recurring case with no amount check.
                                Table63Builder.Append(strTable36ForAllBillRecu);
                                ////---------------------------- Table36-End

                                break;

                            case MessageType.ReferralSale:

                                // A Mastercard referral sale carries only table 36 after the
                                // length prefix.
                                string strTable36ForAllRef = GetTable36ForAll(objTransactionEntities, CardIssuer.MC, MerchantTypeId);
                                Table63Builder.Append(strTable36ForAllRef);

                                break;
                            #endregion

                            #region Mastercard Cashback Message
                            case MessageType.CreditCashback:

                                 // Mastercard cashback sends only the formatted SMID, and nothing
                                 // when the SMID is empty, in which case table 63 is just its
                                 // length prefix.
                                 string smid0100Cashback = objTransactionEntities.SMID;
                                if ((!string.IsNullOrEmpty(smid0100Cashback)))
                                {
                                    string formattedID = FormatSMID(smid0100Cashback);
                                    formattedID = ApplyDatawireFormat(Convert.ToString(formattedID));
                                    Table63Builder.Append(formattedID);
                                }
                                break;

                            #endregion
                        }
                        break;

                    // Visa covers sale, reversal, refund, TOR, initial and bill installment,
                    // initial and bill recurring, referral and cashback. The quasi-cash,
                    // TOR-response and debit TOR cases are listed but add nothing.
                    case CardIssuer.Visa:
                        switch (objMessageType)
                        {
                            #region Visa Credit Card Messages

                            // Visa sale order: SMID; table 14 (Visa data); table 48 for
                            // direct-marketing or e-commerce merchants; table 65 when a CAVV
                            // exists; table 60; tables 68 and 36 for positive amounts; then 69,
                            // VI, SD, P2, 49 and TK.
                            case MessageType.CreditSale:
                                string strSMID = objTransactionEntities.SMID;
                                if ((!string.IsNullOrEmpty(strSMID)))
                                {
                                    string formattedID = FormatSMID(strSMID);
                                    formattedID = ApplyDatawireFormat(Convert.ToString(formattedID));
                                    Table63Builder.Append(formattedID);
                                }                             

                                //---------------------------- Table14-Additional Masterdata-Start
                                Table14AdditionalVisaData objTb14V = new Table14AdditionalVisaData();
                                // For Visa, 30 characters from index 2 of the earlier table 14
                                // become TransID, so that entry must be at least 32 characters
                                // long. MSDI is set only together with TransID.
                                if ((!string.IsNullOrEmpty(objTransactionEntities.ReversalBit63)))
                                {
                                    Dictionary<string, string> BitResponse = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);

                                    // for Transaction ID
                                    string rawNetDateData = BitResponse["14"].Substring(2, 30);
                                    string formattedNetDateData = rawNetDateData;
                                    // TransID goes through ApplyDatawireFormat before being
                                    // stored.
                                    objTb14V.TransID = ApplyDatawireFormat(formattedNetDateData);
                                    objTb14V.MSDI = "B"; // Multiple Settelment = Block
                                }
                                string strTb14V = SetTableProperties(objTb14V);
                                Table63Builder.Append(strTb14V);
                                
                                //---------------------------- Table14-Additional Masterdata-End

                                //---------------------------- Table-TCC - Start
                                if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing) || MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                {
                                    // Table 48 with TaxAmountCapable "T" is sent only for
                                    // direct-marketing and e-commerce merchant types.
                                    Table48 objTccTable = new Table48();
                                    objTccTable.TaxAmountCapable = "T";

                                    string strTCCTable = SetTableProperties(objTccTable);
                                    Table63Builder.Append(strTCCTable);
                                }
                                //---------------------------- Table-TCC - End

                                //---------------------------- Table65-Start

                                if (!string.IsNullOrEmpty(objTransactionEntities.CAVV))
                                {
                                    // Table 65 needs a CAVV. The CAVV goes through
                                    // Base64To40ByteHex and is used as CAVV data and, for wallet
                                    // payments, again as TAVV data.
                                    String CAVVBase = Base64To40ByteHex(objTransactionEntities.CAVV);
                                    String XIDBase = Base64To40ByteHex(objTransactionEntities.XID);
                                    Table65 objTb65Vs = new Table65();
                                    // ProtocolVersionData is copied from Version3DS as it is, even
                                    // when empty.
                                    objTb65Vs.ProtocolVersionData = objTransactionEntities.Version3DS;
                                    objTb65Vs.CAVVData = CAVVBase;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.WalletIndicator))
                                    {
                                        String TAVVBase = Base64To40ByteHex(objTransactionEntities.CAVV);
                                        objTb65Vs.TAVVData = TAVVBase;
                                    }
                                    string strTb65Vs = SetTableProperties(objTb65Vs);
                                    Table63Builder.Append(strTb65Vs);
                                }  
                                
                                //---------------------------- Table65-End

                                //---------------------------- Table60-Start
                                Table60 objTb60VS = new Table60();
                                // Visa table 60 carries the ECI when present and no indicator
                                // otherwise. It is appended without a prefix test.
                                if (!string.IsNullOrEmpty(objTransactionEntities.ECI))
                                    objTb60VS.BillPaymentTypeIndicator = objTransactionEntities.ECI;
                                string strTb60VS = SetTableProperties(objTb60VS);

                                Table63Builder.Append(strTb60VS);
                                //---------------------------- Table60-End

                                //---------------------------- Table68-Start
                                if (Convert.ToDouble(objTransactionEntities.AmountOfTransaction) > 0)
                                {
                                    // An amount of zero or less skips both table 68 and table 36
                                    // for Visa. Otherwise table 36 also requires a request that is
                                    // not auth-capture.
                                    Table68 objTb68VS = new Table68();

                                    // Both partial-auth outcomes are set explicitly, as in the
                                    // Mastercard sale.
                                    if (!IsPartialAuth(userId))
                                    {
                                        objTb68VS.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                    }
                                    else
                                    {
                                        objTb68VS.PartialAuthApprovalCapability = ParadigmStaticValue.EnablePartialAuth;
                                    }

                                    string strTb68VS = SetTableProperties(objTb68VS);

                                    Table63Builder.Append(strTb68VS);

                                    if (!objTransactionEntities.IsAuthCaptureRequest)
                                    {
                                        // Table 36 sits right after table 68 for Visa, ahead of
                                        // tables 69 and VI.
                                        string strTable36ForAllVisa = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa, MerchantTypeId);
                                        Table63Builder.Append(strTable36ForAllVisa);
                                    }
                                }
                                //---------------------------- Table68-End

                                //---------------------------- Table69-Start
                                Table69 objTb69VS = new Table69();
                                string strTb69VS = string.Empty;

                                if (string.IsNullOrEmpty(objTransactionEntities.DebitType))
                                {
                                    strTb69VS = SetTableProperties(objTb69VS);
                                }
                                else
                                {
                                    strTb69VS = SetTableProperties(objTb69VS);
                                }

                                Table63Builder.Append(strTb69VS);
                                //---------------------------- Table69-End

                                //---------------------------- TableVI-Start
                                TableVI objTbVI = new TableVI();
                                // Table VI is always sent for a Visa sale, with no properties set.
                                string strTbVI = SetTableProperties(objTbVI);

                                Table63Builder.Append(strTbVI);
                                //---------------------------- TableVI-End    
                                                      

                                //---------------------------- Table-SD-Start
                                TableSDForMCDebit objTable61VS = new TableSDForMCDebit();

                                // Visa sets VC only when RecurringType is non-empty, and maps only
                                // "0" to "6", "1" and "2". A value of "3" leaves VC unset, unlike
                                // Mastercard.
                                if (objTransactionEntities.DebitType == "VC" && !string.IsNullOrEmpty(objTransactionEntities.RecurringType))
                                {
                                    if (objTransactionEntities.RecurringType.Equals("0"))
                                        objTable61VS.VC = Convert.ToString("6");
                                    else if (objTransactionEntities.RecurringType.Equals("1"))
                                        objTable61VS.VC = Convert.ToString("1");
                                    else if (objTransactionEntities.RecurringType.Equals("2"))
                                        objTable61VS.VC = Convert.ToString("2");
                                }

                                // DC is "C" here as in the Mastercard sale.
                                objTable61VS.DC = "C";

                                // Visa PFAC fields send the merchant name without the "PAR*"
                                // prefix. AP is always set to a fixed value, even when every other
                                // PFAC field is empty.
                                if (objTransactionEntities.IsPFACEnabled)
                                {
                                    if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                        objTable61VS.A1 = objTransactionEntities.PFAC_MerchantName;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.StreetAddress))
                                        objTable61VS.A2 = objTransactionEntities.StreetAddress;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                        objTable61VS.A3 = objTransactionEntities.PFAC_City;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                        objTable61VS.A4 = objTransactionEntities.PFAC_State;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                        objTable61VS.A5 = objTransactionEntities.MerchantRegion;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.MerchantZip))
                                        objTable61VS.A6 = objTransactionEntities.MerchantZip;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                        objTable61VS.A7 = objTransactionEntities.PFAC_CountryCode;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                        objTable61VS.A9 = objTransactionEntities.MerchantPhone;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                        objTable61VS.AA = objTransactionEntities.MerchantEmail;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                        objTable61VS.AB = objTransactionEntities.SubMerchantId;
                                    objTable61VS.AP = "10066869";
                                    if (!string.IsNullOrEmpty(objTransactionEntities.VISAMVV))
                                    {
                                        // VISAMVV is padded to ten characters with Zero and stored
                                        // back on the entity before being placed in MV. "12345"
                                        // gains five Zero characters.
                                        objTransactionEntities.VISAMVV = objTransactionEntities.VISAMVV.PadRight(10, ParadigmStaticValue.Zero);
                                        objTable61VS.MV = objTransactionEntities.VISAMVV;
                                    }
                                }

                                // The wallet-to-WI mapping is the same as for Mastercard.
                                if (!string.IsNullOrEmpty(objTransactionEntities.WalletIndicator))
                                {
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.ApplePayIndicator) objTable61VS.WI = ParadigmStaticValue.ApplePay;
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.AndroidPayIndicator) objTable61VS.WI = ParadigmStaticValue.AndroidPay;
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.SamsungPayIndicator) objTable61VS.WI = ParadigmStaticValue.SamsungPay;
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.GooglePayIndicator) objTable61VS.WI = ConfigurationManager.AppSettings["GooglePayWI"];

                                    if (!string.IsNullOrEmpty(objTransactionEntities.ReversalBit63))
                                    {
                                        // EI "22" is added only for wallet payments that also
                                        // carry an earlier table 63.
                                        objTable61VS.EI = "22";
                                    }

                                }

                                if (objTransactionEntities.IsRTAU)
                                {
                                    // U1 "Y" follows IsRTAU as in the other SD tables.
                                    objTable61VS.U1 = "Y";
                                }
                                string strTable61VS = SetTableProperties(objTable61VS);
                                // Table SD must pass the prefix test before it is appended.
                                if (strTable61VS.Substring(0, 6) != "|00|02")
                                    Table63Builder.Append(strTable61VS);
                                //---------------------------- Table-SD-End

                                if (objTransactionEntities.LevelFlag == "1")
                                {
                                    // LevelFlag "1" adds the Visa P2 table before table 49.
                                    string strTable63ForP2 = GetTableP2ForVISA(objTransactionEntities);
                                    Table63Builder.Append(strTable63ForP2);
                                }


                                // Table 49 is left out when InitialOrSubsequent is "1". Otherwise
                                // it is appended even without a CVV, except that a "mag_swipe"
                                // chip type with no CVV replaces it with an empty string.
                                // InitialOrSubsequent must not be null.
                                if (!(objTransactionEntities.InitialOrSubsequent.Equals("1")))
                                {
                                    //----------------------------- Table49-Start
                                    Table49 objTb49VS = new Table49();
                                    if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                    {
                                        objTb49VS.PresenceIndicator = "1";
                                        string strCVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                        strCVVCode = strCVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                        objTb49VS.CardCode = strCVVCode;
                                    }

                                    string strTb49VS = SetTableProperties(objTb49VS);
                                    if (objTransactionEntities.ChipType == "mag_swipe" && string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                    {
                                        // An empty string appended to the builder adds nothing, so
                                        // table 49 simply disappears in this case.
                                        strTb49VS = string.Empty;
                                    }
                                    Table63Builder.Append(strTb49VS);
                                    //----------------------------- Table49-End
                                }

                                if (!string.IsNullOrEmpty(objTransactionEntities.WalletIndicator))
                                {
                                    TableTK objTableTK = new TableTK();
                                    // The TK table uses the same fixed TR literal as Mastercard,
                                    // without TA.
                                    objTableTK.TR = "01234567890";
                                    string strTableTK = SetTableProperties(objTableTK);
                                    Table63Builder.Append(strTableTK);
   
                                }

                                break;
                            #endregion

                            #region Visa Credit Reversal Messages
                            // Visa reversal follows the Mastercard reversal, but MV comes from the
                            // padded VISAMVV, which is also written back to the entity.
                            case MessageType.CreditReversalRequest:
                                string strTable14ForReversal = GetTable14ForReversal(objTransactionEntities, CardIssuer.Visa);
                                Table63Builder.Append(strTable14ForReversal);

                                TableSDForMCDebit objTable61ForReversal = new TableSDForMCDebit();
                                // Only a void-reversal flag of exactly "1" sets OR.
                                if (objTransactionEntities.IsOnlineVoidReversal.Equals("1"))
                                {
                                    objTable61ForReversal.OR = objTransactionEntities.IsOnlineVoidReversal;
                                }
                                if (objTransactionEntities.IsPFACEnabled)
                                {
                                    if (!string.IsNullOrEmpty(objTransactionEntities.VISAMVV))
                                    {
                                        objTransactionEntities.VISAMVV = objTransactionEntities.VISAMVV.PadRight(10, ParadigmStaticValue.Zero);
                                        objTable61ForReversal.MV = objTransactionEntities.VISAMVV;
                                    }
                                }
                                string strTable61ForReversal = SetTableProperties(objTable61ForReversal);
                                // The reversal SD table passes through the usual prefix test.
                                if (strTable61ForReversal.Substring(0, 6) != "|00|02") Table63Builder.Append(strTable61ForReversal);

                                if (!string.IsNullOrEmpty(objTransactionEntities.WalletIndicator))
                                {
                                    Table60 objTB60 = new Table60();
                                    // A wallet reversal carries the ECI in table 60 when present.
                                    if (!string.IsNullOrEmpty(objTransactionEntities.ECI))
                                        objTB60.BillPaymentTypeIndicator = objTransactionEntities.ECI;
                                    string objstrTB60 = SetTableProperties(objTB60);
                                    Table63Builder.Append(objstrTB60);

                                }
                                break;
                            #endregion

                            #region Visa Credit Refund Messages
                            // Visa refund always sends table 36. Online refunds then add 14, 69
                            // and VI. Online or PFAC refunds add table 60 and SD; otherwise
                            // IsNoAuth adds table 60 alone.
                            case MessageType.CreditRefundRequest:
                                string strTable36ForAllRefund = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa, MerchantTypeId);
                                Table63Builder.Append(strTable36ForAllRefund);

                                if (objTransactionEntities.IsOnlineRefund.Equals("1"))
                                {
                                    //----------------------------- Table14AdditionalVisaData-Start
                                    Table14AdditionalVisaData objTb14Refund = new Table14AdditionalVisaData();
                                    // Table 14 for an online Visa refund has no values set.
                                    string strTb14Refund = SetTableProperties(objTb14Refund);
                                    Table63Builder.Append(strTb14Refund);
                                    //----------------------------- Table14AdditionalVisaData-End

                                    //---------------------------- Table69-Start
                                    Table69 objTb69VSRefund = new Table69();
                                    string strTb69VSRefund = string.Empty;

                                    if (string.IsNullOrEmpty(objTransactionEntities.DebitType))
                                    {
                                        strTb69VSRefund = SetTableProperties(objTb69VSRefund);
                                    }
                                    else
                                    {
                                        strTb69VSRefund = SetTableProperties(objTb69VSRefund);
                                    }

                                    Table63Builder.Append(strTb69VSRefund);
                                    //---------------------------- Table69-End

                                    //----------------------------- TableVI-Start
                                    TableVI objTbVIRefund = new TableVI();
                                    // Table VI follows table 69 for online refunds, as in the
                                    // sale.
                                    string strTbVIRefund = SetTableProperties(objTbVIRefund);

                                    Table63Builder.Append(strTbVIRefund); 
                                    //----------------------------- TableVI-End         
                                }

                                // Visa refund table 60 is sent with no indicator in both branches;
                                // ECI and merchant type are not consulted.
                                if (objTransactionEntities.IsOnlineRefund.Equals("1") || objTransactionEntities.IsPFACEnabled)
                                {
                                    //---------------------------- Table60-Start
                                    Table60 objTb60Refund = new Table60();
                                    string strTb60Refund = SetTableProperties(objTb60Refund);

                                    Table63Builder.Append(strTb60Refund);
                                    //---------------------------- Table60-End

                                    //----------------------------- Table-SD-Start
                                    TableSDOR objTable61RefundVS = new TableSDOR();
                                    // As with Mastercard, OR is "1" whenever the online-refund
                                    // flag is not "0".
                                    if (!objTransactionEntities.IsOnlineRefund.Equals("0"))
                                        objTable61RefundVS.OR = "1";

                                    if (objTransactionEntities.IsPFACEnabled)
                                    {
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                            objTable61RefundVS.A1 = objTransactionEntities.PFAC_MerchantName;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.StreetAddress))
                                            objTable61RefundVS.A2 = objTransactionEntities.StreetAddress;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                            objTable61RefundVS.A3 = objTransactionEntities.PFAC_City;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                            objTable61RefundVS.A4 = objTransactionEntities.PFAC_State;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                            objTable61RefundVS.A5 = objTransactionEntities.MerchantRegion;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantZip))
                                            objTable61RefundVS.A6 = objTransactionEntities.MerchantZip;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                            objTable61RefundVS.A7 = objTransactionEntities.PFAC_CountryCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                            objTable61RefundVS.A9 = objTransactionEntities.MerchantPhone;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                            objTable61RefundVS.AA = objTransactionEntities.MerchantEmail;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                            objTable61RefundVS.AB = objTransactionEntities.SubMerchantId;
                                        // AP gets the same fixed value as in the Visa sale
                                        // whenever PFAC is enabled.
                                        objTable61RefundVS.AP = "10066869";
                                        if (!string.IsNullOrEmpty(objTransactionEntities.VISAMVV))
                                        {
                                            // The padded VISAMVV is written back to the entity
                                            // here as well.
                                            objTransactionEntities.VISAMVV = objTransactionEntities.VISAMVV.PadRight(10, ParadigmStaticValue.Zero);
                                            objTable61RefundVS.MV = objTransactionEntities.VISAMVV;
                                        }
                                    }

                                    string strTable61RefundVS = SetTableProperties(objTable61RefundVS);
                                    // The refund SD table is appended only if it passes the prefix
                                    // test.
                                    if (strTable61RefundVS.Substring(0, 6) != "|00|02") Table63Builder.Append(strTable61RefundVS);
                                }
                                else if (objTransactionEntities.IsNoAuth)
                                {
                                    // A no-auth Visa refund sends only a table 60 with no values
                                    // set.
                                    Table60 objTb60Refund = new Table60();
                                    string strTb60Refund = SetTableProperties(objTb60Refund);

                                    Table63Builder.Append(strTb60Refund);
                                }


                                break;
                            #endregion

                            #region Visa Initialize TOR
                            // Visa TOR sends the SMID, a table 14 with no values set and a table
                            // EV, without the lane-number table SD that Mastercard sends.
                            case MessageType.CreditTORRequest:
                                string strSMID1 = objTransactionEntities.SMID;
                                if ((!string.IsNullOrEmpty(strSMID1)))
                                {
                                    string formattedID = FormatSMID(strSMID1);
                                    formattedID = ApplyDatawireFormat(Convert.ToString(formattedID));
                                    Table63Builder.Append(formattedID);
                                }

                                //---------------------------- Table14-Additional Masterdata-Start
                                Table14AdditionalVisaData objTb14InitVS = new Table14AdditionalVisaData();                             
                                string strTb14InitVS = SetTableProperties(objTb14InitVS);
                                Table63Builder.Append(strTb14InitVS);
                                //---------------------------- Table14-Additional Masterdata-End

                                    TableEV objEVTable = new TableEV();
                                    string strEvTable = SetTableProperties(objEVTable);
                                    Table63Builder.Append(strEvTable);

                               
                                break;
                            #endregion

                            #region Visa Installment and Recurring

                            // Visa initial installment appends tables 14 and 48, table 60 for
                            // e-commerce only, then 68, 69, VI, a conditional 49 and 36.
                            case MessageType.CreditInitialInstallment:
                                //---------------------------- Table14-Additional Masterdata-Start
                                Table14AdditionalVisaData objTb14InitInstallVS = new Table14AdditionalVisaData();

                                string strTb14InitInstallVS = SetTableProperties(objTb14InitInstallVS);
                                Table63Builder.Append(strTb14InitInstallVS);

                                //----------------------------- TableTCC - Start
                                Table48 objTbTCCInitInstall = new Table48();
                                // TaxAmountCapable "T" is set for every merchant type here, unlike
                                // in the sale.
                                objTbTCCInitInstall.TaxAmountCapable = "T";
                                string strTbTCCInitInstall = SetTableProperties(objTbTCCInitInstall);
                                Table63Builder.Append(strTbTCCInitInstall);
                                //----------------------------- TableTCC - End


                                //----------------------------- Table60-Start
                                if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                {
                                // Only e-commerce merchants get table 60 here, with the fixed
                                // e-commerce indicator; others send no table 60.
                                Table60 objTb60InitInstallVS = new Table60();
                                objTb60InitInstallVS.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                string strTb60InitInstallVS = SetTableProperties(objTb60InitInstallVS);
                                Table63Builder.Append(strTb60InitInstallVS);
                                }
                                //----------------------------- Table60-End

                                //---------------------------- Table68-Start
                                Table68 objTb68InitInstallVS = new Table68();
                                // Only the disabled partial-auth capability is assigned.
                                if (!IsPartialAuth(userId))
                                {
                                    objTb68InitInstallVS.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }

                                string strTb68InitInstallVS = SetTableProperties(objTb68InitInstallVS);
                                Table63Builder.Append(strTb68InitInstallVS);
                                //---------------------------- Table68-End

                                //---------------------------- Table69-Start
                                Table69 objTb69InitInstallVS = new Table69();
                                string strTb69InitInstallVS = SetTableProperties(objTb69InitInstallVS);

                                Table63Builder.Append(strTb69InitInstallVS);
                                //---------------------------- Table69-End

                                //---------------------------- TableVI-Start
                                TableVI objTbInitInstallVI = new TableVI();
                                string strTbInitInstallVI = SetTableProperties(objTbInitInstallVI);

                                Table63Builder.Append(strTbInitInstallVI);
                                //---------------------------- TableVI-End 

                                //-----------------------------Table49-Start

                                if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52" && !objTransactionEntities.IsPFACEnabled && objTransactionEntities.LevelFlag != "1")
                                {
                                    // Table 49 requires all four conditions: an entry mode
                                    // starting with "01", a condition code other than "52", no
                                    // PFAC and a LevelFlag other than "1". Once they hold, it is
                                    // sent even without a CVV.
                                    Table49 objTb49InitInstallVS = new Table49();
                                    if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                    {
                                        objTb49InitInstallVS.PresenceIndicator = "1";
                                        string strCVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                        strCVVCode = strCVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                        objTb49InitInstallVS.CardCode = strCVVCode;
                                    }

                                    string strTb49InitInstallVS = SetTableProperties(objTb49InitInstallVS);

                                    Table63Builder.Append(strTb49InitInstallVS);
                                }
                                //-----------------------------Table49-End

                                string strTable36ViForAllInstall = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa, MerchantTypeId);
                                // Table 36 is sent with no amount check.
                                Table63Builder.Append(strTable36ViForAllInstall);
                                ////---------------------------- Table36-End
                                break;

                            // Visa bill installment sets MSDI "B" unconditionally and always
                            // appends table 49, with the card code only when a CVV exists.
                            case MessageType.CreditBillInstallment:
                                //---------------------------- Table14-Additional Masterdata-Start
                                Table14AdditionalVisaData objTb14InstallVs = new Table14AdditionalVisaData();
                                objTb14InstallVs.MSDI = "B";
                                string strTb14InstallVs = SetTableProperties(objTb14InstallVs);
                                Table63Builder.Append(strTb14InstallVs);


                                //----------------------------- TableTCC - Start
                                Table48 objTbTCCInstall = new Table48();
                                objTbTCCInstall.TaxAmountCapable = "T";
                                string strTbTCCInstall = SetTableProperties(objTbTCCInstall);
                                Table63Builder.Append(strTbTCCInstall);
                                //----------------------------- TableTCC - End


                                //---------------------------- Table68-Start
                                Table68 objTb68InstallBill = new Table68();

                                if (!IsPartialAuth(userId))
                                {
                                    objTb68InstallBill.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }

                                string strTb68InstallBill = SetTableProperties(objTb68InstallBill);

                                Table63Builder.Append(strTb68InstallBill);
                                //---------------------------- Table68-End

                                //---------------------------- Table60-Start
                                Table60 objTb60InstallBill = new Table60();
                                // The installment indicator is set whatever the merchant type is.
                                objTb60InstallBill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                string strTb60InstallBill = SetTableProperties(objTb60InstallBill);

                                Table63Builder.Append(strTb60InstallBill);
                                //---------------------------- Table60-End

                                //---------------------------- Table69-Start
                                Table69 objTb69InstallBill = new Table69();
                                string strTb69InstallBill = SetTableProperties(objTb69InstallBill);

                                Table63Builder.Append(strTb69InstallBill);
                                //---------------------------- Table69-End

                                //---------------------------- TableVI-Start
                                TableVI objTbInstallViBill = new TableVI();
                                // Table VI comes before table 49 here.
                                string strTbInstallViBill = SetTableProperties(objTbInstallViBill);

                                Table63Builder.Append(strTbInstallViBill);
                                //---------------------------- TableVI-End

                                //----------------------------- Table49-Start
                                Table49 objTb49InstallBill = new Table49();
                                if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                {
                                    objTb49InstallBill.PresenceIndicator = "1";
                                    string strCVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                    strCVVCode = strCVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                    objTb49InstallBill.CardCode = strCVVCode;
                                }

                                // Table 49 is appended even with no CVV; there is no entry-mode
                                // test in this case.
                                string strTb49InstallBill = SetTableProperties(objTb49InstallBill);
                                Table63Builder.Append(strTb49InstallBill);
                                //----------------------------- Table49-End

                                string strTable36ViForAllBill = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa, MerchantTypeId);
                                Table63Builder.Append(strTable36ViForAllBill);
                                ////---------------------------- Table36-End
                                break;
                            #endregion

                            #region VISA Initial Recurring and Bill Recurring
                            // Visa initial recurring appends tables 14, 48, 68, 69, table 60 for
                            // e-commerce only, VI, a conditional 49 and 36.
                            case MessageType.CreditInitialRecurring:
                                //---------------------------- Table14-Additional Masterdata-Start
                                Table14AdditionalVisaData objTb14AdddataCreIni = new Table14AdditionalVisaData();
                                string strTb14AdddataCreIni = SetTableProperties(objTb14AdddataCreIni);
                                Table63Builder.Append(strTb14AdddataCreIni);
                                //----------------------------- Table14AdditionalVisaData-End


                                //----------------------------- TableTCC - Start

                                Table48 objTbTCCIni = new Table48();
                                objTbTCCIni.TaxAmountCapable = "T";
                                string strTbTCCIni = SetTableProperties(objTbTCCIni);
                                Table63Builder.Append(strTbTCCIni);
                                // ----------------------------- TableTCC - End


                                //---------------------------- Table68-Start
                                Table68 objTb68RecuVI = new Table68();

                                if (!IsPartialAuth(userId))
                                {
                                    objTb68RecuVI.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }

                                string strTb68RecuVI = SetTableProperties(objTb68RecuVI);

                                Table63Builder.Append(strTb68RecuVI);
                                //---------------------------- Table68-End

                                //----------------------------- Table69-Start
                                Table69 objTb69VSRecuIni = new Table69();
                                string strTb69VSRecuIni = SetTableProperties(objTb69VSRecuIni);

                                Table63Builder.Append(strTb69VSRecuIni);
                                //----------------------------- Table69-End

                                if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                {
                                    // The e-commerce indicator is used here, not the recurring
                                    // one.
                                    Table60 objTb60InitInstallVS = new Table60();
                                    objTb60InitInstallVS.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                    string strTb60InitInstallVS = SetTableProperties(objTb60InitInstallVS);
                                    Table63Builder.Append(strTb60InitInstallVS);
                                }

                                //---------------------------- TableVI-Start
                                TableVI objTbInitRecuVI = new TableVI();
                                string strTbInitRecuVI = SetTableProperties(objTbInitRecuVI);

                                Table63Builder.Append(strTbInitRecuVI);
                                //---------------------------- TableVI-End 

                                if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                {
                                    //----------------------------- Table49-Start
                                    Table49 objTb49VSRecuIni = new Table49();
                                    // Here table 49 depends only on the entry mode and the
                                    // condition code; PFAC and LevelFlag are not checked, unlike
                                    // in the initial installment.
                                    if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                    {
                                        objTb49VSRecuIni.PresenceIndicator = "1";
                                        string strCVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                        strCVVCode = strCVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                        objTb49VSRecuIni.CardCode = strCVVCode;
                                    }

                                    string strTb49VSRecuIni = SetTableProperties(objTb49VSRecuIni);

                                    Table63Builder.Append(strTb49VSRecuIni);
                                    //----------------------------- Table49-End
                                }

                                // Table 36 ends the case with no amount check.
                                string strTable36ViForAllRecu = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa, MerchantTypeId);
                                Table63Builder.Append(strTable36ViForAllRecu);
                                ////---------------------------- Table36-End
                                break;

                            // Visa bill recurring appends tables 14 (with MSDI "B"), VI, 48, 55,
                            // 60, 68, 69 and 36. Here VI comes before table 48.
                            case MessageType.CreditBillRecurring:
                                //---------------------------- Table14-Additional Masterdata-Start
                                Table14AdditionalVisaData objTb14AdddataBillRecu = new Table14AdditionalVisaData();
                                objTb14AdddataBillRecu.MSDI = "B";
                                string strTb14AdddataBillRecu = SetTableProperties(objTb14AdddataBillRecu);
                                Table63Builder.Append(strTb14AdddataBillRecu);
                                //----------------------------- Table14AdditionalVisaData-End

                                //----------------------------- TableVI-Start
                                TableVI objTbBillRecuVI = new TableVI();
                                string strTbBillRecuVI = SetTableProperties(objTbBillRecuVI);

                                Table63Builder.Append(strTbBillRecuVI);
                                //---------------------------- TableVI-End      
                          
                                //----------------------------- TableTCC - Start
                                Table48 objTbTCC = new Table48();
                                objTbTCC.TaxAmountCapable = "T";
                                string strTbTCC = SetTableProperties(objTbTCC);
                                Table63Builder.Append(strTbTCC);
                                // ----------------------------- TableTCC - End

                                //---------------------------- Table55-Start
                                Table55 objTb55 = new Table55();

                                string strTb55 = SetTableProperties(objTb55);
                                Table63Builder.Append(strTb55);
                                //----------------------------- Table55-End

                                Table60 objTb60BillRecu = new Table60();
                                // Both direct-marketing and e-commerce merchants get the recurring
                                // indicator. Any other merchant type sends table 60 without one.
                                if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                {
                                    objTb60BillRecu.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                }
                                if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                {
                                    objTb60BillRecu.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                }
                                string strTb60BillRecu = SetTableProperties(objTb60BillRecu);
                                Table63Builder.Append(strTb60BillRecu);
                               
                                //---------------------------- Table68-Start
                                Table68 objTb68BillRecuVI = new Table68();

                                // Only the disabled partial-auth value is set.
                                if (!IsPartialAuth(userId))
                                {
                                    objTb68BillRecuVI.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }

                                string strTb68BillRecuVI = SetTableProperties(objTb68BillRecuVI);
                               
                                Table63Builder.Append(strTb68BillRecuVI);
                                //---------------------------- Table68-End

                                //---------------------------- Table69-Start
                                Table69 objTb69VSBillRecu = new Table69();
                                string strTb69VSBillRecu = SetTableProperties(objTb69VSBillRecu);

                                Table63Builder.Append(strTb69VSBillRecu);
                                //----------------------------- Table69-End

                                //----------------------------- Table36-Start

                                string strTable36ForAllBillRecu = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa, MerchantTypeId);
                                Table63Builder.Append(strTable36ForAllBillRecu);


                                ////---------------------------- Table36-End

                                break;

                            #endregion

                            case MessageType.ReferralSale:

                                // A Visa referral sale carries only table 36.
                                string strTable36ForAllRef = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa, MerchantTypeId);
                                Table63Builder.Append(strTable36ForAllRef);

                                break;

                            #region Quasi-Cash Requests

                            // These Visa quasi-cash, TOR-response and debit TOR cases add nothing,
                            // so table 63 for them is the length prefix alone.
                            case MessageType.DebitCashBack:
                                break;
                            case MessageType.Cash:
                                break;
                            #endregion


                            #region Visa Initialize TOR 
                            case MessageType.CreditTORResponse:
                                break;
                            #endregion

                            #region Visa Initialize Reversal TOR
                            case MessageType.DebitTORRequest:
                                break;
                            #endregion

                            #region Visa Initialize Reversal TOR
                            case MessageType.DebitTORResponse:
                                break;
                            #endregion

                            #region Cashback Amount

                            case MessageType.CreditCashback:
                                // Visa cashback sends only the formatted SMID when one exists.
                                string smid0100Cashback = objTransactionEntities.SMID;
                                if ((!string.IsNullOrEmpty(smid0100Cashback)))
                                {
                                    string formattedID = FormatSMID(smid0100Cashback);
                                    formattedID = ApplyDatawireFormat(Convert.ToString(formattedID));
                                    Table63Builder.Append(formattedID);
                                }

                                break;
                            #endregion
                        }
                        break;
                    // Elvibex covers sale, reversal, refund, TOR, initial and bill recurring,
                    // referral and cashback. Installment message types match no case and add
                    // nothing.
                    case CardIssuer.Elvibex:
                        switch (objMessageType)
                        {
                            #region Elvibex Credit Card Messages

                            // Elvibex credit sale: SMID, then tables 14, 60, SK, 68, 69, SD, 49, 36,
                            // P2 and TK.
                            case MessageType.CreditSale:
                                // As for the other issuers, the SMID block is present only when
                                // the entity has a non-empty SMID.
                                string strSMID = objTransactionEntities.SMID;
                                if ((!string.IsNullOrEmpty(strSMID)))
                                {
                                    string formattedID = FormatSMID(strSMID);
                                    formattedID = ApplyDatawireFormat(Convert.ToString(formattedID));
                                    Table63Builder.Append(formattedID);
                                }




                                //---------------------------- Table 14-Additional Masterdata-Start
                                Table14ELVIBEXData objTb14 = new Table14ELVIBEXData();
                                if ((!string.IsNullOrEmpty(objTransactionEntities.ReversalBit63)))
                                {
                                    // The earlier response's table 14 is read only to fill TranID;
                                    // whether table 14 is sent at all is decided separately below.
                                    Dictionary<string, string> BitResponse = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);

                                    // Elvibex takes the transaction ID as 30 characters from offset 2
                                    // of the earlier table 14.
                                    string rawNetDateData = BitResponse["14"].Substring(2, 30);
                                    string formattedNetDateData = rawNetDateData;
                                    // That entry must hold at least 32 characters, or Substring
                                    // throws and the catch drops table 63.
                                    objTb14.TranID = ApplyDatawireFormat(formattedNetDateData);
                                }
 
                                 // The two conditions exclude each other, so table 14 is appended
                                 // at most once: when a seller ID exists, or when a wallet is used
                                 // without one. SellerID is sent empty in both cases. With
                                 // neither, table 14 and any TranID read above are not sent.
                                 if (!string.IsNullOrEmpty(objTransactionEntities.ElvibexSellerId))
                                {
                                    objTb14.SellerID = string.Empty;
                                    string strTb14 = SetTableProperties(objTb14);
                                    Table63Builder.Append(strTb14);
                                }

                                if (!string.IsNullOrEmpty(objTransactionEntities.WalletIndicator) && string.IsNullOrEmpty(objTransactionEntities.ElvibexSellerId))
                                {
                                    objTb14.SellerID = string.Empty;
                                    string strTb14 = SetTableProperties(objTb14);
                                    Table63Builder.Append(strTb14);
                                }

                                //---------------------------- Table 14-Additional Masterdata-End

                                //---------------------------- Table60-Start
                                Table60 objTb60 = new Table60();
                                // Table 60 carries the ECI when present and is always appended,
                                // without a prefix test.
                                if (!string.IsNullOrEmpty(objTransactionEntities.ECI))
                                    objTb60.BillPaymentTypeIndicator = objTransactionEntities.ECI;
                                string strTb60 = SetTableProperties(objTb60);

                                Table63Builder.Append(strTb60);
                                //---------------------------- Table60-End

                                if (string.IsNullOrEmpty(objTransactionEntities.WalletIndicator))
                                {
                                    // Table SK is built only for non-wallet payments that have a
                                    // CAVV. The ECI is copied as it is, while the CAVV and XID
                                    // each go through Base64To40ByteHex and then
                                    // ApplyDatawireFormat.
                                    if (!string.IsNullOrEmpty(objTransactionEntities.CAVV))
                                    {
                                        TableSK objTableSK = new TableSK();
                                        objTableSK.ElvibexSafeKeyECI = objTransactionEntities.ECI;
                                        String CAVVBase = Base64To40ByteHex(objTransactionEntities.CAVV);
                                        objTableSK.AEVV = ApplyDatawireFormat(CAVVBase);
                                        String XIDBase = Base64To40ByteHex(objTransactionEntities.XID);
                                        objTableSK.ElvibexSafeKeyTransactionID = ApplyDatawireFormat(XIDBase);
                                        string strTableSK = SetTableProperties(objTableSK);
                                        Table63Builder.Append(strTableSK);
                                    }
                                }




                                //---------------------------- Table68-Start
                                Table68 objTb68 = new Table68();

                                // The Elvibex sale writes both partial-auth outcomes explicitly.
                                if (!IsPartialAuth(userId))
                                {
                                    objTb68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }
                                else
                                {
                                    objTb68.PartialAuthApprovalCapability = ParadigmStaticValue.EnablePartialAuth;
                                }

                                string strTb68 = SetTableProperties(objTb68);

                                Table63Builder.Append(strTb68);
                                //---------------------------- Table68-End

                                //---------------------------- Table69-Start
                                Table69 objTb69 = new Table69();

                                // Table 69 is serialised with no properties and no DebitType
                                // check.
                                string strTb69 = SetTableProperties(objTb69);

                                Table63Builder.Append(strTb69);
                                //---------------------------- Table69-End


                                //----------------------------- Table-SD-Start
                                TableSDForMCDebit objTableSD = new TableSDForMCDebit();
                                // Elvibex PFAC data uses the "PAR*" name prefix, as Mastercard
                                // does.
                                if (objTransactionEntities.IsPFACEnabled)
                                {
                                    if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                        objTableSD.A1 ="PAR*"+ objTransactionEntities.PFAC_MerchantName;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.StreetAddress))
                                        objTableSD.A2 = objTransactionEntities.StreetAddress;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                        objTableSD.A3 = objTransactionEntities.PFAC_City;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                        objTableSD.A4 = objTransactionEntities.PFAC_State;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                        objTableSD.A5 = objTransactionEntities.MerchantRegion;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.MerchantZip))
                                        objTableSD.A6 = objTransactionEntities.MerchantZip;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                        objTableSD.A7 = objTransactionEntities.PFAC_CountryCode;
                                    // Only Elvibex sends A8 (the SE number) and AC (the seller ID).
                                    // Unlike Mastercard, it has no AB or MV.
                                    if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_SENumber))
                                        objTableSD.A8 = objTransactionEntities.PFAC_SENumber;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                        objTableSD.A9 = objTransactionEntities.MerchantPhone;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                        objTableSD.AA = objTransactionEntities.MerchantEmail;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.ElvibexSellerId))
                                        objTableSD.AC = objTransactionEntities.ElvibexSellerId;
                                  
                                }

                                // WI follows the same indicator mapping as the other issuers,
                                // including the GooglePayWI app setting.
                                if(!string.IsNullOrEmpty(objTransactionEntities.WalletIndicator))
                                {
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.ApplePayIndicator) objTableSD.WI = ParadigmStaticValue.ApplePay;
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.AndroidPayIndicator) objTableSD.WI = ParadigmStaticValue.AndroidPay;
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.SamsungPayIndicator) objTableSD.WI = ParadigmStaticValue.SamsungPay;
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.GooglePayIndicator) objTableSD.WI = ConfigurationManager.AppSettings["GooglePayWI"];

                                    // For Elvibex, the VC code is set only inside the wallet branch.
                                    if (objTransactionEntities.DebitType == "VC" && !string.IsNullOrEmpty(objTransactionEntities.RecurringType) )
                                    {
                                        if (objTransactionEntities.RecurringType.Equals("0"))
                                            objTableSD.VC = Convert.ToString("6");
                                        else if (objTransactionEntities.RecurringType.Equals("1"))
                                            objTableSD.VC = Convert.ToString("1");
                                        else if (objTransactionEntities.RecurringType.Equals("2"))
                                            objTableSD.VC = Convert.ToString("2");
                                        else if (objTransactionEntities.RecurringType.Equals("3"))
                                            objTableSD.VC = Convert.ToString("3");
                                    }
                                }
                                
                                // No DC value is set for Elvibex, unlike the Mastercard and Visa
                                // SD tables; the table is still gated by the prefix test.
                                string strTableSD = SetTableProperties(objTableSD);
                                if (strTableSD.Substring(0, 6) != "|00|02")
                                    Table63Builder.Append(strTableSD);
                                //---------------------------- Table-SD-End

                                //----------------------------- Table49-Start
                                Table49 objTb49 = new Table49();
                                // Elvibex table 49 is sent only with a CVV, using the same Hash
                                // padding and PI20 replacement as elsewhere.
                                if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                {
                                    objTb49.PresenceIndicator = "1";
                                    string strCVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                    strCVVCode = strCVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                    objTb49.CardCode = strCVVCode;

                                    string strTb49 = SetTableProperties(objTb49);
                                    Table63Builder.Append(strTb49);
                                }
                                //----------------------------- Table49-End

                                if (Convert.ToDouble(objTransactionEntities.AmountOfTransaction) > 0)
                                {
                                    // Table 36 needs a positive amount; auth-capture requests are
                                    // not excluded here.
                                    string strTable36ForAllamex = GetTable36ForAll(objTransactionEntities, CardIssuer.Elvibex, MerchantTypeId);
                                Table63Builder.Append(strTable36ForAllamex);
                                ////---------------------------- Table36-End
                                }

                                if (objTransactionEntities.LevelFlag == "1")
                                {
                                    // LevelFlag "1" adds the Elvibex P2 table after table 36.
                                    string strTable63ForP2 = GetTableP2ForELVIBEX(objTransactionEntities);
                                    Table63Builder.Append(strTable63ForP2);
                                }

                                if (!string.IsNullOrEmpty(objTransactionEntities.WalletIndicator))
                                {
                                    TableTK objTableTK = new TableTK();
                                    objTableTK.TR = "01234567890";
                                    // Elvibex TK adds TA, the converted CAVV, beside the fixed TR
                                    // literal. The CAVV is converted here without a presence
                                    // check.
                                    String CAVVBase = Base64To40ByteHex(objTransactionEntities.CAVV);
                                    objTableTK.TA = CAVVBase;
                                    string strTableTK = SetTableProperties(objTableTK);
                                    Table63Builder.Append(strTableTK);
              
                                }

                                break;
                            #endregion

                            #region Elvibex Credit Reversal Messages
                            // Elvibex reversal adds table 60 only for Android Pay and Google Pay
                            // wallets.
                            case MessageType.CreditReversalRequest:
                                // GetTable14ForReversal is the same helper the other issuers use,
                                // called here with the Elvibex issuer.
                                string strTable14ForReversal = GetTable14ForReversal(objTransactionEntities, CardIssuer.Elvibex);
                                Table63Builder.Append(strTable14ForReversal);

                                // Other wallets, such as Apple Pay or Samsung Pay, get no table 60
                                // in this reversal.
                                if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.AndroidPayIndicator || objTransactionEntities.WalletIndicator == ParadigmStaticValue.GooglePayIndicator)
                                {
                                    Table60 objTB60 = new Table60();
                                    if (!string.IsNullOrEmpty(objTransactionEntities.ECI))
                                        objTB60.BillPaymentTypeIndicator = objTransactionEntities.ECI;
                                    string objstrTB60 = SetTableProperties(objTB60);
                                    Table63Builder.Append(objstrTB60);
                                }

                                break;
                            #endregion

                            #region Elvibex Credit Refund Messages
                            // Elvibex refund always sends tables 36, 60 and SD, whatever the online
                            // or no-auth flags are.
                            case MessageType.CreditRefundRequest:
                                string strTable36ForAllRefund = GetTable36ForAll(objTransactionEntities, CardIssuer.Elvibex, MerchantTypeId);
                                Table63Builder.Append(strTable36ForAllRefund);

                                //---------------------------- Table60-Start
                                Table60 objTb60Refund = new Table60();
                                // The refund's table 60 carries the ECI when present.
                                if (!string.IsNullOrEmpty(objTransactionEntities.ECI))
                                    objTb60Refund.BillPaymentTypeIndicator = objTransactionEntities.ECI;
                                string strTb60Refund = SetTableProperties(objTb60Refund);

                                Table63Builder.Append(strTb60Refund);
                                //---------------------------- Table60-End

                                //----------------------------- Table-SD-Start
                                TableSDForMCDebit objTable61RefundELVIBEX = new TableSDForMCDebit();
                                // The refund SD table fills the same PFAC fields as the sale,
                                // including A8 and AC, but sets no WI, VC, DC or U1.
                                if (objTransactionEntities.IsPFACEnabled)
                                {
                                    if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                        objTable61RefundELVIBEX.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.StreetAddress))
                                        objTable61RefundELVIBEX.A2 = objTransactionEntities.StreetAddress;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                        objTable61RefundELVIBEX.A3 = objTransactionEntities.PFAC_City;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                        objTable61RefundELVIBEX.A4 = objTransactionEntities.PFAC_State;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                        objTable61RefundELVIBEX.A5 = objTransactionEntities.MerchantRegion;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.MerchantZip))
                                        objTable61RefundELVIBEX.A6 = objTransactionEntities.MerchantZip;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                        objTable61RefundELVIBEX.A7 = objTransactionEntities.PFAC_CountryCode;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_SENumber))
                                        objTable61RefundELVIBEX.A8 = objTransactionEntities.PFAC_SENumber;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                        objTable61RefundELVIBEX.A9 = objTransactionEntities.MerchantPhone;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                        objTable61RefundELVIBEX.AA = objTransactionEntities.MerchantEmail;
                                    if (!string.IsNullOrEmpty(objTransactionEntities.ElvibexSellerId))
                                        objTable61RefundELVIBEX.AC = objTransactionEntities.ElvibexSellerId;
                                }

                                string strTable61RefundELVIBEX = SetTableProperties(objTable61RefundELVIBEX);
                                // Without PFAC data, the refund SD table depends entirely on the
                                // prefix test.
                                if (strTable61RefundELVIBEX.Substring(0, 6) != "|00|02") Table63Builder.Append(strTable61RefundELVIBEX);
                                break;
                            #endregion

                            #region Elvibex Initialize TOR
                            // Elvibex TOR sends the SMID, table 14 with SellerID when one exists,
                            // and a table EV with no values set.
                            case MessageType.CreditTORRequest:
                                string strSMID1 = objTransactionEntities.SMID;
                                if ((!string.IsNullOrEmpty(strSMID1)))
                                {
                                    string formattedID = FormatSMID(strSMID1);
                                    formattedID = ApplyDatawireFormat(Convert.ToString(formattedID));
                                    Table63Builder.Append(formattedID);
                                }

                                //---------------------------- Table14-Additional Masterdata-Start
                                Table14ELVIBEXData objTb14InitELVIBEX = new Table14ELVIBEXData();
                                // SellerID, not ElvibexSellerId, is used here. IsNullOrEmpty after
                                // Convert.ToString treats a null SellerID as absent.
                                if (!string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.SellerID)))
                                    objTb14InitELVIBEX.SellerID = objTransactionEntities.SellerID;
                                string strTb14InitELVIBEX = SetTableProperties(objTb14InitELVIBEX);
                                Table63Builder.Append(strTb14InitELVIBEX);
                                //---------------------------- Table14-Additional Masterdata-End

                                    TableEV objEVTable = new TableEV();
                                    string strEvTable = SetTableProperties(objEVTable);
                                    Table63Builder.Append(strEvTable);
                                
                                break;
                            #endregion

                            #region Elvibex Installment, and Recurring and Referral

                            // Elvibex initial recurring appends tables 14 (with SellerID when
                            // present), 60, 68, 69, a conditional 49 and 36.
                            case MessageType.CreditInitialRecurring:

                                ////---------------------------- Table14-Additional Masterdata-Start
                                Table14ELVIBEXData objTb14Recu = new Table14ELVIBEXData();
                                if (!string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.SellerID)))
                                    objTb14Recu.SellerID = objTransactionEntities.SellerID;

                                string strTb14Recu = SetTableProperties(objTb14Recu);
                                Table63Builder.Append(strTb14Recu);
                                //---------------------------- Table14-Additional Masterdata-End


                                //---------------------------- Table60-Start
                                Table60 objTb60Recu = new Table60();
                                // Direct marketing gets the recurring indicator, e-commerce the
                                // e-commerce indicator, and any other merchant type none.
                                if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing)) objTb60Recu.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                else if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                {
                                    objTb60Recu.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                }

                                string strTb60Recu = SetTableProperties(objTb60Recu);
                                Table63Builder.Append(strTb60Recu);
                                //---------------------------- Table60-End

                                //---------------------------- Table68-Start
                                Table68 objTb68Recu = new Table68();

                                // Only the disabled capability is assigned.
                                if (!IsPartialAuth(userId))
                                {
                                    objTb68Recu.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }

                                string strTb68Recu = SetTableProperties(objTb68Recu);
                               
                                Table63Builder.Append(strTb68Recu);
                                //---------------------------- Table68-End

                                //---------------------------- Table69-Start
                                Table69 objTb69Recu = new Table69();
                                string strTb69Recu = SetTableProperties(objTb69Recu);

                                Table63Builder.Append(strTb69Recu);
                                //---------------------------- Table69-End

                                if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52" && !objTransactionEntities.IsPFACEnabled && objTransactionEntities.LevelFlag != "1")
                                {
                                    //----------------------------- Table49-Start
                                    Table49 objTb49Recu = new Table49();
                                    // Table 49 requires the same four conditions as the Visa
                                    // initial installment, and is then sent even without a CVV.
                                    if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                    {
                                        objTb49Recu.PresenceIndicator = "1";
                                        string strCVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                        strCVVCode = strCVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                        objTb49Recu.CardCode = strCVVCode;
                                    }

                                    string strTb49 = SetTableProperties(objTb49Recu);
                                    Table63Builder.Append(strTb49);
                                }

                                // Table 36 ends the case with no amount check.
                                string strTable36ViForAllRecu = GetTable36ForAll(objTransactionEntities, CardIssuer.Elvibex, MerchantTypeId);
                                Table63Builder.Append(strTable36ViForAllRecu);
                                ////---------------------------- Table36-End
                                break;


                            // Elvibex bill recurring sends tables 14, 60, 68, 69 and 36 only.
                            case MessageType.CreditBillRecurring:
                                //---------------------------- Table14-Additional Masterdata-Start
                                Table14ELVIBEXData objTb14BillRecu = new Table14ELVIBEXData();
                                // Table 14 for bill recurring has no SellerID set, unlike the
                                // initial recurring case.
                                string strTb14BillRecu = SetTableProperties(objTb14BillRecu);
                                Table63Builder.Append(strTb14BillRecu);
                                //---------------------------- Table14-Additional Masterdata-End

                                //---------------------------- Table60-Start
                                Table60 objTbInstallBill = new Table60();
                                // Direct marketing gets the recurring indicator, e-commerce the
                                // e-commerce indicator.
                                if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                {
                                    objTbInstallBill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                }
                                else if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                {
                                    objTbInstallBill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                }

                                string strTb60RecuBill = SetTableProperties(objTbInstallBill);
                                Table63Builder.Append(strTb60RecuBill);
                                //---------------------------- Table60-End

                                //---------------------------- Table68-Start
                                Table68 objTb68RecuVI = new Table68();

                                if (!IsPartialAuth(userId))
                                {
                                    objTb68RecuVI.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }

                                string strTb68RecuVI = SetTableProperties(objTb68RecuVI);
                                Table63Builder.Append(strTb68RecuVI);
                                //---------------------------- Table68-End

                                //---------------------------- Table69-Start
                                Table69 objTb69RecuBill = new Table69();
                                string strTb69RecuBill = SetTableProperties(objTb69RecuBill);

                                Table63Builder.Append(strTb69RecuBill);
                                //---------------------------- Table69-End

                                //----------------------------- Table36-Start

                                string strTable36ForAllBillRecu = GetTable36ForAll(objTransactionEntities, CardIssuer.Elvibex, MerchantTypeId);
                                Table63Builder.Append(strTable36ForAllBillRecu);


                                ////---------------------------- Table36-End

                                break;

                            case MessageType.ReferralSale:

                                // An Elvibex referral sale carries only table 36.
                                string strTable36ForAllRef = GetTable36ForAll(objTransactionEntities, CardIssuer.Elvibex, MerchantTypeId);
                                Table63Builder.Append(strTable36ForAllRef);

                                break;
                            #endregion

                            #region Elvibex Cashback/Replenishment messages

                            case MessageType.CreditCashback:

                                 // Elvibex cashback sends only the formatted SMID.
                                 string smid0100Cashback = objTransactionEntities.SMID;
                                if ((!string.IsNullOrEmpty(smid0100Cashback)))
                                {
                                    string formattedID = FormatSMID(smid0100Cashback);
                                    formattedID = ApplyDatawireFormat(Convert.ToString(formattedID));
                                    Table63Builder.Append(formattedID);
                                }
                                break;

                            #endregion
                        }
                        break;

                    // Discover covers sale, reversal, refund, TOR, cashback, initial and bill
                    // installment, initial and bill recurring, and referral. The quasi-cash and
                    // TOR-response cases add nothing.
                    case CardIssuer.DCI:
                        switch (objMessageType)
                        {
                            #region Discover Credit Card Messages

                            // Discover sale order: SMID, then tables 14, 60, 68, 69, DS, 49 and
                            // 36, then TK, and finally SD.
                            case MessageType.CreditSale:

                                string smid0100Discover = objTransactionEntities.SMID;
                                if ((!string.IsNullOrEmpty(smid0100Discover)))
                                {
                                    string formattedID = FormatSMID(smid0100Discover);
                                    formattedID = ApplyDatawireFormat(Convert.ToString(formattedID));
                                    Table63Builder.Append(formattedID);
                                }
                                //---------------------------- Table 14-Additional Masterdata-Start
                                Table14AdditionalDiscoverData objTb14 = new Table14AdditionalDiscoverData();
                                if ((!string.IsNullOrEmpty(objTransactionEntities.ReversalBit63)))
                                {
                                    Dictionary<string, string> BitResponse = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);

                                    // for Transaction ID
                                    string rawNetDateData = BitResponse["14"].Substring(2, 30);
                                    string formattedNetDateData = rawNetDateData;
                                    // 30 characters from index 2 of the earlier table 14 become
                                    // TransactionID, so that entry needs at least 32 characters.
                                    objTb14.TransactionID = ApplyDatawireFormat(formattedNetDateData);
                                }
                                string strTb14 = SetTableProperties(objTb14);

                                Table63Builder.Append(strTb14);
                                //---------------------------- Table 14-Additional Masterdata-End


                                //---------------------------- Table60-Start
                                Table60 objTb60 = new Table60();
                                // Table 60 carries the ECI when present and is always appended.
                                if (!string.IsNullOrEmpty(objTransactionEntities.ECI))
                                    objTb60.BillPaymentTypeIndicator = objTransactionEntities.ECI;
                                string strTb60 = SetTableProperties(objTb60);

                                Table63Builder.Append(strTb60);
                                //---------------------------- Table60-End

                                //---------------------------- Table68-Start
                                Table68 objTb68 = new Table68();

                                // Both partial-auth outcomes are set explicitly.
                                if (!IsPartialAuth(userId))
                                {
                                    objTb68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }
                                else
                                {
                                    objTb68.PartialAuthApprovalCapability = ParadigmStaticValue.EnablePartialAuth;
                                }

                                string strTb68 = SetTableProperties(objTb68);

                                Table63Builder.Append(strTb68);
                                //---------------------------- Table68-End

                                //---------------------------- Table69-Start
                                Table69 objTb69 = new Table69();
                                string strTb69 = string.Empty;

                                if (string.IsNullOrEmpty(objTransactionEntities.DebitType))
                                {
                                    strTb69 = SetTableProperties(objTb69);
                                }
                                else
                                {
                                    strTb69 = SetTableProperties(objTb69);
                                }

                                Table63Builder.Append(strTb69);

                                

                                // Table DS is appended in every Discover sale. With an earlier
                                // table 63, it is filled from that response only for wallets.
                                // Without one, wallets get FID11 "03|1C" with the CAVV, non-wallet
                                // CAVV payments get "02|1C" with the CAVV, and the rest get a DS
                                // table with no values set.
                                if (!string.IsNullOrEmpty(objTransactionEntities.ReversalBit63))
                                {
                                    TableDS objTb63 = new TableDS();
                                    if (!string.IsNullOrEmpty(objTransactionEntities.WalletIndicator))
                                    {
                                        #region PDS
                                        // The earlier response's DS entry is split on every 'C'
                                        // character, and the first four characters of each segment
                                        // are compared with "3130". A missing "DS" key throws.
                                        Dictionary<string, string> BitResponse = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);
                                        string strTable63DS = BitResponse["DS"];
                                        string[] strTable63Array = strTable63DS.Split('C');
                                        string strTableDSTID = string.Empty;
                                        // The loop stops at the first matching segment. Every
                                        // segment checked before it needs at least four
                                        // characters, and the match needs at least 34, or
                                        // Substring throws.
                                        foreach (string strDSArray in strTable63Array)
                                        {
                                            string strFID = strDSArray.Substring(0, 4);
                                            if (strFID.Equals("3130"))
                                            {
                                                string strValue = strDSArray.Substring(4, 30);
                                                // The 30 characters after the four-character marker
                                                // go through FromHexByte, and the bytes are decoded
                                                // as ASCII into strTableDSTID.
                                                byte[] Value = FromHexByte(strValue);
                                                strTableDSTID = Encoding.ASCII.GetString(Value);
                                                break;
                                            }
                                        }
                                        // With no matching segment, strTableDSTID stays empty and
                                        // FID10 is just the "|1C" suffix.
                                        objTb63.FID10 = strTableDSTID + "|1C";
                                        objTb63.FID16 = "R|1C";
                                        objTb63.FID17 = FormatAmount(CurrencyCode.US, Convert.ToDouble(objTransactionEntities.AmountOfTransaction));
                                        #endregion
                                    }

                                    string strTb63 = SetTableProperties(objTb63);

                                    Table63Builder.Append(strTb63);

                                }
                                else
                                {
                                    TableDS objTb63 = new TableDS();
                                    if (!string.IsNullOrEmpty(objTransactionEntities.WalletIndicator))
                                    {
                                       
                                        //---------------------------- Table63-Start
                                            objTb63.FID11 = "03|1C";
                                            // In the wallet branch the CAVV is converted without
                                            // checking that it is present.
                                            string CAVVBase = Base64To40ByteHex(objTransactionEntities.CAVV);
                                            objTb63.FID12 = CAVVBase;

                                        string strTb63 = SetTableProperties(objTb63);

                                        Table63Builder.Append(strTb63);
                                        //---------------------------- Table63-End
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(objTransactionEntities.CAVV))
                                        {

                                           //---------------------------- Table63-Start
                                            objTb63.FID11 = "02|1C";
                                            string CAVVBase = Base64To40ByteHex(objTransactionEntities.CAVV);
                                            objTb63.FID12 = CAVVBase;
                                            string strTb63 = SetTableProperties(objTb63);

                                            Table63Builder.Append(strTb63);
                                            //---------------------------- Table63-End
                                        }
                                        else {
                                            // Non-wallet sales without a CAVV still send a DS
                                            // table with nothing set.
                                            string strTb63 = SetTableProperties(objTb63);
                                            Table63Builder.Append(strTb63);
                                        }
                                    }

                                }

                            

                                //---------------------------- Table49-Start
                                Table49 objTb49 = new Table49();
                                // Table 49 is sent only with a CVV, using the shared padding rule.
                                if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                {
                                    objTb49.PresenceIndicator = "1";
                                    string strCVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                    strCVVCode = strCVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                    objTb49.CardCode = strCVVCode;

                                    string strTb49 = SetTableProperties(objTb49);
                                    Table63Builder.Append(strTb49);
                                }
                                //---------------------------- Table49-End


                                //---------------------------- Table36-Start
                                if (Convert.ToDecimal(objTransactionEntities.AmountOfTransaction) > 0)
                                {
                                    string strTable36ForAllDCI = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI, MerchantTypeId);
                                    Table63Builder.Append(strTable36ForAllDCI);
                                }
                                ////---------------------------- Table36-End

                                if (!string.IsNullOrEmpty(objTransactionEntities.WalletIndicator))
                                {
                                    TableTK objTableTK = new TableTK();
                                    // TK uses the same fixed TR literal and is added only for
                                    // wallets.
                                    objTableTK.TR = "01234567890";
                                    string strTableTK = SetTableProperties(objTableTK);
                                    Table63Builder.Append(strTableTK);
                                }

                                // The Discover sale ends with table SD, holding DC "C" and U1 when
                                // IsRTAU is true. It comes after TK, a later position than for the
                                // other issuers.
                                TableSDForMCDebit objTableSDForMCDebit = new TableSDForMCDebit();
                                objTableSDForMCDebit.DC = "C";
                                if (objTransactionEntities.IsRTAU)
                                {
                                    objTableSDForMCDebit.U1 = "Y";
                                }
                                string strTableMCForMCDebit = SetTableProperties(objTableSDForMCDebit);
                                if (strTableMCForMCDebit.Substring(0, 6) != "|00|02")
                                    Table63Builder.Append(strTableMCForMCDebit);
                                break;
                            #endregion

                            #region Discover Credit Reversal Messages
                            // Discover reversal sends table SD only for an online void, and
                            // without the prefix test. A wallet adds a table 60 with no values
                            // set, whatever the ECI.
                            case MessageType.CreditReversalRequest:
                                string strTable14ForReversal = GetTable14ForReversal(objTransactionEntities, CardIssuer.DCI);
                                Table63Builder.Append(strTable14ForReversal);

                                if (objTransactionEntities.IsOnlineVoidReversal.Equals("1"))
                                {
                                    TableSDOR objTable61ForReversal = new TableSDOR();
                                    objTable61ForReversal.OR = objTransactionEntities.IsOnlineVoidReversal;
                                    string strTable61ForReversal = SetTableProperties(objTable61ForReversal);
                                    Table63Builder.Append(strTable61ForReversal);
                                }

                                if (!string.IsNullOrEmpty(objTransactionEntities.WalletIndicator))
                                {
                                    Table60 objTB60 = new Table60();
                                    string objstrTB60 = SetTableProperties(objTB60);
                                    Table63Builder.Append(objstrTB60);

                                }

                                break;
                            #endregion

                            #region Discover Credit Refund Messages
                            // Discover refund always sends table 36. An IsOnlineRefund of "1" then
                            // adds 14, 60, 69, DS and SD with OR; "0" adds table 60; any other
                            // value adds table 60 only when IsNoAuth is true.
                            case MessageType.CreditRefundRequest:
                                string strTable36ForAllRefund = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI, MerchantTypeId);
                                Table63Builder.Append(strTable36ForAllRefund);

                                if (objTransactionEntities.IsOnlineRefund.Equals("1"))
                                {
                                    //---------------------------- Table 14-Additional Masterdata-Start
                                    Table14AdditionalDiscoverData objTb14Refund = new Table14AdditionalDiscoverData();

                                    string strTb14Refund = SetTableProperties(objTb14Refund);

                                    Table63Builder.Append(strTb14Refund);
                                    //---------------------------- Table 14-Additional Masterdata-End

                                    //---------------------------- Table60-Start
                                    Table60 objTb60Refund = new Table60();
                                    string strTb60Refund = SetTableProperties(objTb60Refund);

                                    Table63Builder.Append(strTb60Refund);
                                    //---------------------------- Table60-End

                                    //---------------------------- Table69-Start
                                    Table69 objTb69Refund = new Table69();
                                    string strTb69Refund = string.Empty;

                                    if (string.IsNullOrEmpty(objTransactionEntities.DebitType))
                                    {
                                        strTb69Refund = SetTableProperties(objTb69Refund);
                                    }
                                    else
                                    {
                                        strTb69Refund = SetTableProperties(objTb69Refund);
                                    }

                                    Table63Builder.Append(strTb69Refund);

                                    //---------------------------- TableDS-Start
                                    TableDS objTb63DSRefund = new TableDS();
                                    string strTb63DSRefund = SetTableProperties(objTb63DSRefund);

                                    Table63Builder.Append(strTb63DSRefund);

                                    //---------------------------- TableDS-End
                                    TableSDOR objTable61ForReversalRefund = new TableSDOR();
                                    // OR carries the IsOnlineRefund value itself, which is "1" in
                                    // this branch, and the table is appended without a prefix
                                    // test.
                                    objTable61ForReversalRefund.OR = objTransactionEntities.IsOnlineRefund;
                                    string strTable61ForReversalRefund = SetTableProperties(objTable61ForReversalRefund);

                                    Table63Builder.Append(strTable61ForReversalRefund);

                                }
                                else if (objTransactionEntities.IsOnlineRefund.Equals("0"))
                                {
                                    // An IsOnlineRefund of "0" always sends table 60. IsNoAuth is
                                    // checked only for values other than "1" and "0".
                                    Table60 objTb60Refund = new Table60();
                                    string strTb60Refund = SetTableProperties(objTb60Refund);

                                    Table63Builder.Append(strTb60Refund);

                                }
                                else if (objTransactionEntities.IsNoAuth)
                                {
                                    Table60 objTb60Refund = new Table60();
                                    string strTb60Refund = SetTableProperties(objTb60Refund);

                                    Table63Builder.Append(strTb60Refund);
                                }
                                break;
                            #endregion

                            #region Discover Initialize TOR
                            // Discover TOR sends the SMID, a table 14 with no values set and a
                            // table EV, like Visa.
                            case MessageType.CreditTORRequest:
                                string strSMID1 = objTransactionEntities.SMID;
                                if ((!string.IsNullOrEmpty(strSMID1)))
                                {
                                    string formattedID = FormatSMID(strSMID1);
                                    formattedID = ApplyDatawireFormat(Convert.ToString(formattedID));
                                    Table63Builder.Append(formattedID);
                                }
                                //---------------------------- Table14AdditionalMasterdata - Start
                                Table14AdditionalDiscoverData objTb14Init = new Table14AdditionalDiscoverData();
                                string strTb14Init = SetTableProperties(objTb14Init);
                                Table63Builder.Append(strTb14Init);
                                //---------------------------- Table14AdditionalMasterdata - End
                                TableEV objEVTable = new TableEV();
                                string strEvTable = SetTableProperties(objEVTable);
                                Table63Builder.Append(strEvTable);

                                break;
                            #endregion

                            #region Discover Cashback Messages
                            // Discover cashback appends SMID, tables 14, 68 (cashback form), 69
                            // and DS, a conditional 49, and 36.
                            case MessageType.CreditCashback:
                                string strSMIDCashback = objTransactionEntities.SMID;
                                if ((!string.IsNullOrEmpty(strSMIDCashback)))
                                {
                                    string formattedID = FormatSMID(strSMIDCashback);
                                    formattedID = ApplyDatawireFormat(Convert.ToString(formattedID));
                                    Table63Builder.Append(formattedID);
                                }
                                //---------------------------- Table 14-Additional Masterdata-Start
                                Table14AdditionalDiscoverData objTb14DCashback = new Table14AdditionalDiscoverData();

                                string strTb14DCashback = SetTableProperties(objTb14DCashback);
                                Table63Builder.Append(strTb14DCashback);
                                //---------------------------- Table 14-Additional Masterdata-End

                                //---------------------------- Table68Cashback-Start
                                Table68Cashback objTb68Cashback = new Table68Cashback();

                                // Table 68 for cashback holds the cashback amount, formatted for
                                // US currency, and no partial-auth capability.
                                objTb68Cashback.Amount = FormatAmount(CurrencyCode.US, objTransactionEntities.CashbackAmount);

                                string strTb68Cashback = SetTableProperties(objTb68Cashback);
                                Table63Builder.Append(strTb68Cashback);
                                //---------------------------- Table68Cashback-End

                                //---------------------------- Table69-Start
                                Table69 objTb69Cashback = new Table69();
                                string strTb69Cashback = SetTableProperties(objTb69Cashback);

                                Table63Builder.Append(strTb69Cashback);
                                //---------------------------- Table69-End

                                //---------------------------- TableDS-Start
                                TableDS objTb63DSCashback = new TableDS();
                                string strTb63DSCashback = SetTableProperties(objTb63DSCashback);
                                Table63Builder.Append(strTb63DSCashback);
                                //---------------------------- TableDS-End
                      
                                if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                {
                                    //---------------------------- Table49-Start
                                    Table49 objTb49Cashback = new Table49();
                                    // Discover cashback pads the CVV differently: a
                                    // three-character code is prefixed with PI20, and any other
                                    // length is sent untrimmed. Table 49 is appended even without
                                    // a CVV once the entry mode starts with "01".
                                    if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                    {
                                        objTb49Cashback.CardCode = objTransactionEntities.CVVCode.Length == 3 ? ParadigmStaticValue.PI20 + objTransactionEntities.CVVCode : objTransactionEntities.CVVCode;
                                        objTb49Cashback.PresenceIndicator = "1";
                                    }

                                    string strTb49 = SetTableProperties(objTb49Cashback);
                                    Table63Builder.Append(strTb49);
                                    //---------------------------- Table49-End
                                }

                                //---------------------------- Table36-Start
                                string strTable36ForAllDCICashback = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI, MerchantTypeId);
                                // Table 36 is sent with no amount check.
                                Table63Builder.Append(strTable36ForAllDCICashback);
                                ////---------------------------- Table36-End

                                break;
                            #endregion

                            #region Discover Installment Messages

                            // Discover initial installment appends tables 14, 68, 69, table 60 for
                            // e-commerce only, DS, a conditional 49 and 36.
                            case MessageType.CreditInitialInstallment:
                                //---------------------------- Table 14-Additional-Discover Data-Start
                                Table14AdditionalDiscoverData objTb14AdddataCreIni = new Table14AdditionalDiscoverData();

                                string strTb14AdddataCreIni = SetTableProperties(objTb14AdddataCreIni);

                                Table63Builder.Append(strTb14AdddataCreIni);
                                //---------------------------- Table 14-Additional-Discover Data-End 

                                //---------------------------- Table68-Start
                                Table68 objTb68Initial = new Table68();

                                // Only the disabled partial-auth capability is written.
                                if (!IsPartialAuth(userId))
                                {
                                    objTb68Initial.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }

                                string strTb68Initial = SetTableProperties(objTb68Initial);

                                Table63Builder.Append(strTb68Initial);
                                //---------------------------- Table68-End

                                //---------------------------- Table69-Start
                                Table69 objTb69Initial = new Table69();
                                string strTb69Initial = SetTableProperties(objTb69Initial);

                                Table63Builder.Append(strTb69Initial);
                                //---------------------------- Table69-End

                                //----------------------------- Table60-Start
                                if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                {
                                    Table60 objTb60RecuDisInit = new Table60();
                                    objTb60RecuDisInit.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                    string strTb60RecuDisInit = SetTableProperties(objTb60RecuDisInit);
                                    Table63Builder.Append(strTb60RecuDisInit);
                                }
                                //----------------------------- Table60-End

                                //---------------------------- TableDS-Start
                                TableDS objTb63DSInit = new TableDS();
                                // Table DS is sent with no values set.
                                string strTb63DSInit = SetTableProperties(objTb63DSInit);

                                Table63Builder.Append(strTb63DSInit);
                                //---------------------------- TableDS-End


                                if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                {
                                    //----------------------------- Table49-Start
                                    Table49 objTb49DInit = new Table49();
                                    // Once the entry mode starts with "01", table 49 goes out with
                                    // or without a CVV.
                                    if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                    {
                                        objTb49DInit.PresenceIndicator = "1";
                                        string strCVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                        strCVVCode = strCVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                        objTb49DInit.CardCode = strCVVCode;
                                    }

                                    string strTb49DInit = SetTableProperties(objTb49DInit);

                                    Table63Builder.Append(strTb49DInit);
                                    //----------------------------- Table49-End
                                }

                                string strTable36ViForAllRecuDInit = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI, MerchantTypeId);
                                Table63Builder.Append(strTable36ViForAllRecuDInit);
                                ////---------------------------- Table36-End
                                break;

                            // Discover bill installment has the same layout but always sends table
                            // 60 with the installment indicator.
                            case MessageType.CreditBillInstallment:
                                //---------------------------- Table 14-Additional-Discover Data-Start
                                Table14AdditionalDiscoverData objTb14ADInBill = new Table14AdditionalDiscoverData();

                                string strReference = SetTableProperties(objTb14ADInBill);

                                Table63Builder.Append(strReference);
                                //---------------------------- Table 14-Additional-Discover Data-End 

                                //---------------------------- Table68-Start
                                Table68 objTb68BillBill = new Table68();

                                if (!IsPartialAuth(userId))
                                {
                                    objTb68BillBill.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }

                                string strTb68BillBill = SetTableProperties(objTb68BillBill);

                                Table63Builder.Append(strTb68BillBill);
                                //---------------------------- Table68-End

                                //---------------------------- Table69-Start
                                Table69 objTb69BillBill = new Table69();
                                string strTb69BillBill = SetTableProperties(objTb69BillBill);

                                Table63Builder.Append(strTb69BillBill);
                                //---------------------------- Table69-End

                                //----------------------------- Table60-Start
                                Table60 objTb60RecuDisBill = new Table60();
                                // The installment indicator is set whatever the merchant type is.
                                objTb60RecuDisBill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                string strTb60RecuDisBill = SetTableProperties(objTb60RecuDisBill);
                                Table63Builder.Append(strTb60RecuDisBill);
                                //----------------------------- Table60-End

                                //---------------------------- TableDS-Start
                                TableDS objTb63DSBill = new TableDS();
                                string strTb63DSBill = SetTableProperties(objTb63DSBill);

                                Table63Builder.Append(strTb63DSBill);
                                //---------------------------- TableDS-End

                                if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                {
                                    //----------------------------- Table49-Start
                                    Table49 objTb49DBill = new Table49();
                                    if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                    {
                                        objTb49DBill.PresenceIndicator = "1";
                                        string strCVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                        strCVVCode = strCVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                        objTb49DBill.CardCode = strCVVCode;
                                    }

                                    string strTb49DBill = SetTableProperties(objTb49DBill);

                                    Table63Builder.Append(strTb49DBill);
                                    //----------------------------- Table49-End
                                }

                                string strTable36ViForAllRecuDBill = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI, MerchantTypeId);
                                Table63Builder.Append(strTable36ViForAllRecuDBill);
                                ////---------------------------- Table36-End
                                break;
                            #endregion

                            #region Discover Initial Recurring and Bill Recurring
                            // Discover initial recurring mirrors the initial installment: tables
                            // 14, 68, 69, table 60 for e-commerce, DS, a conditional 49 and 36.
                            case MessageType.CreditInitialRecurring:
                                //---------------------------- Table 14-Additional-Discover Data-Start
                                Table14AdditionalDiscoverData objTb14DCreIni = new Table14AdditionalDiscoverData();

                                string strTb14DCreIni = SetTableProperties(objTb14DCreIni);

                                Table63Builder.Append(strTb14DCreIni);
                                //---------------------------- Table 14-Additional-Discover Data-End 

                                //---------------------------- Table68-Start
                                Table68 objTb68Recu = new Table68();

                                if (!IsPartialAuth(userId))
                                {
                                    objTb68Recu.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }

                                string strTb68Recu = SetTableProperties(objTb68Recu);

                                Table63Builder.Append(strTb68Recu);
                                //---------------------------- Table68-End

                                //---------------------------- Table69-Start
                                Table69 objTb69VSRecuIni = new Table69();
                                string strTb69VSRecuIni = SetTableProperties(objTb69VSRecuIni);

                                Table63Builder.Append(strTb69VSRecuIni);
                                //---------------------------- Table69-End

                                //----------------------------- Table60-Start
                                if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                {
                                    Table60 objTb60RecuDisInit = new Table60();
                                    objTb60RecuDisInit.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                    string strTb60RecuDisInit = SetTableProperties(objTb60RecuDisInit);
                                    Table63Builder.Append(strTb60RecuDisInit);
                                }
                                //----------------------------- Table60-End

                                //---------------------------- TableDS-Start
                                TableDS objTb63DSRecuIni = new TableDS();
                                string strTb63DSRecuIni = SetTableProperties(objTb63DSRecuIni);

                                Table63Builder.Append(strTb63DSRecuIni);
                                //---------------------------- TableDS-End
                               
                                if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                {
                                    //----------------------------- Table49-Start
                                    Table49 objTb49DRecu = new Table49();
                                    if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                    {
                                        objTb49DRecu.PresenceIndicator = "1";
                                        string strCVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                        strCVVCode = strCVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                        objTb49DRecu.CardCode = strCVVCode;
                                    }

                                    string strTb49 = SetTableProperties(objTb49DRecu);

                                    Table63Builder.Append(strTb49);
                                    //----------------------------- Table49-End
                                }

                                string strTable36ViForAllRecuDRecu = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI, MerchantTypeId);
                                Table63Builder.Append(strTable36ViForAllRecuDRecu);
                                ////---------------------------- Table36-End
                                break;

                            // Discover bill recurring puts table DS first, before 14, 60, 68, 69
                            // and 36; this is the only Discover case that starts with DS.
                            case MessageType.CreditBillRecurring:
                                //---------------------------- TableDS-Start
                                TableDS objTb63DSBillRecu = new TableDS();
                                string strTb63DSBillRecu = SetTableProperties(objTb63DSBillRecu);

                                Table63Builder.Append(strTb63DSBillRecu);
                                //---------------------------- TableDS-End

                                //---------------------------- Table 14-Additional-Discover Data-Start
                                Table14AdditionalDiscoverData objTb14ADBillRecu = new Table14AdditionalDiscoverData();

                                string strTb14ADBillRecu = SetTableProperties(objTb14ADBillRecu);

                                Table63Builder.Append(strTb14ADBillRecu);
                                //---------------------------- Table 14-Additional-Discover Data-End 

                                //----------------------------- Table60-Start
                                Table60 objTb60BillRecuDi = new Table60();
                                // Direct-marketing merchants get the installment or recurring
                                // indicator by the case-insensitive name test.
                                if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                {
                                    if (objMessageType.ToString().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower())) objTb60BillRecuDi.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                    else objTb60BillRecuDi.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                }
                                // The e-commerce check is a separate if and also assigns the
                                // recurring indicator, not the e-commerce one.
                                if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                {
                                    objTb60BillRecuDi.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                }
                                string strTb60BillRecuDi = SetTableProperties(objTb60BillRecuDi);
                                Table63Builder.Append(strTb60BillRecuDi);
                                //----------------------------- Table60-End


                                //---------------------------- Table68-Start
                                Table68 objTb68RecuVI = new Table68();

                                if (!IsPartialAuth(userId))
                                {
                                    objTb68RecuVI.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }

                                string strTb68RecuVI = SetTableProperties(objTb68RecuVI);

                                Table63Builder.Append(strTb68RecuVI);
                                //---------------------------- Table68-End

                                //---------------------------- Table69-Start
                                Table69 objTb69RecuBill = new Table69();
                                string strTb69RecuBill = SetTableProperties(objTb69RecuBill);

                                Table63Builder.Append(strTb69RecuBill);
                                //---------------------------- Table69-End

                                //----------------------------- Table36-Start

                                string strTable36ForAllBillRecu = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI, MerchantTypeId);
                                Table63Builder.Append(strTable36ForAllBillRecu);
                                ////---------------------------- Table36-End

                                break;
                            #endregion

                            #region Discover Referral

                            case MessageType.ReferralSale:

                                // A Discover referral sale carries only table 36.
                                string strTable36ForAllRef = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI, MerchantTypeId);
                                Table63Builder.Append(strTable36ForAllRef);
                                break;

                            #endregion

                            #region Discover Quasi-Cash Requests

                            case MessageType.DebitCashBack:
                                 break;
                            case MessageType.Cash:
                                break;
                            #endregion

                            #region Discover Initialize TOR 
                            case MessageType.CreditTORResponse:
                                break;
                            #endregion

                            #region Discover Initialize Reversal TOR
                            case MessageType.DebitTORRequest:
                                break;
                            #endregion

                            #region Discover Initialize Reversal TOR
                            case MessageType.DebitTORResponse:
                                break;
                            #endregion
                        }
                        break;

                    // Maestro handles only sale and cashback; every other message type adds
                    // nothing.
                    case CardIssuer.Maestro:
                        switch (objMessageType)
                        {
                            #region Maestro Credit Card Messages

                            // Maestro sale sends the SMID, a table SD holding only a wallet WI,
                            // and then a table EV with no values set.
                            case MessageType.CreditSale:
                                string strSMIDM = objTransactionEntities.SMID;
                                if ((!string.IsNullOrEmpty(strSMIDM)))
                                {
                                    string formattedID = FormatSMID(strSMIDM);
                                    formattedID = ApplyDatawireFormat(Convert.ToString(formattedID));
                                    Table63Builder.Append(formattedID);
                                }

                                TableSDForMCDebit objTableSDForMCDebitM = new TableSDForMCDebit();

                                if (!string.IsNullOrEmpty(objTransactionEntities.WalletIndicator))
                                {
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.ApplePayIndicator) objTableSDForMCDebitM.WI = ParadigmStaticValue.ApplePay;
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.AndroidPayIndicator) objTableSDForMCDebitM.WI = ParadigmStaticValue.AndroidPay;
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.SamsungPayIndicator) objTableSDForMCDebitM.WI = ParadigmStaticValue.SamsungPay;
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.GooglePayIndicator) objTableSDForMCDebitM.WI = ConfigurationManager.AppSettings["GooglePayWI"];
                                }
                                string strTableMCForMCDebitM = SetTableProperties(objTableSDForMCDebitM);
                                // Without a wallet, the SD table has no fields set and goes
                                // through the prefix test.
                                if (strTableMCForMCDebitM.Substring(0, 6) != "|00|02")
                                Table63Builder.Append(strTableMCForMCDebitM);
                                // Table EV is appended in every Maestro sale, after table SD.
                                string strEvTableM = SetTableProperties(new TableEV());
                                Table63Builder.Append(strEvTableM);
                                break;
                            #endregion

                            #region Maestro Cashback Messages
                            case MessageType.CreditCashback:
                                // Maestro cashback sends only the formatted SMID.
                                string smid0100CashbackM = objTransactionEntities.SMID;
                                if ((!string.IsNullOrEmpty(smid0100CashbackM)))
                                {
                                    string formattedID = FormatSMID(smid0100CashbackM);
                                    formattedID = ApplyDatawireFormat(Convert.ToString(formattedID));
                                    Table63Builder.Append(formattedID);
                                }
                                break;

                            #endregion

                        }
                        break;
                    // UnionPay handles only credit sale, appending tables 14 (Visa data), 49, 68,
                    // 60, 69, DS and SD.
                    case CardIssuer.UnionPay:
                        // The message type is copied to a local before the switch; the values
                        // compared are the same.
                        MessageType objrequestMessageTypeValue = objMessageType;
                        switch (objrequestMessageTypeValue)
                        {

                            #region UnionPay Credit Card Messages

                            case MessageType.CreditSale:
                                //---------------------------- Table14-Additional Masterdata-Start
                                Table14AdditionalVisaData objTb14UnionPay = new Table14AdditionalVisaData();

                                // Table 14 is sent with no values set.
                                string strTb14UnionPay = SetTableProperties(objTb14UnionPay);
                                Table63Builder.Append(strTb14UnionPay);


                                //-----------------------------Table49-Start
                                if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52" && !objTransactionEntities.IsPFACEnabled && objTransactionEntities.LevelFlag != "1")
                                {
                                    // Table 49 uses the same four conditions as the Visa initial
                                    // installment, and a "mag_swipe" chip type with no CVV
                                    // replaces it with an empty string.
                                    Table49 objTb49InitInstallUnion = new Table49();
                                    if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                    {
                                        objTb49InitInstallUnion.PresenceIndicator = "1";
                                        string strCVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                        strCVVCode = strCVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                        objTb49InitInstallUnion.CardCode = strCVVCode;
                                    }

                                    string strTb49InitInstallUnion = SetTableProperties(objTb49InitInstallUnion);
                                     if (objTransactionEntities.ChipType == "mag_swipe" && string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                        {
                                            strTb49InitInstallUnion = string.Empty;
                                        }
                                    Table63Builder.Append(strTb49InitInstallUnion);
                                }
                                //-----------------------------Table49-End


                                //---------------------------- Table68-Start
                                Table68 objTb68UnionPay = new Table68();

                                // Both partial-auth outcomes are set explicitly.
                                if (!IsPartialAuth(userId))
                                {
                                    objTb68UnionPay.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }
                                else
                                {
                                    objTb68UnionPay.PartialAuthApprovalCapability = ParadigmStaticValue.EnablePartialAuth;
                                }

                                string strTb68UnionPay = SetTableProperties(objTb68UnionPay);

                                Table63Builder.Append(strTb68UnionPay);
                                //---------------------------- Table68-End

                                //---------------------------- Table60-Start
                                Table60 objTb60UnionPay = new Table60();
                                // Table 60 carries the ECI when present.
                                if (!string.IsNullOrEmpty(objTransactionEntities.ECI))
                                    objTb60UnionPay.BillPaymentTypeIndicator = objTransactionEntities.ECI;
                                string strTb60UnionPay = SetTableProperties(objTb60UnionPay);

                                Table63Builder.Append(strTb60UnionPay);
                                //---------------------------- Table60-End

                                //---------------------------- Table69-Start
                                Table69 objTb69UnionPay = new Table69();
                                string strTb69UnionPay = string.Empty;

                                if (string.IsNullOrEmpty(objTransactionEntities.DebitType))
                                {
                                    strTb69UnionPay = SetTableProperties(objTb69UnionPay);
                                }
                                else
                                {
                                    strTb69UnionPay = SetTableProperties(objTb69UnionPay);
                                }

                                Table63Builder.Append(strTb69UnionPay);
                                //---------------------------- Table69-End



                                //---------------------------- TableDS-Start
                                TableDS objTb63DSInitial = new TableDS();

                                // Table DS is sent with no values set.
                                string strTb63DSInitial = SetTableProperties(objTb63DSInitial);
                                Table63Builder.Append(strTb63DSInitial);
                                //---------------------------- TableDS-End

                                //----------------------------- Table-SD-Start
                                TableSDForMCDebit objTableSDForMCDebitM = new TableSDForMCDebit();
                                // Table SD carries only the wallet WI and passes the prefix test
                                // before it is appended.
                                if (!string.IsNullOrEmpty(objTransactionEntities.WalletIndicator))
                                {
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.ApplePayIndicator) objTableSDForMCDebitM.WI = ParadigmStaticValue.ApplePay;
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.AndroidPayIndicator) objTableSDForMCDebitM.WI = ParadigmStaticValue.AndroidPay;
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.SamsungPayIndicator) objTableSDForMCDebitM.WI = ParadigmStaticValue.SamsungPay;
                                    if (objTransactionEntities.WalletIndicator == ParadigmStaticValue.GooglePayIndicator) objTableSDForMCDebitM.WI = ConfigurationManager.AppSettings["GooglePayWI"];
                                }

                                string strTableMCForMCDebitM = SetTableProperties(objTableSDForMCDebitM);
                                if (strTableMCForMCDebitM.Substring(0, 6) != "|00|02")
                                    Table63Builder.Append(strTableMCForMCDebitM);
                                //---------------------------- Table-SD-End

                                break;

                                #endregion
                        }
                        
                        break;
                }
            }
            
                //############################ Bitmap 63- Credit Card Txn Ends





                //############################ Bitmap 63- Debit Card Txn Starts

            else if (objTransactionEntities.CardType == CardType.Debit)
            {
                // Debit cards are not split by issuer at this level. The issuer is looked up
                // inside the cases that need it.
                switch (objMessageType)
                {
                    #region Debit Sale Message
                    // DebitSale and DebitSaleCompletion share one path. Only the later Table66
                    // check tells them apart, and it reads RequestMessageType on the entity, not
                    // objMessageType.
                    case MessageType.DebitSale:
                    case MessageType.DebitSaleCompletion:

                        // The issuer decides the PFAC layout of table SD and whether tables VI, 59
                        // or 65 follow.
                        CardIssuer objtCardIssuer = GenericHandler.GetCardIssuer(objTransactionEntities);

                        //---------------------------- Table14-Additional Masterdata-Start
                        Table14AdditionalVisaData objTb14Visa = new Table14AdditionalVisaData();
                        // Debit always starts with the Visa-data table 14, whatever the issuer,
                        // and with no values set.
                        string strTb14Visa = SetTableProperties(objTb14Visa);
                        Table63Builder.Append(strTb14Visa);
                        //---------------------------- Table14-Additional Masterdata-End

                        //---------------------------- Table60-Start
                        Table60 objTb60 = new Table60();
                        // Table 60 carries the ECI when present.
                        if (!string.IsNullOrEmpty(objTransactionEntities.ECI))
                            objTb60.BillPaymentTypeIndicator = objTransactionEntities.ECI;
                        string strTb60 = SetTableProperties(objTb60);

                        Table63Builder.Append(strTb60);
                        //---------------------------- Table60-End

                        //---------------------------- Table69-Start
                        Table69 objTb69 = new Table69();
                        string strTb69 = string.Empty;

                        if (string.IsNullOrEmpty(objTransactionEntities.DebitType))
                        {
                            strTb69 = SetTableProperties(objTb69);
                        }
                        else
                        {
                            strTb69 = SetTableProperties(objTb69);
                        }

                        Table63Builder.Append(strTb69);

                        IEnumerable<KeyValuePair<Element, string>> acquirerRefKVP = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                        // Two separate checks can each append table MC: one for an acquirer
                        // reference other than "|011", and one for a non-empty DebitType. Both use
                        // the same TableMC with no values set.
                        if (acquirerRefKVP != null)
                        {
                            // With no acquirer-reference element the value is null, so only the
                            // DebitType check can add table MC.
                            string acquirerRef = acquirerRefKVP.FirstOrDefault().Value;
                            TableMC objMasterCardTable = new TableMC();
                            string strMasterCardTable = string.Empty;

                            if (acquirerRef != null && !acquirerRef.Equals("|011"))
                            {
                                strMasterCardTable = SetTableProperties(objMasterCardTable);
                                Table63Builder.Append(strMasterCardTable);
                            }

                            if (!string.IsNullOrEmpty(objTransactionEntities.DebitType))
                            {
                                strMasterCardTable = SetTableProperties(objMasterCardTable);
                                Table63Builder.Append(strMasterCardTable);
                            }
                        }
                        //----------------------------- Table-SD-Start
                        TableSDForDebit objTableSD = new TableSDForDebit();
                        // DebitType "PD" and "SD" each set their own OC value and copy the lane
                        // number when present. Other debit types leave LN and OC unset.
                        if (objTransactionEntities.DebitType == "PD")
                        {
                            if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                objTableSD.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                            objTableSD.OC = Convert.ToString(ParadigmStaticValue.TagOCValueForPD);
                        }
                        if (objTransactionEntities.DebitType == "SD")
                        {
                            if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                objTableSD.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                            objTableSD.OC = Convert.ToString(ParadigmStaticValue.TagOCValueForSD);
                        }
                        // Mastercard and Visa PFAC fields follow the credit rules. Mastercard gets
                        // the "PAR*" name prefix and MV from MasterCardAssignedID. Visa gets the
                        // plain name, the fixed AP and the padded VISAMVV, which is stored back on
                        // the entity. Other issuers get no PFAC fields.
                        if (objtCardIssuer == CardIssuer.MC)
                        {
                            if (objTransactionEntities.IsPFACEnabled)
                            {
                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                    objTableSD.A1 = "PAR*"+ objTransactionEntities.PFAC_MerchantName;
                                if (!string.IsNullOrEmpty(objTransactionEntities.StreetAddress))
                                    objTableSD.A2 = objTransactionEntities.StreetAddress;
                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                    objTableSD.A3 = objTransactionEntities.PFAC_City;
                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                    objTableSD.A4 = objTransactionEntities.PFAC_State;
                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                    objTableSD.A5 = objTransactionEntities.MerchantRegion;
                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantZip))
                                    objTableSD.A6 = objTransactionEntities.MerchantZip;
                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                    objTableSD.A7 = objTransactionEntities.PFAC_CountryCode;
                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                    objTableSD.A9 = objTransactionEntities.MerchantPhone;
                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                    objTableSD.AA = objTransactionEntities.MerchantEmail;
                                if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                    objTableSD.AB = objTransactionEntities.SubMerchantId;
                                // The padded MasterCardAssignedID goes only into MV; the entity
                                // keeps the unpadded value here.
                                if (!string.IsNullOrEmpty(objTransactionEntities.MasterCardAssignedID))
                                    objTableSD.MV = objTransactionEntities.MasterCardAssignedID.PadRight(10, ParadigmStaticValue.Zero);
                                
                            }
                        }
                        else if (objtCardIssuer == CardIssuer.Visa)
                        {
                            if (objTransactionEntities.IsPFACEnabled)
                            {
                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                    objTableSD.A1 = objTransactionEntities.PFAC_MerchantName;
                                if (!string.IsNullOrEmpty(objTransactionEntities.StreetAddress))
                                    objTableSD.A2 = objTransactionEntities.StreetAddress;
                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                    objTableSD.A3 = objTransactionEntities.PFAC_City;
                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                    objTableSD.A4 = objTransactionEntities.PFAC_State;
                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                    objTableSD.A5 = objTransactionEntities.MerchantRegion;
                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantZip))
                                    objTableSD.A6 = objTransactionEntities.MerchantZip;
                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                    objTableSD.A7 = objTransactionEntities.PFAC_CountryCode;
                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                    objTableSD.A9 = objTransactionEntities.MerchantPhone;
                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                    objTableSD.AA = objTransactionEntities.MerchantEmail;
                                if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                    objTableSD.AB = objTransactionEntities.SubMerchantId;
                                objTableSD.AP = "10066869";
                                if (!string.IsNullOrEmpty(objTransactionEntities.VISAMVV))
                                {
                                    objTransactionEntities.VISAMVV = objTransactionEntities.VISAMVV.PadRight(10, ParadigmStaticValue.Zero);
                                    objTableSD.MV = objTransactionEntities.VISAMVV;
                                }
                                
                            }
                        }

                        string strTableSD = SetTableProperties(objTableSD);
                        // The debit SD table passes the prefix test before it is appended.
                        if (strTableSD.Substring(0, 6) != "|00|02")
                            Table63Builder.Append(strTableSD);
                        //---------------------------- Table-SD-End

                        if (objtCardIssuer == CardIssuer.Visa)
                        {
                            //---------------------------- TableVI-Start
                            TableVI objTBVI = new TableVI();
                            // Table VI follows table SD for every Visa debit and for Mastercard
                            // debit without PFAC; other issuers send none.
                            string strTb1V = SetTableProperties(objTBVI);

                            Table63Builder.Append(strTb1V);
                            //---------------------------- TableVI-End
                        }
                        else if (objtCardIssuer == CardIssuer.MC && !objTransactionEntities.IsPFACEnabled)
                        {
                            //---------------------------- TableVI-Start
                            TableVI objTBVI = new TableVI();
                            string strTb1V = SetTableProperties(objTBVI);

                            Table63Builder.Append(strTb1V);
                            //---------------------------- TableVI-End
                        }

                        // RequestMessageType is compared with the enum name "DebitSaleCompletion".
                        // A match adds a Table66 from the EMVRetail namespace with no values set.
                        if (objTransactionEntities.RequestMessageType.Equals(MessageType.DebitSaleCompletion.ToString()))
                        {
                            Table66 objTable66 = new Table66();
                            string strTableAmountReversalRate = SetTableProperties(objTable66);

                            Table63Builder.Append(strTableAmountReversalRate);
                        }

                        //---------------------------- Table68-Start
                        Table68 objTb68Debit = new Table68();

                        // Both partial-auth outcomes are set explicitly for debit sales.
                        if (!IsPartialAuth(userId))
                        {
                            objTb68Debit.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                        }
                        else
                        {
                            objTb68Debit.PartialAuthApprovalCapability = ParadigmStaticValue.EnablePartialAuth;
                        }

                        string strTb68Debit = SetTableProperties(objTb68Debit);

                        Table63Builder.Append(strTb68Debit);
                        //---------------------------- Table68-End

                        if (objtCardIssuer == CardIssuer.MC)
                        {
                            // Mastercard debit with UCAF sends table 59 with the double hex
                            // conversion and no partial-shipment exception. It sets the protocol
                            // version and directory-server ID without checking them.
                            if (!string.IsNullOrEmpty(objTransactionEntities.UCAF))
                            {
                                string ucafdata = ConvertToHex_Test(objTransactionEntities.UCAF);
                                string ucafdata1 = ConvertToHex_Test(ucafdata);
                                Table59 objTb59 = new Table59();

                                objTb59.UCAFDatainfo = ucafdata1;
 
                                objTb59.UCAFDatainfo = ApplyDatawireFormat(objTb59.UCAFDatainfo);
                               
                                objTb59.UCAFIndicatorData = objTransactionEntities.UCAFIndicator;
                                objTb59.ProgramProtocolData = objTransactionEntities.Version3DS;
                                objTb59.DirectoryServerTransactionIDData = objTransactionEntities.TransactionID3DS;
                                string strTb59 = SetTableProperties(objTb59);
                                Table63Builder.Append(strTb59);
                            }
                        }
                        else if (objtCardIssuer == CardIssuer.Visa)
                        {
                            // Visa debit with a CAVV sends table 65 with only the protocol version
                            // and CAVV data; no TAVV is set.
                            if (!string.IsNullOrEmpty(objTransactionEntities.CAVV))
                            {
                                    Table65 objTb65Vs = new Table65();
                                    string CAVVBase = Base64To40ByteHex(objTransactionEntities.CAVV);
                                    objTb65Vs.ProtocolVersionData = objTransactionEntities.Version3DS;
                                    objTb65Vs.CAVVData = CAVVBase;
                                    string strTb65Vs = SetTableProperties(objTb65Vs);
                                    Table63Builder.Append(strTb65Vs);
                            }
                        }
   
                        break;

                    #endregion

                    #region Debit CashBack Request
                    // Debit cashback sends only tables 33 and 68.
                    case MessageType.DebitCashBack:
                        //Field 33
                        Table33 objTburtTable = new Table33();

                        // The SMID is left-padded with 'F' to 20 characters, so "12345" becomes
                        // fifteen F characters followed by "12345". A null SMID throws.
                        objTburtTable.SMID = objTransactionEntities.SMID.PadLeft(20, 'F');
                        string strburtTable = SetTableProperties(objTburtTable);
                        Table63Builder.Append(strburtTable);

                        // ---------------------------- Table68-Start
                        Table68 objTb68Burt = new Table68();

                        // Only the disabled partial-auth capability is assigned.
                        if (!IsPartialAuth(userId))
                        {
                            objTb68Burt.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                        }

                        string strTb68Burt = SetTableProperties(objTb68Burt);

                        Table63Builder.Append(strTb68Burt);
                        //---------------------------- Table68-End
                        break;

                    #endregion

                    #region Debit Reversal Messages
                    // Debit reversal and TOR requests add no tables. The reversal's value is later
                    // replaced by an empty string, while the TOR request keeps the length prefix.
                    case MessageType.DebitReversalRequest:
                    case MessageType.DebitTORRequest:

                        break;

                    #endregion

                    #region Debit Refund Message
                    // Debit refund sends only table SD, with PFAC fields for Mastercard or Visa.
                    // No DebitType-based LN or OC is set here.
                    case MessageType.DebitrefundRequest:
                        CardIssuer refundCardIssuer = GenericHandler.GetCardIssuer(objTransactionEntities);

                        TableSDForDebit objTableSDForMCDebitRefund = new TableSDForDebit();
                        if (refundCardIssuer == CardIssuer.MC)
                        {
                            if (objTransactionEntities.IsPFACEnabled)
                            {
                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                    objTableSDForMCDebitRefund.A1 = "PAR*"+ objTransactionEntities.PFAC_MerchantName;
                                if (!string.IsNullOrEmpty(objTransactionEntities.StreetAddress))
                                    objTableSDForMCDebitRefund.A2 = objTransactionEntities.StreetAddress;
                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                    objTableSDForMCDebitRefund.A3 = objTransactionEntities.PFAC_City;
                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                    objTableSDForMCDebitRefund.A4 = objTransactionEntities.PFAC_State;
                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                    objTableSDForMCDebitRefund.A5 = objTransactionEntities.MerchantRegion;
                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantZip))
                                    objTableSDForMCDebitRefund.A6 = objTransactionEntities.MerchantZip;
                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                    objTableSDForMCDebitRefund.A7 = objTransactionEntities.PFAC_CountryCode; 
                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                    objTableSDForMCDebitRefund.A9 = objTransactionEntities.MerchantPhone;
                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                    objTableSDForMCDebitRefund.AA = objTransactionEntities.MerchantEmail;
                                if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                    objTableSDForMCDebitRefund.AB = objTransactionEntities.SubMerchantId;
                                if (!string.IsNullOrEmpty(objTransactionEntities.MasterCardAssignedID))
                                    objTableSDForMCDebitRefund.MV = objTransactionEntities.MasterCardAssignedID.PadRight(10, ParadigmStaticValue.Zero);
                            }

                        }
                        else if (refundCardIssuer == CardIssuer.Visa)
                        {
                            if (objTransactionEntities.IsPFACEnabled)
                            {
                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                    objTableSDForMCDebitRefund.A1 = objTransactionEntities.PFAC_MerchantName;
                                if (!string.IsNullOrEmpty(objTransactionEntities.StreetAddress))
                                    objTableSDForMCDebitRefund.A2 = objTransactionEntities.StreetAddress;
                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                    objTableSDForMCDebitRefund.A3 = objTransactionEntities.PFAC_City;
                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                    objTableSDForMCDebitRefund.A4 = objTransactionEntities.PFAC_State;
                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                    objTableSDForMCDebitRefund.A5 = objTransactionEntities.MerchantRegion;
                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantZip))
                                    objTableSDForMCDebitRefund.A6 = objTransactionEntities.MerchantZip;
                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                    objTableSDForMCDebitRefund.A7 = objTransactionEntities.PFAC_CountryCode;
                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                    objTableSDForMCDebitRefund.A9 = objTransactionEntities.MerchantPhone;
                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                    objTableSDForMCDebitRefund.AA = objTransactionEntities.MerchantEmail;
                                if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                    objTableSDForMCDebitRefund.AB = objTransactionEntities.SubMerchantId;
                                objTableSDForMCDebitRefund.AP = "10066869";
                                if (!string.IsNullOrEmpty(objTransactionEntities.VISAMVV))
                                {
                                    // The padded VISAMVV is written back onto the entity, as in
                                    // the debit sale.
                                    objTransactionEntities.VISAMVV = objTransactionEntities.VISAMVV.PadRight(10, ParadigmStaticValue.Zero);
                                    objTableSDForMCDebitRefund.MV = objTransactionEntities.VISAMVV;
                                }
                            }
                        }


                        string strTableMCForMCDebitRefund = SetTableProperties(objTableSDForMCDebitRefund);
                        // The refund SD table is appended only when it passes the prefix test.
                        if (strTableMCForMCDebitRefund.Substring(0, 6) != "|00|02")
                            Table63Builder.Append(strTableMCForMCDebitRefund);
                        //---------------------------- Table-SD-End
                        break;

                        #endregion

                    // These response and cashback message types add nothing for debit cards.
                    case MessageType.DebitSaleResponse:
                        break;
                    case MessageType.DebitReversalResponse:
                        break;
                    case MessageType.CreditCashback:
                        break;
                }
            }

            //############################ Bitmap 63- Debit Card Txn Ends

            #region Calculating length 

                strLength = SetAdditionalTableLength(Table63Builder.ToString());
                // The length computed from the joined tables is inserted in front of them.
                // StringBuilder.Insert returns the same builder, so the reassignment keeps the
                // same object.
                Table63Builder = Table63Builder.Insert(0, strLength);

                // For DebitReversalRequest the builder is dropped after the length is computed.
                // Convert.ToString of a null StringBuilder yields an empty string, so the element
                // is still added, with an empty value.
                if (objMessageType == MessageType.DebitReversalRequest )
                {
                    Table63Builder = null;
                }
                // Dictionary.Add throws if objElements already has the table-63 key. The catch
                // then logs it, and any existing entry is kept as it was.
                objElements.Add(objBitmap.FDPrivateUsageData63, Convert.ToString(Table63Builder));

                #endregion

                // Reached only when the whole build and the Add succeeded.
                GenericHandler.CreateFunctionEndTrace(strCurrentMethodName);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown. A failed build shows up to the caller only
                // as a missing table-63 entry.
                ErrorLogging.LogError(ex);
            }
            // The returned dictionary is the same object that was passed in, so callers holding
            // objElements already see the added entry.
            return objElements;
        }
    }
}
