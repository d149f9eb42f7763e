/*
 * Builds the ISO 8583 bit 63 private-usage field for one request. Card type, then the issuer from
 * GenericHandler.GetCardIssuer, then the message type decide which tables go in. Each table is
 * filled from the transaction entity, turned into a string by SetTableProperties and appended to
 * one StringBuilder in a fixed order for that path. Helpers supply the formatted SMID block, table
 * 36, the reversal table 14 and the level-data P2 tables, and a TableSDForMCDebit string is
 * dropped whenever it starts with |00|02. When the body is complete, SetAdditionalTableLength's
 * result is put in front, a debit reversal request has its body cleared, and the result is added
 * to the caller's objElements under FDPrivateUsageData63. Some paths write padded
 * MasterCardAssignedID or VISAMVV values back into the entity, and any failure is logged and
 * swallowed, with objElements returned either way.
 */
using EMVRetail.TransactionEntities;
using PelbeTo.Entities;
using PelbeTo.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PelbeTo.Business
{
    /// <summary>
    /// To Establish Connection and to Return Response to Web Service
    /// </summary>
    public partial class SendTransaction
    {
        #region SetAdditionalData

        /// <summary>
        /// To Prepare Response object to be Converted into XML
        /// </summary>
        /// <param name="objMessageType">Transaction message type</param>
        /// <param name="objElements">Dictionary of ISO Bit Map Elements</param>
        /// <param name="objTransactionEntities">object TransactionEntities</param> 
        private Dictionary<Element, string> SetAdditionalData(MessageType objMessageType, Dictionary<Element, string> objElements, Iso8583TransactionEntities objTransactionEntities, int MerchantTypeId, int userId)
        {
            // The start trace records the message type by its enum name and the other two
            // arguments through their ToString. For the Dictionary that gives its type name, not
            // its entries. Building this text is only for tracing and has no effect on the field
            // itself.
            StringBuilder objParameters = new StringBuilder();
            objParameters.Append("objMessageType : ");
            objParameters.Append(objMessageType);
            objParameters.Append(Environment.NewLine);
            objParameters.Append("objElements : ");
            objParameters.Append(objElements);
            objParameters.Append(Environment.NewLine);
            objParameters.Append("objTransactionEntities : ");
            objParameters.Append(objTransactionEntities);
            objParameters.Append(Environment.NewLine);
            // This pairs with the end trace just before the catch. When any later step throws, the
            // call leaves only this start entry and the logged error, with no end entry.
            GenericHandler.CreateFunctionStartTrace("SetAdditionalData", objParameters.ToString());

            // A new bitmap definition provides the two Element keys this method uses:
            // AcquirerReference for the TableMC lookup and FDPrivateUsageData63 for the entry
            // added at the end.
            Iso8583BitmapDefinition objBitmap = new Iso8583BitmapDefinition();
            // Every selected table is appended to this one builder in statement order, so the
            // order of appends inside a case is the order of tables in bit 63. Moving a statement
            // moves its table within the field, and the length prefix is added only after all
            // appends.
            StringBuilder objBitMap63 = new StringBuilder();
            // One try block covers the whole build. An exception skips everything after it,
            // including the Add, and the catch then returns objElements without bit 63. Possible
            // causes include a null PosEntryModePinCapability or SMID, an SD string shorter than
            // six characters, or a bit 63 key already present in objElements.
            try
            {
                // Card type is the first selector. A value other than Credit or Debit matches no
                // case, so the builder stays empty and the method still prefixes a length and adds
                // the entry.
                switch (objTransactionEntities.CardType)
                {
                    case CardType.Credit:
                        // For credit cards the issuer comes from GenericHandler.GetCardIssuer on
                        // the entity. An issuer with no case here, or a message type with no case
                        // under its issuer, appends nothing and goes straight to the length prefix
                        // with an empty body.
                        switch (GenericHandler.GetCardIssuer(objTransactionEntities))
                        {
                            case CardIssuer.MC:
                                // MC credit paths. CreditSale builds the longest list. Reversal
                                // and refund rely on helper tables plus an SD table, the recurring
                                // paths add table 60, and referral and cashback each carry a
                                // single item.
                                switch (objMessageType)
                                {
                                    case MessageType.CreditSale: //Credit Sale
                                        {

                                            // The SMID block is optional and, when present, always
                                            // comes first. The raw SMID goes through FormatSMID,
                                            // that result goes through ApplyDatawireFormat, and
                                            // only the final string is appended. With no SMID,
                                            // table 14 opens the field.
                                            if (!string.IsNullOrEmpty(objTransactionEntities.SMID))
                                            {
                                                string SMID = FormatSMID(objTransactionEntities.SMID);
                                                SMID = ApplyDatawireFormat(Convert.ToString(SMID));
                                                objBitMap63.Append(SMID);
                                            }

                                            // Table 14 uses the MC additional-data class with its
                                            // default property values. Nothing from the entity is
                                            // copied into it on this path.
                                            Table14AdditionalMasterData table14 = new Table14AdditionalMasterData();
                                            string table14Str = SetTableProperties(table14);
                                            objBitMap63.Append(table14Str);

                                            // Table 68 is sent on every MC sale. Its one
                                            // adjustment is setting PartialAuthApprovalCapability
                                            // to DisablePartialAuth when IsPartialAuth(userId)
                                            // returns false; otherwise the class default stays.
                                            Table68 table68 = new Table68();
                                            //Partial Auth Only for Users with Campus Services Flag as True and Reference No as 1
                                            if (!IsPartialAuth(userId))
                                            {
                                                table68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                            }
                                            string table68Str = SetTableProperties(table68);
                                            objBitMap63.Append(table68Str);

                                            // Table 69 is serialized from a default object and
                                            // appended on every MC sale, right after table 68.
                                            Table69 table69 = new Table69();
                                            string table69Str = string.Empty;
                                            if (string.IsNullOrEmpty(objTransactionEntities.DebitType))
                                            {
                                                table69Str = SetTableProperties(table69);
                                            }
                                            else
                                            {
                                                table69Str = SetTableProperties(table69);
                                            }
                                            objBitMap63.Append(table69Str);

                                            // The acquirer-reference entry is found by comparing
                                            // ElementID rather than by key lookup, so it matches
                                            // whichever Element instance the caller used as the
                                            // key. Where never returns null, so the real guard is
                                            // the Value check: FirstOrDefault with no match gives
                                            // a default pair whose Value is null.
                                            var filtered = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                            if (filtered != null && filtered.FirstOrDefault().Value != null)
                                            {
                                                string TID = filtered.FirstOrDefault().Value;
                                                TableMC tableMC = new TableMC();
                                                string tableMCStr = string.Empty;
                                                // TableMC is appended unless the acquirer-reference
                                                // value is null or exactly the string |011. An empty
                                                // string passes this test and sends a default
                                                // TableMC.
                                                if (TID != null && !TID.Equals("|011"))
                                                {
                                                    tableMCStr = SetTableProperties(tableMC);
                                                    objBitMap63.Append(tableMCStr);
                                                }
                                            }

                                            // The SD table starts with every tag at its class
                                            // default. Tags below are set only from non-empty
                                            // sources, and the serialized table is dropped later
                                            // if it begins with |00|02.
                                            TableSDForMCDebit tableSD = new TableSDForMCDebit();

                                            // DebitType controls LN and OC. PD and SD each copy a
                                            // non-empty LaneNumber into LN and set their own OC
                                            // constant. A null or empty DebitType copies LN only,
                                            // and any other DebitType value sets neither. For
                                            // example, DebitType SD with lane number 3 gives LN 3
                                            // and OC from TagOCValueForSD.
                                            if (objTransactionEntities.DebitType == "PD")
                                            {
                                                if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                                    tableSD.LN = Convert.ToString(objTransactionEntities.LaneNumber);

                                                tableSD.OC = Convert.ToString(ParadigmStaticValue.TagOCValueForPD);
                                            }
                                            if (objTransactionEntities.DebitType == "SD")
                                            {
                                                if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                                    tableSD.LN = Convert.ToString(objTransactionEntities.LaneNumber);

                                                tableSD.OC = Convert.ToString(ParadigmStaticValue.TagOCValueForSD);
                                            }
                                            if (string.IsNullOrEmpty(objTransactionEntities.DebitType))
                                            {
                                                if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                                    tableSD.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                            }

                                            // With payment facilitation on, each descriptor tag
                                            // (A1 to A7, A9, AA, AB) is copied only when its
                                            // source is non-empty. A blank field therefore leaves
                                            // the tag at its default instead of sending an empty
                                            // value. On MC paths A1 gets a PAR* prefix, so a
                                            // PFAC_MerchantName of Corner Shop gives A1 =
                                            // PAR*Corner Shop.
                                            if (objTransactionEntities.IsPFACEnabled)
                                            {
                                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                    tableSD.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;

                                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                    tableSD.A2 = objTransactionEntities.PFAC_StreetAddress;

                                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                    tableSD.A3 = objTransactionEntities.PFAC_City;

                                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                    tableSD.A4 = objTransactionEntities.PFAC_State;

                                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                    tableSD.A5 = objTransactionEntities.MerchantRegion;

                                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                    tableSD.A6 = objTransactionEntities.PFAC_ZipCode;

                                                if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                    tableSD.A7 = objTransactionEntities.PFAC_CountryCode;

                                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                    tableSD.A9 = objTransactionEntities.MerchantPhone;

                                                if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                    tableSD.AA = objTransactionEntities.MerchantEmail;

                                                if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                                    tableSD.AB = objTransactionEntities.SubMerchantId;

                                                // MV takes MasterCardAssignedID right-padded with
                                                // ParadigmStaticValue.Zero to ten characters. A
                                                // six-character ID gains four Zero characters, and
                                                // an ID of ten or more characters is unchanged. The
                                                // padded value is written back into the entity, so
                                                // the caller sees it, and padding it a second time
                                                // changes nothing.
                                                if (!string.IsNullOrEmpty(objTransactionEntities.MasterCardAssignedID))
                                                {
                                                    objTransactionEntities.MasterCardAssignedID = objTransactionEntities.MasterCardAssignedID.PadRight(10, ParadigmStaticValue.Zero);
                                                    tableSD.MV = objTransactionEntities.MasterCardAssignedID;
                                                }
                                            }
                                            // The SD string is appended only when its first six
                                            // characters differ from |00|02. Substring(0, 6) needs
                                            // at least six characters: a shorter string throws,
                                            // and the catch then leaves bit 63 out of objElements.
                                            string tableSDStr = SetTableProperties(tableSD);
                                            if (tableSDStr.Substring(0, 6) != "|00|02")
                                                objBitMap63.Append(tableSDStr);

                                            // Table 49 is considered only when
                                            // PosEntryModePinCapability starts with 01, and a null
                                            // value throws here. On the MC sale PosConditionCode
                                            // plays no part; the Visa and Elvibex sales also skip
                                            // the table when the condition code is 52.
                                            if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                            {
                                                Table49 table49 = new Table49();
                                                // With a CVV present, the code is trimmed,
                                                // left-padded to four characters with the Hash
                                                // character, and then every Hash is replaced by
                                                // PI20. For example, 12 with surrounding spaces
                                                // trims to 12, pads to two Hash characters plus 12,
                                                // and becomes two copies of PI20 followed by 12. A
                                                // four-digit code stays as it is. Convert.ToChar
                                                // needs Hash to be exactly one character.
                                                if (!String.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                    // PresenceIndicator becomes 1 only together with a
                                                    // CVV. Without one, the table keeps its default
                                                    // indicator and CardCode.
                                                    table49.PresenceIndicator = "1";
                                                    string cvvCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                    cvvCode = cvvCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                    table49.CardCode = cvvCode;
                                                }
                                                // The table is serialized even without a CVV, so a
                                                // default table 49 is normally sent. The one
                                                // exception is a mag_swipe read with no CVV: there
                                                // the string is replaced by empty and nothing is
                                                // appended.
                                                var table49Str = SetTableProperties(table49);
                                                if (objTransactionEntities.ChipType == "mag_swipe" && string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                    table49Str = string.Empty;
                                                }
                                                objBitMap63.Append(table49Str);
                                            }
                                            // Table 36 comes from GetTable36ForAll with the entity
                                            // and MerchantTypeId. The same helper supplies table
                                            // 36 on the sale, refund, recurring, installment and
                                            // referral paths of the credit issuers.
                                            var data = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                            objBitMap63.Append(data);

                                            // EV is added for any ChipType that is neither
                                            // mag_swipe nor empty. A null or empty ChipType
                                            // therefore skips EV on the MC sale, whereas the Visa,
                                            // Elvibex and DCI sales add EV in that case.
                                            if (objTransactionEntities.ChipType != "mag_swipe" && !string.IsNullOrEmpty(objTransactionEntities.ChipType))
                                            {
                                                Bit63_Tables.TableEV tableEV = new Bit63_Tables.TableEV();
                                                string tab3ev = SetTableProperties(tableEV);
                                                objBitMap63.Append(tab3ev);
                                            }

                                            // The level-data tables from GetTableP2ForMC close the
                                            // field, but only when LevelFlag is exactly the string
                                            // 1. Any other value, null included, leaves them out.
                                            if (objTransactionEntities.LevelFlag == "1")
                                            {
                                                var tableP2s = GetTableP2ForMC(objTransactionEntities);
                                                objBitMap63.Append(tableP2s);
                                            }
                                        }

                                        break;
                                    // An MC reversal sends the reversal table 14 from
                                    // GetTable14ForReversal and then a reduced SD table. It has no
                                    // SMID block, table 68, table 36 or EV.
                                    case MessageType.CreditReversalRequest: //Credit Reversal
                                        string table14Reversal = GetTable14ForReversal(objTransactionEntities, CardIssuer.MC);

                                        objBitMap63.Append(table14Reversal);
                                        TableSDForMCDebit tableSDReversal = new TableSDForMCDebit();
                                        // Here LN is copied whenever a lane number exists,
                                        // whatever DebitType is, and OC is never set. For
                                        // DebitType PD, RI is filled with the fifteen-character
                                        // literal of zeros.
                                        if (!String.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                            tableSDReversal.LN = objTransactionEntities.LaneNumber;
                                        if (objTransactionEntities.DebitType == "PD")
                                        {
                                            tableSDReversal.RI = "000000000000000";
                                        }

                                        // On a reversal, payment facilitation sets only MV, padded
                                        // and written back into the entity as on the sale. The A1
                                        // to AB descriptor tags are not sent.
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MasterCardAssignedID))
                                            {
                                                objTransactionEntities.MasterCardAssignedID = objTransactionEntities.MasterCardAssignedID.PadRight(10, ParadigmStaticValue.Zero);
                                                tableSDReversal.MV = objTransactionEntities.MasterCardAssignedID;
                                            }
                                        }
                                        string tableSDReversalStr = SetTableProperties(tableSDReversal);

                                        // The same |00|02 prefix test as the sale decides whether
                                        // the reversal's SD table is sent.
                                        if (tableSDReversalStr.Substring(0, 6) != "|00|02")
                                            objBitMap63.Append(tableSDReversalStr);
                                        break;
                                    // An MC refund begins with table 36 and follows it with an SD
                                    // table. It sends no SMID block, table 14, 68, 69, 49 or EV.
                                    case MessageType.CreditRefundRequest: //Credit Refund
                                        var table36 = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(table36);

                                        TableSDForMCDebit tableSDRefund = new TableSDForMCDebit();
                                        // On refund only PD and SD copy the lane number into LN,
                                        // and neither sets OC. A null or empty DebitType leaves LN
                                        // unset even with a lane number, which differs from the MC
                                        // sale.
                                        if (objTransactionEntities.DebitType == "PD")
                                        {
                                            if (!String.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                                tableSDRefund.LN = objTransactionEntities.LaneNumber;
                                        }
                                        if (objTransactionEntities.DebitType == "SD")
                                        {
                                            if (!String.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                                tableSDRefund.LN = objTransactionEntities.LaneNumber;
                                        }

                                        // The payment-facilitation tags match the MC sale exactly:
                                        // the PAR* prefix on A1, and MasterCardAssignedID padded
                                        // to ten characters and written back into the entity for
                                        // MV.
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                tableSDRefund.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                tableSDRefund.A2 = objTransactionEntities.PFAC_StreetAddress;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                tableSDRefund.A3 = objTransactionEntities.PFAC_City;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                tableSDRefund.A4 = objTransactionEntities.PFAC_State;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                tableSDRefund.A5 = objTransactionEntities.MerchantRegion;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                tableSDRefund.A6 = objTransactionEntities.PFAC_ZipCode;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                tableSDRefund.A7 = objTransactionEntities.PFAC_CountryCode;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                tableSDRefund.A9 = objTransactionEntities.MerchantPhone;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                tableSDRefund.AA = objTransactionEntities.MerchantEmail;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                                tableSDRefund.AB = objTransactionEntities.SubMerchantId;


                                            if (!string.IsNullOrEmpty(objTransactionEntities.MasterCardAssignedID))
                                            {
                                                objTransactionEntities.MasterCardAssignedID = objTransactionEntities.MasterCardAssignedID.PadRight(10, ParadigmStaticValue.Zero);
                                                tableSDRefund.MV = objTransactionEntities.MasterCardAssignedID;
                                            }
                                        }
                                        string tableSDRefundStr = SetTableProperties(tableSDRefund);
                                        // Without facilitation tags or an LN, this SD table holds
                                        // only defaults, and whether it is sent is left to the
                                        // |00|02 test.
                                        if (tableSDRefundStr.Substring(0, 6) != "|00|02")
                                            objBitMap63.Append(tableSDRefundStr);
                                        break;

                                    // An MC TOR sends, in order, the optional SMID block, the MC
                                    // table 14, a plain TableSD and the EV table. Tables 68, 69
                                    // and 36 are not part of it.
                                    case MessageType.CreditTORRequest: //Credit TOR
                                        if (!String.IsNullOrEmpty(objTransactionEntities.SMID))
                                        {
                                            string SMID = FormatSMID(objTransactionEntities.SMID);
                                            SMID = ApplyDatawireFormat(Convert.ToString(SMID));
                                            objBitMap63.Append(SMID);
                                        }
                                        // The TOR's table 14 is the same default MC class as the
                                        // sale's.
                                        Table14AdditionalMasterData tabl14 = new Table14AdditionalMasterData();
                                        string table14Str1 = SetTableProperties(tabl14);

                                        objBitMap63.Append(table14Str1);
                                        // This path uses TableSD rather than TableSDForMCDebit and
                                        // appends it with no |00|02 test. Its serialized defaults
                                        // are therefore sent even when no lane number is given.
                                        TableSD tabSD = new TableSD();
                                        if (!String.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                            tabSD.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                        string tabSDstr = SetTableProperties(tabSD);
                                        objBitMap63.Append(tabSDstr);
                                        // EV is appended on every MC TOR, without looking at
                                        // ChipType.
                                        Bit63_Tables.TableEV tab3ev = new Bit63_Tables.TableEV();
                                        string tabEV = SetTableProperties(tab3ev);
                                        objBitMap63.Append(tabEV);
                                        break;
                                    // An MC initial recurring payment sends, in order, tables 14,
                                    // 68, 69, optional MC, 60, optional 49 and 36. It has no SMID
                                    // block, SD table or EV.
                                    case MessageType.CreditInitialRecurring: //Initial Recurring
                                        Table14AdditionalMasterData table14Initial = new Table14AdditionalMasterData();
                                        string table14InitialStr = SetTableProperties(table14Initial);
                                        objBitMap63.Append(table14InitialStr);

                                        Table68 table68Initial = new Table68();
                                        //Partial Auth Only for Users with Campus Services Flag as True and Reference No as 1
                                        if (!IsPartialAuth(userId))
                                        {
                                            table68Initial.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68InitialStr = SetTableProperties(table68Initial);
                                        objBitMap63.Append(table68InitialStr);

                                        Table69 table69Initial = new Table69();
                                        string table69InitialStr = SetTableProperties(table69Initial);
                                        objBitMap63.Append(table69InitialStr);

                                        // The TableMC rule is the sale's: the table is skipped
                                        // when the acquirer-reference entry is absent, null or
                                        // exactly |011.
                                        var filteredInitial = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                        if (filteredInitial != null && filteredInitial.FirstOrDefault().Value != null)
                                        {
                                            string TIDInitial = filteredInitial.FirstOrDefault().Value;
                                            if (TIDInitial != null && !TIDInitial.Equals("|011"))
                                            {
                                                TableMC tableMCInitial = new TableMC();
                                                string tableMCStrInitial = SetTableProperties(tableMCInitial);
                                                objBitMap63.Append(tableMCStrInitial);
                                            }
                                        }

                                        // Table 60's indicator here has only two outcomes. The
                                        // direct-marketing MCC gets the recurring indicator, and
                                        // every other merchant type, not only e-commerce, gets the
                                        // e-commerce one. For example, a MerchantTypeId equal to
                                        // neither constant still sends
                                        // BillPaymentIndicatorForEcom.
                                        Table60 tab60Initial = new Table60();
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                            tab60Initial.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        else
                                            tab60Initial.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;

                                        string table60InitialStr = SetTableProperties(tab60Initial);
                                        objBitMap63.Append(table60InitialStr);

                                        // The CVV formatting matches the sale, but there is no
                                        // mag_swipe exception: a mag_swipe read without a CVV
                                        // still sends a default table 49.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 tableCVVInitial = new Table49();
                                            if (!String.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                tableCVVInitial.PresenceIndicator = "1";
                                                string cvvCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvvCode = cvvCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                tableCVVInitial.CardCode = cvvCode;
                                            }
                                            var table49CVCStr = SetTableProperties(tableCVVInitial);
                                            objBitMap63.Append(table49CVCStr);
                                        }

                                        var dataInitial = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(dataInitial);

                                        break;
                                    // An MC bill recurring payment sends tables 14, optional MC,
                                    // 55, 60, 68, 69 and 36. Unlike initial recurring, it adds
                                    // table 55, places 60 before 68, and sends no table 49.
                                    case MessageType.CreditBillRecurring: //Bill Pay Recurring
                                        Table14AdditionalMasterData table14Bill = new Table14AdditionalMasterData();
                                        string table14BillStr = SetTableProperties(table14Bill);
                                        objBitMap63.Append(table14BillStr);

                                        // TableMC is added on the same acquirer-reference test as
                                        // the other MC paths.
                                        var filteredBill = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                        if (filteredBill != null && filteredBill.FirstOrDefault().Value != null)
                                        {
                                            string TIDBill = filteredBill.FirstOrDefault().Value;
                                            if (TIDBill != null && !TIDBill.Equals("|011"))
                                            {
                                                TableMC tableMCBill = new TableMC();
                                                string tableMCStrBill = SetTableProperties(tableMCBill);
                                                objBitMap63.Append(tableMCStrBill);
                                            }
                                        }

                                        // Table 55 is appended with its defaults. Among the credit
                                        // paths it appears only in the MC and Visa bill recurring
                                        // cases.
                                        Table55 table55Bill = new Table55();
                                        string table55BillStr = SetTableProperties(table55Bill);
                                        objBitMap63.Append(table55BillStr);

                                        Table60 tab60Bill = new Table60();
                                        // Table 60 is still sent for a merchant type that is
                                        // neither direct marketing nor e-commerce, but with its
                                        // default indicator. Initial recurring, by contrast, falls
                                        // back to the e-commerce indicator.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                        {
                                            if (objMessageType.ToString().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower()))
                                                tab60Bill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                            else
                                                tab60Bill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        else if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            tab60Bill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        }
                                        string table60BillStr = SetTableProperties(tab60Bill);
                                        objBitMap63.Append(table60BillStr);

                                        // On this path table 68 follows table 60, the reverse of
                                        // its position on the MC initial recurring path.
                                        Table68 table68Bill = new Table68();
                                        //Partial Auth Only for Users with Campus Services Flag as True and Reference No as 1
                                        if (!IsPartialAuth(userId))
                                        {
                                            table68Bill.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68BillStr = SetTableProperties(table68Bill);
                                        objBitMap63.Append(table68BillStr);


                                        Table69 table69Bill = new Table69();
                                        string table69BillStr = SetTableProperties(table69Bill);
                                        objBitMap63.Append(table69BillStr);

                                        // Table 36 closes the MC bill recurring field; no EV or
                                        // level data follows.
                                        var dataBill = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(dataBill);

                                        break;
                                    // An MC referral sale carries only table 36.
                                    case MessageType.ReferralSale:
                                        var referralData = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(referralData);
                                        break;
                                    // An MC credit cashback carries only the SMID block. Without
                                    // an SMID the body is empty, and bit 63 holds only what
                                    // SetAdditionalTableLength returns for an empty string.
                                    case MessageType.CreditCashback:
                                        {

                                            if (!string.IsNullOrEmpty(objTransactionEntities.SMID))
                                            {
                                                string SMID = FormatSMID(objTransactionEntities.SMID);
                                                SMID = ApplyDatawireFormat(Convert.ToString(SMID));
                                                objBitMap63.Append(SMID);
                                            }
                                        }

                                        break;
                                }
                                break;
                            // Visa credit paths use the Visa table 14 and add TableVI on sales,
                            // installments and recurring payments. They choose tables 48 and 60
                            // from the merchant type and message type, and take MV from VISAMVV.
                            case CardIssuer.Visa:
                                switch (objMessageType)
                                {
                                    case MessageType.CreditSale: //Credit Sale
                                        // This is the same optional SMID block as on MC, placed
                                        // before table 14.
                                        if (!String.IsNullOrEmpty(objTransactionEntities.SMID))
                                        {
                                            string SMID = FormatSMID(objTransactionEntities.SMID);
                                            SMID = ApplyDatawireFormat(Convert.ToString(SMID));
                                            objBitMap63.Append(SMID);
                                        }

                                        // The Visa table 14 is sent with defaults on a sale. Only
                                        // the bill installment and bill recurring paths change it,
                                        // by setting MSDI to B.
                                        Table14AdditionalVisaData table14 = new Table14AdditionalVisaData();
                                        string table14Str = SetTableProperties(table14);
                                        objBitMap63.Append(table14Str);

                                        // On a Visa sale, Table 48 with TaxAmountCapable T is sent
                                        // only for the direct-marketing or e-commerce MCC. The
                                        // Visa installment and recurring paths send it for every
                                        // merchant type.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing) || MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            Table48 table48 = new Table48();
                                            table48.TaxAmountCapable = "T";
                                            string table48Str = SetTableProperties(table48);
                                            objBitMap63.Append(table48Str);
                                        }

                                        Table68 table68 = new Table68();
                                        //Partial Auth Only for Users with Campus Services Flag as True and Reference No as 1
                                        if (!IsPartialAuth(userId))
                                        {
                                            table68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68Str = SetTableProperties(table68);
                                        objBitMap63.Append(table68Str);

                                        // Table 69 is serialized from defaults, as on the MC sale.
                                        Table69 table69 = new Table69();
                                        string table69Str = string.Empty;
                                        if (string.IsNullOrEmpty(objTransactionEntities.DebitType))
                                        {
                                            table69Str = SetTableProperties(table69);
                                        }
                                        else
                                        {
                                            table69Str = SetTableProperties(table69);
                                        }
                                        objBitMap63.Append(table69Str);

                                        // TableVI with defaults follows table 69 on every Visa
                                        // sale.
                                        TableVI tableVI = new TableVI();
                                        string tableVIStr = SetTableProperties(tableVI);
                                        objBitMap63.Append(tableVIStr);

                                        // The Visa sale SD table never sets LN. For PD or SD, OC
                                        // is set only when a lane number exists, even though the
                                        // lane number itself is not copied. A null or empty
                                        // DebitType sets nothing.
                                        TableSDForMCDebit tableSDVisa = new TableSDForMCDebit();
                                        if (objTransactionEntities.DebitType == "PD")
                                        {
                                            if (!String.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                                tableSDVisa.OC = Convert.ToString(ParadigmStaticValue.TagOCValueForPD);
                                        }
                                        if (objTransactionEntities.DebitType == "SD")
                                        {
                                            if (!String.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                                tableSDVisa.OC = Convert.ToString(ParadigmStaticValue.TagOCValueForSD);
                                        }

                                        // Visa descriptor tags differ from MC in three ways: A1 is
                                        // the merchant name without a PAR* prefix, AP is set, and
                                        // MV comes from VISAMVV instead of MasterCardAssignedID.
                                        // Each of A1 to A7, A9, AA and AB is still copied only
                                        // from a non-empty source.
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                tableSDVisa.A1 = objTransactionEntities.PFAC_MerchantName;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                tableSDVisa.A2 = objTransactionEntities.PFAC_StreetAddress;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                tableSDVisa.A3 = objTransactionEntities.PFAC_City;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                tableSDVisa.A4 = objTransactionEntities.PFAC_State;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                tableSDVisa.A5 = objTransactionEntities.MerchantRegion;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                tableSDVisa.A6 = objTransactionEntities.PFAC_ZipCode;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                tableSDVisa.A7 = objTransactionEntities.PFAC_CountryCode;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                tableSDVisa.A9 = objTransactionEntities.MerchantPhone;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                tableSDVisa.AA = objTransactionEntities.MerchantEmail;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                                tableSDVisa.AB = objTransactionEntities.SubMerchantId;

                                            // AP is set to the eight-zero literal whenever payment
                                            // facilitation is on, regardless of the other fields,
                                            // so under facilitation the Visa SD table always
                                            // carries AP.
                                            tableSDVisa.AP = "00000000";

                                            // VISAMVV is right-padded with
                                            // ParadigmStaticValue.Zero to ten characters and
                                            // written back into the entity, as
                                            // MasterCardAssignedID is on MC paths. A value that is
                                            // already ten characters or longer is unchanged.
                                            if (!string.IsNullOrEmpty(objTransactionEntities.VISAMVV))
                                            {
                                                objTransactionEntities.VISAMVV = objTransactionEntities.VISAMVV.PadRight(10, ParadigmStaticValue.Zero);
                                                tableSDVisa.MV = objTransactionEntities.VISAMVV;
                                            }
                                        }
                                        string tableSDVisaStr = SetTableProperties(tableSDVisa);

                                        if (tableSDVisaStr.Substring(0, 6) != "|00|02")
                                            objBitMap63.Append(tableSDVisaStr);

                                        // Visa adds a second condition: a PosConditionCode of
                                        // exactly 52 skips table 49, even when a CVV is on file
                                        // and the PIN capability starts with 01.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            Table49 tableCVV = new Table49();
                                            if (!String.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                tableCVV.PresenceIndicator = "1";
                                                string cvvCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvvCode = cvvCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                tableCVV.CardCode = cvvCode;
                                            }
                                            var table49CVCStr = SetTableProperties(tableCVV);
                                            // As on the MC sale, a mag_swipe read with no CVV
                                            // sends no table 49 at all.
                                            if (objTransactionEntities.ChipType == "mag_swipe" && string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                table49CVCStr = string.Empty;
                                            }
                                            objBitMap63.Append(table49CVCStr);
                                        }
                                        // Table 36 follows table 49 and EV follows table 36, the
                                        // same relative order as on the MC sale.
                                        var dataVisa = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(dataVisa);

                                        // EV is added whenever ChipType is not exactly mag_swipe,
                                        // so a null or empty ChipType adds it here.
                                        if (!(objTransactionEntities.ChipType == "mag_swipe"))
                                        {
                                            Bit63_Tables.TableEV tableEV = new Bit63_Tables.TableEV();
                                            string tab3ev = SetTableProperties(tableEV);
                                            objBitMap63.Append(tab3ev);
                                        }

                                        // Visa level data comes from GetTableP2ForVISA, under the
                                        // same LevelFlag rule as MC.
                                        if (objTransactionEntities.LevelFlag == "1")
                                        {
                                            var tableP2sVisa = GetTableP2ForVISA(objTransactionEntities);
                                            objBitMap63.Append(tableP2sVisa);
                                        }

                                        break;
                                    // A Visa reversal matches the MC reversal, except that LN is
                                    // never set and MV is taken from VISAMVV.
                                    case MessageType.CreditReversalRequest: //reversal
                                        string table14Reversal = GetTable14ForReversal(objTransactionEntities, CardIssuer.Visa);

                                        objBitMap63.Append(table14Reversal);

                                        TableSDForMCDebit tableSDVisaReversal = new TableSDForMCDebit();
                                        if (objTransactionEntities.DebitType == "PD")
                                        {
                                            tableSDVisaReversal.RI = "000000000000000";
                                        }
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.VISAMVV))
                                            {
                                                objTransactionEntities.VISAMVV = objTransactionEntities.VISAMVV.PadRight(10, ParadigmStaticValue.Zero);
                                                // Under facilitation, MV on a Visa reversal is
                                                // VISAMVV padded to ten characters and written back
                                                // into the entity.
                                                tableSDVisaReversal.MV = objTransactionEntities.VISAMVV;
                                            }
                                        }
                                        string tableSDVisaReversalStr = SetTableProperties(tableSDVisaReversal);

                                        if (tableSDVisaReversalStr.Substring(0, 6) != "|00|02")
                                            objBitMap63.Append(tableSDVisaReversalStr);

                                        break;
                                    // A Visa refund sends table 36 and then an SD table filled
                                    // only from payment-facilitation data. DebitType and the lane
                                    // number are not consulted, so without facilitation the SD
                                    // table holds only defaults.
                                    case MessageType.CreditRefundRequest: //Credit Refund
                                        var tableVisaStandAloneRefund = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(tableVisaStandAloneRefund);

                                        TableSDForMCDebit tableSDVisaRefund = new TableSDForMCDebit();

                                        // The refund copies the same tags as the Visa sale: the
                                        // unprefixed A1, A2 to A7, A9, AA and AB, plus AP and MV.
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                tableSDVisaRefund.A1 = objTransactionEntities.PFAC_MerchantName;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                tableSDVisaRefund.A2 = objTransactionEntities.PFAC_StreetAddress;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                tableSDVisaRefund.A3 = objTransactionEntities.PFAC_City;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                tableSDVisaRefund.A4 = objTransactionEntities.PFAC_State;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                tableSDVisaRefund.A5 = objTransactionEntities.MerchantRegion;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                tableSDVisaRefund.A6 = objTransactionEntities.PFAC_ZipCode;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                tableSDVisaRefund.A7 = objTransactionEntities.PFAC_CountryCode;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                tableSDVisaRefund.A9 = objTransactionEntities.MerchantPhone;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                tableSDVisaRefund.AA = objTransactionEntities.MerchantEmail;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                                tableSDVisaRefund.AB = objTransactionEntities.SubMerchantId;


                                            // AP is again fixed to the eight-zero literal whenever
                                            // facilitation is on.
                                            tableSDVisaRefund.AP = "00000000";

                                            if (!string.IsNullOrEmpty(objTransactionEntities.VISAMVV))
                                            {
                                                objTransactionEntities.VISAMVV = objTransactionEntities.VISAMVV.PadRight(10, ParadigmStaticValue.Zero);
                                                tableSDVisaRefund.MV = objTransactionEntities.VISAMVV;
                                            }
                                        }
                                        string tableSDVisaRefundStr = SetTableProperties(tableSDVisaRefund);
                                        if (tableSDVisaRefundStr.Substring(0, 6) != "|00|02")
                                            objBitMap63.Append(tableSDVisaRefundStr);
                                        break;

                                    // A Visa TOR sends the optional SMID block, Visa table 14 and
                                    // EV, with no SD table and no ChipType check.
                                    case MessageType.CreditTORRequest: //Credit TOR
                                        if (!String.IsNullOrEmpty(objTransactionEntities.SMID))
                                        {
                                            string SMID = FormatSMID(objTransactionEntities.SMID);
                                            SMID = ApplyDatawireFormat(Convert.ToString(SMID));
                                            objBitMap63.Append(SMID);
                                        }

                                        Table14AdditionalVisaData tableTOR = new Table14AdditionalVisaData();
                                        string tableVisaTOR = SetTableProperties(tableTOR);
                                        objBitMap63.Append(tableVisaTOR);
                                        Bit63_Tables.TableEV tableEVTOR = new Bit63_Tables.TableEV();
                                        string tableEVTORStr = SetTableProperties(tableEVTOR);
                                        objBitMap63.Append(tableEVTORStr);
                                        break;
                                    // A Visa initial installment sends tables 14, 48, optional 60,
                                    // 68, 69, VI, optional 49 and 36, in that order.
                                    case MessageType.CreditInitialInstallment:
                                        Table14AdditionalVisaData t14InitInstallment = new Table14AdditionalVisaData();
                                        string str14InitInstallment = SetTableProperties(t14InitInstallment);
                                        objBitMap63.Append(str14InitInstallment);

                                        // Table 48 is sent here with TaxAmountCapable T for every
                                        // merchant type, not only for direct marketing and
                                        // e-commerce as on the sale.
                                        Table48 tab48InitInstallment = new Table48();
                                        tab48InitInstallment.TaxAmountCapable = "T";
                                        string str48InitInstallment = SetTableProperties(tab48InitInstallment);
                                        objBitMap63.Append(str48InitInstallment);

                                        // Table 60 appears on this path only for the e-commerce
                                        // MCC. For direct marketing and all other types it is left
                                        // out entirely, not sent with a default.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            Table60 tab60InitInstallment = new Table60();
                                            tab60InitInstallment.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string str60InitInstallment = SetTableProperties(tab60InitInstallment);
                                            objBitMap63.Append(str60InitInstallment);
                                        }

                                        Table68 table68InitInstallment = new Table68();
                                        //Partial Auth Only for Users with Campus Services Flag as True and Reference No as 1
                                        if (!IsPartialAuth(userId))
                                        {
                                            table68InitInstallment.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68InitInstallmentStr = SetTableProperties(table68InitInstallment);
                                        objBitMap63.Append(table68InitInstallmentStr);

                                        Table69 table69InitInstallment = new Table69();
                                        string table69InitInstallmentStr = SetTableProperties(table69InitInstallment);
                                        objBitMap63.Append(table69InitInstallmentStr);

                                        TableVI tableVIInitInstallment = new TableVI();
                                        string tableVIInitInstallmentStr = SetTableProperties(tableVIInitInstallment);
                                        objBitMap63.Append(tableVIInitInstallmentStr);

                                        // CVV gating matches the Visa sale (01 prefix and a
                                        // condition code other than 52), but with no mag_swipe
                                        // exception.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            Table49 tableCVVInitInstallment = new Table49();
                                            if (!String.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                tableCVVInitInstallment.PresenceIndicator = "1";
                                                string cvvCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvvCode = cvvCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                tableCVVInitInstallment.CardCode = cvvCode;
                                            }
                                            var table49CVCStrInitInstallment = SetTableProperties(tableCVVInitInstallment);
                                            objBitMap63.Append(table49CVCStrInitInstallment);
                                        }

                                        var dataVisaInitInstallment = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(dataVisaInitInstallment);

                                        break;
                                    // A Visa bill installment marks table 14 with MSDI B and
                                    // always sends table 60 with the installment indicator,
                                    // whatever the merchant type.
                                    case MessageType.CreditBillInstallment:
                                        Table14AdditionalVisaData t14BillInstallment = new Table14AdditionalVisaData();
                                        // MSDI B is the only change to table 14's defaults on this
                                        // path.
                                        t14BillInstallment.MSDI = "B";
                                        string str14BillInstallment = SetTableProperties(t14BillInstallment);
                                        objBitMap63.Append(str14BillInstallment);

                                        Table48 tab48BillInstallment = new Table48();
                                        tab48BillInstallment.TaxAmountCapable = "T";
                                        string str48BillInstallment = SetTableProperties(tab48BillInstallment);
                                        objBitMap63.Append(str48BillInstallment);

                                        Table68 table68BillInstallment = new Table68();
                                        //Partial Auth Only for Users with Campus Services Flag as True and Reference No as 1
                                        if (!IsPartialAuth(userId))
                                        {
                                            table68BillInstallment.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68BillInstallmentStr = SetTableProperties(table68BillInstallment);
                                        objBitMap63.Append(table68BillInstallmentStr);

                                        Table60 tab60BillInstallment = new Table60();
                                        // Table 60 sits between 68 and 69 on this path, so the
                                        // order is 14, 48, 68, 60, 69, VI, 49, 36.
                                        tab60BillInstallment.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                        string str60BillInstallment = SetTableProperties(tab60BillInstallment);
                                        objBitMap63.Append(str60BillInstallment);

                                        Table69 table69BillInstallment = new Table69();
                                        string table69BillInstallmentStr = SetTableProperties(table69BillInstallment);
                                        objBitMap63.Append(table69BillInstallmentStr);

                                        TableVI tableVIBillInstallment = new TableVI();
                                        string tableVIBillInstallmentStr = SetTableProperties(tableVIBillInstallment);
                                        objBitMap63.Append(tableVIBillInstallmentStr);

                                        // Table 49 on this path is not gated by
                                        // PosEntryModePinCapability, PosConditionCode or ChipType,
                                        // so it is always sent. PresenceIndicator and the padded
                                        // CVV are filled in only when a CVV exists.
                                        Table49 tableCVVBillInstallment = new Table49();
                                        if (!String.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                        {
                                            tableCVVBillInstallment.PresenceIndicator = "1";
                                            string cvvCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                            cvvCode = cvvCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                            tableCVVBillInstallment.CardCode = cvvCode;
                                        }
                                        var table49CVCStrBillInstallment = SetTableProperties(tableCVVBillInstallment);
                                        objBitMap63.Append(table49CVCStrBillInstallment);

                                        var dataVisaBillInstallment = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(dataVisaBillInstallment);

                                        break;
                                    // A Visa initial recurring payment sends the same tables as
                                    // the initial installment, except that the optional table 60
                                    // comes after 69 instead of before 68.
                                    case MessageType.CreditInitialRecurring:
                                        Table14AdditionalVisaData tableInitialRecurring = new Table14AdditionalVisaData();
                                        string table14InitialRecurring = SetTableProperties(tableInitialRecurring);
                                        objBitMap63.Append(table14InitialRecurring);

                                        Table48 tab48InitialRecurring = new Table48();
                                        tab48InitialRecurring.TaxAmountCapable = "T";
                                        string str48InitialRecurring = SetTableProperties(tab48InitialRecurring);
                                        objBitMap63.Append(str48InitialRecurring);

                                        Table68 table68InitialRecurring = new Table68();
                                        //Partial Auth Only for Users with Campus Services Flag as True and Reference No as 1
                                        if (!IsPartialAuth(userId))
                                        {
                                            table68InitialRecurring.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68InitialRecurringStr = SetTableProperties(table68InitialRecurring);
                                        objBitMap63.Append(table68InitialRecurringStr);

                                        Table69 table69InitialRecurring = new Table69();
                                        string table69InitialRecurringStr = SetTableProperties(table69InitialRecurring);
                                        objBitMap63.Append(table69InitialRecurringStr);

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            Table60 tab60InitialRecurring = new Table60();
                                            tab60InitialRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string str60InitialRecurring = SetTableProperties(tab60InitialRecurring);
                                            objBitMap63.Append(str60InitialRecurring);
                                        }

                                        TableVI tableVIInitialRecurring = new TableVI();
                                        string tableVIInitialRecurringStr = SetTableProperties(tableVIInitialRecurring);
                                        objBitMap63.Append(tableVIInitialRecurringStr);

                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            Table49 tableCVVInitialRecurring = new Table49();
                                            if (!String.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                tableCVVInitialRecurring.PresenceIndicator = "1";
                                                string cvvCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvvCode = cvvCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                tableCVVInitialRecurring.CardCode = cvvCode;
                                            }
                                            var table49CVCStrInitialRecurring = SetTableProperties(tableCVVInitialRecurring);
                                            objBitMap63.Append(table49CVCStrInitialRecurring);
                                        }

                                        var dataVisaInitialRecurring = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(dataVisaInitialRecurring);
                                        break;
                                    // A Visa bill recurring payment sets MSDI B on table 14 and
                                    // sends VI right after it, then 48, 55, 60, 68, 69 and 36. It
                                    // has no table 49 and no SMID block.
                                    case MessageType.CreditBillRecurring:
                                        Table14AdditionalVisaData tableBillRecurring = new Table14AdditionalVisaData();
                                        tableBillRecurring.MSDI = "B";
                                        string table14BillRecurring = SetTableProperties(tableBillRecurring);
                                        objBitMap63.Append(table14BillRecurring);

                                        TableVI tableVIBillRecurring = new TableVI();
                                        string tableVIBillRecurringStr = SetTableProperties(tableVIBillRecurring);
                                        objBitMap63.Append(tableVIBillRecurringStr);

                                        Table48 tab48BillRecurring = new Table48();
                                        tab48BillRecurring.TaxAmountCapable = "T";
                                        string str48BillRecurring = SetTableProperties(tab48BillRecurring);
                                        objBitMap63.Append(str48BillRecurring);

                                        // Table 55 with defaults is sent on this Visa path just as
                                        // on the MC bill recurring path.
                                        Table55 table55BillRecurring = new Table55();
                                        string table55BillRecurringStr = SetTableProperties(table55BillRecurring);
                                        objBitMap63.Append(table55BillRecurringStr);

                                        // Both the direct-marketing and e-commerce MCCs get the
                                        // recurring indicator here. Any other merchant type keeps
                                        // the default indicator, and the table is sent either way.
                                        Table60 tab60BillRecurring = new Table60();

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                        {
                                            tab60BillRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            tab60BillRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }

                                        string str60BillRecurring = SetTableProperties(tab60BillRecurring);
                                        objBitMap63.Append(str60BillRecurring);

                                        Table68 table68BillRecurring = new Table68();
                                        //Partial Auth Only for Users with Campus Services Flag as True and Reference No as 1
                                        if (!IsPartialAuth(userId))
                                        {
                                            table68BillRecurring.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68BillRecurringStr = SetTableProperties(table68BillRecurring);
                                        objBitMap63.Append(table68BillRecurringStr);

                                        Table69 table69BillRecurring = new Table69();
                                        string table69BillRecurringStr = SetTableProperties(table69BillRecurring);
                                        objBitMap63.Append(table69BillRecurringStr);

                                        var dataVisaBillRecurring = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(dataVisaBillRecurring);

                                        break;
                                    // A Visa referral sale carries only table 36.
                                    case MessageType.ReferralSale:
                                        var referralData = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(referralData);
                                        break;
                                    // A Visa credit cashback carries only the SMID block.
                                    case MessageType.CreditCashback:

                                        if (!string.IsNullOrEmpty(objTransactionEntities.SMID))
                                        {
                                            string SMID = FormatSMID(objTransactionEntities.SMID);
                                            SMID = ApplyDatawireFormat(Convert.ToString(SMID));
                                            objBitMap63.Append(SMID);
                                        }

                                        break;
                                    // These message types have Visa cases that append nothing, so
                                    // the body stays empty, exactly as for a message type with no
                                    // case.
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
                            // Elvibex credit paths use Table14ELVIBEXData, whose SellerID handling
                            // differs by message type. Their SD tables never carry AB, MV or AP.
                            case CardIssuer.Elvibex:
                                switch (objMessageType)
                                {
                                    case MessageType.CreditSale: //Credit Sale
                                        if (!String.IsNullOrEmpty(objTransactionEntities.SMID))
                                        {
                                            string SMID = FormatSMID(objTransactionEntities.SMID);
                                            SMID = ApplyDatawireFormat(Convert.ToString(SMID));
                                            objBitMap63.Append(SMID);
                                        }

                                        Table14ELVIBEXData table14 = new Table14ELVIBEXData();
                                        // Table 14 is sent on an Elvibex sale only when SellerID is
                                        // non-empty. Under payment facilitation its SellerID is
                                        // blanked, and ElvibexSellerId goes in the SD AC tag instead.
                                        if (!(string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.SellerID))))
                                        {
                                            // The guard reads SellerID, but the value written into
                                            // the table is ElvibexSellerId when facilitation is
                                            // off. The two fields can therefore differ, and only
                                            // the first decides whether table 14 is sent.
                                            table14.SellerID = objTransactionEntities.IsPFACEnabled ? string.Empty : objTransactionEntities.ElvibexSellerId;
                                            string table14Str = SetTableProperties(table14);
                                            objBitMap63.Append(table14Str);
                                        }

                                        Table68 table68 = new Table68();
                                        //Partial Auth Only for Users with Campus Services Flag as True and Reference No as 1
                                        if (!IsPartialAuth(userId))
                                        {
                                            table68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68Str = SetTableProperties(table68);
                                        objBitMap63.Append(table68Str);

                                        // Table 69 is serialized from defaults, with no DebitType
                                        // branch.
                                        Table69 table69 = new Table69();
                                        string table69Str = string.Empty;
                                        table69Str = SetTableProperties(table69);
                                        objBitMap63.Append(table69Str);

                                        // Table 49 uses the Visa sale's gate and mag_swipe rule: a
                                        // PIN capability starting with 01, a condition code other
                                        // than 52, and no table for a mag_swipe read without a
                                        // CVV.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            Table49 table49 = new Table49();
                                            if (!String.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                table49.PresenceIndicator = "1";
                                                string cvvCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvvCode = cvvCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                table49.CardCode = cvvCode;
                                            }
                                            var table49Str = SetTableProperties(table49);
                                            if (objTransactionEntities.ChipType == "mag_swipe" && string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                table49Str = string.Empty;
                                            }
                                            objBitMap63.Append(table49Str);
                                        }
                                        // Table 36 and then EV follow, as on the Visa sale. EV is
                                        // added for any ChipType other than mag_swipe, null and
                                        // empty included.
                                        var data = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(data);

                                        if (objTransactionEntities.ChipType != "mag_swipe")
                                        {
                                            Bit63_Tables.TableEV tableEV = new Bit63_Tables.TableEV();
                                            string tab3ev = SetTableProperties(tableEV);
                                            objBitMap63.Append(tab3ev);
                                        }

                                        // Elvibex SD is built after EV and before level data, and it
                                        // gets content only under payment facilitation. A8 (the SE
                                        // number) and AC (the seller ID) are set only on the Elvibex
                                        // paths.
                                        TableSDForMCDebit tableSDElvibex = new TableSDForMCDebit();

                                        // DebitType and the lane number never reach this SD table.
                                        // Without facilitation it holds only defaults, and the
                                        // |00|02 test alone decides whether it is sent. A1 carries
                                        // the PAR* prefix as on MC paths.
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                tableSDElvibex.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                tableSDElvibex.A2 = objTransactionEntities.PFAC_StreetAddress;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                tableSDElvibex.A3 = objTransactionEntities.PFAC_City;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                tableSDElvibex.A4 = objTransactionEntities.PFAC_State;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                tableSDElvibex.A5 = objTransactionEntities.MerchantRegion;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                tableSDElvibex.A6 = objTransactionEntities.PFAC_ZipCode;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                tableSDElvibex.A7 = objTransactionEntities.PFAC_CountryCode;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_SENumber))
                                                tableSDElvibex.A8 = objTransactionEntities.PFAC_SENumber;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                tableSDElvibex.A9 = objTransactionEntities.MerchantPhone;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                tableSDElvibex.AA = objTransactionEntities.MerchantEmail;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.ElvibexSellerId))
                                                tableSDElvibex.AC = objTransactionEntities.ElvibexSellerId;
                                        }
                                        string tableSDElvibexStr = SetTableProperties(tableSDElvibex);

                                        if (tableSDElvibexStr.Substring(0, 6) != "|00|02")
                                            objBitMap63.Append(tableSDElvibexStr);

                                        // Elvibex level data from GetTableP2ForELVIBEX closes the
                                        // field, under the same LevelFlag rule as MC and Visa.
                                        if (objTransactionEntities.LevelFlag == "1")
                                        {
                                            var tableP2sElvibex = GetTableP2ForELVIBEX(objTransactionEntities);
                                            objBitMap63.Append(tableP2sElvibex);
                                        }

                                        break;
                                    // An Elvibex reversal sends only the reversal table 14, with no
                                    // SD table.
                                    case MessageType.CreditReversalRequest: //Credit Reversal
                                        string table14Reversal = GetTable14ForReversal(objTransactionEntities, CardIssuer.Elvibex);
                                        objBitMap63.Append(table14Reversal);
                                        break;
                                    // An Elvibex refund sends table 36 and then the same
                                    // facilitation-only SD table as the Elvibex sale, with PAR* on
                                    // A1 and with A8 and AC.
                                    case MessageType.CreditRefundRequest: //Credit Refund
                                        var tableElvibex = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(tableElvibex);

                                        TableSDForMCDebit tableSDElvibexRefund = new TableSDForMCDebit();

                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                tableSDElvibexRefund.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                tableSDElvibexRefund.A2 = objTransactionEntities.PFAC_StreetAddress;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                tableSDElvibexRefund.A3 = objTransactionEntities.PFAC_City;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                tableSDElvibexRefund.A4 = objTransactionEntities.PFAC_State;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                tableSDElvibexRefund.A5 = objTransactionEntities.MerchantRegion;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                tableSDElvibexRefund.A6 = objTransactionEntities.PFAC_ZipCode;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                tableSDElvibexRefund.A7 = objTransactionEntities.PFAC_CountryCode;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_SENumber))
                                                tableSDElvibexRefund.A8 = objTransactionEntities.PFAC_SENumber;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                tableSDElvibexRefund.A9 = objTransactionEntities.MerchantPhone;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                tableSDElvibexRefund.AA = objTransactionEntities.MerchantEmail;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.ElvibexSellerId))
                                                tableSDElvibexRefund.AC = objTransactionEntities.ElvibexSellerId;
                                        }
                                        string tableSDElvibexRefundStr = SetTableProperties(tableSDElvibexRefund);
                                        if (tableSDElvibexRefundStr.Substring(0, 6) != "|00|02")
                                            objBitMap63.Append(tableSDElvibexRefundStr);

                                        break;

                                    case MessageType.CreditTORRequest: //Credit TOR
                                        // An Elvibex TOR sends the optional SMID block, table 14
                                        // and EV, with no SD table and no ChipType check.
                                        if (!String.IsNullOrEmpty(objTransactionEntities.SMID))
                                        {
                                            string SMID = FormatSMID(objTransactionEntities.SMID);
                                            SMID = ApplyDatawireFormat(Convert.ToString(SMID));
                                            objBitMap63.Append(SMID);
                                        }
                                        Table14ELVIBEXData tabl14 = new Table14ELVIBEXData();
                                        // The Elvibex TOR and initial recurring use SellerID itself,
                                        // not ElvibexSellerId, and carry table 14 even when SellerID
                                        // is empty.
                                        if (!(string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.SellerID))))
                                            tabl14.SellerID = objTransactionEntities.SellerID;
                                        string table14Str1 = SetTableProperties(tabl14);
                                        objBitMap63.Append(table14Str1);
                                        Bit63_Tables.TableEV tab3 = new Bit63_Tables.TableEV();
                                        string tab = SetTableProperties(tab3);
                                        objBitMap63.Append(tab);
                                        break;
                                    // An Elvibex initial recurring payment sends tables 14, 60,
                                    // 68, 69, optional 49 and 36. It has no SMID block, SD table,
                                    // VI or EV.
                                    case MessageType.CreditInitialRecurring: //Inintial  Recurring
                                        Table14ELVIBEXData table14Initial = new Table14ELVIBEXData();
                                        if (!string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.SellerID)))
                                            table14Initial.SellerID = objTransactionEntities.SellerID;
                                        string table14InitialStr = SetTableProperties(table14Initial);
                                        objBitMap63.Append(table14InitialStr);

                                        Table60 tab60Initial = new Table60();
                                        // For Elvibex, Table60 gets the recurring indicator for the
                                        // direct-marketing MCC and the e-commerce indicator for
                                        // the e-commerce MCC. Any other MCC keeps the default.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                            tab60Initial.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        else if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                            tab60Initial.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        string table60InitialStr = SetTableProperties(tab60Initial);
                                        objBitMap63.Append(table60InitialStr);

                                        Table68 table68Initial = new Table68();
                                        //Partial Auth Only for Users with Campus Services Flag as True and Reference No as 1
                                        if (!IsPartialAuth(userId))
                                        {
                                            table68Initial.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68InitialStr = SetTableProperties(table68Initial);
                                        objBitMap63.Append(table68InitialStr);

                                        Table69 table69Initial = new Table69();
                                        string table69InitialStr = SetTableProperties(table69Initial);
                                        objBitMap63.Append(table69InitialStr);

                                        // The table 49 gate here matches the Elvibex sale, but
                                        // without the mag_swipe exception.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            Table49 tableCVVInitial = new Table49();
                                            if (!String.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                tableCVVInitial.PresenceIndicator = "1";
                                                string cvvCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvvCode = cvvCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                tableCVVInitial.CardCode = cvvCode;
                                            }
                                            var table49CVCStr = SetTableProperties(tableCVVInitial);
                                            objBitMap63.Append(table49CVCStr);
                                        }

                                        var dataInitial = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(dataInitial);

                                        break;
                                    // An Elvibex bill recurring payment sends table 14 with
                                    // defaults, since SellerID is never copied on this path, then
                                    // 60, 68, 69 and 36. Table 60 follows the same merchant-type
                                    // rule as the initial recurring case.
                                    case MessageType.CreditBillRecurring: //Bill Pay Recurring
                                        Table14ELVIBEXData table14Bill = new Table14ELVIBEXData();
                                        string table14BillStr = SetTableProperties(table14Bill);
                                        objBitMap63.Append(table14BillStr);

                                        Table60 tab60Bill = new Table60();
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                        {
                                            tab60Bill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        else if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            tab60Bill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        }
                                        string table60BillStr = SetTableProperties(tab60Bill);
                                        objBitMap63.Append(table60BillStr);

                                        Table68 table68Bill = new Table68();
                                        //Partial Auth Only for Users with Campus Services Flag as True and Reference No as 1
                                        if (!IsPartialAuth(userId))
                                        {
                                            table68Bill.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68BillStr = SetTableProperties(table68Bill);
                                        objBitMap63.Append(table68BillStr);

                                        Table69 table69Bill = new Table69();
                                        string table69BillStr = SetTableProperties(table69Bill);
                                        objBitMap63.Append(table69BillStr);

                                        var dataBill = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(dataBill);

                                        break;
                                    // An Elvibex referral sale carries only table 36.
                                    case MessageType.ReferralSale:
                                        var referralData = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(referralData);
                                        break;
                                    // An Elvibex credit cashback carries only the SMID block.
                                    case MessageType.CreditCashback:

                                        if (!string.IsNullOrEmpty(objTransactionEntities.SMID))
                                        {
                                            string SMID = FormatSMID(objTransactionEntities.SMID);
                                            SMID = ApplyDatawireFormat(Convert.ToString(SMID));
                                            objBitMap63.Append(SMID);
                                        }

                                        break;
                                }
                                break;
                            // DCI credit paths use Table14AdditionalDiscoverData and TableDS.
                            // Their CVV gate looks only at the 01 PIN capability prefix and never
                            // at PosConditionCode. No DCI path adds descriptor tags to an SD
                            // table.
                            case CardIssuer.DCI:
                                switch (objMessageType)
                                {
                                    case MessageType.CreditSale: //Credit Sale
                                        if (!String.IsNullOrEmpty(objTransactionEntities.SMID))
                                        {
                                            string SMID = FormatSMID(objTransactionEntities.SMID);
                                            SMID = ApplyDatawireFormat(Convert.ToString(SMID));
                                            objBitMap63.Append(SMID);
                                        }
                                        // A DCI sale sends the optional SMID block, then tables
                                        // 14, 68, 69, DS, optional 49, 36, optional EV and an SD
                                        // table.
                                        Table14AdditionalDiscoverData table14 = new Table14AdditionalDiscoverData();
                                        string table14Str = SetTableProperties(table14);
                                        objBitMap63.Append(table14Str);

                                        Table68 table68 = new Table68();
                                        //Partial Auth Only for Users with Campus Services Flag as True and Reference No as 1
                                        if (!IsPartialAuth(userId))
                                        {
                                            table68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68Str = SetTableProperties(table68);
                                        objBitMap63.Append(table68Str);

                                        Table69 table69 = new Table69();
                                        string table69Str = string.Empty;
                                        if (string.IsNullOrEmpty(objTransactionEntities.DebitType))
                                        {
                                            table69Str = SetTableProperties(table69);
                                        }
                                        else
                                        {
                                            table69Str = SetTableProperties(table69);
                                        }
                                        objBitMap63.Append(table69Str);

                                        // TableDS with defaults follows table 69 on the DCI sale.
                                        TableDS tableDS = new TableDS();
                                        string tableDSStr = SetTableProperties(tableDS);
                                        objBitMap63.Append(tableDSStr);

                                        // This uses the same gate and mag_swipe rule as the MC
                                        // sale: only the 01 prefix counts.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 table49 = new Table49();
                                            if (!String.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                table49.PresenceIndicator = "1";
                                                string cvvCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvvCode = cvvCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                table49.CardCode = cvvCode;
                                            }
                                            var table49Str = SetTableProperties(table49);
                                            if (objTransactionEntities.ChipType == "mag_swipe" && string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                table49Str = string.Empty;
                                            }
                                            objBitMap63.Append(table49Str);
                                        }
                                        var data = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(data);

                                        // EV follows the Visa sale's rule: any ChipType but
                                        // mag_swipe, including null or empty.
                                        if (objTransactionEntities.ChipType != "mag_swipe")
                                        {
                                            Bit63_Tables.TableEV tableEV = new Bit63_Tables.TableEV();
                                            string tab3ev = SetTableProperties(tableEV);
                                            objBitMap63.Append(tab3ev);
                                        }

                                        // The sale's SD table can receive only OC, which is set
                                        // for PD or SD when a lane number exists. LN and the
                                        // descriptor tags are never set, so with any other
                                        // DebitType or no lane number the table holds defaults.
                                        TableSDForMCDebit tableSDRefund = new TableSDForMCDebit();
                                        if (objTransactionEntities.DebitType == "PD")
                                        {
                                            if (!String.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                                tableSDRefund.OC = Convert.ToString(ParadigmStaticValue.TagOCValueForPD);
                                        }
                                        if (objTransactionEntities.DebitType == "SD")
                                        {
                                            if (!String.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                                tableSDRefund.OC = Convert.ToString(ParadigmStaticValue.TagOCValueForSD);
                                        }
                                        string tableSDRefundStr = SetTableProperties(tableSDRefund);
                                        if (tableSDRefundStr.Substring(0, 6) != "|00|02")
                                            objBitMap63.Append(tableSDRefundStr);

                                        break;
                                    // A DCI reversal sends the reversal table 14 and an SD table
                                    // with every tag at its default, which is then sent or dropped
                                    // by the |00|02 test.
                                    case MessageType.CreditReversalRequest: //Credit Reversal
                                        string table14Reversal = GetTable14ForReversal(objTransactionEntities, CardIssuer.DCI);
                                        objBitMap63.Append(table14Reversal);
                                        TableSDForMCDebit tableSDReversal = new TableSDForMCDebit();
                                        string tableSDReversalStr = SetTableProperties(tableSDReversal);
                                        if (tableSDReversalStr.Substring(0, 6) != "|00|02")
                                            objBitMap63.Append(tableSDReversalStr);
                                        break;
                                    // A DCI refund carries only table 36.
                                    case MessageType.CreditRefundRequest: //Credit Refund
                                        var tableDiscover = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(tableDiscover);
                                        break;

                                    // A DCI TOR sends the optional SMID block, table 14 and EV,
                                    // without an SD table.
                                    case MessageType.CreditTORRequest: //Credit TOR
                                        if (!String.IsNullOrEmpty(objTransactionEntities.SMID))
                                        {
                                            string SMID = FormatSMID(objTransactionEntities.SMID);
                                            SMID = ApplyDatawireFormat(Convert.ToString(SMID));
                                            objBitMap63.Append(SMID);
                                        }
                                        Table14AdditionalDiscoverData tabl14 = new Table14AdditionalDiscoverData();
                                        string table14Str1 = SetTableProperties(tabl14);
                                        objBitMap63.Append(table14Str1);
                                        Bit63_Tables.TableEV tab3 = new Bit63_Tables.TableEV();
                                        string tab = SetTableProperties(tab3);
                                        objBitMap63.Append(tab);
                                        break;
                                    // The DCI credit cashback is the only credit cashback that
                                    // sends more than the SMID block. Table 14, Table68Cashback,
                                    // 69, DS, optional 49 and 36 follow it.
                                    case MessageType.CreditCashback:

                                        if (!string.IsNullOrEmpty(objTransactionEntities.SMID))
                                        {
                                            string SMID = FormatSMID(objTransactionEntities.SMID);
                                            SMID = ApplyDatawireFormat(Convert.ToString(SMID));
                                            objBitMap63.Append(SMID);
                                        }

                                        // Table 14 uses defaults, as on the DCI sale.
                                        Table14AdditionalDiscoverData table14ccb = new Table14AdditionalDiscoverData();
                                        string table14Strccb = SetTableProperties(table14ccb);
                                        objBitMap63.Append(table14Strccb);

                                        // Table68Cashback takes the place of Table68, so
                                        // partial-auth handling does not apply. Its Amount is
                                        // CashbackAmount formatted by FormatAmount for
                                        // CurrencyCode.US.
                                        Table68Cashback table68ccb = new Table68Cashback();

                                        table68ccb.Amount = FormatAmount(CurrencyCode.US, objTransactionEntities.CashbackAmount);
                                        string table68Strccb = SetTableProperties(table68ccb);
                                        objBitMap63.Append(table68Strccb);

                                        Table69 table69ccb = new Table69();
                                        string table69Strccb = SetTableProperties(table69ccb);
                                        objBitMap63.Append(table69Strccb);

                                        TableDS tableDs = new TableDS();
                                        string tableDSStrccb = SetTableProperties(tableDs);
                                        objBitMap63.Append(tableDSStrccb);

                                        // Table 49 is gated on the 01 prefix alone.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 table49 = new Table49();
                                            if (!String.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                // This path formats the CVV differently: there is no
                                                // trimming or Hash padding. A code of exactly three
                                                // characters gets PI20 in front, and any other
                                                // length is sent as is. For example, 123 becomes
                                                // PI20 followed by 123, 1234 stays 1234, and 12
                                                // stays 12. There is no mag_swipe exception.
                                                table49.CardCode = objTransactionEntities.CVVCode.Length == 3 ? ParadigmStaticValue.PI20 + objTransactionEntities.CVVCode : objTransactionEntities.CVVCode;
                                                table49.PresenceIndicator = "1";
                                            }
                                            var table49Str = SetTableProperties(table49);
                                            objBitMap63.Append(table49Str);
                                        }

                                        var dataOther = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(dataOther);
                                        break;
                                    // A DCI initial installment sends tables 14, 68, 69, optional
                                    // 60, DS, optional 49 and 36. It has no table 48 or VI.
                                    case MessageType.CreditInitialInstallment:
                                        Table14AdditionalDiscoverData t14InitInstallment = new Table14AdditionalDiscoverData();
                                        string str14InitInstallment = SetTableProperties(t14InitInstallment);
                                        objBitMap63.Append(str14InitInstallment);

                                        Table68 table68InitInstallment = new Table68();
                                        //Partial Auth Only for Users with Campus Services Flag as True and Reference No as 1
                                        if (!IsPartialAuth(userId))
                                        {
                                            table68InitInstallment.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68InitInstallmentStr = SetTableProperties(table68InitInstallment);
                                        objBitMap63.Append(table68InitInstallmentStr);

                                        Table69 table69InitInstallment = new Table69();
                                        string table69InitInstallmentStr = SetTableProperties(table69InitInstallment);
                                        objBitMap63.Append(table69InitInstallmentStr);

                                        // Table 60 is left out entirely, not sent with a default,
                                        // for merchant types other than the e-commerce MCC.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            Table60 tab60InitInstallment = new Table60();
                                            tab60InitInstallment.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string str60InitInstallment = SetTableProperties(tab60InitInstallment);
                                            objBitMap63.Append(str60InitInstallment);
                                        }

                                        TableDS tableDsInitInstallment = new TableDS();
                                        string tableDsInitInstallmentStr = SetTableProperties(tableDsInitInstallment);
                                        objBitMap63.Append(tableDsInitInstallmentStr);

                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 tableCVVInitInstallment = new Table49();
                                            if (!String.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                tableCVVInitInstallment.PresenceIndicator = "1";
                                                string cvvCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvvCode = cvvCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                tableCVVInitInstallment.CardCode = cvvCode;
                                            }
                                            var table49CVCStrInitInstallment = SetTableProperties(tableCVVInitInstallment);
                                            objBitMap63.Append(table49CVCStrInitInstallment);
                                        }

                                        var dataDiscoverInitInstallment = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(dataDiscoverInitInstallment);

                                        break;
                                    // A DCI bill installment always sends table 60 with the
                                    // installment indicator. Unlike Visa, it leaves table 14 at
                                    // its defaults.
                                    case MessageType.CreditBillInstallment:
                                        Table14AdditionalDiscoverData t14BillInstallment = new Table14AdditionalDiscoverData();
                                        string str14BillInstallment = SetTableProperties(t14BillInstallment);
                                        objBitMap63.Append(str14BillInstallment);

                                        Table68 table68BillInstallment = new Table68();
                                        //Partial Auth Only for Users with Campus Services Flag as True and Reference No as 1
                                        if (!IsPartialAuth(userId))
                                        {
                                            table68BillInstallment.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68BillInstallmentStr = SetTableProperties(table68BillInstallment);
                                        objBitMap63.Append(table68BillInstallmentStr);

                                        Table69 table69BillInstallment = new Table69();
                                        string table69BillInstallmentStr = SetTableProperties(table69BillInstallment);
                                        objBitMap63.Append(table69BillInstallmentStr);

                                        Table60 tab60BillInstallment = new Table60();
                                        tab60BillInstallment.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                        string str60BillInstallment = SetTableProperties(tab60BillInstallment);
                                        objBitMap63.Append(str60BillInstallment);

                                        TableDS tableDsBillInstallment = new TableDS();
                                        string tableDsBillInstallmentStr = SetTableProperties(tableDsBillInstallment);
                                        objBitMap63.Append(tableDsBillInstallmentStr);

                                        // Table 49 is gated on the 01 prefix alone, with no
                                        // mag_swipe exception.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 tableCVVBillInstallment = new Table49();
                                            if (!String.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                tableCVVBillInstallment.PresenceIndicator = "1";
                                                string cvvCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvvCode = cvvCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                tableCVVBillInstallment.CardCode = cvvCode;
                                            }
                                            var table49CVCStrBillInstallment = SetTableProperties(tableCVVBillInstallment);
                                            objBitMap63.Append(table49CVCStrBillInstallment);
                                        }

                                        var dataDiscoverBillInstallment = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(dataDiscoverBillInstallment);

                                        break;
                                    // A DCI initial recurring payment sends exactly the same table
                                    // sequence, under the same conditions, as the DCI initial
                                    // installment.
                                    case MessageType.CreditInitialRecurring:
                                        Table14AdditionalDiscoverData tableInitialRecurring = new Table14AdditionalDiscoverData();
                                        string table14InitialRecurring = SetTableProperties(tableInitialRecurring);
                                        objBitMap63.Append(table14InitialRecurring);

                                        Table68 table68InitialRecurring = new Table68();
                                        //Partial Auth Only for Users with Campus Services Flag as True and Reference No as 1
                                        if (!IsPartialAuth(userId))
                                        {
                                            table68InitialRecurring.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68InitialRecurringStr = SetTableProperties(table68InitialRecurring);
                                        objBitMap63.Append(table68InitialRecurringStr);

                                        Table69 table69InitialRecurring = new Table69();
                                        string table69InitialRecurringStr = SetTableProperties(table69InitialRecurring);
                                        objBitMap63.Append(table69InitialRecurringStr);

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            Table60 tab60InitialRecurring = new Table60();
                                            tab60InitialRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string str60InitialRecurring = SetTableProperties(tab60InitialRecurring);
                                            objBitMap63.Append(str60InitialRecurring);
                                        }

                                        TableDS tableDsInitialRecurring = new TableDS();
                                        string tableDsInitialRecurringStr = SetTableProperties(tableDsInitialRecurring);
                                        objBitMap63.Append(tableDsInitialRecurringStr);

                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 tableCVVInitialRecurring = new Table49();
                                            if (!String.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                tableCVVInitialRecurring.PresenceIndicator = "1";
                                                string cvvCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvvCode = cvvCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                tableCVVInitialRecurring.CardCode = cvvCode;
                                            }
                                            var table49CVCStrInitialRecurring = SetTableProperties(tableCVVInitialRecurring);
                                            objBitMap63.Append(table49CVCStrInitialRecurring);
                                        }
                                        var dataDiscoverInitialRecurring = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(dataDiscoverInitialRecurring);

                                        break;
                                    // A DCI bill recurring payment opens with TableDS, ahead of
                                    // table 14, then sends 60, 68, 69 and 36. It has no table 49.
                                    case MessageType.CreditBillRecurring:
                                        TableDS tableDsBillRecurring = new TableDS();
                                        string tableDsBillRecurringStr = SetTableProperties(tableDsBillRecurring);
                                        objBitMap63.Append(tableDsBillRecurringStr);

                                        Table14AdditionalDiscoverData tableBillRecurring = new Table14AdditionalDiscoverData();
                                        string table14BillRecurring = SetTableProperties(tableBillRecurring);
                                        objBitMap63.Append(table14BillRecurring);

                                        Table60 tab60BillRecurring = new Table60();

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                        {
                                            if (objMessageType.ToString().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower()))
                                                tab60BillRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                            else
                                                tab60BillRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }

                                        // The e-commerce MCC gets the recurring indicator.
                                        // Merchant types that match neither constant keep table
                                        // 60's default, and the table is still sent.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            tab60BillRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }

                                        string str60BillRecurring = SetTableProperties(tab60BillRecurring);
                                        objBitMap63.Append(str60BillRecurring);

                                        Table68 table68BillRecurring = new Table68();
                                        //Partial Auth Only for Users with Campus Services Flag as True and Reference No as 1
                                        if (!IsPartialAuth(userId))
                                        {
                                            table68BillRecurring.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68BillRecurringStr = SetTableProperties(table68BillRecurring);
                                        objBitMap63.Append(table68BillRecurringStr);

                                        Table69 table69BillRecurring = new Table69();
                                        string table69BillRecurringStr = SetTableProperties(table69BillRecurring);
                                        objBitMap63.Append(table69BillRecurringStr);

                                        var dataDiscoverBillRecurring = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(dataDiscoverBillRecurring);

                                        break;
                                    // A DCI referral sale carries only table 36.
                                    case MessageType.ReferralSale:
                                        var referralData = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        objBitMap63.Append(referralData);
                                        break;
                                    // These message types have DCI cases that append nothing,
                                    // leaving the body empty.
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
                            // Maestro credit paths are short. A sale sends the optional SMID block
                            // and EV with no ChipType check, a cashback sends only the SMID block,
                            // and any other message type sends nothing.
                            case CardIssuer.Maestro:
                                switch (objMessageType)
                                {
                                    case MessageType.CreditSale:
                                        if (!String.IsNullOrEmpty(objTransactionEntities.SMID))
                                        {
                                            string SMID = FormatSMID(objTransactionEntities.SMID);
                                            SMID = ApplyDatawireFormat(Convert.ToString(SMID));
                                            objBitMap63.Append(SMID);
                                        }
                                        // EV is appended on every Maestro sale, regardless of
                                        // ChipType.
                                        Bit63_Tables.TableEV tableEV = new Bit63_Tables.TableEV();
                                        string table63EV = SetTableProperties(tableEV);
                                        objBitMap63.Append(table63EV);
                                        break;
                                    case MessageType.CreditCashback:
                                        if (!String.IsNullOrEmpty(objTransactionEntities.SMID))
                                        {
                                            string SMID = FormatSMID(objTransactionEntities.SMID);
                                            SMID = ApplyDatawireFormat(Convert.ToString(SMID));
                                            objBitMap63.Append(SMID);
                                        }
                                        break;
                                }
                                break;
                        }
                        break;
                    // Debit paths switch directly on message type. The issuer is looked up only in
                    // the sale and refund cases, where it decides which descriptor tags go into
                    // the SD table.
                    case CardType.Debit:
                        switch (objMessageType)
                        {
                            case MessageType.DebitSale: //debit sale
                                {
                                    var debitCardIssuer = GenericHandler.GetCardIssuer(objTransactionEntities);
                                    string table33Str = string.Empty;
                                    // Table 33 is built only when EncryptedPinData differs from
                                    // the sixteen-F literal; a null value counts as different. Its
                                    // SMID is left-padded with 0 to twenty characters, so SMID
                                    // 12345 becomes fifteen zeros then 12345. A null SMID throws
                                    // and bit 63 is lost.
                                    if (objTransactionEntities.EncryptedPinData != "FFFFFFFFFFFFFFFF")
                                    {
                                        Table33 table33 = new Table33();
                                        table33.SMID = objTransactionEntities.SMID.PadLeft(20, '0');
                                        table33Str = SetTableProperties(table33);
                                    }
                                    // When table 33 is skipped, the empty string is appended,
                                    // which adds nothing and leaves table 68 first.
                                    objBitMap63.Append(table33Str);

                                    // Table 68 follows table 33, with the same partial-auth
                                    // adjustment as the credit paths.
                                    Table68 table68 = new Table68();
                                    //Partial Auth Only for Users with Campus Services Flag as True and Reference No as 1
                                    if (!IsPartialAuth(userId))
                                    {
                                        table68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                    }
                                    string table68Str = SetTableProperties(table68);
                                    objBitMap63.Append(table68Str);

                                    // TableMC is added on the same acquirer-reference rule as the
                                    // MC credit sale, for every debit issuer.
                                    var filtered = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                    if (filtered != null && filtered.FirstOrDefault().Value != null)
                                    {
                                        string TID = filtered.FirstOrDefault().Value;
                                        TableMC tableMC = new TableMC();
                                        string tableMCStr = string.Empty;
                                        if (TID != null && !TID.Equals("|011"))
                                        {
                                            tableMCStr = SetTableProperties(tableMC);
                                            objBitMap63.Append(tableMCStr);
                                        }
                                    }

                                    // LN and OC follow the MC credit sale's rules. PD and SD copy
                                    // the lane number and set their OC constant, an empty
                                    // DebitType copies only the lane number, and any other value
                                    // sets neither.
                                    TableSDForMCDebit tableSD = new TableSDForMCDebit();
                                    if (objTransactionEntities.DebitType == "PD")
                                    {
                                        if (!String.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                            tableSD.LN = Convert.ToString(objTransactionEntities.LaneNumber);

                                        tableSD.OC = Convert.ToString(ParadigmStaticValue.TagOCValueForPD);
                                    }
                                    if (objTransactionEntities.DebitType == "SD")
                                    {
                                        if (!String.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                            tableSD.LN = Convert.ToString(objTransactionEntities.LaneNumber);

                                        tableSD.OC = Convert.ToString(ParadigmStaticValue.TagOCValueForSD);
                                    }
                                    if (string.IsNullOrEmpty(objTransactionEntities.DebitType))
                                    {
                                        if (!String.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                            tableSD.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                    }

                                    // Descriptor tags depend on the issuer: MC gets PAR* on A1,
                                    // Visa gets the plain name, and any other issuer adds none.
                                    // Unlike the credit paths, MV and AP are never set on debit.
                                    if (debitCardIssuer == CardIssuer.MC)
                                    {
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                tableSD.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                tableSD.A2 = objTransactionEntities.PFAC_StreetAddress;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                tableSD.A3 = objTransactionEntities.PFAC_City;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                tableSD.A4 = objTransactionEntities.PFAC_State;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                tableSD.A5 = objTransactionEntities.MerchantRegion;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                tableSD.A6 = objTransactionEntities.PFAC_ZipCode;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                tableSD.A7 = objTransactionEntities.PFAC_CountryCode;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                tableSD.A9 = objTransactionEntities.MerchantPhone;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                tableSD.AA = objTransactionEntities.MerchantEmail;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                                tableSD.AB = objTransactionEntities.SubMerchantId;
                                        }
                                    }
                                    else if (debitCardIssuer == CardIssuer.Visa)
                                    {
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                tableSD.A1 = objTransactionEntities.PFAC_MerchantName;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                tableSD.A2 = objTransactionEntities.PFAC_StreetAddress;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                tableSD.A3 = objTransactionEntities.PFAC_City;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                tableSD.A4 = objTransactionEntities.PFAC_State;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                tableSD.A5 = objTransactionEntities.MerchantRegion;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                tableSD.A6 = objTransactionEntities.PFAC_ZipCode;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                tableSD.A7 = objTransactionEntities.PFAC_CountryCode;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                tableSD.A9 = objTransactionEntities.MerchantPhone;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                tableSD.AA = objTransactionEntities.MerchantEmail;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                                tableSD.AB = objTransactionEntities.SubMerchantId;
                                        }
                                    }
                                    string tableSDStr = SetTableProperties(tableSD);
                                    if (tableSDStr.Substring(0, 6) != "|00|02")
                                        objBitMap63.Append(tableSDStr);

                                    // On debit, EV is added only when ChipType is exactly chip.
                                    // mag_swipe, empty and any other value all skip it.
                                    if (objTransactionEntities.ChipType == "chip")
                                    {
                                        Bit63_Tables.TableEV tableEV = new Bit63_Tables.TableEV();
                                        string tab3ev = SetTableProperties(tableEV);
                                        objBitMap63.Append(tab3ev);
                                    }

                                    // Table 66 with defaults always closes a debit sale.
                                    Bit63_Tables.Table66 table66 = new Bit63_Tables.Table66();
                                    string table66Str = SetTableProperties(table66);
                                    objBitMap63.Append(table66Str);

                                    break;
                                }
                            case MessageType.DebitCashBack:
                                {

                                    // A debit cashback builds table 33 with no EncryptedPinData
                                    // check, and left-pads SMID with F instead of 0. For example,
                                    // SMID 12345 becomes fifteen F characters then 12345. Table 68
                                    // follows, and nothing else is sent.
                                    Table33 table33 = new Table33();
                                    table33.SMID = objTransactionEntities.SMID.PadLeft(20, 'F');
                                    string table33Str = SetTableProperties(table33);
                                    objBitMap63.Append(table33Str);

                                    Table68 table68 = new Table68();
                                    //Partial Auth Only for Users with Campus Services Flag as True and Reference No as 1
                                    if (!IsPartialAuth(userId))
                                    {
                                        table68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                    }
                                    string table68Str = SetTableProperties(table68);
                                    objBitMap63.Append(table68Str);
                                    break;
                                }
                            // Debit reversal and TOR requests append nothing here. The reversal's
                            // field is also cleared after the switch.
                            case MessageType.DebitReversalRequest:

                                break;
                            case MessageType.DebitTORRequest:

                                break;
                            // A debit refund sends table 33 (F padding, no PIN check), EV for a
                            // chip read, and then an SD table carrying only issuer-dependent
                            // descriptor tags. No LN, OC or table 68 is added.
                            case MessageType.DebitrefundRequest:
                                {

                                    var debitCardIssuer = GenericHandler.GetCardIssuer(objTransactionEntities);
                                    Table33 table33 = new Table33();
                                    table33.SMID = objTransactionEntities.SMID.PadLeft(20, 'F');
                                    string table33Str = SetTableProperties(table33);
                                    objBitMap63.Append(table33Str);

                                    // EV follows the debit sale's rule: only when ChipType is
                                    // exactly chip.
                                    if (objTransactionEntities.ChipType == "chip")
                                    {
                                        Bit63_Tables.TableEV tableEV = new Bit63_Tables.TableEV();
                                        string tab3ev = SetTableProperties(tableEV);
                                        objBitMap63.Append(tab3ev);
                                    }

                                    TableSDForMCDebit tableSdrefund = new TableSDForMCDebit();

                                    // Descriptor rules match the debit sale: PAR* prefix for MC,
                                    // plain name for Visa, nothing for other issuers.
                                    if (debitCardIssuer == CardIssuer.MC)
                                    {
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                tableSdrefund.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                tableSdrefund.A2 = objTransactionEntities.PFAC_StreetAddress;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                tableSdrefund.A3 = objTransactionEntities.PFAC_City;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                tableSdrefund.A4 = objTransactionEntities.PFAC_State;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                tableSdrefund.A5 = objTransactionEntities.MerchantRegion;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                tableSdrefund.A6 = objTransactionEntities.PFAC_ZipCode;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                tableSdrefund.A7 = objTransactionEntities.PFAC_CountryCode;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                tableSdrefund.A9 = objTransactionEntities.MerchantPhone;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                tableSdrefund.AA = objTransactionEntities.MerchantEmail;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                                tableSdrefund.AB = objTransactionEntities.SubMerchantId;
                                        }
                                    }
                                    else if (debitCardIssuer == CardIssuer.Visa)
                                    {
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                tableSdrefund.A1 = objTransactionEntities.PFAC_MerchantName;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                tableSdrefund.A2 = objTransactionEntities.PFAC_StreetAddress;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                tableSdrefund.A3 = objTransactionEntities.PFAC_City;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                tableSdrefund.A4 = objTransactionEntities.PFAC_State;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                tableSdrefund.A5 = objTransactionEntities.MerchantRegion;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                tableSdrefund.A6 = objTransactionEntities.PFAC_ZipCode;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                tableSdrefund.A7 = objTransactionEntities.PFAC_CountryCode;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                tableSdrefund.A9 = objTransactionEntities.MerchantPhone;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                tableSdrefund.AA = objTransactionEntities.MerchantEmail;

                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                                tableSdrefund.AB = objTransactionEntities.SubMerchantId;
                                        }
                                    }
                                    // Without facilitation, or for issuers other than MC and Visa,
                                    // the refund SD table holds only defaults and the |00|02 test
                                    // decides whether it is sent.
                                    string tableSDRefundStr = SetTableProperties(tableSdrefund);
                                    if (tableSDRefundStr.Substring(0, 6) != "|00|02")
                                        objBitMap63.Append(tableSDRefundStr);

                                    break;
                                }
                            // Response message types, and a credit cashback on a debit card, add
                            // nothing.
                            case MessageType.DebitSaleResponse:

                                break;
                            case MessageType.DebitReversalResponse:

                                break;

                            case MessageType.CreditCashback:

                                break;
                        }
                        break;
                }

                // The length prefix is computed from the complete body and inserted at position 0.
                // It must therefore come after the last append, because any table appended after
                // this line would not be counted.
                string intAdditionalTableLength = SetAdditionalTableLength(objBitMap63.ToString());
                objBitMap63 = objBitMap63.Insert(0, intAdditionalTableLength);

                // A debit reversal request discards the built body, prefix included.
                // Convert.ToString on a null reference returns an empty string, so the Add below
                // still stores bit 63, with an empty value.
                if (objMessageType == MessageType.DebitReversalRequest)
                {
                    objBitMap63 = null;
                }

                // adding 63 bits data to response object which is passed to method that returns XML
                objElements.Add(objBitmap.FDPrivateUsageData63, Convert.ToString(objBitMap63));

                // This is reached only after the Add succeeds. Dictionary.Add throws if
                // objElements already has an equal bit 63 key, and that case goes to the catch
                // with no end trace.
                GenericHandler.CreateFunctionEndTrace("SetAdditionalData");
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown. The caller receives objElements, which
                // lacks bit 63 when the failure came before the Add.
                ErrorLogging.LogError(ex);
            }
            // objElements is the caller's dictionary, changed in place, so the return value is the
            // same object that was passed in.
            return objElements;
        }
        #endregion SetAdditionalData
    }
}
