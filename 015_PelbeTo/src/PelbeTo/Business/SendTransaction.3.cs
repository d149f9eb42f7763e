/*
 * Builds the Bit 63 private-usage field of an outgoing ISO 8583 message and adds it to the
 * caller's element dictionary. Tables are chosen and ordered by card type, then by issuer for
 * credit cards, then by message type and merchant category. For restaurant completions, some
 * tables are replayed from the stored ReversalBit63. Each table becomes text through
 * SetTableProperties, and one length prefix for the whole string is added at the end. The method
 * pads MasterCardAssignedID and VISAMVV on the entities object in place, and it logs exceptions
 * instead of rethrowing them.
 */
using EMVRestaurant.TransactionEntities.Bit63_Tables;
using Table14AdditionalDiscoverData = ParadigmGateway.Entities.Table14AdditionalDiscoverData;
using Table14AdditionalMasterData = ParadigmGateway.Entities.Table14AdditionalMasterData;
using Table14ELVIBEXData = ParadigmGateway.Entities.Table14ELVIBEXData;
using Table68 = ParadigmGateway.Entities.Table68;
using Table69 = ParadigmGateway.Entities.Table69;
using TableSD = EMVRestaurant.TransactionEntities.Bit63_Tables.TableSD;
using Element = ParadigmGateway.Entities.Element;
using CardType = ParadigmGateway.Utility.CardType;
using Iso8583TransactionEntities = ParadigmGateway.Entities.Iso8583TransactionEntities;
using Iso8583BitmapDefinition = ParadigmGateway.Entities.Iso8583BitmapDefinition;
using PelbeTo.Entities;
using PelbeTo.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Table14AdditionalVisaData = ParadigmGateway.Entities.Table14AdditionalVisaData;
using TableVI = ParadigmGateway.Entities.TableVI;
using System.Web.Compilation;

namespace PelbeTo.Business
{
    public partial class SendTransaction
    {
        /// <summary>
        /// SetAdditionalDataForContactless Method - it generates  Bit 63 for contact less transactions
        /// </summary>
        private Dictionary<Element, string> SetAdditionalDataForContactless(MessageType objMessageType, Dictionary<Element, string> objElements, Iso8583TransactionEntities objTransactionEntities, int MerchantTypeId, int userId)
        {
            // The start trace records the message type, the element dictionary and the transaction
            // entities; MerchantTypeId and userId are not written to it. Appending the objects
            // calls their ToString, and Dictionary does not override ToString, so the trace shows
            // the dictionary's type name rather than its contents. The trace is built and written
            // before the try block, so a failure here is not caught by the logging below.
            const string CS_MethodName = "SetAdditionalDataForContactless";
            StringBuilder CS_StringBuilderTrace = new StringBuilder();
            CS_StringBuilderTrace.Append("objMessageType : ");
            CS_StringBuilderTrace.Append(objMessageType);
            CS_StringBuilderTrace.Append(Environment.NewLine);
            CS_StringBuilderTrace.Append("objElements : ");
            CS_StringBuilderTrace.Append(objElements);
            CS_StringBuilderTrace.Append(Environment.NewLine);

            CS_StringBuilderTrace.Append("objTransactionEntities : ");
            CS_StringBuilderTrace.Append(objTransactionEntities);
            CS_StringBuilderTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(CS_MethodName, CS_StringBuilderTrace.ToString());

            // The bitmap definition is used only as a source of element keys.
            // AcquirerReference.ElementID drives the lookups in the MC paths, and
            // FDPrivateUsageData63 is the key under which the finished field is added at the end.
            Iso8583BitmapDefinition objBitmap = new Iso8583BitmapDefinition();

            // CS_TableData receives every table string in the order of the Append calls. That
            // order is the order of tables inside Bit 63, so moving a block within a case changes
            // the output. Nothing reaches objElements until every branch has finished and the
            // overall length has been prefixed.
            StringBuilder CS_TableData = new StringBuilder();
            // Everything that can fail is inside this try: null entity properties, a short SD
            // string, or a duplicate key on the final Add. On any exception the error is logged
            // and the end trace is skipped. objElements is returned without a new Bit 63 entry
            // unless the exception happened after the Add.
            try
            {
                // The outer switch has cases for Credit and Debit only. Any other card type leaves
                // CS_TableData empty, but the length prefix is still computed for the empty string
                // and the entry is still added.
                CardType objcardType = objTransactionEntities.CardType;
                string CS_TableLength;

                switch (objcardType)
                {
                    // Each inner message-type switch ends in break, followed by the issuer-level
                    // break. A message type with no case under its issuer leaves CS_TableData
                    // unchanged. The credit issuer comes from GenericHandler.GetCardIssuer on the
                    // entities, not from the card type.
                    case CardType.Credit:
                        // Only MC, Visa, Elvibex and DCI have cases. Any other issuer appends nothing
                        // here.
                        CardIssuer objCardIssuer = GenericHandler.GetCardIssuer(objTransactionEntities);
                        switch (objCardIssuer)
                        {
                            case CardIssuer.MC:
                                // MC credit has cases for sale, reversal, refund, TOR, initial
                                // recurring, bill recurring, referral sale and cashback. The
                                // installment message types have no MC case and produce an empty
                                // field here.
                                switch (objMessageType)
                                {
                                    case MessageType.CreditSale:
                                        // ReversalBit63 is parsed on every MC sale. The resulting
                                        // dictionary is read only in the restaurant-completion
                                        // branches below, under the keys "MC" and "49". Parsing
                                        // happens before any table is appended, so if
                                        // SetBit63TablesResponse throws, the catch block ends the
                                        // method and no Bit 63 is added.
                                        Dictionary<string, string> CS_Bit63ReversalTablesResponse = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);

                                        // On an MC sale the SMID table goes first and is skipped
                                        // when SMID is null or empty. FormatSMID builds the tag
                                        // text and ApplyDatawireFormat reformats it. Unlike the
                                        // replayed tables further down, this code adds no
                                        // SetAdditionalTableLength prefix of its own.
                                        string CS_SMID = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(CS_SMID))
                                        {
                                            string CS_SMIDTag = FormatSMID(CS_SMID);
                                            CS_SMIDTag = ApplyDatawireFormat(Convert.ToString(CS_SMIDTag));
                                            CS_TableData.Append(CS_SMIDTag);
                                        }

                                        Table14AdditionalMasterData objTable14MC = new Table14AdditionalMasterData();
                                        string CS_Table14MCTag = string.Empty;
                                        // A restaurant completion is recognised by three
                                        // conditions together: MerchantTypeId equals
                                        // MCCForRestaurant, RestSaleCompletion is not null, and
                                        // RestSaleCompletion equals 1. In that case Table 14 comes
                                        // from GetTable14ForReversal. Otherwise it comes from a
                                        // default Table14AdditionalMasterData, which is created
                                        // either way but serialized only in the else branch. The
                                        // same three-part test recurs below and must stay in step.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(1))
                                            CS_Table14MCTag = GetTable14ForReversal(objTransactionEntities, CardIssuer.MC);
                                        else
                                            CS_Table14MCTag = SetTableProperties(objTable14MC);

                                        CS_TableData.Append(CS_Table14MCTag);

                                        Table68 objTable68 = new Table68();
                                        // Table 68 is built here but serialized only in the
                                        // branches below. When IsPartialAuth(userId) is false, the
                                        // capability is set to DisablePartialAuth. When it is
                                        // true, the table keeps whatever value its constructor
                                        // gives.
                                        if(!IsPartialAuth(userId))
                                        {
                                            objTable68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        Table69 objTable69 = new Table69();

                                        // For a restaurant merchant, Tables 68 and 69 are sent
                                        // only when RestSaleCompletion is exactly 0. Completion 1
                                        // and a null completion send neither. For any other
                                        // merchant type both are always sent, 68 before 69. For
                                        // example, a restaurant sale with RestSaleCompletion null
                                        // reaches neither inner block.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(0))
                                            {
                                                string CS_Table68MCTag = SetTableProperties(objTable68);
                                                CS_TableData.Append(CS_Table68MCTag);

                                                string CS_Table69MCTag = SetTableProperties(objTable69);
                                                CS_TableData.Append(CS_Table69MCTag);

                                                // On a restaurant sale with completion 0, TableMC is
                                                // added when the entity's AcquirerReference is
                                                // non-empty and is not the literal "1". This check
                                                // reads the entity property. The later check reads
                                                // the AcquirerReference element already in
                                                // objElements, so the two look at different sources.
                                                if (!string.IsNullOrEmpty(objTransactionEntities.AcquirerReference) && objTransactionEntities.AcquirerReference != "1")
                                                {
                                                    TableMC objTableMC = new TableMC();
                                                    string CS_TableMCTag = SetTableProperties(objTableMC);
                                                    CS_TableData.Append(CS_TableMCTag);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            string CS_Table68MCTag = SetTableProperties(objTable68);
                                            CS_TableData.Append(CS_Table68MCTag);

                                            string CS_Table69MCTag = SetTableProperties(objTable69);
                                            CS_TableData.Append(CS_Table69MCTag);
                                        }

                                        // The MC sale SD table carries the lane number when one is
                                        // present, and DC is always "C". The merchant-address
                                        // fields are filled only when IsPFACEnabled is true. Each
                                        // field is copied only when its source is non-empty, so
                                        // missing values leave that SD property at its default.
                                        TableSD objtSD = new TableSD();
                                        if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                            objtSD.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                        objtSD.DC = "C";
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            // On MC paths the PFAC merchant name is sent with the
                                            // "PAR*" prefix. The Visa sale and refund SD tables
                                            // send the bare name in A1.
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                objtSD.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                objtSD.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                objtSD.A3 = objTransactionEntities.PFAC_City;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                objtSD.A4 = objTransactionEntities.PFAC_State;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                objtSD.A5 = objTransactionEntities.MerchantRegion;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                objtSD.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                objtSD.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                objtSD.A9 = objTransactionEntities.MerchantPhone;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                objtSD.AA = objTransactionEntities.MerchantEmail;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                                objtSD.AB = objTransactionEntities.SubMerchantId;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MasterCardAssignedID))
                                            {
                                                // MasterCardAssignedID is right-padded to 10 with
                                                // the Zero character and written back to
                                                // objTransactionEntities, so the caller's object
                                                // holds the padded value afterwards. For example,
                                                // "12345" becomes "12345" followed by five Zero
                                                // characters. A value of 10 or more characters is
                                                // unchanged.
                                                objTransactionEntities.MasterCardAssignedID = objTransactionEntities.MasterCardAssignedID.PadRight(10, ParadigmStaticValue.Zero);
                                                objtSD.MV = objTransactionEntities.MasterCardAssignedID;
                                            }
                                        }
                                        // The SD string is dropped when its first six characters
                                        // equal the literal "|00|02" and appended otherwise.
                                        // Substring(0, 6) needs at least six characters; a shorter
                                        // string throws ArgumentOutOfRangeException, which the
                                        // outer catch logs. The same test guards every SD below
                                        // that is conditionally appended.
                                        string CS_SDVMCtag = SetTableProperties(objtSD);
                                        if (CS_SDVMCtag.Substring(0, 6) != "|00|02")
                                            CS_TableData.Append(CS_SDVMCtag);

                                        // On a restaurant completion, the brand table is not
                                        // rebuilt; the stored "MC" entry is replayed instead. The
                                        // value gets a fixed four-character prefix and is passed
                                        // through ApplyDatawireFormat. The length of the formatted
                                        // text is then prepended, so the length always measures
                                        // the formatted body. If the stored tables have no "MC"
                                        // key, no brand table is sent.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(1))
                                        {
                                            if (CS_Bit63ReversalTablesResponse.ContainsKey("MC"))
                                            {
                                                string CS_Bit63MCTag = CS_Bit63ReversalTablesResponse["MC"];
                                                CS_Bit63MCTag = "4D43" + CS_Bit63MCTag;
                                                CS_Bit63MCTag = ApplyDatawireFormat(CS_Bit63MCTag);
                                                CS_Bit63MCTag = SetAdditionalTableLength(CS_Bit63MCTag) + CS_Bit63MCTag;
                                                CS_TableData.Append(CS_Bit63MCTag);
                                            }
                                        }
                                        else
                                        {
                                            // Outside a completion, the AcquirerReference element
                                            // is looked up in objElements by ElementID, and the
                                            // first match in enumeration order is used. When
                                            // nothing matches, FirstOrDefault returns a default
                                            // KeyValuePair whose Value is null, so TableMC is
                                            // skipped. A value equal to the literal "|011" is also
                                            // skipped.
                                            var value = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                            if (value != null)
                                            {
                                                var valueas = value.FirstOrDefault().Value;
                                                if (valueas != null && !valueas.Equals("|011"))
                                                {
                                                    TableMC objTableMC = new TableMC();
                                                    string CS_TableMCTag = SetTableProperties(objTableMC);
                                                    CS_TableData.Append(CS_TableMCTag);
                                                }
                                            }
                                        }

                                        // On a completion, the card-code table is replayed from
                                        // the stored "49" entry. It uses the same prefix, format
                                        // and length steps as the brand table above, with its own
                                        // four-character prefix. When "49" is absent, no Table 49
                                        // is sent.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(1))
                                        {
                                            if (CS_Bit63ReversalTablesResponse.ContainsKey("49"))
                                            {
                                                string CS_Bit63Tag = CS_Bit63ReversalTablesResponse["49"];
                                                CS_Bit63Tag = "3439" + CS_Bit63Tag;
                                                CS_Bit63Tag = ApplyDatawireFormat(CS_Bit63Tag);
                                                CS_Bit63Tag = SetAdditionalTableLength(CS_Bit63Tag) + CS_Bit63Tag;
                                                CS_TableData.Append(CS_Bit63Tag);
                                            }
                                        }
                                        else
                                        {
                                            // Outside a completion, the MC sale sends Table 49
                                            // only when PosEntryModePinCapability starts with "01"
                                            // and a CVV is present. Unlike the Visa and Elvibex
                                            // sales, PosConditionCode is not checked here. A null
                                            // PosEntryModePinCapability throws
                                            // NullReferenceException and ends the method through
                                            // the catch block.
                                            if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                            {
                                                if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                    Table49 objTable49 = new Table49();
                                                    objTable49.PresenceIndicator = "1";

                                                    // The CVV is trimmed, left-padded to four characters
                                                    // with the Hash character, and then every Hash is
                                                    // replaced by PI20. For example, " 123 " becomes
                                                    // "123", then Hash+"123", then PI20+"123". A
                                                    // four-character code is not padded. Any Hash
                                                    // characters already in the code are replaced as
                                                    // well.
                                                    string CS_CVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                    CS_CVVCode = CS_CVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);

                                                    objTable49.CardCode = CS_CVVCode;
                                                    string CS_Table49Tag = SetTableProperties(objTable49);
                                                    CS_TableData.Append(CS_Table49Tag);
                                                }
                                            }
                                        }

                                        // Table 36 follows the opposite restaurant rule to Tables
                                        // 68 and 69: a restaurant sale sends it only on completion
                                        // 1. So completion 0 sends 68/69 without 36, completion 1
                                        // sends 36 without 68/69, and a null completion sends
                                        // neither. Non-restaurant sales always send Table 36.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(1))
                                            {
                                                string CS_Bit36eTAG = GetTable36ForAll(objTransactionEntities);
                                                CS_TableData.Append(CS_Bit36eTAG);
                                            }
                                        }
                                        else
                                        {
                                            string CS_Bit36eTAG = GetTable36ForAll(objTransactionEntities);
                                            CS_TableData.Append(CS_Bit36eTAG);
                                        }

                                        // The EV table is sent whenever ChipType differs from the
                                        // literal "msrctls". The comparison is case-sensitive, so
                                        // a null ChipType or one with different casing also sends
                                        // EV.
                                        if (objTransactionEntities.ChipType != "msrctls")
                                        {
                                            TableEV objEV = new TableEV();
                                            string CS_EVTag = SetTableProperties(objEV);
                                            CS_TableData.Append(CS_EVTag);
                                        }
                                        // The P2 table from GetTableP2ForMC is sent only when
                                        // LevelFlag is exactly "1". String equality means values
                                        // such as "01" or " 1" do not match. In the MC sale it is
                                        // the last table appended.
                                        if (objTransactionEntities.LevelFlag == "1")
                                        {
                                            string CS_P2Tag = GetTableP2ForMC(objTransactionEntities);
                                            CS_TableData.Append(CS_P2Tag);
                                        }
                                        break;
                                    // The MC reversal sends the Table 14 built by
                                    // GetTable14ForReversal, then an SD holding only the lane
                                    // number. This SD has no DC and no PFAC fields. It is appended
                                    // without the six-character prefix check used on the sale
                                    // path.
                                    case MessageType.CreditReversalRequest:
                                        string CS_Table14MCTag1 = GetTable14ForReversal(objTransactionEntities, CardIssuer.MC);
                                        CS_TableData.Append(CS_Table14MCTag1);
                                        TableSD objSD1 = new TableSD();
                                        if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                            objSD1.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                        string CS_SDMCTag1 = SetTableProperties(objSD1);
                                        CS_TableData.Append(CS_SDMCTag1);
                                        break;
                                    // The MC refund sends Table 36 first, then an SD with the PFAC
                                    // fields, the "PAR*" name prefix and the padded
                                    // MasterCardAssignedID. It has no lane number or DC. The
                                    // padding here also writes back into objTransactionEntities.
                                    case MessageType.CreditRefundRequest:
                                        string CS_Bit36ETag = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36ETag);
                                        TableSD objtSD1 = new TableSD();
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                objtSD1.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                objtSD1.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                objtSD1.A3 = objTransactionEntities.PFAC_City;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                objtSD1.A4 = objTransactionEntities.PFAC_State;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                objtSD1.A5 = objTransactionEntities.MerchantRegion;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                objtSD1.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                objtSD1.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                objtSD1.A9 = objTransactionEntities.MerchantPhone;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                objtSD1.AA = objTransactionEntities.MerchantEmail;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                                objtSD1.AB = objTransactionEntities.SubMerchantId;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MasterCardAssignedID))
                                            {
                                                objTransactionEntities.MasterCardAssignedID = objTransactionEntities.MasterCardAssignedID.PadRight(10, ParadigmStaticValue.Zero);
                                                objtSD1.MV = objTransactionEntities.MasterCardAssignedID;
                                            }
                                        }
                                        string CS_SDVMCtag1 = SetTableProperties(objtSD1);
                                        if (CS_SDVMCtag1.Substring(0, 6) != "|00|02")
                                            CS_TableData.Append(CS_SDVMCtag1);

                                        break;
                                    // The MC TOR request sends a default Table 14, not the
                                    // reversal version. It is followed by an SD carrying only the
                                    // lane number, appended unconditionally.
                                    case MessageType.CreditTORRequest:
                                        Table14AdditionalMasterData objTable14MC2 = new Table14AdditionalMasterData();
                                        string CS_Table14MCTag2 = SetTableProperties(objTable14MC2);
                                        CS_TableData.Append(CS_Table14MCTag2);

                                        TableSD objSD2 = new TableSD();

                                        if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                            objSD2.LN = Convert.ToString(objTransactionEntities.LaneNumber);

                                        string CS_SDMCTag2 = SetTableProperties(objSD2);
                                        CS_TableData.Append(CS_SDMCTag2);

                                        break;
                                    // The MC initial recurring order is 14, 68, 69, MC when the
                                    // element lookup allows it, 60, 49 when entry mode starts with
                                    // "01", then 36. There are no restaurant-completion branches
                                    // and nothing is replayed from ReversalBit63.
                                    case MessageType.CreditInitialRecurring:
                                        Table14AdditionalMasterData objTable14MC4 = new Table14AdditionalMasterData();
                                        string CS_Table14MCTag4 = SetTableProperties(objTable14MC4);
                                        CS_TableData.Append(CS_Table14MCTag4);

                                        Table68 objTable684 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable684.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string CS_Table68MCTag4 = SetTableProperties(objTable684);
                                        CS_TableData.Append(CS_Table68MCTag4);

                                        Table69 objTable694 = new Table69();
                                        string CS_Table69MCTag4 = SetTableProperties(objTable694);
                                        CS_TableData.Append(CS_Table69MCTag4);

                                        var value1 = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                        if (value1 != null)
                                        {
                                            var valueas = value1.FirstOrDefault().Value;
                                            if (valueas != null && !valueas.Equals("|011"))
                                            {
                                                TableMC objTableMC = new TableMC();
                                                string CS_TableMCTag = SetTableProperties(objTableMC);
                                                CS_TableData.Append(CS_TableMCTag);
                                            }
                                        }
                                        Table60 objTable604 = new Table60();
                                        // Table 60 takes the recurring bill-payment indicator for
                                        // the direct-marketing category. Every other category,
                                        // including an unrecognised one, gets the e-commerce
                                        // indicator.
                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                                            objTable604.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        else
                                            objTable604.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        string CS_Table60MCTag4 = SetTableProperties(objTable604);
                                        CS_TableData.Append(CS_Table60MCTag4);

                                        // Here Table 49 is sent whenever entry mode starts with
                                        // "01", even without a CVV. In that case PresenceIndicator
                                        // and CardCode keep their defaults. Only a non-empty CVV
                                        // fills them.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 objTable494 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable494.PresenceIndicator = "1";

                                                string CS_CVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                CS_CVVCode = CS_CVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);

                                                objTable494.CardCode = CS_CVVCode;
                                            }
                                            string CS_Table49MCTag4 = SetTableProperties(objTable494);
                                            CS_TableData.Append(CS_Table49MCTag4);
                                        }

                                        string CS_Bit36eMC4 = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36eMC4);
                                        break;
                                    // The MC bill recurring order is 14, MC when allowed, 55, 60,
                                    // 68, 69, then 36. It sends no Table 49 and no SD.
                                    case MessageType.CreditBillRecurring:
                                        Table14AdditionalMasterData objTable14MC5 = new Table14AdditionalMasterData();
                                        string CS_Table14MCTag5 = SetTableProperties(objTable14MC5);
                                        CS_TableData.Append(CS_Table14MCTag5);

                                        var value2 = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                        if (value2 != null)
                                        {
                                            var valueas = value2.FirstOrDefault().Value;
                                            if (valueas != null && !valueas.Equals("|011"))
                                            {
                                                TableMC objTableMC = new TableMC();
                                                string CS_TableMCTag = SetTableProperties(objTableMC);
                                                CS_TableData.Append(CS_TableMCTag);
                                            }
                                        }

                                        Table55 objTable55 = new Table55();
                                        string CS_Table55MC = SetTableProperties(objTable55);
                                        CS_TableData.Append(CS_Table55MC);

                                        Table60 objTable60 = new Table60();

                                        // For direct marketing, the indicator is installment when
                                        // the message type's name equals CreditBillInstallment's
                                        // name ignoring case, and recurring otherwise. E-commerce
                                        // gets the e-commerce indicator. Any other category leaves
                                        // Table 60 at its default. Calling Equals on a null
                                        // MerchantCategoryCode throws, which the catch block logs.
                                        if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                        {
                                            if (objMessageType.ToString().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower()))
                                                objTable60.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                            else
                                                objTable60.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        else if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            objTable60.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        }
                                        string CS_Table60MC = SetTableProperties(objTable60);
                                        CS_TableData.Append(CS_Table60MC);

                                        Table68 objTable685 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable685.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string CS_Table68MCTag5 = SetTableProperties(objTable685);
                                        CS_TableData.Append(CS_Table68MCTag5);

                                        Table69 objTable69A = new Table69();
                                        string CS_Table69MC = SetTableProperties(objTable69A);
                                        CS_TableData.Append(CS_Table69MC);

                                        string CS_Bit36eMC = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36eMC);

                                        break;
                                    // A referral sale under MC sends only Table 36, with no
                                    // restaurant test.
                                    case MessageType.ReferralSale:
                                        string CS_Bit36eTAGr = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36eTAGr);
                                        break;
                                    // The MC cashback sends only the SMID table, formatted as in
                                    // the MC sale. When SMID is empty the field carries only its
                                    // length prefix.
                                    case MessageType.CreditCashback:
                                        string CS_SMID1 = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(CS_SMID1))
                                        {
                                            string CS_SMIDTag = FormatSMID(CS_SMID1);
                                            CS_SMIDTag = ApplyDatawireFormat(Convert.ToString(CS_SMIDTag));
                                            CS_TableData.Append(CS_SMIDTag);
                                        }
                                        break;
                                }
                                break;
                            case CardIssuer.Visa:
                                // Visa has cases for sale, reversal, refund, TOR, initial and bill
                                // installment, initial and bill recurring, and referral sale. It
                                // also has explicitly empty cases for the TOR response and debit
                                // TOR message types.
                                switch (objMessageType)
                                {
                                    case MessageType.CreditSale:
                                        // As with MC, ReversalBit63 is parsed on every Visa sale.
                                        // It is read only on a restaurant completion, under the
                                        // keys "VI" and "49".
                                        Dictionary<string, string> CS_Bit63ReversalTablesResponse1 = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);

                                        Table14AdditionalVisaData objTable14VI = new Table14AdditionalVisaData();
                                        string CS_Table14VITag = string.Empty;
                                        // The same three-part completion test picks
                                        // GetTable14ForReversal for Visa. Otherwise a default
                                        // Table14AdditionalVisaData is used. The string is kept
                                        // and appended after the SMID block.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(1))
                                            CS_Table14VITag = GetTable14ForReversal(objTransactionEntities, CardIssuer.Visa);
                                        else
                                            CS_Table14VITag = SetTableProperties(objTable14VI);

                                        // Table 14 is built before this block but appended after
                                        // it, so a Visa sale sends the SMID table first and Table
                                        // 14 second. Elvibex and DCI sales append Table 14 before the
                                        // SMID.
                                        string CS_SMID2 = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(CS_SMID2))
                                        {
                                            string CS_SMIDTag1 = FormatSMID(CS_SMID2);
                                            CS_SMIDTag1 = ApplyDatawireFormat(Convert.ToString(CS_SMIDTag1));
                                            CS_TableData.Append(CS_SMIDTag1);
                                        }

                                        CS_TableData.Append(CS_Table14VITag);

                                        // Table 48 with TaxAmountCapable "T" is added to a Visa
                                        // sale only for the direct-marketing or e-commerce
                                        // categories. The Visa installment and recurring cases add
                                        // it unconditionally.
                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing || objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForECom)
                                        {
                                            Table48 objTable482 = new Table48();
                                            objTable482.TaxAmountCapable = "T";
                                            string CS_Table48Tag = SetTableProperties(objTable482);
                                            CS_TableData.Append(CS_Table48Tag);
                                        }

                                        // Table 68 and 69 follow the same restaurant rule as the
                                        // MC sale. The partial-auth setting is made before the
                                        // completion test, so it applies whenever the table is
                                        // sent.
                                        Table68 objTable68VI = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68VI.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        Table69 objTable69VI = new Table69();

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(0))
                                            {

                                                string CS_Table68VITag = SetTableProperties(objTable68VI);
                                                CS_TableData.Append(CS_Table68VITag);

                                                string CS_Table69VITag = SetTableProperties(objTable69VI);
                                                CS_TableData.Append(CS_Table69VITag);
                                            }
                                        }
                                        else
                                        {
                                            string CS_Table68VITag = SetTableProperties(objTable68VI);
                                            CS_TableData.Append(CS_Table68VITag);

                                            string CS_Table69VITag = SetTableProperties(objTable69VI);
                                            CS_TableData.Append(CS_Table69VITag);
                                        }

                                        // On a completion, the stored "VI" entry is replayed with
                                        // its own four-character prefix, format and length.
                                        // Otherwise a default TableVI is always appended, whereas
                                        // MC adds its brand table only under the
                                        // acquirer-reference conditions.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(1))
                                        {
                                            if (CS_Bit63ReversalTablesResponse1.ContainsKey("VI"))
                                            {
                                                string CS_Bit63Tag = CS_Bit63ReversalTablesResponse1["VI"];
                                                CS_Bit63Tag = "5649" + CS_Bit63Tag;
                                                CS_Bit63Tag = ApplyDatawireFormat(CS_Bit63Tag);
                                                CS_Bit63Tag = SetAdditionalTableLength(CS_Bit63Tag) + CS_Bit63Tag;
                                                CS_TableData.Append(CS_Bit63Tag);
                                            }
                                        }
                                        else
                                        {
                                            TableVI objTableVI = new TableVI();
                                            string CS_TableVITag = SetTableProperties(objTableVI);
                                            CS_TableData.Append(CS_TableVITag);
                                        }

                                        // The replayed card-code table works as in the MC sale. It
                                        // is sent only when the stored tables contain "49".
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(1))
                                        {
                                            if (CS_Bit63ReversalTablesResponse1.ContainsKey("49"))
                                            {
                                                string CS_Bit63Tag = CS_Bit63ReversalTablesResponse1["49"];
                                                CS_Bit63Tag = "3439" + CS_Bit63Tag;
                                                CS_Bit63Tag = ApplyDatawireFormat(CS_Bit63Tag);
                                                CS_Bit63Tag = SetAdditionalTableLength(CS_Bit63Tag) + CS_Bit63Tag;
                                                CS_TableData.Append(CS_Bit63Tag);
                                            }
                                        }
                                        else
                                        {
                                            // Outside a completion, a Visa sale also requires
                                            // PosConditionCode to differ from "52" before sending
                                            // Table 49. A null condition code passes this test.
                                            if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                            {
                                                if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                    Table49 objTable492 = new Table49();
                                                    objTable492.PresenceIndicator = "1";

                                                    string CS_CVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                    CS_CVVCode = CS_CVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);

                                                    objTable492.CardCode = CS_CVVCode;
                                                    string CS_Table49Tag = SetTableProperties(objTable492);
                                                    CS_TableData.Append(CS_Table49Tag);
                                                }
                                            }
                                        }

                                        // Table 36 follows the same restaurant rule as in the MC
                                        // sale. Only a completion, or a non-restaurant merchant,
                                        // sends it.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(1))
                                            {
                                                string CS_Bit36eTAG = GetTable36ForAll(objTransactionEntities);
                                                CS_TableData.Append(CS_Bit36eTAG);
                                            }
                                        }
                                        else
                                        {
                                            string CS_Bit36eTAG = GetTable36ForAll(objTransactionEntities);
                                            CS_TableData.Append(CS_Bit36eTAG);
                                        }

                                        // The Visa sale SD always has DC "C" but never a lane
                                        // number. With PFAC enabled, A1 carries the bare merchant
                                        // name and AP gets a fixed value. MV comes from VISAMVV
                                        // instead of MasterCardAssignedID.
                                        TableSD objSD3 = new TableSD();
                                        objSD3.DC = "C";
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                objSD3.A1 = objTransactionEntities.PFAC_MerchantName;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                objSD3.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                objSD3.A3 = objTransactionEntities.PFAC_City;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                objSD3.A4 = objTransactionEntities.PFAC_State;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                objSD3.A5 = objTransactionEntities.MerchantRegion;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                objSD3.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                objSD3.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                objSD3.A9 = objTransactionEntities.MerchantPhone;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                objSD3.AA = objTransactionEntities.MerchantEmail;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                                objSD3.AB = objTransactionEntities.SubMerchantId;
                                            // AP is set whenever PFAC is enabled, whether or not
                                            // any other merchant field is present. So a
                                            // PFAC-enabled Visa SD always carries DC and AP.
                                            objSD3.AP = "10066869";
                                            if (!string.IsNullOrEmpty(objTransactionEntities.VISAMVV))
                                            {
                                                // VISAMVV is right-padded to 10 with the Zero
                                                // character and written back to the entities object.
                                                // For example, "ABC" gains seven Zero characters; a
                                                // value of 10 or more characters is unchanged.
                                                objTransactionEntities.VISAMVV = objTransactionEntities.VISAMVV.PadRight(10, ParadigmStaticValue.Zero);
                                                objSD3.MV = objTransactionEntities.VISAMVV;
                                            }
                                        }
                                        string CS_SDVItag = SetTableProperties(objSD3);
                                        if (CS_SDVItag.Substring(0, 6) != "|00|02")
                                            CS_TableData.Append(CS_SDVItag);

                                        // In the Visa sale, EV and the Visa P2 table come after
                                        // the SD, whereas the MC sale appends SD before Table 36.
                                        if (objTransactionEntities.ChipType != "msrctls")
                                        {
                                            TableEV objEV = new TableEV();
                                            string CS_EVTag = SetTableProperties(objEV);
                                            CS_TableData.Append(CS_EVTag);
                                        }
                                        if (objTransactionEntities.LevelFlag == "1")
                                        {
                                            string CS_P2Tag = GetTableP2ForVISA(objTransactionEntities);
                                            CS_TableData.Append(CS_P2Tag);
                                        }

                                        break;

                                    // The Visa reversal carries only the Table 14 from
                                    // GetTable14ForReversal. Unlike the MC reversal, it sends no
                                    // SD table.
                                    case MessageType.CreditReversalRequest:
                                        string CS_Table14VITag1 = GetTable14ForReversal(objTransactionEntities, CardIssuer.Visa);
                                        CS_TableData.Append(CS_Table14VITag1);
                                        break;
                                    // The Visa refund sends Table 36, then an SD with the Visa
                                    // PFAC fields, AP and the padded VISAMVV. It has no DC and no
                                    // lane number, and it is subject to the six-character prefix
                                    // check.
                                    case MessageType.CreditRefundRequest:
                                        string CS_Bit36eTAG1 = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36eTAG1);
                                        TableSD objSD4 = new TableSD();
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                objSD4.A1 = objTransactionEntities.PFAC_MerchantName;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                objSD4.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                objSD4.A3 = objTransactionEntities.PFAC_City;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                objSD4.A4 = objTransactionEntities.PFAC_State;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                objSD4.A5 = objTransactionEntities.MerchantRegion;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                objSD4.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                objSD4.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                objSD4.A9 = objTransactionEntities.MerchantPhone;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                objSD4.AA = objTransactionEntities.MerchantEmail;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                                objSD4.AB = objTransactionEntities.SubMerchantId;
                                            objSD4.AP = "10066869";
                                            if (!string.IsNullOrEmpty(objTransactionEntities.VISAMVV))
                                            {
                                                objTransactionEntities.VISAMVV = objTransactionEntities.VISAMVV.PadRight(10, ParadigmStaticValue.Zero);
                                                objSD4.MV = objTransactionEntities.VISAMVV;
                                            }
                                        }
                                        string CS_SDVItag4 = SetTableProperties(objSD4);
                                        if (CS_SDVItag4.Substring(0, 6) != "|00|02")
                                            CS_TableData.Append(CS_SDVItag4);
                                        break;

                                    // The Visa TOR request sends only a default Visa Table 14.
                                    case MessageType.CreditTORRequest:
                                        Table14AdditionalVisaData objTable14VI2 = new Table14AdditionalVisaData();
                                        string CS_Table14VITag2 = SetTableProperties(objTable14VI2);
                                        CS_TableData.Append(CS_Table14VITag2);
                                        break;

                                    // The Visa initial installment order is 14, 48, 60 for
                                    // e-commerce only, 68, 69, VI, 49 when allowed, then 36. Table
                                    // 49 is sent even without a CVV, with its fields left at
                                    // default.
                                    case MessageType.CreditInitialInstallment:
                                        Table14AdditionalVisaData objTable14VI4 = new Table14AdditionalVisaData();
                                        string CS_Table14VITag4 = SetTableProperties(objTable14VI4);
                                        CS_TableData.Append(CS_Table14VITag4);

                                        Table48 objTable48VI = new Table48();
                                        objTable48VI.TaxAmountCapable = "T";
                                        string CS_Table48VITag = SetTableProperties(objTable48VI);
                                        CS_TableData.Append(CS_Table48VITag);

                                        if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                                        {

                                            Table60 objTable60VI = new Table60();
                                            objTable60VI.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string CS_Table60VITag = SetTableProperties(objTable60VI);
                                            CS_TableData.Append(CS_Table60VITag);
                                        }

                                        Table68 objTable68VI4 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68VI4.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string CS_Table68VITag4 = SetTableProperties(objTable68VI4);
                                        CS_TableData.Append(CS_Table68VITag4);

                                        Table69 objTable69VI4 = new Table69();
                                        string CS_Table69VITag4 = SetTableProperties(objTable69VI4);
                                        CS_TableData.Append(CS_Table69VITag4);

                                        TableVI objTableVI2 = new TableVI();
                                        string CS_TableVITag2 = SetTableProperties(objTableVI2);
                                        CS_TableData.Append(CS_TableVITag2);

                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                string CS_CVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                CS_CVVCode = CS_CVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);

                                                objTable49.CardCode = CS_CVVCode;
                                            }
                                            string CS_Table49Tag = SetTableProperties(objTable49);
                                            CS_TableData.Append(CS_Table49Tag);
                                        }

                                        string CS_Bit36eTag = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36eTag);
                                        break;

                                    // The Visa bill installment sends Table 14 with MSDI "B", then
                                    // 48 and 68. Table 60 with the installment indicator sits
                                    // between 68 and 69 in this case. VI, 49 and 36 follow.
                                    case MessageType.CreditBillInstallment:
                                        Table14AdditionalVisaData objTable14VI5 = new Table14AdditionalVisaData();
                                        objTable14VI5.MSDI = "B";
                                        string CS_Table14VITag5 = SetTableProperties(objTable14VI5);
                                        CS_TableData.Append(CS_Table14VITag5);

                                        Table48 objTable48VI5 = new Table48();
                                        objTable48VI5.TaxAmountCapable = "T";
                                        string CS_Table48VITag5 = SetTableProperties(objTable48VI5);
                                        CS_TableData.Append(CS_Table48VITag5);

                                        Table68 objTable68VI5 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68VI5.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string CS_Table68VITag5 = SetTableProperties(objTable68VI5);
                                        CS_TableData.Append(CS_Table68VITag5);

                                        Table60 objTable60VI5 = new Table60();
                                        objTable60VI5.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                        string CS_Table60VITag5 = SetTableProperties(objTable60VI5);
                                        CS_TableData.Append(CS_Table60VITag5);

                                        Table69 objTable69VI5 = new Table69();
                                        string CS_Table69VITag5 = SetTableProperties(objTable69VI5);
                                        CS_TableData.Append(CS_Table69VITag5);

                                        TableVI objTableVI5 = new TableVI();
                                        string CS_TableVITag5 = SetTableProperties(objTableVI5);
                                        CS_TableData.Append(CS_TableVITag5);

                                        // In the Visa bill installment, Table 49 has no entry-mode
                                        // or condition-code test and is always appended. Without a
                                        // CVV it carries default values.
                                        Table49 objTable49A = new Table49();
                                        if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                        {
                                            objTable49A.PresenceIndicator = "1";

                                            string CS_CVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                            CS_CVVCode = CS_CVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);

                                            objTable49A.CardCode = CS_CVVCode;
                                        }
                                        string CS_Table49TagA = SetTableProperties(objTable49A);
                                        CS_TableData.Append(CS_Table49TagA);

                                        string CS_Bit63Tag5 = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit63Tag5);
                                        break;

                                    // The Visa initial recurring matches the initial installment
                                    // except that 68 and 69 come before the e-commerce Table 60.
                                    case MessageType.CreditInitialRecurring:
                                        Table14AdditionalVisaData objTable14VI7 = new Table14AdditionalVisaData();
                                        string CS_Table14VITag7 = SetTableProperties(objTable14VI7);
                                        CS_TableData.Append(CS_Table14VITag7);

                                        Table48 objTable48VI7 = new Table48();
                                        objTable48VI7.TaxAmountCapable = "T";
                                        string CS_Table48VITag7 = SetTableProperties(objTable48VI7);
                                        CS_TableData.Append(CS_Table48VITag7);

                                        Table68 objTable68VI7 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68VI7.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string CS_Table68VITag7 = SetTableProperties(objTable68VI7);
                                        CS_TableData.Append(CS_Table68VITag7);

                                        Table69 objTable69VI7 = new Table69();
                                        string CS_Table69VITag7 = SetTableProperties(objTable69VI7);
                                        CS_TableData.Append(CS_Table69VITag7);

                                        if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            Table60 objTable60VI7 = new Table60();
                                            objTable60VI7.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string CS_Table60VITag7 = SetTableProperties(objTable60VI7);
                                            CS_TableData.Append(CS_Table60VITag7);
                                        }

                                        TableVI objTableVI7 = new TableVI();
                                        string CS_TableVITag7 = SetTableProperties(objTableVI7);
                                        CS_TableData.Append(CS_TableVITag7);

                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                string CS_CVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                CS_CVVCode = CS_CVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);

                                                objTable49.CardCode = CS_CVVCode;
                                            }
                                            string CS_Table49Tag = SetTableProperties(objTable49);
                                            CS_TableData.Append(CS_Table49Tag);
                                        }

                                        string CS_Bit63Tag7 = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit63Tag7);
                                        break;

                                    // The Visa bill recurring order is 14 with MSDI "B", VI, 48,
                                    // 55, 60, 68, 69, then 36. It sends no Table 49.
                                    case MessageType.CreditBillRecurring:
                                        Table14AdditionalVisaData objTable14VI8 = new Table14AdditionalVisaData();
                                        objTable14VI8.MSDI = "B";
                                        string CS_Table14VITag8 = SetTableProperties(objTable14VI8);
                                        CS_TableData.Append(CS_Table14VITag8);

                                        TableVI objTableVI8 = new TableVI();
                                        string CS_TableVITag8 = SetTableProperties(objTableVI8);
                                        CS_TableData.Append(CS_TableVITag8);

                                        Table48 objTable48VI8 = new Table48();
                                        objTable48VI8.TaxAmountCapable = "T";
                                        string CS_Table48VITag8 = SetTableProperties(objTable48VI8);
                                        CS_TableData.Append(CS_Table48VITag8);

                                        Table55 objTable55 = new Table55();
                                        string CS_Table55VI = SetTableProperties(objTable55);
                                        CS_TableData.Append(CS_Table55VI);

                                        Table60 objTable60VI8 = new Table60();
                                        // Direct marketing and e-commerce both receive the
                                        // recurring indicator here, through two separate tests.
                                        // Any other category leaves Table 60 at its default.
                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                                        {
                                            objTable60VI8.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForECom)
                                        {
                                            objTable60VI8.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        string CS_Table60VITag8 = SetTableProperties(objTable60VI8);
                                        CS_TableData.Append(CS_Table60VITag8);

                                        Table68 objTable68VI8 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68VI8.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string CS_Table68VITag8 = SetTableProperties(objTable68VI8);
                                        CS_TableData.Append(CS_Table68VITag8);

                                        Table69 objTable69VI8 = new Table69();
                                        string CS_Table69VITag8 = SetTableProperties(objTable69VI8);
                                        CS_TableData.Append(CS_Table69VITag8);

                                        string CS_Bit36et = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36et);
                                        break;
                                    case MessageType.ReferralSale:
                                        string CS_Bit36eTAGr = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36eTAGr);

                                        break;
                                    // These empty cases append nothing, which is the same result
                                    // as a message type with no case at all.
                                    case MessageType.CreditTORResponse:
                                        break;

                                    case MessageType.DebitTORRequest:
                                        break;
                                    case MessageType.DebitTORResponse:
                                        break;
                                }
                                break;
                            case CardIssuer.Elvibex:
                                // Elvibex has cases for sale, reversal, refund, TOR, initial
                                // recurring, bill recurring and referral sale. Installment message
                                // types produce an empty field.
                                switch (objMessageType)
                                {
                                    case MessageType.CreditSale:

                                        // As with MC and Visa, the stored authorization tables are
                                        // parsed on every Elvibex sale but read only on a restaurant
                                        // completion.
                                        Dictionary<string, string> CS_Bit63ReversalTablesResponse2 = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);

                                        // SellerID is copied when its string form is non-empty.
                                        // Convert.ToString yields an empty string or null for a
                                        // null value, and IsNullOrEmpty skips both. On a
                                        // completion the reversal Table 14 is used, so SellerID is
                                        // not sent.
                                        Table14ELVIBEXData objTable14ELVIBEX = new Table14ELVIBEXData();
                                        if (!string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.SellerID)))
                                            objTable14ELVIBEX.SellerID = objTransactionEntities.SellerID;
                                        string CS_Table14ELVIBEXTag = string.Empty;
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(1))
                                            CS_Table14ELVIBEXTag = GetTable14ForReversal(objTransactionEntities, CardIssuer.Elvibex);
                                        else
                                            CS_Table14ELVIBEXTag = SetTableProperties(objTable14ELVIBEX);
                                        // For Elvibex, Table 14 is appended before the SMID table,
                                        // in the same order as DCI and the reverse of the Visa
                                        // sale.
                                        CS_TableData.Append(CS_Table14ELVIBEXTag);

                                        string CS_SMID4 = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(CS_SMID4))
                                        {
                                            string CS_SMIDTag3 = FormatSMID(CS_SMID4);
                                            CS_SMIDTag3 = ApplyDatawireFormat(Convert.ToString(CS_SMIDTag3));
                                            CS_TableData.Append(CS_SMIDTag3);
                                        }

                                        // Tables 68 and 69 follow the same restaurant rule as the
                                        // other credit sales.
                                        Table68 objTable68AX = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68AX.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        Table69 objTable69AX = new Table69();

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(0))
                                            {
                                                string CS_Table68AXTag = SetTableProperties(objTable68AX);
                                                CS_TableData.Append(CS_Table68AXTag);

                                                string CS_Table69AXTag = SetTableProperties(objTable69AX);
                                                CS_TableData.Append(CS_Table69AXTag);
                                            }
                                        }
                                        else
                                        {
                                            string CS_Table68AXTag = SetTableProperties(objTable68AX);
                                            CS_TableData.Append(CS_Table68AXTag);

                                            string CS_Table69AXTag = SetTableProperties(objTable69AX);
                                            CS_TableData.Append(CS_Table69AXTag);
                                        }

                                        // Elvibex has no brand table to replay; only the card-code
                                        // table comes from ReversalBit63.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(1))
                                        {
                                            if (CS_Bit63ReversalTablesResponse2.ContainsKey("49"))
                                            {
                                                string CS_Bit63Tag = CS_Bit63ReversalTablesResponse2["49"];
                                                CS_Bit63Tag = "3439" + CS_Bit63Tag;
                                                CS_Bit63Tag = ApplyDatawireFormat(CS_Bit63Tag);
                                                CS_Bit63Tag = SetAdditionalTableLength(CS_Bit63Tag) + CS_Bit63Tag;
                                                CS_TableData.Append(CS_Bit63Tag);
                                            }
                                        }
                                        else
                                        {
                                            // Elvibex skips Table 49 for condition code "52", like
                                            // Visa.
                                            if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                            {
                                                if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                    Table49 objTable49 = new Table49();
                                                    objTable49.PresenceIndicator = "1";

                                                    string CS_CVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                    CS_CVVCode = CS_CVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);

                                                    objTable49.CardCode = CS_CVVCode;
                                                    string CS_Table49Tag = SetTableProperties(objTable49);
                                                    CS_TableData.Append(CS_Table49Tag);
                                                }
                                            }
                                        }
                                        // Table 36 follows the same restaurant rule as the other
                                        // credit sales.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(1))
                                            {
                                                string CS_Bit36eTAG = GetTable36ForAll(objTransactionEntities);
                                                CS_TableData.Append(CS_Bit36eTAG);
                                            }
                                        }
                                        else
                                        {
                                            string CS_Bit36eTAG = GetTable36ForAll(objTransactionEntities);
                                            CS_TableData.Append(CS_Bit36eTAG);
                                        }
                                        // Elvibex SD has DC "C" but no lane number. With PFAC it adds
                                        // A8 from PFAC_SENumber and AC from ElvibexSellerId. There is
                                        // no AB sub-merchant field and no MV.
                                        TableSD objSD5 = new TableSD();
                                        objSD5.DC = "C";
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                objSD5.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                objSD5.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                objSD5.A3 = objTransactionEntities.PFAC_City;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                objSD5.A4 = objTransactionEntities.PFAC_State;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                objSD5.A5 = objTransactionEntities.MerchantRegion;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                objSD5.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                objSD5.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_SENumber))
                                                objSD5.A8 = objTransactionEntities.PFAC_SENumber;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                objSD5.A9 = objTransactionEntities.MerchantPhone;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                objSD5.AA = objTransactionEntities.MerchantEmail;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.ElvibexSellerId))
                                                objSD5.AC = objTransactionEntities.ElvibexSellerId;
                                        }
                                        // The Elvibex sale SD is dropped by the same six-character
                                        // prefix test as the other SD tables.
                                        string CS_SDVAXtag = SetTableProperties(objSD5);
                                        if (CS_SDVAXtag.Substring(0, 6) != "|00|02")
                                            CS_TableData.Append(CS_SDVAXtag);

                                        // The Elvibex sale sends no EV table; only the P2 table
                                        // depends on LevelFlag.
                                        if (objTransactionEntities.LevelFlag == "1")
                                        {
                                            string CS_P2Tag = GetTableP2ForELVIBEX(objTransactionEntities);
                                            CS_TableData.Append(CS_P2Tag);
                                        }
                                        break;
                                    case MessageType.CreditReversalRequest:
                                        // Elvibex reversal carries only the Table 14 from
                                        // GetTable14ForReversal.
                                        string CS_Table14ELVIBEXTag1 = GetTable14ForReversal(objTransactionEntities, CardIssuer.Elvibex);
                                        CS_TableData.Append(CS_Table14ELVIBEXTag1);
                                        break;
                                    case MessageType.CreditRefundRequest:
                                        // Elvibex refund sends Table 36, then an SD with the PFAC
                                        // fields and the "PAR*" name prefix but no DC.
                                        string CS_Bit36ETag1 = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36ETag1);
                                        TableSD objtSD2 = new TableSD();
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                objtSD2.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                objtSD2.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                objtSD2.A3 = objTransactionEntities.PFAC_City;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                objtSD2.A4 = objTransactionEntities.PFAC_State;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                objtSD2.A5 = objTransactionEntities.MerchantRegion;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                objtSD2.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                objtSD2.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_SENumber))
                                                objtSD2.A8 = objTransactionEntities.PFAC_SENumber;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                objtSD2.A9 = objTransactionEntities.MerchantPhone;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                objtSD2.AA = objTransactionEntities.MerchantEmail;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.ElvibexSellerId))
                                                objtSD2.AC = objTransactionEntities.ElvibexSellerId;
                                        }
                                        string CS_SDVAXtag2 = SetTableProperties(objtSD2);
                                        if (CS_SDVAXtag2.Substring(0, 6) != "|00|02")
                                            CS_TableData.Append(CS_SDVAXtag2);
                                        break;
                                    case MessageType.CreditTORRequest:
                                        // Elvibex CreditTORRequest sends Table 14 with SellerID when
                                        // one is present.
                                        Table14ELVIBEXData objTable14ELVIBEX2 = new Table14ELVIBEXData();
                                        // SellerID is copied only when its string form is
                                        // non-empty, as in the Elvibex sale.
                                        if (!string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.SellerID)))
                                            objTable14ELVIBEX2.SellerID = objTransactionEntities.SellerID;
                                        string CS_Table14ELVIBEXTag2 = SetTableProperties(objTable14ELVIBEX2);
                                        CS_TableData.Append(CS_Table14ELVIBEXTag2);
                                        break;
                                    // The Elvibex initial recurring order is 14 with SellerID, 60,
                                    // 68, 69, 49 when allowed, then 36.
                                    case MessageType.CreditInitialRecurring:
                                        Table14ELVIBEXData objTable14ELVIBEX4 = new Table14ELVIBEXData();
                                        if (!string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.SellerID)))
                                            objTable14ELVIBEX4.SellerID = objTransactionEntities.SellerID;
                                        string CS_Table14ELVIBEXTag4 = SetTableProperties(objTable14ELVIBEX4);
                                        CS_TableData.Append(CS_Table14ELVIBEXTag4);

                                        Table60 objTable60AX4 = new Table60();
                                        // Direct marketing gets the recurring indicator and
                                        // e-commerce gets the e-commerce indicator. Any other
                                        // category leaves Table 60 at its default.
                                        if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                            objTable60AX4.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        else if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                                            objTable60AX4.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        string CS_Table60AXTag4 = SetTableProperties(objTable60AX4);
                                        CS_TableData.Append(CS_Table60AXTag4);

                                        Table68 objTable68AX4 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68AX4.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string CS_Table68AXTag4 = SetTableProperties(objTable68AX4);
                                        CS_TableData.Append(CS_Table68AXTag4);

                                        Table69 objTable69AX4 = new Table69();
                                        string CS_Table69AXTag4 = SetTableProperties(objTable69AX4);
                                        CS_TableData.Append(CS_Table69AXTag4);

                                        // In Elvibex initial recurring, Table 49 goes out for entry
                                        // mode "01" outside condition code "52", even without a
                                        // CVV.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            Table49 objTable494 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable494.PresenceIndicator = "1";

                                                string CS_CVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                CS_CVVCode = CS_CVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);

                                                objTable494.CardCode = CS_CVVCode;
                                            }
                                            string CS_Table49AXTag4 = SetTableProperties(objTable494);
                                            CS_TableData.Append(CS_Table49AXTag4);
                                        }

                                        string CS_Bit36et7 = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36et7);
                                        break;
                                    case MessageType.CreditBillRecurring:
                                        // Elvibex bill recurring builds Table 14 without SellerID,
                                        // unlike the other Elvibex cases. It sends no Table 49.
                                        Table14ELVIBEXData objTable14ELVIBEX5 = new Table14ELVIBEXData();
                                        string CS_Table14ELVIBEXTag5 = SetTableProperties(objTable14ELVIBEX5);
                                        CS_TableData.Append(CS_Table14ELVIBEXTag5);

                                        // Table 60 uses the same category rule as the Elvibex
                                        // initial recurring.
                                        Table60 objTable60AX5 = new Table60();

                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                                        {
                                            objTable60AX5.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        else if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForECom)
                                        {
                                            objTable60AX5.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        }
                                        string CS_Table60AXTag5 = SetTableProperties(objTable60AX5);
                                        CS_TableData.Append(CS_Table60AXTag5);

                                        Table68 objTable68AX5 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68AX5.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string CS_Table68AXTag5 = SetTableProperties(objTable68AX5);
                                        CS_TableData.Append(CS_Table68AXTag5);

                                        Table69 objTable69AX5 = new Table69();
                                        string CS_Table69AXTag5 = SetTableProperties(objTable69AX5);
                                        CS_TableData.Append(CS_Table69AXTag5);

                                        string CS_Bit36et5 = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36et5);
                                        break;
                                    // A referral sale under Elvibex sends only Table 36.
                                    case MessageType.ReferralSale:
                                        string CS_Bit36eTAGr = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36eTAGr);
                                        break;
                                }
                                break;

                            case CardIssuer.DCI:
                                // DCI has cases for sale, reversal, refund, TOR, cashback, initial
                                // and bill installment, initial and bill recurring, and referral
                                // sale. Several response and debit message types are explicitly
                                // empty.
                                switch (objMessageType)
                                {
                                    case MessageType.CreditSale:
                                        // The stored ReversalBit63 tables are read only on a
                                        // restaurant completion, under the keys "DS" and "49".
                                        Dictionary<string, string> CS_Bit63ReversalTablesResponse3 = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);

                                        Table14AdditionalDiscoverData objTable14DCI = new Table14AdditionalDiscoverData();
                                        string CS_Table14DCITag = string.Empty;
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(1))
                                            CS_Table14DCITag = GetTable14ForReversal(objTransactionEntities, CardIssuer.DCI);
                                        else
                                            CS_Table14DCITag = SetTableProperties(objTable14DCI);
                                        // DCI appends Table 14 before the SMID table, as Elvibex
                                        // does.
                                        CS_TableData.Append(CS_Table14DCITag);

                                        string CS_SMID9 = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(CS_SMID9))
                                        {
                                            string CS_SMIDTag = FormatSMID(CS_SMID9);
                                            CS_SMIDTag = ApplyDatawireFormat(Convert.ToString(CS_SMIDTag));
                                            CS_TableData.Append(CS_SMIDTag);
                                        }

                                        // Tables 68 and 69 follow the same restaurant rule as the
                                        // other credit sales.
                                        Table68 objTable68DCI = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68DCI.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        Table69 objTable69DCI = new Table69();

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(0))
                                            {
                                                string CS_Table68DCITag = SetTableProperties(objTable68DCI);
                                                CS_TableData.Append(CS_Table68DCITag);

                                                string CS_Table69DCITag = SetTableProperties(objTable69DCI);
                                                CS_TableData.Append(CS_Table69DCITag);
                                            }
                                        }
                                        else
                                        {
                                            string CS_Table68DCITag = SetTableProperties(objTable68DCI);
                                            CS_TableData.Append(CS_Table68DCITag);

                                            string CS_Table69DCITag = SetTableProperties(objTable69DCI);
                                            CS_TableData.Append(CS_Table69DCITag);
                                        }

                                        // On a completion, the stored "DS" entry is replayed with
                                        // its own prefix, format and length. Otherwise a default
                                        // TableDS is appended.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(1))
                                        {
                                            if (CS_Bit63ReversalTablesResponse3.ContainsKey("DS"))
                                            {
                                                string CS_Bit63Tag = CS_Bit63ReversalTablesResponse3["DS"];
                                                CS_Bit63Tag = "4453" + CS_Bit63Tag;
                                                CS_Bit63Tag = ApplyDatawireFormat(CS_Bit63Tag);
                                                CS_Bit63Tag = SetAdditionalTableLength(CS_Bit63Tag) + CS_Bit63Tag;
                                                CS_TableData.Append(CS_Bit63Tag);
                                            }
                                        }
                                        else
                                        {
                                            TableDS objTableDS = new TableDS();
                                            string CS_TableDSDCITag = SetTableProperties(objTableDS);
                                            CS_TableData.Append(CS_TableDSDCITag);
                                        }

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(1))
                                        {
                                            if (CS_Bit63ReversalTablesResponse3.ContainsKey("49"))
                                            {
                                                string CS_Bit63Tag = CS_Bit63ReversalTablesResponse3["49"];
                                                CS_Bit63Tag = "3439" + CS_Bit63Tag;
                                                CS_Bit63Tag = ApplyDatawireFormat(CS_Bit63Tag);
                                                CS_Bit63Tag = SetAdditionalTableLength(CS_Bit63Tag) + CS_Bit63Tag;
                                                CS_TableData.Append(CS_Bit63Tag);
                                            }
                                        }
                                        else
                                        {
                                            // Like MC and unlike Visa, the DCI sale does not check
                                            // PosConditionCode before sending Table 49.
                                            if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                            {
                                                if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                    Table49 objTable49 = new Table49();
                                                    objTable49.PresenceIndicator = "1";

                                                    string CS_CVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                    CS_CVVCode = CS_CVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);

                                                    objTable49.CardCode = CS_CVVCode;
                                                    string CS_Table49Tag = SetTableProperties(objTable49);
                                                    CS_TableData.Append(CS_Table49Tag);
                                                }
                                            }
                                        }

                                        // Table 36 follows the same restaurant rule as the other
                                        // credit sales.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (objTransactionEntities.RestSaleCompletion != null && objTransactionEntities.RestSaleCompletion.Equals(1))
                                            {
                                                string CS_Bit36eTAG = GetTable36ForAll(objTransactionEntities);
                                                CS_TableData.Append(CS_Bit36eTAG);
                                            }
                                        }
                                        else
                                        {
                                            string CS_Bit36eTAG = GetTable36ForAll(objTransactionEntities);
                                            CS_TableData.Append(CS_Bit36eTAG);
                                        }

                                        // The DCI sale SD carries only DC "C", with no lane number
                                        // and no PFAC fields. It still goes through the
                                        // six-character prefix check.
                                        TableSD objSD7 = new TableSD();
                                        objSD7.DC = "C";

                                        string CS_SDDCItag = SetTableProperties(objSD7);
                                        if (CS_SDDCItag.Substring(0, 6) != "|00|02")
                                            CS_TableData.Append(CS_SDDCItag);
                                        break;

                                    // The DCI reversal sends the reversal Table 14 plus the EV
                                    // table unless ChipType is "msrctls". No other issuer's
                                    // reversal sends EV.
                                    case MessageType.CreditReversalRequest:
                                        string CS_Table14DCITag2 = GetTable14ForReversal(objTransactionEntities, CardIssuer.DCI);
                                        CS_TableData.Append(CS_Table14DCITag2);
                                        if (objTransactionEntities.ChipType != "msrctls")
                                        {
                                            TableEV objEV = new TableEV();
                                            string CS_EVTag = SetTableProperties(objEV);
                                            CS_TableData.Append(CS_EVTag);
                                        }
                                        break;
                                    // The DCI refund sends only Table 36.
                                    case MessageType.CreditRefundRequest:
                                        string CS_Bit36ETag2 = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36ETag2);
                                        break;
                                    // The DCI TOR request sends only a default Discover Table 14.
                                    case MessageType.CreditTORRequest:
                                        Table14AdditionalDiscoverData objTable14DCI3 = new Table14AdditionalDiscoverData();
                                        string CS_Table14DCITag3 = SetTableProperties(objTable14DCI3);
                                        CS_TableData.Append(CS_Table14DCITag3);
                                        break;
                                    // The DCI cashback order is 14, a Table68Cashback, 69, DS, 49
                                    // when entry mode starts with "01", then 36. The partial-auth
                                    // setting is not applied because Table68Cashback replaces
                                    // Table68 here.
                                    case MessageType.CreditCashback:
                                        Table14AdditionalDiscoverData objTable14DCI2 = new Table14AdditionalDiscoverData();
                                        string CS_Table14DCITag6 = SetTableProperties(objTable14DCI2);
                                        CS_TableData.Append(CS_Table14DCITag6);

                                        Table68Cashback objCachback = new Table68Cashback();
                                        // The cashback amount is formatted by FormatAmount with
                                        // the US currency code, whatever the transaction's own
                                        // currency.
                                        objCachback.Amount = FormatAmount(CurrencyCode.US, objTransactionEntities.CashbackAmount);
                                        string tag68cashbacktage = SetTableProperties(objCachback);
                                        CS_TableData.Append(tag68cashbacktage);

                                        Table69 objTable69DCI2 = new Table69();
                                        string CS_Table69DCITag2 = SetTableProperties(objTable69DCI2);
                                        CS_TableData.Append(CS_Table69DCITag2);

                                        TableDS objTableDSDCI = new TableDS();
                                        string CS_TableDSDCI = SetTableProperties(objTableDSDCI);
                                        CS_TableData.Append(CS_TableDSDCI);

                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                // The card code is formatted differently here from
                                                // every other path. A code of exactly three
                                                // characters gets PI20 in front; any other length is
                                                // used as is, without trimming or Hash padding. For
                                                // example, "123" becomes PI20+"123", "1234" stays
                                                // "1234", and " 12" also counts as three characters.
                                                objTable49.CardCode = (objTransactionEntities.CVVCode.Length == 3) ? ParadigmStaticValue.PI20 + objTransactionEntities.CVVCode : objTransactionEntities.CVVCode;
                                                objTable49.PresenceIndicator = "1";
                                            }
                                            string CS_Table49DCITag2 = SetTableProperties(objTable49);
                                            CS_TableData.Append(CS_Table49DCITag2);
                                        }

                                        string CS_Bit36eTAG2 = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36eTAG2);
                                        break;
                                    // The DCI initial installment order is 14, 68, 69, 60 for
                                    // e-commerce only, DS, 49 when allowed, then 36.
                                    case MessageType.CreditInitialInstallment:
                                        Table14AdditionalDiscoverData objTable14DCI4 = new Table14AdditionalDiscoverData();
                                        string CS_Table14DCITag4 = SetTableProperties(objTable14DCI4);
                                        CS_TableData.Append(CS_Table14DCITag4);

                                        Table68 objTable68DCI4 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68DCI4.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string CS_Table68DCITag4 = SetTableProperties(objTable68DCI4);
                                        CS_TableData.Append(CS_Table68DCITag4);

                                        Table69 objTable69DCI4 = new Table69();
                                        string CS_Table69DCITag4 = SetTableProperties(objTable69DCI4);
                                        CS_TableData.Append(CS_Table69DCITag4);

                                        if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            Table60 objTable60DCI4 = new Table60();
                                            objTable60DCI4.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string CS_Table60DCITag4 = SetTableProperties(objTable60DCI4);
                                            CS_TableData.Append(CS_Table60DCITag4);
                                        }

                                        TableDS objTableDSDCI4 = new TableDS();
                                        string CS_TableDSDCI4 = SetTableProperties(objTableDSDCI4);
                                        CS_TableData.Append(CS_TableDSDCI4);

                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                string CS_CVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                CS_CVVCode = CS_CVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);

                                                objTable49.CardCode = CS_CVVCode;
                                            }
                                            string CS_Table49DCITag4 = SetTableProperties(objTable49);
                                            CS_TableData.Append(CS_Table49DCITag4);
                                        }

                                        string CS_Bit36eTAG4 = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36eTAG4);

                                        break;
                                    // The DCI bill installment always sends Table 60 with the
                                    // installment indicator, placed between 69 and DS.
                                    case MessageType.CreditBillInstallment:
                                        Table14AdditionalDiscoverData objTable14DCI5 = new Table14AdditionalDiscoverData();
                                        string CS_Table14DCITag5 = SetTableProperties(objTable14DCI5);
                                        CS_TableData.Append(CS_Table14DCITag5);

                                        Table68 objTable68DCI5 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68DCI5.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string CS_Table68DCITag5 = SetTableProperties(objTable68DCI5);
                                        CS_TableData.Append(CS_Table68DCITag5);

                                        Table69 objTable69DCI5 = new Table69();
                                        string CS_Table69DCITag5 = SetTableProperties(objTable69DCI5);
                                        CS_TableData.Append(CS_Table69DCITag5);

                                        Table60 objTable60DCI5 = new Table60();
                                        objTable60DCI5.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                        string CS_Table60DCITag5 = SetTableProperties(objTable60DCI5);
                                        CS_TableData.Append(CS_Table60DCITag5);

                                        TableDS objTableDSDCI5 = new TableDS();
                                        string CS_TableDSDCI5 = SetTableProperties(objTableDSDCI5);
                                        CS_TableData.Append(CS_TableDSDCI5);

                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49.PresenceIndicator = "1";

                                                string CS_CVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                CS_CVVCode = CS_CVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);

                                                objTable49.CardCode = CS_CVVCode;
                                            }
                                            string CS_Table49DCITag5 = SetTableProperties(objTable49);
                                            CS_TableData.Append(CS_Table49DCITag5);
                                        }

                                        string CS_Bit36eTAG5 = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36eTAG5);

                                        break;
                                    // The DCI initial recurring builds the same sequence as the
                                    // DCI initial installment.
                                    case MessageType.CreditInitialRecurring:

                                        Table14AdditionalDiscoverData objTable14DCI7 = new Table14AdditionalDiscoverData();
                                        string CS_Table14DCITag7 = SetTableProperties(objTable14DCI7);
                                        CS_TableData.Append(CS_Table14DCITag7);

                                        Table68 objTable68DCI7 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68DCI7.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string CS_Table68DCITag7 = SetTableProperties(objTable68DCI7);
                                        CS_TableData.Append(CS_Table68DCITag7);

                                        Table69 objTable69DCI7 = new Table69();
                                        string CS_Table69DCITag7 = SetTableProperties(objTable69DCI7);
                                        CS_TableData.Append(CS_Table69DCITag7);

                                        if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            Table60 objTable60DCI7 = new Table60();
                                            objTable60DCI7.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string CS_Table60DCITag7 = SetTableProperties(objTable60DCI7);
                                            CS_TableData.Append(CS_Table60DCITag7);
                                        }

                                        TableDS objTableDSDCI7 = new TableDS();
                                        string CS_TableDSDCI7 = SetTableProperties(objTableDSDCI7);
                                        CS_TableData.Append(CS_TableDSDCI7);

                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                string CS_CVVCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                CS_CVVCode = CS_CVVCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);

                                                objTable49.CardCode = CS_CVVCode;
                                            }
                                            string CS_Table49DCITag7 = SetTableProperties(objTable49);
                                            CS_TableData.Append(CS_Table49DCITag7);
                                        }

                                        string CS_Bit36eTAG7 = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36eTAG7);

                                        break;

                                    // In the DCI bill recurring, TableDS comes before Table 14,
                                    // unlike every other DCI case.
                                    case MessageType.CreditBillRecurring:
                                        TableDS objTableDSDCI8 = new TableDS();
                                        string CS_TableDSDCI8 = SetTableProperties(objTableDSDCI8);
                                        CS_TableData.Append(CS_TableDSDCI8);

                                        Table14AdditionalDiscoverData objTable14DCI8 = new Table14AdditionalDiscoverData();
                                        string CS_Table14DCITag8 = SetTableProperties(objTable14DCI8);
                                        CS_TableData.Append(CS_Table14DCITag8);

                                        Table60 objTable60 = new Table60();

                                        // Direct marketing picks installment or recurring by
                                        // comparing message type names ignoring case, and
                                        // e-commerce gets the recurring indicator. Any other
                                        // category leaves Table 60 at its default.
                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                                        {
                                            if (objMessageType.ToString().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower()))
                                                objTable60.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                            else
                                                objTable60.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForECom)
                                        {
                                            objTable60.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        string CS_Table60DCITag8 = SetTableProperties(objTable60);
                                        CS_TableData.Append(CS_Table60DCITag8);

                                        Table68 objTable68DCI8 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68DCI8.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string CS_Table68DCITag8 = SetTableProperties(objTable68DCI8);
                                        CS_TableData.Append(CS_Table68DCITag8);

                                        Table69 objTable69DCI8 = new Table69();
                                        string CS_Table69DCITag8 = SetTableProperties(objTable69DCI8);
                                        CS_TableData.Append(CS_Table69DCITag8);

                                        string CS_Bit36eTAG8 = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36eTAG8);
                                        break;
                                    case MessageType.ReferralSale:
                                        string CS_Bit36eTAGr = GetTable36ForAll(objTransactionEntities);
                                        CS_TableData.Append(CS_Bit36eTAGr);
                                        break;
                                    // These empty cases append nothing to the field.
                                    case MessageType.DebitCashBack:
                                        break;
                                    case MessageType.Cash:
                                        break;
                                    case MessageType.CreditTORResponse:
                                        break;

                                    case MessageType.DebitTORRequest:
                                        break;
                                    case MessageType.DebitTORResponse:
                                        break;

                                }
                                break;
                        }
                        break;
                    case CardType.Debit:
                        // Debit branches on message type alone. The issuer is looked up only
                        // inside the cases that need it, to decide the SD fields.
                        switch (objMessageType)
                        {
                            case MessageType.DebitSale:
                                CardIssuer objCardIssuerDebit = GenericHandler.GetCardIssuer(objTransactionEntities);
                                string CS_Table33DC = string.Empty;
                                // Table 33 is omitted when EncryptedPinData equals that fixed
                                // literal, leaving an empty string to append. Otherwise SMID is
                                // left-padded with '0' to 20 characters; for example, "12345"
                                // becomes fifteen zeros followed by "12345". A null SMID throws
                                // and the catch block ends the method.
                                if (!(objTransactionEntities.EncryptedPinData == "FFFFFFFFFFFFFFFF"))
                                {
                                    Table33 objTable33DC = new Table33();
                                    objTable33DC.SMID = objTransactionEntities.SMID.PadLeft(20, '0');
                                    CS_Table33DC = SetTableProperties(objTable33DC);
                                }
                                CS_TableData.Append(CS_Table33DC);

                                // The debit sale sends EV under the same ChipType rule as the
                                // credit paths. Table 66 is then always sent.
                                if (objTransactionEntities.ChipType != "msrctls")
                                {
                                    TableEV objEV = new TableEV();
                                    string CS_EVTag = SetTableProperties(objEV);
                                    CS_TableData.Append(CS_EVTag);
                                }

                                Table66 objTable66DC1 = new Table66();
                                string CS_Table66DC1 = SetTableProperties(objTable66DC1);
                                CS_TableData.Append(CS_Table66DC1);

                                // The debit SD gets PFAC fields only for MC and Visa issuers, with
                                // "PAR*" prefixed to the name for MC only. Other issuers get an SD
                                // with no fields set. It never carries DC, a lane number, AP or
                                // MV.
                                TableSD objtSD4 = new TableSD();
                                if (objCardIssuerDebit == CardIssuer.MC)
                                {
                                    if (objTransactionEntities.IsPFACEnabled)
                                    {
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                            objtSD4.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                            objtSD4.A2 = objTransactionEntities.PFAC_StreetAddress;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                            objtSD4.A3 = objTransactionEntities.PFAC_City;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                            objtSD4.A4 = objTransactionEntities.PFAC_State;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                            objtSD4.A5 = objTransactionEntities.MerchantRegion;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                            objtSD4.A6 = objTransactionEntities.PFAC_ZipCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                            objtSD4.A7 = objTransactionEntities.PFAC_CountryCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                            objtSD4.A9 = objTransactionEntities.MerchantPhone;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                            objtSD4.AA = objTransactionEntities.MerchantEmail;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                            objtSD4.AB = objTransactionEntities.SubMerchantId; 
                                    }
                                }
                                else if (objCardIssuerDebit == CardIssuer.Visa)
                                {
                                    if (objTransactionEntities.IsPFACEnabled)
                                    {
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                            objtSD4.A1 = objTransactionEntities.PFAC_MerchantName;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                            objtSD4.A2 = objTransactionEntities.PFAC_StreetAddress;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                            objtSD4.A3 = objTransactionEntities.PFAC_City;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                            objtSD4.A4 = objTransactionEntities.PFAC_State;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                            objtSD4.A5 = objTransactionEntities.MerchantRegion;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                            objtSD4.A6 = objTransactionEntities.PFAC_ZipCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                            objtSD4.A7 = objTransactionEntities.PFAC_CountryCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                            objtSD4.A9 = objTransactionEntities.MerchantPhone;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                            objtSD4.AA = objTransactionEntities.MerchantEmail;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                            objtSD4.AB = objTransactionEntities.SubMerchantId; 
                                    }
                                }
                                string CS_SDVDCtag = SetTableProperties(objtSD4);
                                if (CS_SDVDCtag.Substring(0, 6) != "|00|02")
                                    CS_TableData.Append(CS_SDVDCtag);
                                break;

                            // The debit cashback always sends Table 33, with SMID left-padded by
                            // 'F' rather than '0'. Table 68 with the partial-auth setting and
                            // Table 66 follow. No SD is sent.
                            case MessageType.DebitCashBack:
                                Table33 objTable33DC1 = new Table33();
                                objTable33DC1.SMID = objTransactionEntities.SMID.PadLeft(20, 'F');
                                string CS_Table33DC1 = SetTableProperties(objTable33DC1);
                                CS_TableData.Append(CS_Table33DC1);

                                Table68 objTable68DC1 = new Table68();
                                if (!IsPartialAuth(userId))
                                {
                                    objTable68DC1.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }
                                string CS_Table68DC1 = SetTableProperties(objTable68DC1);
                                CS_TableData.Append(CS_Table68DC1);

                                Table66 objTable66DC3 = new Table66();
                                string CS_Table66DC3 = SetTableProperties(objTable66DC3);
                                CS_TableData.Append(CS_Table66DC3);
                                break;

                            // Debit reversal and TOR requests fall through together and append
                            // nothing, so the field holds only its length prefix.
                            case MessageType.DebitReversalRequest:
                            case MessageType.DebitTORRequest:
                                break;

                            // The debit refund order is 33 padded with 'F', then 66, then an SD
                            // built under the same issuer rules as the debit sale.
                            case MessageType.DebitrefundRequest:
                                CardIssuer objCardIssuerRefund = GenericHandler.GetCardIssuer(objTransactionEntities);

                                Table33 objTable33DC2 = new Table33();
                                objTable33DC2.SMID = objTransactionEntities.SMID.PadLeft(20, 'F');
                                string CS_Table33DC2 = SetTableProperties(objTable33DC2);
                                CS_TableData.Append(CS_Table33DC2);

                                Table66 objTable66DC2 = new Table66();
                                string CS_Table66DC2 = SetTableProperties(objTable66DC2);
                                CS_TableData.Append(CS_Table66DC2);

                                TableSD objtSD5 = new TableSD();
                                if (objCardIssuerRefund == CardIssuer.MC)
                                {
                                    if (objTransactionEntities.IsPFACEnabled)
                                    {
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                            objtSD5.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                            objtSD5.A2 = objTransactionEntities.PFAC_StreetAddress;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                            objtSD5.A3 = objTransactionEntities.PFAC_City;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                            objtSD5.A4 = objTransactionEntities.PFAC_State;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                            objtSD5.A5 = objTransactionEntities.MerchantRegion;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                            objtSD5.A6 = objTransactionEntities.PFAC_ZipCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                            objtSD5.A7 = objTransactionEntities.PFAC_CountryCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                            objtSD5.A9 = objTransactionEntities.MerchantPhone;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                            objtSD5.AA = objTransactionEntities.MerchantEmail;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                            objtSD5.AB = objTransactionEntities.SubMerchantId; 
                                    }
                                }
                                else if (objCardIssuerRefund == CardIssuer.Visa)
                                {
                                    if (objTransactionEntities.IsPFACEnabled)
                                    {
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                            objtSD5.A1 = objTransactionEntities.PFAC_MerchantName;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                            objtSD5.A2 = objTransactionEntities.PFAC_StreetAddress;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                            objtSD5.A3 = objTransactionEntities.PFAC_City;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                            objtSD5.A4 = objTransactionEntities.PFAC_State;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                            objtSD5.A5 = objTransactionEntities.MerchantRegion;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                            objtSD5.A6 = objTransactionEntities.PFAC_ZipCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                            objtSD5.A7 = objTransactionEntities.PFAC_CountryCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                            objtSD5.A9 = objTransactionEntities.MerchantPhone;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                            objtSD5.AA = objTransactionEntities.MerchantEmail;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                            objtSD5.AB = objTransactionEntities.SubMerchantId; 
                                    }
                                }
                                string CS_SDVDCtag1 = SetTableProperties(objtSD5);
                                if (CS_SDVDCtag1.Substring(0, 6) != "|00|02")
                                    CS_TableData.Append(CS_SDVDCtag1);
                                break;

                            // These debit cases append nothing.
                            case MessageType.DebitSaleResponse:
                                break;

                            case MessageType.DebitReversalResponse:
                                break;

                            case MessageType.CreditCashback:
                                break;

                        }
                        break;
                }


                // The length is computed over the whole concatenated text and inserted at index 0,
                // so the field is its length followed by every table in order. If
                // FDPrivateUsageData63 is already a key in objElements, Dictionary.Add throws
                // ArgumentException, which the catch block logs.
                CS_TableLength = SetAdditionalTableLength(CS_TableData.ToString());
                CS_TableData = CS_TableData.Insert(0, CS_TableLength);
                objElements.Add(objBitmap.FDPrivateUsageData63, CS_TableData.ToString());
                // The end trace is written only when the field was built and added without an
                // exception.
                GenericHandler.CreateFunctionEndTrace(CS_MethodName);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. The caller can tell a failure only by
                // the missing Bit 63 entry.
                ErrorLogging.LogError(ex);
            }
            // The same dictionary instance that was passed in is returned, modified in place when
            // the method succeeds.
            return objElements;
        }
    }
}
