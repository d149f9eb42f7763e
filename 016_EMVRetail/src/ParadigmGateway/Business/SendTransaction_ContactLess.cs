/*
 * Builds the text of the FDPrivateUsageData63 element for a contactless transaction and adds it to
 * the caller's element dictionary. Control branches on CardType, then on the issuer from
 * GenericHandler.GetCardIssuer for credit cards, then on MessageType. Each case fills table
 * objects from the Iso8583TransactionEntities, turns them into text with SetTableProperties and
 * appends them to one StringBuilder, so the append order is the order of tables in the result.
 * Other SendTransaction helpers supply the repeated pieces: the SMID block, Table36, the P2 tables
 * and the partial-auth decision. SetAdditionalTableLength then prefixes the finished body, and any
 * exception is caught and handed to ErrorLogging.LogError.
 */
using ParadigmGateway.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ParadigmGateway.Business
{
    using EMVRetail.TransactionEntities.Bit63_Tables;
    using ParadigmGateway.Utility;

    public partial class SendTransaction
    {
        /// <summary>
        /// SetAdditionalData For ContactLess.
        /// </summary>
        /// <param name="objMessageType">objMessageType.</param>
        /// <param name="objElements">objElements.</param>
        /// <param name="objTransactionEntities">objTransactionEntities.</param>
        /// <param name="MerchantTypeId">MerchantTypeId.</param>
        /// <param name="userId">userId.</param>
        /// <returns>objElements.</returns>
        private Dictionary<Element, string> SetAdditionalDataForContactless(MessageType objMessageType, Dictionary<Element, string > objElements, Iso8583TransactionEntities objTransactionEntities, int MerchantTypeId, int userId)
        
            {
            // Builds the start-trace text from the message type, the element dictionary and the
            // transaction entities. StringBuilder.Append(object) writes each argument's
            // ToString(), so what appears in the log depends on how those types override it.
            // MerchantTypeId and userId are not written to this trace, even though both steer
            // which tables are built.
            System.Text.StringBuilder sbLogInformation = new System.Text.StringBuilder();
            sbLogInformation.Append("objMessageType : ");
            sbLogInformation.Append(objMessageType);
            sbLogInformation.Append(Environment.NewLine);
            sbLogInformation.Append("objElements : ");
            sbLogInformation.Append(objElements);
            sbLogInformation.Append(Environment.NewLine);
            sbLogInformation.Append("objTransactionEntities : ");
            sbLogInformation.Append(objTransactionEntities);
            sbLogInformation.Append(Environment.NewLine);
            // The start trace is written before the try block, so it appears even when building
            // fails. The matching end trace is written only on the success path after the element
            // has been added, so a start entry with no end entry in the log marks a call that went
            // through the catch block.
            GenericHandler.CreateFunctionStartTrace("SetAdditionalDataForContactless", sbLogInformation.ToString());
            // A fresh bitmap definition is used only as a source of Element keys.
            // AcquirerReference.ElementID is read by the MC recurring cases to find a value the
            // caller already stored, and FDPrivateUsageData63 is the key under which the finished
            // text is added at the end.
            Iso8583BitmapDefinition objBitmap = new Iso8583BitmapDefinition();
            // Single accumulator shared by every branch below. Every table string is appended here
            // in branch order, and the length prefix is inserted at its front only after all
            // branches finish. A branch that appends nothing still leaves an empty builder, which
            // then receives the prefix.
            System.Text.StringBuilder sbData = new System.Text.StringBuilder();

            // Everything from table building to the final dictionary Add is inside this try. Any
            // exception, such as a null SMID, a null PosEntryModePinCapability or a duplicate key,
            // skips the rest of the work and ends in the catch block.
            try
                {
                // Only CardType.Credit and CardType.Debit have cases. Any other card type leaves
                // sbData empty, and that empty body still gets its length prefix and is added to
                // the dictionary.
                switch (objTransactionEntities.CardType)
                    {
                    case CardType.Credit:
                        // The issuer is looked up once for the whole credit branch. MC, Visa,
                        // Elvibex, DCI and Maestro each have their own message-type switch; the
                        // default case appends nothing, so an unrecognised issuer produces only
                        // the length prefix.
                        var cardIssuer = GenericHandler.GetCardIssuer(objTransactionEntities);
                        switch (cardIssuer)
                            {
                            case CardIssuer.MC:
                                // The MC switch handles CreditSale, CreditReversalRequest,
                                // CreditRefundRequest, CreditTORRequest, CreditInitialRecurring,
                                // CreditBillRecurring, ReferralSale and CreditCashback. An MC
                                // transaction with any other message type, such as an installment
                                // type, falls through the switch and contributes no tables.
                                switch (objMessageType)
                                    {
                                    #region Credit Request

                                    // MC sale appends in this order: optional SMID block, Table14
                                    // master data, Table68, Table69, optional TableMC, the SD
                                    // table if it passes the prefix check, optional Table49,
                                    // Table36, optional TableEV and optional P2. Changing the
                                    // order of these appends changes the order of tables in the
                                    // final text.
                                    case MessageType.CreditSale:
                                        // The SMID block is optional. A null or empty SMID skips
                                        // it entirely, so no placeholder is written. A present
                                        // SMID is first passed through FormatSMID, and the result
                                        // is then passed through ApplyDatawireFormat before it is
                                        // appended.
                                        string SMID = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(SMID))
                                            {
                                            var FormatedSMID = FormatSMID(SMID);
                                            
                                            FormatedSMID = ApplyDatawireFormat(Convert.ToString(FormatedSMID));
                                            
                                            sbData.Append(FormatedSMID);
                                            }
                                        // Table14 is appended with whatever default values its
                                        // constructor gives. No property is set from the
                                        // transaction here, so its content does not vary from one
                                        // MC sale to the next.
                                        Table14AdditionalMasterData objTable14 = new Table14AdditionalMasterData();
                                        string strTable14 = SetTableProperties(objTable14);
                                        sbData.Append(strTable14);

                                        // Partial-auth rule, repeated in most cases below. When
                                        // IsPartialAuth(userId) returns false, the capability is
                                        // overwritten with DisablePartialAuth. When it returns
                                        // true, Table68 keeps its constructor default.
                                        Table68 objTable68 = new Table68();
                                        if (!IsPartialAuth(userId))
                                            {
                                            objTable68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                            }
                                        string strTable68 = SetTableProperties(objTable68);
                                        sbData.Append(strTable68);
                                        // Table69 is appended with constructor defaults right
                                        // after Table68. The same pairing appears in most credit
                                        // cases.
                                        Table69 objTable69 = new Table69();
                                        string strTable69 = SetTableProperties(objTable69);
                                        sbData.Append(strTable69);

                                        // TableMC is added only when AcquirerReference has a value
                                        // other than "1". For example, null or "" is skipped, "1"
                                        // is skipped, and "2" or "12" adds the table. The
                                        // comparison is an exact, case-sensitive string match.
                                        if (!string.IsNullOrEmpty(objTransactionEntities.AcquirerReference) && objTransactionEntities.AcquirerReference != "1")
                                            {
                                            TableMC objTableMC = new TableMC();
                                            string strTableMC = SetTableProperties(objTableMC);
                                            sbData.Append(strTableMC);
                                            }

                                        // The OC tag depends on DebitType: "PD" and "SD" each set
                                        // their own constant, and any other value leaves OC unset.
                                        // LN takes LaneNumber whenever that is non-empty, whatever
                                        // the DebitType.
                                        TableSDForMCDebit objTableSd = new TableSDForMCDebit();
                                        if (objTransactionEntities.DebitType == "PD")
                                            {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                                objTableSd.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                            objTableSd.OC = Convert.ToString(ParadigmStaticValue.TagOCValueForPD);
                                            }
                                        if (objTransactionEntities.DebitType == "SD")
                                            {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                                objTableSd.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                            objTableSd.OC = Convert.ToString(ParadigmStaticValue.TagOCValueForSD);
                                            }
                                        if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                            objTableSd.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                        // TC is assigned unconditionally, so in the MC sale the SD
                                        // table always carries a TC tag, even when no lane, OC or
                                        // PFAC data is present.
                                        objTableSd.TC = Convert.ToString(ParadigmStaticValue.TagTCValue);
                                        // Payment-facilitator tags are filled only when
                                        // IsPFACEnabled is true. Each tag is set only when its
                                        // source field is non-empty, so a blank city, for
                                        // instance, leaves A3 unset rather than writing an empty
                                        // value. A8 and AC are not set for MC.
                                        if (objTransactionEntities.IsPFACEnabled)
                                            {
                                            // For Mastercard the facilitator merchant name gets a
                                            // "PAR*" prefix. Visa leaves the name bare, and Elvibex
                                            // adds the same prefix.
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) objTableSd.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) objTableSd.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City)) objTableSd.A3 = objTransactionEntities.PFAC_City;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State)) objTableSd.A4 = objTransactionEntities.PFAC_State;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) objTableSd.A5 = objTransactionEntities.MerchantRegion;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) objTableSd.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) objTableSd.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) objTableSd.A9 = objTransactionEntities.MerchantPhone;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) objTableSd.AA = objTransactionEntities.MerchantEmail;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId)) objTableSd.AB = objTransactionEntities.SubMerchantId;
                                            // MV is the last PFAC tag set for MC. It is skipped
                                            // entirely when MasterCardAssignedID is null or empty,
                                            // so no padded empty value is ever produced here.
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MasterCardAssignedID))
                                                {
                                                // Right-pads to ten characters with
                                                // ParadigmStaticValue.Zero. For example, "12345"
                                                // becomes "12345" followed by five Zero characters,
                                                // and a value already ten or more characters long is
                                                // left as it is. The padded value is written back
                                                // onto the entity, so any later reader of
                                                // MasterCardAssignedID sees the padded form.
                                                objTransactionEntities.MasterCardAssignedID = objTransactionEntities.MasterCardAssignedID.PadRight(10, ParadigmStaticValue.Zero);
                                                objTableSd.MV = objTransactionEntities.MasterCardAssignedID;
                                                }

                                            }
                                        // SD table serialised to text before the prefix test. The
                                        // Substring(0, 6) call needs at least six characters; a
                                        // shorter result would throw ArgumentOutOfRangeException
                                        // and send the whole call to the catch block without
                                        // adding the element.
                                        var SdData = SetTableProperties(objTableSd);
                                        // The SD text is appended only when its first six
                                        // characters are not "|00|02". When they match, the SD
                                        // table is left out and the next table follows directly
                                        // after Table69 or TableMC.
                                        if (SdData.Substring(0, 6) != "|00|02") sbData.Append(SdData);

                                        // Table49 is built only when PosEntryModePinCapability
                                        // starts with "01". A null value throws here and ends in
                                        // the catch block. When CVVCode is empty, Table49 is still
                                        // appended, with its default presence indicator and card
                                        // code.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                            {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                objTable49.PresenceIndicator = "1";
                                                // Left-pads the trimmed CVV to four characters with
                                                // the Hash character, then replaces every Hash with
                                                // PI20. For example, " 123 " trims to "123", pads to
                                                // Hash+"123", and ends as PI20+"123". A
                                                // four-character code gets no padding and changes
                                                // only if it already contains the Hash character.
                                                var cvv = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvv = cvv.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = cvv;
                                                }
                                            string strTable49 = SetTableProperties(objTable49);
                                            sbData.Append(strTable49);
                                            }
                                        // Table36 comes from GetTable36ForAll with the merchant
                                        // type, and it is appended in every MC sale whatever the
                                        // entry mode or chip type.
                                        string strTable36ForSale = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForSale);

                                        // TableEV is skipped only when ChipType equals "msrctls"
                                        // exactly. The comparison is ordinal and case-sensitive,
                                        // so "MSRCTLS" or a null ChipType still gets TableEV.
                                        if (objTransactionEntities.ChipType != "msrctls")
                                            {
                                            TableEV objTableEV = new TableEV();
                                            string strTableEV = SetTableProperties(objTableEV);
                                            sbData.Append(strTableEV);
                                            }

                                        // The MC-specific P2 table from GetTableP2ForMC is
                                        // appended only when LevelFlag is exactly "1", and it is
                                        // the last table of the MC sale.
                                        if (objTransactionEntities.LevelFlag == "1")
                                            {
                                            string strTableP2 = GetTableP2ForMC(objTransactionEntities);
                                            sbData.Append(strTableP2);
                                            }

                                        break;
                                    #endregion

                                    #region Credit Reversal Request 

                                    // MC reversal sends only the SD table, with no Table14,
                                    // Table36 or Table49. LN is set when LaneNumber is non-empty.
                                    // RI is filled with fifteen '0' characters only for DebitType
                                    // "PD". TC is always set.
                                    case MessageType.CreditReversalRequest:
                                        TableSDForMCDebit objTableSdForReversal = new TableSDForMCDebit();
                                        if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber)) objTableSdForReversal.LN = objTransactionEntities.LaneNumber;
                                        if (objTransactionEntities.DebitType == "PD")
                                            {
                                            objTableSdForReversal.RI = "000000000000000";
                                            }
                                        objTableSdForReversal.TC = ParadigmStaticValue.TagTCValue;
                                        // In a reversal, PFAC contributes only the MV tag; the
                                        // address and contact tags A1 to AB are not sent. The
                                        // padding and write-back to the entity work as in the
                                        // sale.
                                        if (objTransactionEntities.IsPFACEnabled)
                                            {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MasterCardAssignedID))
                                                {
                                                objTransactionEntities.MasterCardAssignedID = objTransactionEntities.MasterCardAssignedID.PadRight(10, ParadigmStaticValue.Zero);
                                                objTableSdForReversal.MV = objTransactionEntities.MasterCardAssignedID; 
                                                }
                                            }
                                        // Same six-character prefix rule as the sale: the reversal
                                        // SD text must be at least six characters long, and it is
                                        // dropped when it starts with "|00|02", which leaves the
                                        // reversal body empty apart from the length prefix.
                                        string strSDForVoid = SetTableProperties(objTableSdForReversal);
                                        if (strSDForVoid.Substring(0, 6) != "|00|02") sbData.Append(strSDForVoid);
                                        break;
                                    #endregion

                                    #region Credit Refund

                                    // MC refund appends Table36 first and the SD table second, the
                                    // reverse of the sale, where SD comes before Table36. No
                                    // Table14, Table68 or Table49 is sent for a refund.
                                    case MessageType.CreditRefundRequest:
                                        string strTable36ForRefund = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForRefund);

                                        // Refund SD gets LN from LaneNumber when it is non-empty,
                                        // but never an OC value. The PD and SD DebitType checks
                                        // below set only LN, so DebitType does not change the
                                        // refund output.
                                        TableSDForMCDebit objTableSdForRefund = new TableSDForMCDebit();
                                        if (objTransactionEntities.DebitType == "PD")
                                            {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber)) objTableSdForRefund.LN = objTransactionEntities.LaneNumber;
                                            }
                                        if (objTransactionEntities.DebitType == "SD")
                                            {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber)) objTableSdForRefund.LN = objTransactionEntities.LaneNumber;
                                            }

                                        if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                            objTableSdForRefund.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                        objTableSdForRefund.TC = Convert.ToString(ParadigmStaticValue.TagTCValue);
                                        // The PFAC tags follow the MC sale rules: "PAR*" on A1,
                                        // each tag only from a non-empty source, and MV padded to
                                        // ten characters and written back onto the entity.
                                        if (objTransactionEntities.IsPFACEnabled)
                                            {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) objTableSdForRefund.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) objTableSdForRefund.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City)) objTableSdForRefund.A3 = objTransactionEntities.PFAC_City;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State)) objTableSdForRefund.A4 = objTransactionEntities.PFAC_State;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) objTableSdForRefund.A5 = objTransactionEntities.MerchantRegion;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) objTableSdForRefund.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) objTableSdForRefund.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) objTableSdForRefund.A9 = objTransactionEntities.MerchantPhone;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) objTableSdForRefund.AA = objTransactionEntities.MerchantEmail;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId)) objTableSdForRefund.AB = objTransactionEntities.SubMerchantId;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MasterCardAssignedID))
                                                {
                                                objTransactionEntities.MasterCardAssignedID = objTransactionEntities.MasterCardAssignedID.PadRight(10, ParadigmStaticValue.Zero);
                                                objTableSdForRefund.MV = objTransactionEntities.MasterCardAssignedID;
                                                }
                                            }

                                        // The refund SD text is checked the same way as in the
                                        // sale: it needs at least six characters and is dropped
                                        // when it starts with "|00|02".
                                        var strSDForForce = SetTableProperties(objTableSdForRefund);
                                        if (strSDForForce.Substring(0, 6) != "|00|02") sbData.Append(strSDForForce);
                                        break;
                                    #endregion

                                    #region Credit Tor Request

                                    // MC TOR appends the optional SMID block, Table14 master data,
                                    // a plain TableSD and TableEV. TableEV is added here whatever
                                    // the ChipType, unlike in the sale.
                                    case MessageType.CreditTORRequest:
                                        string strSMID2 = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(strSMID2))
                                            {
                                            var strFormatedSMID2 = FormatSMID(strSMID2);
                                            
                                            strFormatedSMID2 = ApplyDatawireFormat(Convert.ToString(strFormatedSMID2));
                                            
                                            sbData.Append(strFormatedSMID2);
                                            }

                                        Table14AdditionalMasterData objTable14ForCollectionCard = new Table14AdditionalMasterData();
                                        string strTable14ForCollectionCard = SetTableProperties(objTable14ForCollectionCard);
                                        sbData.Append(strTable14ForCollectionCard);

                                        // This is TableSD rather than TableSDForMCDebit. Only LN
                                        // is set, with no TC and no PFAC data, and its text is
                                        // appended without the "|00|02" prefix test.
                                        TableSD objTableSdForCancelCollectionCard = new TableSD();
                                        if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                            objTableSdForCancelCollectionCard.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                        string strSDWithoutTagTCForCollectionCard = SetTableProperties(objTableSdForCancelCollectionCard);
                                        sbData.Append(strSDWithoutTagTCForCollectionCard);

                                        TableEV objTableEvForCollectionCard = new TableEV();
                                        string strTableEvForCollectionCard = SetTableProperties(objTableEvForCollectionCard);
                                        sbData.Append(strTableEvForCollectionCard);
                                        break;
                                    #endregion

                                    #region Credit Initial Recurring

                                    // MC initial recurring appends Table14, Table68, Table69, an
                                    // optional TableMC, Table60, an optional Table49 and Table36,
                                    // in that order. No SMID block, SD table or TableEV is sent.
                                    case MessageType.CreditInitialRecurring:
                                        Table14AdditionalMasterData objTable14ForInitialRecurring = new Table14AdditionalMasterData();
                                        string strTable14ForInitialRecurring = SetTableProperties(objTable14ForInitialRecurring);
                                        sbData.Append(strTable14ForInitialRecurring);

                                        Table68 objTable68ForInitialRecurring = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68ForInitialRecurring.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68ForInitialRecurring = SetTableProperties(objTable68ForInitialRecurring);
                                        sbData.Append(strTable68ForInitialRecurring);
                                        Table69 objTable69ForcInitialRecurring = new Table69();
                                        string strTable69ForcInitialRecurring = SetTableProperties(objTable69ForcInitialRecurring);
                                        sbData.Append(strTable69ForcInitialRecurring);

                                        // Finds any entry already in objElements whose key has the
                                        // AcquirerReference ElementID. It matches on ElementID,
                                        // not on the Element key itself, so it only sees a value
                                        // the caller added before this method runs.
                                        var queryResultForTable5F2A = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                        if (queryResultForTable5F2A != null)
                                            {
                                            // When no entry matches, FirstOrDefault returns a
                                            // default KeyValuePair whose Value is null, so the
                                            // null test below skips TableMC. When more than one
                                            // entry matches, only the first one in enumeration
                                            // order is checked.
                                            var input = queryResultForTable5F2A.FirstOrDefault().Value;
                                            if (input != null)
                                                {
                                                // TableMC is appended for any stored
                                                // AcquirerReference value except exactly "|011". For
                                                // example, "|011" skips it and "|012" includes it.
                                                if (!input.Equals("|011"))
                                                    {
                                                    TableMC objTableMCForDataRecurring = new TableMC();
                                                    string strTableDataMCFordataRecurring = SetTableProperties(objTableMCForDataRecurring);
                                                    sbData.Append(strTableDataMCFordataRecurring);
                                                    }
                                                }
                                            }

                                        // The bill payment indicator depends on the merchant type.
                                        // MCCForDirectMarketing gives the recurring indicator, and
                                        // every other merchant type, not only e-commerce, gives
                                        // the e-commerce indicator.
                                        Table60 objTable60ForInitialRecurring = new Table60();
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                            objTable60ForInitialRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        else
                                            objTable60ForInitialRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        string strTable60ForInitialRecurring = SetTableProperties(objTable60ForInitialRecurring);
                                        sbData.Append(strTable60ForInitialRecurring);

                                        // The MC recurring Table49 depends only on the "01"
                                        // entry-mode prefix. The Visa and Elvibex recurring cases
                                        // also require PosConditionCode to differ from "52".
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                            {
                                            Table49 objTable49InitialRecurring = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                objTable49InitialRecurring.PresenceIndicator = "1";
                                                var cvv = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvv = cvv.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49InitialRecurring.CardCode = cvv;
                                                }
                                            string strTable49InitialRecurring = SetTableProperties(objTable49InitialRecurring);
                                            sbData.Append(strTable49InitialRecurring);
                                            }
                                        // Table36 is the last table of the MC initial recurring
                                        // body, so it follows Table49 when that table is present.
                                        string strTable36ForInitialRecurringTypeSale = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForInitialRecurringTypeSale);
                                        break;
                                    #endregion

                                    #region Credit Bill Recurring

                                    // MC bill recurring appends Table14, an optional TableMC,
                                    // Table55, Table60, Table68, Table69 and Table36. Table60 here
                                    // comes before Table68, unlike in the initial recurring case,
                                    // and Table55 appears only in the bill recurring cases.
                                    case MessageType.CreditBillRecurring:
                                        Table14AdditionalMasterData objTable14ForDataRecurring = new Table14AdditionalMasterData();
                                        string strTable14ForDataRecurring = SetTableProperties(objTable14ForDataRecurring);
                                        sbData.Append(strTable14ForDataRecurring);

                                        // Uses the same AcquirerReference lookup as the initial
                                        // recurring case, so TableMC is appended when a matching
                                        // entry exists whose value is not "|011".
                                        var queryResult = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                        if (queryResult != null)
                                            {
                                            var input = queryResult.FirstOrDefault().Value;
                                            if (input != null)
                                                {
                                                if (!input.Equals("|011"))
                                                    {
                                                    TableMC objTableMCForDataRecurring = new TableMC();
                                                    string strTableDataMCFordataRecurring = SetTableProperties(objTableMCForDataRecurring);
                                                    sbData.Append(strTableDataMCFordataRecurring);
                                                    }
                                                }
                                            }

                                        Table55 objTable55ForDataRecurring = new Table55();
                                        string strTable55ForDataRecurring = SetTableProperties(objTable55ForDataRecurring);
                                        sbData.Append(strTable55ForDataRecurring);

                                        Table60 objTable60ForDataRecurring = new Table60();
                                        // When the merchant type is MCCForDirectMarketing, a
                                        // message type equal to CreditBillInstallment would give
                                        // the installment indicator, and any other gives the
                                        // recurring one. MCCForECom gives the e-commerce
                                        // indicator. Any other merchant type leaves Table60 with
                                        // its constructor default.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                            {
                                            if (objMessageType.ToString().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower()))
                                                objTable60ForDataRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                            else
                                                objTable60ForDataRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                            }
                                        else if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                            {
                                            objTable60ForDataRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            }
                                        string strTable60ForDataRecurring = SetTableProperties(objTable60ForDataRecurring);
                                        sbData.Append(strTable60ForDataRecurring);

                                        Table68 objTable68ForDataRecurring = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68ForDataRecurring.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68ForDataRecurring = SetTableProperties(objTable68ForDataRecurring);
                                        sbData.Append(strTable68ForDataRecurring);
                                        Table69 objTable69ForDataRecurring = new Table69();
                                        string strTable69ForDataRecurring = SetTableProperties(objTable69ForDataRecurring);
                                        sbData.Append(strTable69ForDataRecurring);

                                        string strTable36ForDataRecurring = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForDataRecurring);
                                        break;

                                    #endregion

                                    #region Credit Referral Sale

                                    // An MC referral sale sends only Table36, with no SMID block,
                                    // SD table or partial-auth table.
                                    case MessageType.ReferralSale:
                                        string strTable36ForRS = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForRS);
                                        break;

                                    #endregion

                                    #region Credit CashBack

                                    // An MC credit cashback sends only the SMID block. With an
                                    // empty SMID the body is empty apart from the length prefix.
                                    case MessageType.CreditCashback:
                                        string SMID2 = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(SMID2))
                                            {
                                            var FormatedSMID2 = FormatSMID(SMID2);
                                            
                                            FormatedSMID2 = ApplyDatawireFormat(Convert.ToString(FormatedSMID2));
                                            
                                            sbData.Append(FormatedSMID2);
                                            }
                                        break;

                                        #endregion
                                    }
                                break;

                            // The Visa switch handles CreditSale, CreditReversalRequest,
                            // CreditRefundRequest, CreditTORRequest, CreditInitialInstallment,
                            // CreditBillInstallment, CreditInitialRecurring, CreditBillRecurring,
                            // ReferralSale and CreditCashback. Any other message type contributes
                            // nothing.
                            case CardIssuer.Visa:
                                switch (objMessageType)
                                    {
                                    #region Credit Request

                                    // Visa sale appends: optional SMID block, Table14 Visa data,
                                    // optional Table48, Table68, Table69, the SD table if it
                                    // passes the prefix check, TableVI, optional Table49, Table36,
                                    // optional TableEV and optional Visa P2.
                                    case MessageType.CreditSale:

                                        string SMID2 = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(SMID2))
                                            {
                                            var FormatedSMID2 = FormatSMID(SMID2);
                                            
                                            FormatedSMID2 = ApplyDatawireFormat(Convert.ToString(FormatedSMID2));
                                            
                                            sbData.Append(FormatedSMID2);
                                            }
                                        Table14AdditionalVisaData objTable14 = new Table14AdditionalVisaData();
                                        string strTable14 = SetTableProperties(objTable14);
                                        sbData.Append(strTable14);

                                        // Table48 is added, with TaxAmountCapable set to "T", only
                                        // for the direct-marketing and e-commerce merchant types.
                                        // Other merchant types skip it entirely.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing) || MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                            {
                                            Table48 objTable48ForSale = new Table48();
                                            objTable48ForSale.TaxAmountCapable = "T";
                                            string strTable48ForSale = SetTableProperties(objTable48ForSale);
                                            sbData.Append(strTable48ForSale);
                                            }

                                        Table68 objTable68 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68 = SetTableProperties(objTable68);
                                        sbData.Append(strTable68);

                                        Table69 objTable69 = new Table69();
                                        string strTable69 = SetTableProperties(objTable69);
                                        sbData.Append(strTable69);

                                        // In the Visa sale, OC is set only when DebitType is "PD"
                                        // or "SD" and LaneNumber is also non-empty. LaneNumber
                                        // itself is never written to LN here, unlike in the MC
                                        // sale.
                                        TableSDForMCDebit objTableSdForAll = new TableSDForMCDebit();
                                        if (objTransactionEntities.DebitType == "PD")
                                            {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                                objTableSdForAll.OC = Convert.ToString(ParadigmStaticValue.TagOCValueForPD);
                                            }
                                        if (objTransactionEntities.DebitType == "SD")
                                            {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                                objTableSdForAll.OC = Convert.ToString(ParadigmStaticValue.TagOCValueForSD);
                                            }
                                        objTableSdForAll.TC = Convert.ToString(ParadigmStaticValue.TagTCValue);
                                        // Visa PFAC fills the same address and contact tags as MC
                                        // from non-empty fields. It also sets the fixed AP literal
                                        // whenever PFAC is enabled, and MV from VISAMVV rather
                                        // than from MasterCardAssignedID.
                                        if (objTransactionEntities.IsPFACEnabled)
                                            {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) objTableSdForAll.A1 = objTransactionEntities.PFAC_MerchantName;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) objTableSdForAll.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City)) objTableSdForAll.A3 = objTransactionEntities.PFAC_City;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State)) objTableSdForAll.A4 = objTransactionEntities.PFAC_State;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) objTableSdForAll.A5 = objTransactionEntities.MerchantRegion;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) objTableSdForAll.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) objTableSdForAll.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) objTableSdForAll.A9 = objTransactionEntities.MerchantPhone;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) objTableSdForAll.AA = objTransactionEntities.MerchantEmail;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId)) objTableSdForAll.AB = objTransactionEntities.SubMerchantId;
                                            objTableSdForAll.AP = "10066869";
                                            if (!string.IsNullOrEmpty(objTransactionEntities.VISAMVV))
                                                {
                                                // VISAMVV is right-padded to ten characters with
                                                // Zero and written back onto the entity. For
                                                // example, "ABC" becomes "ABC" followed by seven
                                                // Zero characters. Values of ten or more characters
                                                // are unchanged.
                                                objTransactionEntities.VISAMVV = objTransactionEntities.VISAMVV.PadRight(10, ParadigmStaticValue.Zero);
                                                objTableSdForAll.MV = objTransactionEntities.VISAMVV;
                                                }
                                            }
                                        // The six-character prefix rule applies again. Because TC
                                        // is always set, whether the text starts with "|00|02"
                                        // depends on how SetTableProperties lays out the table.
                                        var SubData = SetTableProperties(objTableSdForAll);
                                        if (SubData.Substring(0, 6) != "|00|02") sbData.Append(SubData);
                                        // TableVI is appended with constructor defaults right
                                        // after the SD position, whether or not the SD text was
                                        // kept.
                                        TableVI objTableVIForAll = new TableVI();
                                        string strTableVIForAll = SetTableProperties(objTableVIForAll);
                                        sbData.Append(strTableVIForAll);

                                        // For Visa, Table49 also requires PosConditionCode to
                                        // differ from "52". For example, entry mode "012" with
                                        // condition "00" adds Table49, while "012" with "52" skips
                                        // it.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                            {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                objTable49.PresenceIndicator = "1";
                                                var cvv = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvv = cvv.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = cvv;
                                                }
                                            string strTable49 = SetTableProperties(objTable49);
                                            sbData.Append(strTable49);
                                            }

                                        // Table36 follows Table49, or TableVI when Table49 is
                                        // skipped, and is always appended in the Visa sale.
                                        string strTable36ForSale = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForSale);

                                        if (objTransactionEntities.ChipType != "msrctls")
                                            {
                                            TableEV objTableEV = new TableEV();
                                            string strTableEV = SetTableProperties(objTableEV);
                                            sbData.Append(strTableEV);
                                            }

                                        // The Visa P2 table comes from GetTableP2ForVISA and is
                                        // added only when LevelFlag equals "1".
                                        if (objTransactionEntities.LevelFlag == "1")
                                            {
                                            string strTablePVISA = GetTableP2ForVISA(objTransactionEntities);
                                            sbData.Append(strTablePVISA);
                                            }
                                        break;
                                    #endregion

                                    #region Credit Reversal Request 

                                    // Visa reversal starts with the text from
                                    // GetTable14ForReversal for the Visa issuer, then the SD
                                    // table. It sends no Table36 and no address tags.
                                    case MessageType.CreditReversalRequest:

                                        string strTable36ForVoidTypeSale = GetTable14ForReversal(objTransactionEntities, CardIssuer.Visa);
                                        sbData.Append(strTable36ForVoidTypeSale);

                                        // The reversal SD has no LN. RI is fifteen '0' characters
                                        // only when DebitType is "PD". TC is always set. With PFAC
                                        // enabled, only MV is added, from the padded VISAMVV.
                                        TableSDForMCDebit objTableSdForReversal = new TableSDForMCDebit();
                                        if (objTransactionEntities.DebitType == "PD")
                                            {
                                            objTableSdForReversal.RI = "000000000000000";
                                            }
                                        objTableSdForReversal.TC = ParadigmStaticValue.TagTCValue;
                                        if (objTransactionEntities.IsPFACEnabled)
                                            {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.VISAMVV))
                                                {
                                                objTransactionEntities.VISAMVV = objTransactionEntities.VISAMVV.PadRight(10, ParadigmStaticValue.Zero);
                                                objTableSdForReversal.MV = objTransactionEntities.VISAMVV;
                                                }
                                            }
                                        var strSDForVoid = SetTableProperties(objTableSdForReversal);
                                        if (strSDForVoid.Substring(0, 6) != "|00|02") sbData.Append(strSDForVoid);
                                        break;
                                    #endregion

                                    #region Credit Refund

                                    // Visa refund appends Table36 and then an SD table with TC
                                    // and, when PFAC is enabled, the address tags, AP and MV. It
                                    // sets no LN or OC, even when LaneNumber is present.
                                    case MessageType.CreditRefundRequest:
                                        string strTable36ForRefundTypeSale = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForRefundTypeSale);

                                        TableSDForMCDebit objTableSdForRefund = new TableSDForMCDebit();
                                        objTableSdForRefund.TC = Convert.ToString(ParadigmStaticValue.TagTCValue);
                                        if (objTransactionEntities.IsPFACEnabled)
                                            {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) objTableSdForRefund.A1 = objTransactionEntities.PFAC_MerchantName;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) objTableSdForRefund.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City)) objTableSdForRefund.A3 = objTransactionEntities.PFAC_City;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State)) objTableSdForRefund.A4 = objTransactionEntities.PFAC_State;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) objTableSdForRefund.A5 = objTransactionEntities.MerchantRegion;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) objTableSdForRefund.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) objTableSdForRefund.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) objTableSdForRefund.A9 = objTransactionEntities.MerchantPhone;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) objTableSdForRefund.AA = objTransactionEntities.MerchantEmail;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId)) objTableSdForRefund.AB = objTransactionEntities.SubMerchantId;
                                            objTableSdForRefund.AP = "10066869";
                                            if (!string.IsNullOrEmpty(objTransactionEntities.VISAMVV))
                                                {
                                                objTransactionEntities.VISAMVV = objTransactionEntities.VISAMVV.PadRight(10, ParadigmStaticValue.Zero);
                                                objTableSdForRefund.MV = objTransactionEntities.VISAMVV;
                                                }
                                            }
                                        var strSDForForce = SetTableProperties(objTableSdForRefund);
                                        if (strSDForForce.Substring(0, 6) != "|00|02") sbData.Append(strSDForForce);
                                        break;
                                    #endregion

                                    #region Credit Tor Request

                                    // Visa TOR sends the optional SMID block, Table14 Visa data
                                    // and TableEV, with no SD table. TableEV is not gated on
                                    // ChipType here.
                                    case MessageType.CreditTORRequest:
                                        string strSMID1 = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(strSMID1))
                                            {
                                            var strFormatedSMID1 = FormatSMID(strSMID1);
                                            
                                            strFormatedSMID1 = ApplyDatawireFormat(Convert.ToString(strFormatedSMID1));
                                            
                                            sbData.Append(strFormatedSMID1);
                                            }

                                        Table14AdditionalVisaData objTable14ForCollectionCard = new Table14AdditionalVisaData();
                                        string strTable14ForCollectionCard = SetTableProperties(objTable14ForCollectionCard);
                                        sbData.Append(strTable14ForCollectionCard);
                                        TableEV objTableEvForCollectionCard = new TableEV();
                                        string strTableEvForCollectionCard = SetTableProperties(objTableEvForCollectionCard);
                                        sbData.Append(strTableEvForCollectionCard);
                                        break;
                                    #endregion

                                    #region Credit Initial Installment

                                    // Visa initial installment appends Table14, Table48, an
                                    // optional Table60, Table68, Table69, TableVI, an optional
                                    // Table49 and Table36. Unlike the sale, Table48 is sent for
                                    // every merchant type.
                                    case MessageType.CreditInitialInstallment:
                                        Table14AdditionalVisaData objTable14ForInitialInstallment = new Table14AdditionalVisaData();
                                        string strTable14ForInitialInstallment = SetTableProperties(objTable14ForInitialInstallment);
                                        sbData.Append(strTable14ForInitialInstallment);

                                        Table48 objTable48ForInitialInstallment = new Table48();
                                        objTable48ForInitialInstallment.TaxAmountCapable = "T";
                                        string strTable48ForInitialInstallment = SetTableProperties(objTable48ForInitialInstallment);
                                        sbData.Append(strTable48ForInitialInstallment);

                                        // Table60 is added only for MCCForECom, with the
                                        // e-commerce indicator. Every other merchant type, direct
                                        // marketing included, gets no Table60 in this case.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                            {
                                            Table60 objTable60ForInitialInstallment = new Table60();
                                            objTable60ForInitialInstallment.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string strTable60ForInitialInstallment = SetTableProperties(objTable60ForInitialInstallment);
                                            sbData.Append(strTable60ForInitialInstallment);
                                            }

                                        Table68 objTable68ForInitialInstallment = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68ForInitialInstallment.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68ForInitialInstallment = SetTableProperties(objTable68ForInitialInstallment);
                                        sbData.Append(strTable68ForInitialInstallment);
                                        Table69 objTable69ForInitialInstallment = new Table69();
                                        string strTable69ForInitialInstallment = SetTableProperties(objTable69ForInitialInstallment);
                                        sbData.Append(strTable69ForInitialInstallment);

                                        TableVI objTableVIForInitialInstallment = new TableVI();
                                        string strTableVIForInitialInstallment = SetTableProperties(objTableVIForInitialInstallment);
                                        sbData.Append(strTableVIForInitialInstallment);
                                        // Same Visa rule as the sale: Table49 needs the "01"
                                        // entry-mode prefix and a PosConditionCode other than
                                        // "52".
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                            {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                objTable49.PresenceIndicator = "1";
                                                var cvv = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvv = cvv.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = cvv;
                                                }
                                            string strTable49 = SetTableProperties(objTable49);
                                            sbData.Append(strTable49);
                                            }
                                        string strTable36ForInitialInstallmentTypeSale = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForInitialInstallmentTypeSale);
                                        break;
                                    #endregion

                                    #region Credit Bill Installment

                                    // Visa bill installment marks Table14 with MSDI "B", then
                                    // appends Table48, Table68, Table60 with the installment
                                    // indicator, Table69, TableVI, Table49 and Table36.
                                    case MessageType.CreditBillInstallment:
                                        Table14AdditionalVisaData objTable14ForDataInstallment = new Table14AdditionalVisaData();
                                        objTable14ForDataInstallment.MSDI = "B";
                                        string strTable14ForDataInstallment = SetTableProperties(objTable14ForDataInstallment);
                                        sbData.Append(strTable14ForDataInstallment);

                                        Table48 objTable48ForDataInstallment = new Table48();
                                        objTable48ForDataInstallment.TaxAmountCapable = "T";
                                        string strTable48ForDataInstallment = SetTableProperties(objTable48ForDataInstallment);
                                        sbData.Append(strTable48ForDataInstallment);

                                        Table68 objTable68ForDataInstallment = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68ForDataInstallment.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68ForDataInstallment = SetTableProperties(objTable68ForDataInstallment);
                                        sbData.Append(strTable68ForDataInstallment);

                                        Table60 objTable60ForDataInstallment = new Table60();
                                        objTable60ForDataInstallment.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                        string strTable60ForDataInstallment = SetTableProperties(objTable60ForDataInstallment);
                                        sbData.Append(strTable60ForDataInstallment);
                                        Table69 objTable69ForDataInstallment = new Table69();
                                        string strTable69ForDataInstallment = SetTableProperties(objTable69ForDataInstallment);
                                        sbData.Append(strTable69ForDataInstallment);
                                        TableVI objTableVIForDataInstallment = new TableVI();
                                        string strTableVIForDataInstallment = SetTableProperties(objTableVIForDataInstallment);
                                        sbData.Append(strTableVIForDataInstallment);
                                        // Table49 here is built without any entry-mode or
                                        // condition-code check, so every Visa bill installment
                                        // carries it. It has the presence indicator and formatted
                                        // CVV only when CVVCode is non-empty.
                                        Table49 objTable49ForDataInstallment = new Table49();
                                        if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                            objTable49ForDataInstallment.PresenceIndicator = "1";
                                            var cvv = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                            cvv = cvv.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                            objTable49ForDataInstallment.CardCode = cvv;
                                            }
                                        string strTable49ForDataInstallment = SetTableProperties(objTable49ForDataInstallment);
                                        sbData.Append(strTable49ForDataInstallment);

                                        string strTable36ForDataInstallment = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForDataInstallment);
                                        break;
                                    #endregion

                                    #region Credit Initial Recurring

                                    // Visa initial recurring appends Table14, Table48, Table68,
                                    // Table69, an optional Table60 for e-commerce merchants only,
                                    // TableVI, an optional Table49 and Table36.
                                    case MessageType.CreditInitialRecurring:
                                        Table14AdditionalVisaData objTable14ForInitialRecurring = new Table14AdditionalVisaData();
                                        string strTable14ForInitialRecurring = SetTableProperties(objTable14ForInitialRecurring);
                                        sbData.Append(strTable14ForInitialRecurring);

                                        Table48 objTable48ForInitialRecurring = new Table48();
                                        objTable48ForInitialRecurring.TaxAmountCapable = "T";
                                        string strTable48ForInitialRecurring = SetTableProperties(objTable48ForInitialRecurring);
                                        sbData.Append(strTable48ForInitialRecurring);

                                        Table68 objTable68ForInitialRecurring = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68ForInitialRecurring.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68ForInitialRecurring = SetTableProperties(objTable68ForInitialRecurring);
                                        sbData.Append(strTable68ForInitialRecurring);
                                        Table69 objTable69ForInitialRecurring = new Table69();
                                        string strTable69ForInitialRecurring = SetTableProperties(objTable69ForInitialRecurring);
                                        sbData.Append(strTable69ForInitialRecurring);

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                            {
                                            Table60 objTable60ForInitialRecurring = new Table60();
                                            objTable60ForInitialRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string strTable60ForInitialRecurring = SetTableProperties(objTable60ForInitialRecurring);
                                            sbData.Append(strTable60ForInitialRecurring);
                                            }

                                        TableVI objTableVIForInitialRecurring = new TableVI();
                                        string strTableVIForInitialRecurring = SetTableProperties(objTableVIForInitialRecurring);
                                        sbData.Append(strTableVIForInitialRecurring);
                                        // Table49 in Visa initial recurring follows the same
                                        // entry-mode and condition-code rule as the Visa sale.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                            {
                                            Table49 objTable49InitialRecurring = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                objTable49InitialRecurring.PresenceIndicator = "1";
                                                var cvv = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvv = cvv.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49InitialRecurring.CardCode = cvv;
                                                }
                                            string strTable49InitialRecurring = SetTableProperties(objTable49InitialRecurring);
                                            sbData.Append(strTable49InitialRecurring);
                                            }
                                        string strTable36ForInitialRecurringTypeSale = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForInitialRecurringTypeSale);
                                        break;
                                    #endregion

                                    #region Credit Bill Recurring

                                    // Visa bill recurring appends Table14 with MSDI "B", TableVI,
                                    // Table48, Table55, Table60, Table68, Table69 and Table36.
                                    // TableVI comes right after Table14 here, not after Table69 as
                                    // in the other Visa cases.
                                    case MessageType.CreditBillRecurring:
                                        Table14AdditionalVisaData objTable14ForDataRecurring = new Table14AdditionalVisaData();
                                        objTable14ForDataRecurring.MSDI = "B";
                                        string strTable14ForDataRecurring = SetTableProperties(objTable14ForDataRecurring);
                                        sbData.Append(strTable14ForDataRecurring);
                                        TableVI objTableVIForDataRecurring = new TableVI();
                                        string strTableVIForDataRecurring = SetTableProperties(objTableVIForDataRecurring);
                                        sbData.Append(strTableVIForDataRecurring);
                                        Table48 objTable48ForDataRecurring = new Table48();
                                        objTable48ForDataRecurring.TaxAmountCapable = "T";
                                        string strTable48ForDataRecurring = SetTableProperties(objTable48ForDataRecurring);
                                        sbData.Append(strTable48ForDataRecurring);
                                        Table55 objTable55ForDataRecurring = new Table55();
                                        string strTable55ForDataRecurring = SetTableProperties(objTable55ForDataRecurring);
                                        sbData.Append(strTable55ForDataRecurring);

                                        // Both direct-marketing and e-commerce merchant types get
                                        // the recurring indicator here. Any other merchant type
                                        // leaves Table60 at its default, but the table is still
                                        // appended.
                                        Table60 objTable60ForDataRecurring = new Table60();
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                            {
                                            objTable60ForDataRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                            }
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                            {
                                            objTable60ForDataRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                            }
                                        string strTable60ForDataRecurring = SetTableProperties(objTable60ForDataRecurring);
                                        sbData.Append(strTable60ForDataRecurring);

                                        Table68 objTable68ForDataRecurring = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68ForDataRecurring.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68ForDataRecurring = SetTableProperties(objTable68ForDataRecurring);
                                        sbData.Append(strTable68ForDataRecurring);
                                        Table69 objTable69ForDataRecurring = new Table69();
                                        string strTable69ForDataRecurring = SetTableProperties(objTable69ForDataRecurring);
                                        sbData.Append(strTable69ForDataRecurring);
                                        string strTable36ForDataRecurring = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForDataRecurring);
                                        break;
                                    #endregion

                                    #region Credit Referral Sale

                                    // A Visa referral sale sends only Table36.
                                    case MessageType.ReferralSale:
                                        string strTable36ForRS = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForRS);
                                        break;
                                    #endregion

                                    #region Credit CashBack

                                    // A Visa credit cashback sends only the SMID block, or nothing
                                    // but the length prefix when SMID is empty.
                                    case MessageType.CreditCashback:
                                        string SMID3 = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(SMID3))
                                            {
                                            var FormatedSMID3 = FormatSMID(SMID3);
                                            
                                            FormatedSMID3 = ApplyDatawireFormat(Convert.ToString(FormatedSMID3));
                                            
                                            sbData.Append(FormatedSMID3);
                                            }
                                        break;
                                        #endregion
                                    }
                                break;

                            // The Elvibex switch handles CreditSale, CreditReversalRequest,
                            // CreditRefundRequest, CreditTORRequest, CreditInitialRecurring,
                            // CreditBillRecurring, ReferralSale and CreditCashback. There are no
                            // installment cases and no Table49 in the sale.
                            case CardIssuer.Elvibex:
                                switch (objMessageType)
                                    {
                                    #region Credit Request

                                    // Elvibex sale appends: optional SMID block, optional Table14,
                                    // Table68, Table69, the SD table if it passes the prefix
                                    // check, Table36, optional TableEV and optional Elvibex P2.
                                    // Table48, TableVI and Table49 are not sent for Elvibex.
                                    case MessageType.CreditSale:

                                        string SMID2 = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(SMID2))
                                            {
                                            var FormatedSMID2 = FormatSMID(SMID2);
                                            
                                            FormatedSMID2 = ApplyDatawireFormat(Convert.ToString(FormatedSMID2));
                                            
                                            sbData.Append(FormatedSMID2);
                                            }

                                        Table14ELVIBEXData objTable14 = new Table14ELVIBEXData();
                                        // Table14 is written only when SellerID is non-empty. Its
                                        // value then comes from ElvibexSellerId, or is empty when
                                        // PFAC is enabled.
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SellerID))
                                            {
                                             objTable14.SellerID = objTransactionEntities.IsPFACEnabled ? string.Empty : objTransactionEntities.ElvibexSellerId;
                                            string strTable14 = SetTableProperties(objTable14);
                                            sbData.Append(strTable14);
                                            }

                                        Table68 objTable68 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68 = SetTableProperties(objTable68);
                                        sbData.Append(strTable68);
                                        Table69 objTable69 = new Table69();
                                        string strTable69 = SetTableProperties(objTable69);
                                        sbData.Append(strTable69);

                                        // The Elvibex SD table never gets LN or OC. Without PFAC
                                        // it carries only TC, and the "|00|02" test decides
                                        // whether it is kept.
                                        TableSDForMCDebit objTableSdForAll = new TableSDForMCDebit();
                                        objTableSdForAll.TC = Convert.ToString(ParadigmStaticValue.TagTCValue);
                                        if (objTransactionEntities.IsPFACEnabled)
                                            {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) objTableSdForAll.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) objTableSdForAll.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City)) objTableSdForAll.A3 = objTransactionEntities.PFAC_City;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State)) objTableSdForAll.A4 = objTransactionEntities.PFAC_State;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) objTableSdForAll.A5 = objTransactionEntities.MerchantRegion;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) objTableSdForAll.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) objTableSdForAll.A7 = objTransactionEntities.PFAC_CountryCode;
                                            // A8 (SE number) and AC (seller ID) are set only for
                                            // Elvibex. The Mastercard and Visa branches use AB
                                            // instead.
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_SENumber)) objTableSdForAll.A8 = objTransactionEntities.PFAC_SENumber;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) objTableSdForAll.A9 = objTransactionEntities.MerchantPhone;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) objTableSdForAll.AA = objTransactionEntities.MerchantEmail;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.ElvibexSellerId)) objTableSdForAll.AC = objTransactionEntities.ElvibexSellerId;
                                            }
                                        // The Elvibex sale SD text has the same six-character
                                        // precondition and the same "|00|02" exclusion as the MC
                                        // and Visa sales.
                                        var SdData = SetTableProperties(objTableSdForAll);
                                        if (SdData.Substring(0, 6) != "|00|02") sbData.Append(SdData);


                                        string strTable36ForSale = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForSale);

                                        if (objTransactionEntities.ChipType != "msrctls")
                                            {
                                            TableEV objTableEV = new TableEV();
                                            string strTableEV = SetTableProperties(objTableEV);
                                            sbData.Append(strTableEV);
                                            }
                                        if (objTransactionEntities.LevelFlag == "1")
                                            {
                                            // GetTableP2ForELVIBEX supplies the last table of the
                                            // body when LevelFlag is exactly "1".
                                            string strTableP2 = GetTableP2ForELVIBEX(objTransactionEntities);
                                            sbData.Append(strTableP2);
                                            }
                                        break;
                                    #endregion

                                    #region Credit Reversal Request 

                                    case MessageType.CreditReversalRequest:
                                        // An Elvibex reversal sends only an SD table with a TC tag,
                                        // and appends it without the prefix check.
                                        TableSDWithTCTag objTableSdWiTcTag = new TableSDWithTCTag();
                                        objTableSdWiTcTag.TC = Convert.ToString(ParadigmStaticValue.TagTCValue);
                                        string strTableSdV = SetTableProperties(objTableSdWiTcTag);
                                        sbData.Append(strTableSdV);
                                        break;
                                    #endregion

                                    #region Credit Refund

                                    // Elvibex refund appends Table36, then the SD table with TC
                                    // and, when PFAC is enabled, the same tag set as the Elvibex
                                    // sale, A8 and AC included, and no MV or AP.
                                    case MessageType.CreditRefundRequest:
                                        string strTable36ForRefund = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForRefund);

                                        TableSDForMCDebit objTableSdForRefund = new TableSDForMCDebit();
                                        objTableSdForRefund.TC = Convert.ToString(ParadigmStaticValue.TagTCValue);
                                        if (objTransactionEntities.IsPFACEnabled)
                                            {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) objTableSdForRefund.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) objTableSdForRefund.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City)) objTableSdForRefund.A3 = objTransactionEntities.PFAC_City;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State)) objTableSdForRefund.A4 = objTransactionEntities.PFAC_State;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) objTableSdForRefund.A5 = objTransactionEntities.MerchantRegion;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) objTableSdForRefund.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) objTableSdForRefund.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_SENumber)) objTableSdForRefund.A8 = objTransactionEntities.PFAC_SENumber;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) objTableSdForRefund.A9 = objTransactionEntities.MerchantPhone;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) objTableSdForRefund.AA = objTransactionEntities.MerchantEmail;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.ElvibexSellerId)) objTableSdForRefund.AC = objTransactionEntities.ElvibexSellerId;
                                            }
                                        var strSDForRefund = SetTableProperties(objTableSdForRefund);
                                        if (strSDForRefund.Substring(0, 6) != "|00|02") sbData.Append(strSDForRefund);

                                        break;
                                    #endregion

                                    #region Credit Tor Request

                                    // Elvibex TOR appends the optional SMID block, Table14 and
                                    // TableEV. Table14 is always appended here, unlike in the
                                    // sale, and SellerID is copied from SellerID itself, not from
                                    // ElvibexSellerId.
                                    case MessageType.CreditTORRequest:
                                        string strSMID3 = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(strSMID3))
                                            {
                                            var strFormatedSMID3 = FormatSMID(strSMID3);
                                            
                                            strFormatedSMID3 = ApplyDatawireFormat(Convert.ToString(strFormatedSMID3));
                                            
                                            sbData.Append(strFormatedSMID3);
                                            }

                                        Table14ELVIBEXData objTable14ForCollectionCard = new Table14ELVIBEXData();
                                        // Convert.ToString turns a null SellerID into an empty
                                        // string, so a null value leaves the table's SellerID at
                                        // its default instead of throwing.
                                        if (!string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.SellerID)))
                                            objTable14ForCollectionCard.SellerID = objTransactionEntities.SellerID;
                                        string strTable14ForCollectionCard = SetTableProperties(objTable14ForCollectionCard);
                                        sbData.Append(strTable14ForCollectionCard);

                                        TableEV objTableEvForCollectionCard = new TableEV();
                                        string strTableEvForCollectionCard = SetTableProperties(objTableEvForCollectionCard);
                                        sbData.Append(strTableEvForCollectionCard);
                                        break;
                                    #endregion

                                    #region Credit Initial Recurring

                                    // Elvibex initial recurring appends Table14, which carries
                                    // SellerID when present, then Table60, Table68, Table69, an
                                    // optional Table49 and Table36.
                                    case MessageType.CreditInitialRecurring:
                                        Table14ELVIBEXData objTable14ForInitialRecurring = new Table14ELVIBEXData();
                                        if (!string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.SellerID)))
                                            objTable14ForInitialRecurring.SellerID = objTransactionEntities.SellerID;
                                        string strTable14ForInitialRecurring = SetTableProperties(objTable14ForInitialRecurring);
                                        sbData.Append(strTable14ForInitialRecurring);

                                        // The indicator is the recurring one for direct marketing
                                        // and the e-commerce one for e-commerce merchants. Other
                                        // merchant types leave Table60 at its default, and the
                                        // table is still appended.
                                        Table60 objTable60ForInitialRecurring = new Table60();
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                            objTable60ForInitialRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        else if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                            objTable60ForInitialRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        string strTable60ForInitialRecurring = SetTableProperties(objTable60ForInitialRecurring);
                                        sbData.Append(strTable60ForInitialRecurring);

                                        Table68 objTable68ForInitialRecurring = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68ForInitialRecurring.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68ForInitialRecurring = SetTableProperties(objTable68ForInitialRecurring);
                                        sbData.Append(strTable68ForInitialRecurring);
                                        Table69 objTable69ForInitialRecurring = new Table69();
                                        string strTable69ForInitialRecurring = SetTableProperties(objTable69ForInitialRecurring);
                                        sbData.Append(strTable69ForInitialRecurring);

                                        // Elvibex initial recurring applies the same Table49 rule
                                        // as Visa: the "01" entry-mode prefix and a condition code
                                        // other than "52".
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                            {
                                            Table49 objTable49InitialRecurring = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                objTable49InitialRecurring.PresenceIndicator = "1";
                                                var cvv = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvv = cvv.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49InitialRecurring.CardCode = cvv;
                                                }
                                            string strTable49InitialRecurring = SetTableProperties(objTable49InitialRecurring);
                                            sbData.Append(strTable49InitialRecurring);
                                            }
                                        string strTable36ForInitialRecurringTypeSale = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForInitialRecurringTypeSale);
                                        break;
                                    #endregion

                                    #region Credit Bill Recurring

                                    // Elvibex bill recurring appends Table14 with defaults only
                                    // (SellerID is not copied here), then Table60, Table68,
                                    // Table69 and Table36.
                                    case MessageType.CreditBillRecurring:
                                        Table14ELVIBEXData objTable14ForDataRecurring = new Table14ELVIBEXData();
                                        string strTable14ForDataRecurring = SetTableProperties(objTable14ForDataRecurring);
                                        sbData.Append(strTable14ForDataRecurring);

                                        Table60 objTable60ForDataRecurring = new Table60();
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                            {
                                            objTable60ForDataRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                            }
                                        else if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                            {
                                            objTable60ForDataRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            }
                                        string strTable60ForDataRecurring = SetTableProperties(objTable60ForDataRecurring);
                                        sbData.Append(strTable60ForDataRecurring);

                                        Table68 objTable68ForDataRecurring = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68ForDataRecurring.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68ForDataRecurring = SetTableProperties(objTable68ForDataRecurring);
                                        sbData.Append(strTable68ForDataRecurring);
                                        Table69 objTable69ForDataRecurring = new Table69();
                                        string strTable69ForDataRecurring = SetTableProperties(objTable69ForDataRecurring);
                                        sbData.Append(strTable69ForDataRecurring);
                                        string strTable36ForDataRecurring = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForDataRecurring);
                                        break;
                                    #endregion

                                    #region Credit Referral Sale

                                    // An Elvibex referral sale sends only Table36.
                                    case MessageType.ReferralSale:
                                        string strTable36ForRS = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForRS);
                                        break;
                                    #endregion

                                    #region Credit CashBack

                                    // An Elvibex cashback sends only the SMID block, when SMID is
                                    // present.
                                    case MessageType.CreditCashback:
                                        string SMID3 = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(SMID3))
                                            {
                                            var FormatedSMID3 = FormatSMID(SMID3);
                                            
                                            FormatedSMID3 = ApplyDatawireFormat(Convert.ToString(FormatedSMID3));
                                            
                                            sbData.Append(FormatedSMID3);
                                            }
                                        break;
                                        #endregion
                                    }
                                break;
                            // The DCI switch handles CreditSale, CreditReversalRequest,
                            // CreditRefundRequest, CreditTORRequest, CreditCashback,
                            // CreditInitialInstallment, CreditBillInstallment,
                            // CreditInitialRecurring, CreditBillRecurring and ReferralSale. DCI is
                            // the only credit issuer here whose cashback builds more than the SMID
                            // block.
                            case CardIssuer.DCI:
                                switch (objMessageType)
                                    {
                                    #region Credit Request

                                    // DCI sale appends: optional SMID block, Table14, Table68,
                                    // Table69, TableDS, the SD table if it passes the prefix
                                    // check, optional Table49, Table36 and optional TableEV. PFAC
                                    // data and P2 tables are not sent for DCI.
                                    case MessageType.CreditSale:
                                        string SMID2 = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(SMID2))
                                            {
                                            var FormatedSMID2 = FormatSMID(SMID2);
                                           
                                            FormatedSMID2 = ApplyDatawireFormat(Convert.ToString(FormatedSMID2));
                                            
                                            sbData.Append(FormatedSMID2);
                                            }

                                        // The DCI sale uses Table14AdditionalMaestroData, while
                                        // every other DCI case below uses
                                        // Table14AdditionalDiscoverData. Changing one does not
                                        // change the other.
                                        Table14AdditionalMaestroData objTable14 = new Table14AdditionalMaestroData();
                                        string strTable14 = SetTableProperties(objTable14);
                                        sbData.Append(strTable14);

                                        Table68 objTable68 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68 = SetTableProperties(objTable68);
                                        sbData.Append(strTable68);
                                        Table69 objTable69 = new Table69();
                                        string strTable69 = SetTableProperties(objTable69);
                                        sbData.Append(strTable69);

                                        // TableDS, appended with defaults, is present in every DCI
                                        // case except reversal, refund, TOR and referral sale.
                                        TableDS objTableDs = new TableDS();
                                        string strTableDs = SetTableProperties(objTableDs);
                                        sbData.Append(strTableDs);

                                        // DCI OC follows the Visa rule: it is set only for "PD" or
                                        // "SD" when LaneNumber is also non-empty, and LN is never
                                        // set.
                                        TableSDForMCDebit objTableSd = new TableSDForMCDebit();
                                        if (objTransactionEntities.DebitType == "PD")
                                            {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                                objTableSd.OC = Convert.ToString(ParadigmStaticValue.TagOCValueForPD);
                                            }
                                        if (objTransactionEntities.DebitType == "SD")
                                            {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                                objTableSd.OC = Convert.ToString(ParadigmStaticValue.TagOCValueForSD);
                                            }
                                        objTableSd.TC = Convert.ToString(ParadigmStaticValue.TagTCValue);
                                        var SdData = SetTableProperties(objTableSd);
                                        if (SdData.Substring(0, 6) != "|00|02") sbData.Append(SdData);
                                        // DCI applies only the "01" entry-mode check to Table49,
                                        // with no condition-code exclusion.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                            {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                objTable49.PresenceIndicator = "1";
                                                var cvv = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvv = cvv.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = cvv;
                                                }
                                            string strTable49 = SetTableProperties(objTable49);
                                            sbData.Append(strTable49);
                                            }
                                        string strTable36ForSale = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForSale);

                                        if (objTransactionEntities.ChipType != "msrctls")
                                            {
                                            TableEV objTableEV = new TableEV();
                                            string strTableEV = SetTableProperties(objTableEV);
                                            sbData.Append(strTableEV);
                                            }
                                        break;

                                    #endregion

                                    #region Credit Reversal Request 

                                    // DCI reversal appends the text from GetTable14ForReversal for
                                    // the DCI issuer, then an SD table carrying only TC, subject
                                    // to the "|00|02" test.
                                    case MessageType.CreditReversalRequest:
                                        string strTable36ForVoidTypeSale = GetTable14ForReversal(objTransactionEntities, CardIssuer.DCI);
                                        sbData.Append(strTable36ForVoidTypeSale);

                                        TableSDForMCDebit objTableSdForReversal = new TableSDForMCDebit();
                                        objTableSdForReversal.TC = ParadigmStaticValue.TagTCValue;
                                        string strSDForVoid = SetTableProperties(objTableSdForReversal);
                                        if (strSDForVoid.Substring(0, 6) != "|00|02") sbData.Append(strSDForVoid);
                                        break;
                                    #endregion

                                    #region Credit Refund

                                    // DCI refund appends Table36 and an SD table with only TC. No
                                    // lane, OC or PFAC tags are set for DCI refunds.
                                    case MessageType.CreditRefundRequest:
                                        string strTable36ForRefundTypeSale = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForRefundTypeSale);

                                        TableSDForMCDebit objTableSdForRefund = new TableSDForMCDebit();
                                        objTableSdForRefund.TC = Convert.ToString(ParadigmStaticValue.TagTCValue);
                                        string strSDForForce = SetTableProperties(objTableSdForRefund);
                                        if (strSDForForce.Substring(0, 6) != "|00|02") sbData.Append(strSDForForce);
                                        break;
                                    #endregion

                                    #region Credit Tor Request

                                    // DCI TOR appends the optional SMID block, Table14 Discover
                                    // data and TableEV, with no ChipType check.
                                    case MessageType.CreditTORRequest:
                                        string SMID5 = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(SMID5))
                                            {
                                            var FormatedSMID5 = FormatSMID(SMID5);
                                            FormatedSMID5 = ApplyDatawireFormat(Convert.ToString(FormatedSMID5));
                                            sbData.Append(FormatedSMID5);
                                            }
                                        Table14AdditionalDiscoverData objTable14ForCollectionCard = new Table14AdditionalDiscoverData();
                                        string strTable14ForCollectionCard = SetTableProperties(objTable14ForCollectionCard);
                                        sbData.Append(strTable14ForCollectionCard);
                                        TableEV objTableEvForCollectionCard = new TableEV();
                                        string strTableEvForCollectionCard = SetTableProperties(objTableEvForCollectionCard);
                                        sbData.Append(strTableEvForCollectionCard);
                                        break;
                                    #endregion

                                    #region Credit CashBack

                                    // DCI cashback appends the optional SMID block, Table14,
                                    // Table68Cashback, Table69, TableDS, an optional Table49 and
                                    // Table36. This case sends no partial-auth Table68.
                                    case MessageType.CreditCashback:
                                        string SMID6 = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(SMID6))
                                            {
                                            var FormatedSMID6 = FormatSMID(SMID6);
                                            FormatedSMID6 = ApplyDatawireFormat(Convert.ToString(FormatedSMID6));
                                            sbData.Append(FormatedSMID6);
                                            }

                                        Table14AdditionalDiscoverData objTable14DataForCashBack = new Table14AdditionalDiscoverData();
                                        string strTable14ForCashBack = SetTableProperties(objTable14DataForCashBack);
                                        sbData.Append(strTable14ForCashBack);

                                        Table68Cashback objTable68CashbackAmount = new Table68Cashback();
                                        // The cashback amount is formatted with FormatAmount using
                                        // the US currency code, whatever currency the transaction
                                        // itself carries.
                                        objTable68CashbackAmount.Amount = FormatAmount(PelbeTo.Entities.CurrencyCode.US, objTransactionEntities.CashbackAmount);
                                        string strTable68Cashback = SetTableProperties(objTable68CashbackAmount);
                                        sbData.Append(strTable68Cashback);

                                        Table69 objTable69ForCashBack = new Table69();
                                        string strTable69ForCashBack = SetTableProperties(objTable69ForCashBack);
                                        sbData.Append(strTable69ForCashBack);
                                        TableDS objTableDsForCashBack = new TableDS();
                                        string strTableDsForCashBack = SetTableProperties(objTableDsForCashBack);
                                        sbData.Append(strTableDsForCashBack);
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                            {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                // The CVV formatting here differs from the other
                                                // cases: there is no trim and no padding. A code of
                                                // exactly three characters gets PI20 put in front,
                                                // so "123" becomes PI20+"123". Any other length,
                                                // such as "1234" or "12", is sent unchanged.
                                                objTable49.CardCode = (objTransactionEntities.CVVCode.Length == 3 ? ParadigmStaticValue.PI20 + objTransactionEntities.CVVCode : objTransactionEntities.CVVCode);
                                                objTable49.PresenceIndicator = "1";
                                                }
                                            string strTable49 = SetTableProperties(objTable49);
                                            sbData.Append(strTable49);
                                            }
                                        string strTable36ForCashBack = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForCashBack);
                                        break;
                                    #endregion

                                    #region Credit Initial Installment

                                    // DCI initial installment appends Table14, Table68, Table69,
                                    // an optional Table60 for e-commerce, TableDS, an optional
                                    // Table49 and Table36.
                                    case MessageType.CreditInitialInstallment:
                                        Table14AdditionalDiscoverData objTable14ForInitialInstallment = new Table14AdditionalDiscoverData();
                                        string strTable14ForInitialInstallment = SetTableProperties(objTable14ForInitialInstallment);
                                        sbData.Append(strTable14ForInitialInstallment);

                                        Table68 objTable68ForInitialInstallment = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68ForInitialInstallment.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68ForInitialInstallment = SetTableProperties(objTable68ForInitialInstallment);
                                        sbData.Append(strTable68ForInitialInstallment);
                                        Table69 objTable69ForInitialInstallment = new Table69();
                                        string strTable69ForInitialInstallment = SetTableProperties(objTable69ForInitialInstallment);
                                        sbData.Append(strTable69ForInitialInstallment);

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            Table60 objTable60ForInitialInstallment = new Table60();
                                            objTable60ForInitialInstallment.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string strTable60ForInitialInstallment = SetTableProperties(objTable60ForInitialInstallment);
                                            sbData.Append(strTable60ForInitialInstallment);
                                        }

                                        TableDS objTableDsForInitialInstallment = new TableDS();
                                        string strTableDsForInitialInstallment = SetTableProperties(objTableDsForInitialInstallment);
                                        sbData.Append(strTableDsForInitialInstallment);
                                        // The DCI installment and recurring cases gate Table49 on
                                        // the "01" prefix alone and format the CVV with the
                                        // padded-Hash method, not the three-character rule used in
                                        // DCI cashback.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                            {
                                            Table49 objTable49InitialInstallment = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                objTable49InitialInstallment.PresenceIndicator = "1";
                                                var cvv = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvv = cvv.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49InitialInstallment.CardCode = cvv;
                                                }
                                            string strTable49InitialInstallment = SetTableProperties(objTable49InitialInstallment);
                                            sbData.Append(strTable49InitialInstallment);
                                            }
                                        string strTable36ForInitialInstallmentTypeSale = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForInitialInstallmentTypeSale);
                                        break;
                                    #endregion

                                    #region Credit Bill Installment

                                    // DCI bill installment appends Table14, Table68, Table69,
                                    // Table60 with the installment indicator, TableDS, an optional
                                    // Table49 and Table36. Unlike the Visa bill installment,
                                    // Table49 here depends on the entry mode.
                                    case MessageType.CreditBillInstallment:
                                        Table14AdditionalDiscoverData objTable14ForDataInstallment = new Table14AdditionalDiscoverData();
                                        string strTable14ForDataInstallment = SetTableProperties(objTable14ForDataInstallment);
                                        sbData.Append(strTable14ForDataInstallment);

                                        Table68 objTable68ForDataInstallment = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68ForDataInstallment.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68ForDataInstallment = SetTableProperties(objTable68ForDataInstallment);
                                        sbData.Append(strTable68ForDataInstallment);
                                        Table69 objTable69ForDataInstallment = new Table69();
                                        string strTable69ForDataInstallment = SetTableProperties(objTable69ForDataInstallment);
                                        sbData.Append(strTable69ForDataInstallment);

                                        Table60 objTable60ForDataInstallment = new Table60();
                                        objTable60ForDataInstallment.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                        string strTable60ForDataInstallment = SetTableProperties(objTable60ForDataInstallment);
                                        sbData.Append(strTable60ForDataInstallment);
                                        TableDS objTableDsForInstallmet = new TableDS();
                                        string strTableDsForInstallMent = SetTableProperties(objTableDsForInstallmet);
                                        sbData.Append(strTableDsForInstallMent);
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                            {
                                            Table49 objTable49ForDataInstallment = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                objTable49ForDataInstallment.PresenceIndicator = "1";
                                                var cvv = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvv = cvv.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49ForDataInstallment.CardCode = cvv;
                                                }
                                            string strTable49ForDataInstallment = SetTableProperties(objTable49ForDataInstallment);
                                            sbData.Append(strTable49ForDataInstallment);
                                            }
                                        string strTable36ForDataInstallment = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForDataInstallment);
                                        break;
                                    #endregion

                                    #region Credit Initial Recurring

                                    // DCI initial recurring has the same table order as the DCI
                                    // initial installment, with Table60 again added only for
                                    // e-commerce merchants and carrying the e-commerce indicator.
                                    case MessageType.CreditInitialRecurring:
                                        Table14AdditionalDiscoverData objTable14ForInitialRecurring = new Table14AdditionalDiscoverData();
                                        string strTable14ForInitialRecurring = SetTableProperties(objTable14ForInitialRecurring);
                                        sbData.Append(strTable14ForInitialRecurring);

                                        Table68 objTable68ForInitialRecurring = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68ForInitialRecurring.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68ForInitialRecurring = SetTableProperties(objTable68ForInitialRecurring);
                                        sbData.Append(strTable68ForInitialRecurring);
                                        Table69 objTable69ForInitialRecurring = new Table69();
                                        string strTable69ForInitialRecurring = SetTableProperties(objTable69ForInitialRecurring);
                                        sbData.Append(strTable69ForInitialRecurring);

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                        Table60 objTable60ForBillInstallment = new Table60();
                                        objTable60ForBillInstallment.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        string strTable60ForBillInstallment = SetTableProperties(objTable60ForBillInstallment);
                                        sbData.Append(strTable60ForBillInstallment);
                                        }

                                        TableDS objTableDsForInitialRecurring = new TableDS();
                                        string strTableDsForInitialRecurring = SetTableProperties(objTableDsForInitialRecurring);
                                        sbData.Append(strTableDsForInitialRecurring);
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                            {
                                            Table49 objTable49InitialRecurring = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                objTable49InitialRecurring.PresenceIndicator = "1";
                                                var cvv = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                cvv = cvv.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49InitialRecurring.CardCode = cvv;
                                                }
                                            string strTable49InitialRecurring = SetTableProperties(objTable49InitialRecurring);
                                            sbData.Append(strTable49InitialRecurring);
                                            }
                                        string strTable36ForInitialRecurringTypeSale = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForInitialRecurringTypeSale);
                                        break;
                                    #endregion

                                    #region Credit Bill Recurring

                                    // DCI bill recurring puts TableDS first, before Table14, then
                                    // Table60, Table68, Table69 and Table36. In every other DCI
                                    // case TableDS comes after Table69.
                                    case MessageType.CreditBillRecurring:
                                        TableDS objTableDsForRecurring = new TableDS();
                                        string strTableDsForRecurring = SetTableProperties(objTableDsForRecurring);
                                        sbData.Append(strTableDsForRecurring);

                                        Table14AdditionalDiscoverData objTable14ForDataRecurring = new Table14AdditionalDiscoverData();
                                        string strTable14ForDataRecurring = SetTableProperties(objTable14ForDataRecurring);
                                        sbData.Append(strTable14ForDataRecurring);

                                        // Two independent checks set the indicator. Direct
                                        // marketing gets the recurring value in this case, and
                                        // e-commerce also gets the recurring value. Any other
                                        // merchant type leaves Table60 at its default, and the
                                        // table is still appended.
                                        Table60 objTable60ForDataRecurring = new Table60();
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                            {
                                            if (objMessageType.ToString().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower()))
                                                objTable60ForDataRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                            else
                                                objTable60ForDataRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                            }
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                            {
                                            objTable60ForDataRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                            }
                                        string strTable60ForDataRecurring = SetTableProperties(objTable60ForDataRecurring);
                                        sbData.Append(strTable60ForDataRecurring);

                                        Table68 objTable68ForDataRecurring = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68ForDataRecurring.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68ForDataRecurring = SetTableProperties(objTable68ForDataRecurring);
                                        sbData.Append(strTable68ForDataRecurring);
                                        Table69 objTable69ForDataRecurring = new Table69();
                                        string strTable69ForDataRecurring = SetTableProperties(objTable69ForDataRecurring);
                                        sbData.Append(strTable69ForDataRecurring);
                                        string strTable36ForDataRecurring = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForDataRecurring);
                                        break;
                                    #endregion

                                    #region Credit Referral Sale

                                    // A DCI referral sale sends only Table36.
                                    case MessageType.ReferralSale:
                                        string strTable36ForRS = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForRS);
                                        break;
                                        #endregion
                                    }
                                break;
                            // Maestro handles only CreditSale and CreditCashback. Every other
                            // message type for a Maestro card produces an empty body.
                            case CardIssuer.Maestro:
                                switch (objMessageType)
                                    {
                                    #region Credit Request

                                    // Maestro sale appends: optional SMID block, Table14 Maestro
                                    // data, Table68, Table69, TableDS, the SD-with-TC table,
                                    // Table36 and TableEV. Neither Table49 nor PFAC data is sent.
                                    case MessageType.CreditSale:
                                        string SMID2 = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(SMID2))
                                            {
                                            var FormatedSMID2 = FormatSMID(SMID2);
                                            
                                            FormatedSMID2 = ApplyDatawireFormat(Convert.ToString(FormatedSMID2));
                                            
                                            sbData.Append(FormatedSMID2);
                                            }
                                        Table14AdditionalMaestroData objTable14 = new Table14AdditionalMaestroData();
                                        string strTable14 = SetTableProperties(objTable14);
                                        sbData.Append(strTable14);
                                        Table68 objTable68 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68 = SetTableProperties(objTable68);
                                        sbData.Append(strTable68);
                                        Table69 objTable69 = new Table69();
                                        string strTable69 = SetTableProperties(objTable69);
                                        sbData.Append(strTable69);

                                        TableDS objTableDs = new TableDS();
                                        string strTableDs = SetTableProperties(objTableDs);
                                        sbData.Append(strTableDs);

                                        // The SD table here is TableSDWithTCTag with LN and TC. It
                                        // is appended without the "|00|02" test, so it is always
                                        // present in a Maestro sale.
                                        var objTableSD = new TableSDWithTCTag();
                                        if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                            objTableSD.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                        objTableSD.TC = Convert.ToString(ParadigmStaticValue.TagTCValue);
                                        var strSDWithTCTAG = SetTableProperties(objTableSD);
                                        sbData.Append(strSDWithTCTAG);

                                        string strTable36ForSale = GetTable36ForAll(objTransactionEntities, MerchantTypeId);
                                        sbData.Append(strTable36ForSale);

                                        // TableEV is appended unconditionally for Maestro, even
                                        // when ChipType is "msrctls".
                                        TableEV objTableEV = new TableEV();
                                        string strTableEV = SetTableProperties(objTableEV);
                                        sbData.Append(strTableEV);
                                        break;
                                    #endregion

                                    #region Credit CashBack

                                    case MessageType.CreditCashback:

                                        string SMID3 = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(SMID3))
                                            {
                                            var FormatedSMID3 = FormatSMID(SMID3);
                                            
                                            FormatedSMID3 = ApplyDatawireFormat(Convert.ToString(FormatedSMID3));
                                            
                                            sbData.Append(FormatedSMID3);
                                            }
                                        // A Maestro cashback, like MC, Visa and Elvibex,
                                        // contributes only the optional SMID block.
                                        break;
                                        #endregion
                                    }
                                break;

                            default:
                                break;
                            }

                        break;

                    // The debit branch switches on message type directly. The issuer is looked up
                    // only inside DebitSale and DebitrefundRequest, where it decides how PFAC tags
                    // are written.
                    case CardType.Debit:
                        switch (objMessageType)
                            {
                            #region Debit Request

                            // Debit sale appends: an optional Table33, optional TableEV, Table66,
                            // Table68 and the SD table if it passes the prefix check.
                            case MessageType.DebitSale:
                                var issuerCard = GenericHandler.GetCardIssuer(objTransactionEntities);
                                var strTable33ForSale = string.Empty;
                                // Table33 is skipped when EncryptedPinData equals the literal
                                // shown, and the empty string appended then adds nothing.
                                // Otherwise SMID is left-padded to twenty '0' characters, so
                                // "12345" becomes fifteen zeros followed by "12345". A null SMID
                                // throws here.
                                if (!(objTransactionEntities.EncryptedPinData == "FFFFFFFFFFFFFFFF"))
                                    {
                                    Table33 objTable33ForSale = new Table33();
                                    objTable33ForSale.SMID = objTransactionEntities.SMID.PadLeft(20, '0');
                                    strTable33ForSale = SetTableProperties(objTable33ForSale);
                                    }
                                sbData.Append(strTable33ForSale);
                                if (objTransactionEntities.ChipType != "msrctls")
                                    {
                                    TableEV objTableEV = new TableEV();
                                    string strTableEV = SetTableProperties(objTableEV);
                                    sbData.Append(strTableEV);
                                    }
                                // Table66 and Table68 are appended in every debit sale, with the
                                // same partial-auth rule as the credit cases.
                                Table66 objTable66 = new Table66();
                                string strTable66 = SetTableProperties(objTable66);
                                sbData.Append(strTable66);

                                Table68 objTable68 = new Table68();
                                if (!IsPartialAuth(userId))
                                {
                                    objTable68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }
                                string strTable68 = SetTableProperties(objTable68);
                                sbData.Append(strTable68);

                                // OC follows DebitType "PD" or "SD", LN comes from any non-empty
                                // LaneNumber, and TC is always set, as in the MC credit sale.
                                TableSDForMCDebit objTableSdForDebitSal = new TableSDForMCDebit();
                                if (objTransactionEntities.DebitType == "PD")
                                    {
                                    if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                        objTableSdForDebitSal.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                    objTableSdForDebitSal.OC = Convert.ToString(ParadigmStaticValue.TagOCValueForPD);
                                    }
                                if (objTransactionEntities.DebitType == "SD")
                                    {
                                    if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                        objTableSdForDebitSal.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                    objTableSdForDebitSal.OC = Convert.ToString(ParadigmStaticValue.TagOCValueForSD);
                                    }

                                if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                    objTableSdForDebitSal.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                objTableSdForDebitSal.TC = Convert.ToString(ParadigmStaticValue.TagTCValue);
                                // PFAC tags are added only for MC and Visa issuers. MC gets the
                                // "PAR*" prefix on A1, and Visa gets the bare name. Other issuers
                                // get no address tags. Neither MV nor AP is set in a debit sale.
                                if (issuerCard == CardIssuer.MC)
                                    {
                                    if (objTransactionEntities.IsPFACEnabled)
                                        {
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) objTableSdForDebitSal.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) objTableSdForDebitSal.A2 = objTransactionEntities.PFAC_StreetAddress;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City)) objTableSdForDebitSal.A3 = objTransactionEntities.PFAC_City;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State)) objTableSdForDebitSal.A4 = objTransactionEntities.PFAC_State;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) objTableSdForDebitSal.A5 = objTransactionEntities.MerchantRegion;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) objTableSdForDebitSal.A6 = objTransactionEntities.PFAC_ZipCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) objTableSdForDebitSal.A7 = objTransactionEntities.PFAC_CountryCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) objTableSdForDebitSal.A9 = objTransactionEntities.MerchantPhone;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) objTableSdForDebitSal.AA = objTransactionEntities.MerchantEmail;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId)) objTableSdForDebitSal.AB = objTransactionEntities.SubMerchantId;
                                        }
                                    }
                                else if (issuerCard == CardIssuer.Visa)
                                    {
                                    if (objTransactionEntities.IsPFACEnabled)
                                        {
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) objTableSdForDebitSal.A1 = objTransactionEntities.PFAC_MerchantName;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) objTableSdForDebitSal.A2 = objTransactionEntities.PFAC_StreetAddress;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City)) objTableSdForDebitSal.A3 = objTransactionEntities.PFAC_City;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State)) objTableSdForDebitSal.A4 = objTransactionEntities.PFAC_State;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) objTableSdForDebitSal.A5 = objTransactionEntities.MerchantRegion;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) objTableSdForDebitSal.A6 = objTransactionEntities.PFAC_ZipCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) objTableSdForDebitSal.A7 = objTransactionEntities.PFAC_CountryCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) objTableSdForDebitSal.A9 = objTransactionEntities.MerchantPhone;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) objTableSdForDebitSal.AA = objTransactionEntities.MerchantEmail;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId)) objTableSdForDebitSal.AB = objTransactionEntities.SubMerchantId;
                                        }
                                    }

                                // The SD text must be at least six characters long, and it is
                                // dropped when it starts with "|00|02".
                                var SdData = SetTableProperties(objTableSdForDebitSal);
                                if (SdData.Substring(0, 6) != "|00|02") sbData.Append(SdData);
                                break;

                            // Debit cashback appends Table33, Table66 and Table68. Here SMID is
                            // left-padded to twenty characters with 'F', not '0', so "12345"
                            // becomes fifteen 'F' characters followed by "12345". A null SMID
                            // throws.
                            case MessageType.DebitCashBack:
                                Table33 objTable33ForDCS1 = new Table33();
                                objTable33ForDCS1.SMID = objTransactionEntities.SMID.PadLeft(20, 'F');
                                string strTable33ForDCS1 = SetTableProperties(objTable33ForDCS1);
                                sbData.Append(strTable33ForDCS1);
                                Table66 objTable66ForDCS1 = new Table66();
                                string strTable66ForDCS1 = SetTableProperties(objTable66ForDCS1);
                                sbData.Append(strTable66ForDCS1);
                                Table68 objTable68ForDCS1 = new Table68();
                                if (!IsPartialAuth(userId))
                                {
                                    objTable68ForDCS1.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }
                                string strTable68ForDCS1 = SetTableProperties(objTable68ForDCS1);
                                sbData.Append(strTable68ForDCS1);


                                break;

                            // Debit reversal and TOR append nothing. A reversal then has its whole
                            // body replaced by null after the length prefix step.
                            case MessageType.DebitReversalRequest:
                            case MessageType.DebitTORRequest:
                                break;

                            // Debit refund appends an 'F'-padded Table33 and an SD table that
                            // carries only PFAC tags, for MC or Visa issuers. No TC, LN or OC is
                            // set, so without PFAC the SD table holds only its defaults before the
                            // prefix test.
                            case MessageType.DebitrefundRequest:
                                var cardIssuerRefund = GenericHandler.GetCardIssuer(objTransactionEntities);
                                Table33 objTable33ForForce = new Table33();
                                objTable33ForForce.SMID = objTransactionEntities.SMID.PadLeft(20, 'F');
                                string strTable33ForForce = SetTableProperties(objTable33ForForce);
                                sbData.Append(strTable33ForForce);
                                TableSDForMCDebit objTableSdForDebitForce = new TableSDForMCDebit();
             
                                if (cardIssuerRefund == CardIssuer.MC)
                                    {
                                    if (objTransactionEntities.IsPFACEnabled)
                                        {
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) objTableSdForDebitForce.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) objTableSdForDebitForce.A2 = objTransactionEntities.PFAC_StreetAddress;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City)) objTableSdForDebitForce.A3 = objTransactionEntities.PFAC_City;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State)) objTableSdForDebitForce.A4 = objTransactionEntities.PFAC_State;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) objTableSdForDebitForce.A5 = objTransactionEntities.MerchantRegion;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) objTableSdForDebitForce.A6 = objTransactionEntities.PFAC_ZipCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) objTableSdForDebitForce.A7 = objTransactionEntities.PFAC_CountryCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) objTableSdForDebitForce.A9 = objTransactionEntities.MerchantPhone;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) objTableSdForDebitForce.AA = objTransactionEntities.MerchantEmail;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId)) objTableSdForDebitForce.AB = objTransactionEntities.SubMerchantId;
                                        }
                                    }
                                else if (cardIssuerRefund == CardIssuer.Visa)
                                    {
                                    if (objTransactionEntities.IsPFACEnabled)
                                        {
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) objTableSdForDebitForce.A1 = objTransactionEntities.PFAC_MerchantName;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) objTableSdForDebitForce.A2 = objTransactionEntities.PFAC_StreetAddress;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City)) objTableSdForDebitForce.A3 = objTransactionEntities.PFAC_City;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State)) objTableSdForDebitForce.A4 = objTransactionEntities.PFAC_State;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) objTableSdForDebitForce.A5 = objTransactionEntities.MerchantRegion;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) objTableSdForDebitForce.A6 = objTransactionEntities.PFAC_ZipCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) objTableSdForDebitForce.A7 = objTransactionEntities.PFAC_CountryCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) objTableSdForDebitForce.A9 = objTransactionEntities.MerchantPhone;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) objTableSdForDebitForce.AA = objTransactionEntities.MerchantEmail;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId)) objTableSdForDebitForce.AB = objTransactionEntities.SubMerchantId;
                                        }
                                    }
                                var strSdForDebitForce = SetTableProperties(objTableSdForDebitForce);
                                if (strSdForDebitForce.Substring(0, 6) != "|00|02") sbData.Append(strSdForDebitForce);
                                break;

                            // Response message types build no tables, so only the length prefix
                            // reaches the element.
                            case MessageType.DebitSaleResponse:
                            case MessageType.DebitReversalResponse:
                                break;

                                #endregion Debit Request
                            // A credit cashback message that arrives with a debit card type adds
                            // nothing.
                            case MessageType.CreditCashback:
                                break;
                            }
                        break;
                    }
                // The length prefix is computed from the complete body and inserted at position 0.
                // It must come after the last append, because any table added later would not be
                // counted in the prefix.
                var strLlvar = SetAdditionalTableLength(sbData.ToString());
                sbData = sbData.Insert(0, strLlvar);
                // A debit reversal discards the prefixed body. Convert.ToString of a null object
                // returns an empty string, so the element is still added, with an empty value,
                // rather than left out.
                if (objMessageType == MessageType.DebitReversalRequest)
                    {
                    sbData = null;
                    }
                // Dictionary.Add throws ArgumentException when the FDPrivateUsageData63 key is
                // already present. That exception is caught below, so a second call with the same
                // dictionary leaves the first value in place.
                objElements.Add(objBitmap.FDPrivateUsageData63, Convert.ToString(sbData));
                // Reached only when the element was added without an exception. On failure the log
                // holds a start trace and an error, but no end trace.
                GenericHandler.CreateFunctionEndTrace("SetAdditionalDataForContactless");
                }
            catch (Exception ex)
                {
                // Any exception from building or adding is passed to ErrorLogging.LogError and
                // goes no further. Padding already written back to MasterCardAssignedID or VISAMVV
                // stays on the entity even when the element was not added.
                ErrorLogging.LogError(ex);
                }
            // Returns the same dictionary instance the caller passed in. The new entry, when
            // added, is already visible through the caller's reference.
            return objElements;
            }

    }
}
