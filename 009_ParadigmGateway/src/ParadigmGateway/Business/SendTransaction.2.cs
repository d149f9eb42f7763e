/*
 * Builds the private-use bit 63 field of an outgoing ISO 8583 request by joining a series of
 * sub-tables chosen by card type, card issuer and message type. SetAdditionalData appends each
 * table's text to one StringBuilder. That text comes from SetTableProperties,
 * GetTable14ForReversal or GetTable36ForAll. The method then puts the length from
 * SetAdditionalTableLength in front and adds the result to the caller's element dictionary under
 * FDPrivateUsageData63. IsPartialAuth(userId) decides the partial-authorization setting, and
 * MerchantTypeId picks the bill payment and tax variants and is passed to table 36. A combination
 * with no matching case still yields a bit 63 entry, made from an empty body, and any failure is
 * logged with the shared GenericHandler trace before a generic exception is thrown.
 */
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using CurrencyCode = PelbeTo.Entities.CurrencyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace ParadigmGateway.Business
{
    public partial class SendTransaction
    {
        #region Private Methods

        #region SetAdditionalData(For Bit63)

        /// <summary>
        /// Returns the same dictionary it was given, after adding one bit 63 element to it. Table
        /// MC can appear in the Mastercard credit paths only if objElements already holds an
        /// acquirer reference element when this runs, because those paths read that element from
        /// objElements. MerchantTypeId is compared only against the direct-marketing and e-commerce
        /// MCC constants and passed on to GetTable36ForAll. userId only feeds IsPartialAuth. A null
        /// objTransactionEntities fails on the first CardType read inside the try and ends in the
        /// generic bit 63 exception.
        /// </summary>
        private Dictionary<Element, string> SetAdditionalData(MessageType objMessageType, Dictionary<Element, string> objElements, Iso8583TransactionEntities objTransactionEntities, int MerchantTypeId, int userId)
        {
            // The method name goes to the start trace here and to the end trace after bit 63 is
            // added. On an exception no end trace is written; the accumulated trace is logged
            // instead.
            string MethodName = MethodBase.GetCurrentMethod().Name;
            // Parameter text for the start trace. Only the first three arguments are recorded.
            // MerchantTypeId and userId, which steer table selection, do not appear in it.
            StringBuilder MethodParameters = new StringBuilder();
            MethodParameters.Append("objMessageType : "); MethodParameters.Append(objMessageType); MethodParameters.Append(Environment.NewLine);
            // StringBuilder.Append(object) uses ToString, which for a Dictionary gives its type
            // name, so the trace records the type of objElements rather than its entries.
            MethodParameters.Append("objElements : "); MethodParameters.Append(objElements); MethodParameters.Append(Environment.NewLine);
            MethodParameters.Append("objTransactionEntities : "); MethodParameters.Append(objTransactionEntities); MethodParameters.Append(Environment.NewLine);
            // Runs before the try block, so a failure in tracing reaches the caller as it is,
            // without the bit 63 wrapping applied below.
            GenericHandler.CreateFunctionStartTrace(MethodName, MethodParameters.ToString());

            // A new bitmap definition supplies two element descriptors. AcquirerReference provides
            // the ElementID searched for in objElements, and FDPrivateUsageData63 is the key the
            // finished field is stored under.
            Iso8583BitmapDefinition objBitmap = new Iso8583BitmapDefinition();
            // Holds the bit 63 body. Tables land in the order the code reaches their Append calls,
            // so moving an Append changes the field content. The length prefix is inserted only
            // after every table is in.
            StringBuilder objBit63 = new StringBuilder();

            try
            {
                // Only Credit and Debit have cases. Any other card type skips both switches and
                // leaves objBit63 empty. The method still adds a bit 63 element built from that
                // empty body.
                switch (objTransactionEntities.CardType)
                {
                    #region Bit63 For Credit

                    // Credit cards branch on issuer first and message type second. Each issuer
                    // lists its own message types, and any type not listed for that issuer appends
                    // nothing; for example, a Mastercard CreditCashback adds no tables.
                    case CardType.Credit:
                        // Credit tables depend on the issuer derived from the transaction. An
                        // issuer other than MC, Visa, Elvibex or DCI appends nothing.
                        switch (GenericHandler.GetCardIssuer(objTransactionEntities))
                        {
                            #region Bit63 For MasterCard

                            // Mastercard credit covers sale, reversal, refund, advice request,
                            // initial recurring, bill/recurring and referral sale. Sale and
                            // initial recurring share tables 14, 68, 69, MC, 49 and 36. Only the
                            // sale has the SMID prefix and the SD and EV tables, and only initial
                            // recurring has table 60.
                            case CardIssuer.MC:
                                switch (objMessageType)
                                {
                                    #region Bit63 For MasterCard Credit Sale

                                    case MessageType.CreditSale:

                                        // When present, the SMID is the very first thing in the
                                        // Mastercard sale body, ahead of table 14. It passes
                                        // through FormatSMID and then ApplyDatawireFormat. A null
                                        // or empty SMID adds nothing, and the body then starts
                                        // with table 14.
                                        string Tag = objTransactionEntities.SMID;
                                        if (!String.IsNullOrEmpty(Tag))
                                        {
                                            string smid = FormatSMID(Tag);
                                            smid = ApplyDatawireFormat(Convert.ToString(smid));
                                            objBit63.Append(smid);
                                        }

                                        // No property of this Table14AdditionalMasterData is set
                                        // here, so its text comes entirely from the type's own
                                        // defaults as rendered by SetTableProperties.
                                        Table14AdditionalMasterData objtable14AdditionalMasterData = new Table14AdditionalMasterData();
                                        string strtable14AdditionalMasterData = SetTableProperties(objtable14AdditionalMasterData);
                                        objBit63.Append(strtable14AdditionalMasterData);


                                        // Table 68 carries the partial-authorization capability.
                                        // When IsPartialAuth(userId) returns false, the field is
                                        // set to DisablePartialAuth; when it returns true, the
                                        // table keeps its default value. Every Table68 in this
                                        // method follows the same rule, while the Discover
                                        // cashback uses Table68Cashback instead.
                                        Table68 objTable68 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        // SetTableProperties renders the table object into the
                                        // text that is appended. Every property must be assigned
                                        // before this call, because a property set afterwards
                                        // would not reach the output.
                                        string strTable68 = SetTableProperties(objTable68);
                                        objBit63.Append(strTable68);

                                        // Table 69 is sent with default values only, here and in
                                        // every other case that includes it.
                                        Table69 objTable69 = new Table69();
                                        string strTable69 = SetTableProperties(objTable69);
                                        objBit63.Append(strTable69);

                                        // Searches objElements for an element already added whose
                                        // ElementID equals the acquirer reference ElementID.
                                        // Matching compares ElementID only, not whole Element
                                        // objects.
                                        IEnumerable<KeyValuePair<Element, string>> element = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                        if (element != null)
                                        {
                                            // FirstOrDefault on an empty sequence yields a default
                                            // KeyValuePair, whose Value is null. A missing
                                            // acquirer reference element therefore gives null
                                            // here, and table MC is left out.
                                            string OriginalMessageSubChargeBack = element.FirstOrDefault().Value;
                                            // Table MC is added for any non-null value other than
                                            // the exact, case-sensitive string "|011"; an empty
                                            // string still adds it. Example: "|011" skips the
                                            // table, while "" or any other text appends it.
                                            if (OriginalMessageSubChargeBack != null && !OriginalMessageSubChargeBack.Equals("|011"))
                                            {
                                                // Table MC carries only default values; only whether
                                                // it is present depends on the acquirer reference
                                                // value.
                                                TableMC objTableMC = new TableMC();
                                                string strTableMC = SetTableProperties(objTableMC);
                                                objBit63.Append(strTableMC);
                                            }
                                        }

                                        // LaneNumber is copied into LN only when it is non-empty.
                                        // Otherwise table SD is still appended with its default
                                        // LN.
                                        TableSD objTableSD = new TableSD();
                                        if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                            objTableSD.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                        string strTableSD = SetTableProperties(objTableSD);
                                        objBit63.Append(strTableSD);

                                        //Add Code for ecommerce integration
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            // This table is built only when
                                            // PosEntryModePinCapability starts with "01". For
                                            // Mastercard and Discover, PosConditionCode is not
                                            // checked. For Visa and Elvibex, the condition also
                                            // excludes PosConditionCode "52". A null
                                            // PosEntryModePinCapability throws here and ends in
                                            // the generic bit 63 exception.
                                            Table49 objTable49 = new Table49();
                                            // The CVV is normalized before it goes into table 49.
                                            // After trimming, PadLeft fills the left side with the
                                            // Hash character up to four characters, and Replace
                                            // then swaps each Hash for PI20. A three-character CVV
                                            // gets one pad and becomes PI20 followed by its three
                                            // characters. A CVV of four or more characters is not
                                            // padded. With no CVV, table 49 is still appended but
                                            // keeps its default PresenceIndicator and CardCode.
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                var securityCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                // Replace works on the whole padded string, so a
                                                // Hash character inside the CVV itself would also
                                                // become PI20.
                                                securityCode = securityCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = securityCode;
                                            }

                                            string strTable49 = SetTableProperties(objTable49);
                                            objBit63.Append(strTable49);
                                        }
                                        //Add Table 36 for SLA Flag.
                                        string strtable36 = GetTable36ForAll(objTransactionEntities, CardIssuer.MC, MerchantTypeId);
                                        // In the Mastercard sale, table 36 sits after table 49
                                        // (when that is sent) and before EV.
                                        objBit63.Append(strtable36);

                                        // Table EV comes from the EMVRetail namespace, is appended
                                        // with default values, and ends the Mastercard sale body.
                                        EMVRetail.TransactionEntities.Bit63_Tables.TableEV objTable63EV = new EMVRetail.TransactionEntities.Bit63_Tables.TableEV();
                                        string strTable63Ev = SetTableProperties(objTable63EV);
                                        objBit63.Append(strTable63Ev);

                                        break;

                                    #endregion

                                    #region Credit Bit63 Reversal

                                    // The Mastercard reversal sends the reversal form of table 14
                                    // from GetTable14ForReversal, followed by table SD with the
                                    // lane number. It sends none of tables 68, 69, MC or 49.
                                    case MessageType.CreditReversalRequest:
                                        string strTable14CreditCreditReversalRequest = GetTable14ForReversal(objTransactionEntities, CardIssuer.MC);
                                        objBit63.Append(strTable14CreditCreditReversalRequest);
                                        TableSD objTableSD_CreditReversal = new TableSD();
                                        if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                            objTableSD_CreditReversal.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                        string strTable63Ev_CreditReversal = SetTableProperties(objTableSD_CreditReversal);
                                        objBit63.Append(strTable63Ev_CreditReversal);
                                        break;

                                    #endregion

                                    #region Bit63 For MasterCard Credit Refund

                                    // A Mastercard refund carries only table 36, built by
                                    // GetTable36ForAll from the issuer and MerchantTypeId.
                                    case MessageType.CreditRefundRequest:
                                        string strtable36Refund = GetTable36ForAll(objTransactionEntities, CardIssuer.MC, MerchantTypeId);
                                        objBit63.Append(strtable36Refund);
                                        break;

                                    #endregion

                                    #region Bit63 For MasterCard Credit Transaction Advice Request

                                    // The Mastercard advice request sends table 14, SD and EV. All
                                    // three keep their default values except LN. There is no
                                    // partial-authorization, card-code or table 36 data.
                                    case MessageType.CreditTORRequest:
                                        Table14AdditionalMasterData objtable14AdditionalMasterDatatTOR = new Table14AdditionalMasterData();
                                        string strtable14AdditionalMasterDatatTOR = SetTableProperties(objtable14AdditionalMasterDatatTOR);
                                        objBit63.Append(strtable14AdditionalMasterDatatTOR);

                                        TableSD objTableSDTOR = new TableSD();
                                        if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                            objTableSDTOR.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                        string strTableSDTOR = SetTableProperties(objTableSDTOR);
                                        objBit63.Append(strTableSDTOR);


                                        EMVRetail.TransactionEntities.Bit63_Tables.TableEV objTable63EVTOR = new EMVRetail.TransactionEntities.Bit63_Tables.TableEV();
                                        string strtable36Mc = SetTableProperties(objTable63EVTOR);
                                        objBit63.Append(strtable36Mc);
                                        break;

                                    #endregion

                                    #region Credit Initial Recurring

                                    // Mastercard initial recurring: 14, 68, 69, optional MC, 60,
                                    // optional 49 and 36. Compared with the sale, it adds table 60
                                    // and drops the SMID prefix, SD and EV.
                                    case MessageType.CreditInitialRecurring:
                                        Table14AdditionalMasterData objtable14AdditionalMasterData14CIReccuring = new Table14AdditionalMasterData();
                                        string strTable14CIReccuring = SetTableProperties(objtable14AdditionalMasterData14CIReccuring);
                                        objBit63.Append(strTable14CIReccuring);

                                        Table68 objTable68CIReccuring = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68CIReccuring.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68CIReccuring = SetTableProperties(objTable68CIReccuring);
                                        objBit63.Append(strTable68CIReccuring);

                                        Table69 objTable69CIReccuring = new Table69();
                                        string strTable69CIReccuring = SetTableProperties(objTable69CIReccuring);
                                        objBit63.Append(strTable69CIReccuring);

                                        // Same acquirer reference lookup as in the sale: table MC
                                        // is added for any non-null value other than "|011".
                                        IEnumerable<KeyValuePair<Element, string>> elementCIReccuring = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                        if (elementCIReccuring != null)
                                        {
                                            string OriginalMessageSubChargeBack = elementCIReccuring.FirstOrDefault().Value;
                                            if (OriginalMessageSubChargeBack != null && !OriginalMessageSubChargeBack.Equals("|011"))
                                            {
                                                TableMC objTableMCCIReccuring = new TableMC();
                                                string strTableMCCIReccuring = SetTableProperties(objTableMCCIReccuring);
                                                objBit63.Append(strTableMCCIReccuring);
                                            }
                                        }

                                        // Table 60 is always appended here. Its bill payment
                                        // indicator is the recurring one when MerchantTypeId
                                        // equals MCCForDirectMarketing, and the e-commerce one for
                                        // every other MCC. Example: MCCForECom and an unrelated
                                        // MCC both get BillPaymentIndicatorForEcom.
                                        Table60 objTable60CIReccuring = new Table60();
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                        {
                                            objTable60CIReccuring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        else
                                        {
                                            objTable60CIReccuring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        }
                                        string strTable60CIReccuring = SetTableProperties(objTable60CIReccuring);
                                        objBit63.Append(strTable60CIReccuring);


                                        //Add Code for ecommerce integration
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            // The CVV rule is the same four-character rule as in
                                            // the sale. Without a CVV, table 49 is appended with
                                            // default values.
                                            Table49 objTable49CIReccuring = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49CIReccuring.PresenceIndicator = "1";
                                                var securityCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                securityCode = securityCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49CIReccuring.CardCode = securityCode;
                                            }

                                            string strTable49CIReccuring = SetTableProperties(objTable49CIReccuring);
                                            objBit63.Append(strTable49CIReccuring);
                                        }
                                        // Table 36 is last in the initial recurring body, placed
                                        // after table 49 when that is sent.
                                        string strtable36CIReccuring = GetTable36ForAll(objTransactionEntities, CardIssuer.MC, MerchantTypeId);
                                        objBit63.Append(strtable36CIReccuring);
                                        break;

                                    #endregion

                                    #region Bit63 For MasterCard Credit Bill/Recurring

                                    // Mastercard bill/recurring sends 14, optional MC, 55, 60, 68,
                                    // 69 and 36 in that order. It carries no card-code or lane
                                    // data.
                                    case MessageType.CreditBillRecurring:
                                        Table14AdditionalMasterData objtable14AdditionalMasterData14CReccuring = new Table14AdditionalMasterData();
                                        string strTable14CReccuring = SetTableProperties(objtable14AdditionalMasterData14CReccuring);
                                        objBit63.Append(strTable14CReccuring);

                                        // Table MC comes straight after table 14 here, earlier
                                        // than in the sale and initial recurring, where tables 68
                                        // and 69 come before it.
                                        IEnumerable<KeyValuePair<Element, string>> elementCReccuring = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                        if (elementCReccuring != null)
                                        {
                                            string OriginalMessageSubChargeBack = elementCReccuring.FirstOrDefault().Value;
                                            if (OriginalMessageSubChargeBack != null && !OriginalMessageSubChargeBack.Equals("|011"))
                                            {
                                                TableMC objTableMCCReccuring = new TableMC();
                                                string strTableMCCReccuring = SetTableProperties(objTableMCCReccuring);
                                                objBit63.Append(strTableMCCReccuring);
                                            }
                                        }

                                        // Table 55 appears only in the Mastercard and Visa
                                        // bill/recurring cases and is appended with default
                                        // values.
                                        Table55 objTable55CReccuring = new Table55();
                                        string strTable55CReccuring = SetTableProperties(objTable55CReccuring);
                                        objBit63.Append(strTable55CReccuring);

                                        // Table 60 starts with its default indicator. It keeps
                                        // that default when MerchantTypeId matches neither the
                                        // direct-marketing nor the e-commerce constant.
                                        Table60 objTable60CReccuring = new Table60();

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                        {
                                            if (objMessageType.ToString().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower()))
                                            {
                                                objTable60CReccuring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                            }
                                            else
                                            {
                                                objTable60CReccuring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                            }
                                        }
                                        else if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            // For the e-commerce MCC this case uses the e-commerce
                                            // indicator. The Visa and Discover bill/recurring
                                            // cases give the same MCC the recurring indicator.
                                            objTable60CReccuring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        }

                                        string strTable60CReccuring = SetTableProperties(objTable60CReccuring);
                                        objBit63.Append(strTable60CReccuring);

                                        // In this case tables 68 and 69 come after table 60, the
                                        // reverse of the Mastercard initial recurring, where they
                                        // come before it.
                                        Table68 objTable68CReccuring = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68CReccuring.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68CReccuring = SetTableProperties(objTable68CReccuring);
                                        objBit63.Append(strTable68CReccuring);

                                        Table69 objTable69CReccuring = new Table69();
                                        string strTable69CReccuring = SetTableProperties(objTable69CReccuring);
                                        objBit63.Append(strTable69CReccuring);

                                        string strtable36CReccuring = GetTable36ForAll(objTransactionEntities, CardIssuer.MC, MerchantTypeId);
                                        objBit63.Append(strtable36CReccuring);
                                        break;

                                    #endregion

                                    #region Bit63 For MasterCard Referral Sale

                                    // A Mastercard referral sale sends only table 36.
                                    case MessageType.ReferralSale:
                                        //Add Table 36 for SLA Flag.
                                        string strtable36Sale = GetTable36ForAll(objTransactionEntities, CardIssuer.MC, MerchantTypeId);
                                        objBit63.Append(strtable36Sale);
                                        break;
                                        #endregion
                                }
                                // Ends the Mastercard branch. The break after the issuer switch
                                // then leaves the credit case.
                                break;
                            #endregion

                            #region Bit63 For Visa

                            // Visa credit builds its bodies from Table14AdditionalVisaData plus
                            // the VI, 48 and 60 tables. The three advice-response and debit-advice
                            // cases listed first append nothing.
                            case CardIssuer.Visa:
                                switch (objMessageType)
                                {
                                    #region Bit63 For Visa Credit Transaction Advice Response

                                    // These message types are matched on purpose but add no
                                    // tables. The result is the same as for an unlisted type: a
                                    // bit 63 built from an empty body.
                                    case MessageType.CreditTORResponse:
                                        break;

                                    #endregion

                                    #region Bit63 For Visa Debit Transaction Advice Request

                                    case MessageType.DebitTORRequest:
                                        break;

                                    #endregion

                                    #region Bit63 For Visa Debit Transaction Advice Response

                                    case MessageType.DebitTORResponse:
                                        break;

                                    #endregion

                                    #region Bit63 For Visa Credit Sale

                                    // Visa sale order: 14, EV, optional 48, 68, 69, VI, optional
                                    // 49 and 36. EV comes second here, whereas it is last in the
                                    // Mastercard, Elvibex and Discover sales.
                                    case MessageType.CreditSale:
                                        Table14AdditionalVisaData objtable14AdditionalVisaData = new Table14AdditionalVisaData();
                                        string strtable14AdditionalVisaData = SetTableProperties(objtable14AdditionalVisaData);
                                        objBit63.Append(strtable14AdditionalVisaData);

                                        EMVRetail.TransactionEntities.Bit63_Tables.TableEV objTable63EV = new EMVRetail.TransactionEntities.Bit63_Tables.TableEV();
                                        string strTable63Ev = SetTableProperties(objTable63EV);
                                        objBit63.Append(strTable63Ev);

                                        // In the sale, table 48 with TaxAmountCapable "T" is added
                                        // only for the direct-marketing or e-commerce MCC. The
                                        // Visa initial installment, bill installment, initial
                                        // recurring and bill/recurring cases add it for every MCC.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing) || MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            Table48 objTable48 = new Table48();
                                            objTable48.TaxAmountCapable = "T";
                                            string strTable48 = SetTableProperties(objTable48);
                                            objBit63.Append(strTable48);
                                        }                                        

                                        Table68 objTable68 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68 = SetTableProperties(objTable68);
                                        objBit63.Append(strTable68);

                                        Table69 objTable69 = new Table69();
                                        string strTable69 = SetTableProperties(objTable69);
                                        objBit63.Append(strTable69);

                                        // Table VI is sent with default values in the Visa sale,
                                        // installment and recurring cases, but not in the
                                        // reversal, refund, advice request or referral sale.
                                        TableVI objTableVI = new TableVI();
                                        string strTableVI = SetTableProperties(objTableVI);
                                        objBit63.Append(strTableVI);

                                        //Add Code for ecommerce integration
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            // Visa table 49 needs both the "01" prefix and a
                                            // PosConditionCode other than "52". A null
                                            // PosConditionCode passes the second test, because !=
                                            // compares the strings by value and null is not equal
                                            // to "52".
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                var securityCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                securityCode = securityCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = securityCode;
                                            }

                                            string strTable49 = SetTableProperties(objTable49);
                                            objBit63.Append(strTable49);
                                        }

                                        //Add Table 36 for SLA Flag.
                                        string strtable36Visa = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa, MerchantTypeId);
                                        objBit63.Append(strtable36Visa);

                                        break;

                                    #endregion

                                    #region Bit63 For Credit Reversal Request

                                    // The Visa reversal sends only the reversal form of table 14.
                                    // It does not add the lane-number SD table that the Mastercard
                                    // reversal adds.
                                    case MessageType.CreditReversalRequest:
                                        string strTable14CreditReversalRequest = GetTable14ForReversal(objTransactionEntities, CardIssuer.Visa);
                                        objBit63.Append(strTable14CreditReversalRequest);
                                        break;

                                    #endregion

                                    #region Credit Refund Request

                                    // Visa refund: table 36 only, built for the Visa issuer.
                                    case MessageType.CreditRefundRequest:
                                        string strtable36Refund = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa, MerchantTypeId);
                                        objBit63.Append(strtable36Refund);
                                        break;

                                    #endregion

                                    #region Bit63 For Visa Credit Transaction Advice Request

                                    // The Visa advice request sends the default Visa table 14
                                    // followed by EV, matching the first two tables of the Visa
                                    // sale.
                                    case MessageType.CreditTORRequest:
                                        Table14AdditionalVisaData objtable14AdditionalVisaData1 = new Table14AdditionalVisaData();
                                        string strtable14AdditionalVisaData1 = SetTableProperties(objtable14AdditionalVisaData1);
                                        objBit63.Append(strtable14AdditionalVisaData1);

                                        EMVRetail.TransactionEntities.Bit63_Tables.TableEV objTable63EV1 = new EMVRetail.TransactionEntities.Bit63_Tables.TableEV();
                                        string strTable63Ev1 = SetTableProperties(objTable63EV1);
                                        objBit63.Append(strTable63Ev1);
                                        break;

                                    #endregion

                                    #region Credit Initial Installment

                                    // Visa initial installment: 14, 48, optional 60, 68, 69, VI,
                                    // optional 49 and 36. Table 60 is added only for the
                                    // e-commerce MCC and then carries the e-commerce indicator. A
                                    // direct-marketing MCC gets no table 60 here.
                                    case MessageType.CreditInitialInstallment:
                                        Table14AdditionalVisaData objtable14AdditionalVisaData14 = new Table14AdditionalVisaData();
                                        string strTable14CII = SetTableProperties(objtable14AdditionalVisaData14);
                                        objBit63.Append(strTable14CII);

                                        Table48 objTable48CII = new Table48();
                                        objTable48CII.TaxAmountCapable = "T";
                                        string strTable48CII = SetTableProperties(objTable48CII);
                                        objBit63.Append(strTable48CII);

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            Table60 objTable60_VCII = new Table60();
                                            objTable60_VCII.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string strTable60_VCII = SetTableProperties(objTable60_VCII);
                                            objBit63.Append(strTable60_VCII);
                                        }

                                        Table68 objTable68CII = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68CII.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68CII = SetTableProperties(objTable68CII);
                                        objBit63.Append(strTable68CII);

                                        Table69 objTable69CII = new Table69();
                                        string strTable69CII = SetTableProperties(objTable69CII);
                                        objBit63.Append(strTable69CII);

                                        TableVI objTableVICII = new TableVI();
                                        string strTableVICII = SetTableProperties(objTableVICII);
                                        objBit63.Append(strTableVICII);

                                        //Add Code for ecommerce integration
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            Table49 objTable49CII = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49CII.PresenceIndicator = "1";
                                                var securityCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                securityCode = securityCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49CII.CardCode = securityCode;
                                            }

                                            string strTable49CII = SetTableProperties(objTable49CII);
                                            objBit63.Append(strTable49CII);
                                        }
                                        string strtable36Svs = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa, MerchantTypeId);
                                        objBit63.Append(strtable36Svs);
                                        break;
                                    #endregion

                                    #region Credit Bill Installment

                                    case MessageType.CreditBillInstallment:
                                        Table14AdditionalVisaData objtable14AdditionalVisaDataCBInst = new Table14AdditionalVisaData();
                                        // MSDI is the only table 14 property set in the Visa
                                        // cases, and it is set to "B" only for bill installment
                                        // and bill/recurring.
                                        objtable14AdditionalVisaDataCBInst.MSDI = "B";
                                        string strTable14AdditionalVisaDataCBInst = SetTableProperties(objtable14AdditionalVisaDataCBInst);
                                        objBit63.Append(strTable14AdditionalVisaDataCBInst);

                                        Table48 objTable48CBInst = new Table48();
                                        objTable48CBInst.TaxAmountCapable = "T";
                                        string strTable48CBInst = SetTableProperties(objTable48CBInst);
                                        objBit63.Append(strTable48CBInst);

                                        Table68 objTable68CBInst = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68CBInst.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68CBInst = SetTableProperties(objTable68CBInst);
                                        objBit63.Append(strTable68CBInst);

                                        Table60 objTable60CBInst = new Table60();
                                        // Table 60 is always sent in the bill installment, with
                                        // the installment indicator whatever the MCC. Here it sits
                                        // between tables 68 and 69.
                                        objTable60CBInst.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                        string strTable60CBInst = SetTableProperties(objTable60CBInst);
                                        objBit63.Append(strTable60CBInst);

                                        Table69 objTable69CBInst = new Table69();
                                        string strTable69CBInst = SetTableProperties(objTable69CBInst);
                                        objBit63.Append(strTable69CBInst);

                                        TableVI objTableVICBInst = new TableVI();
                                        string strTableVICBInst = SetTableProperties(objTableVICBInst);
                                        objBit63.Append(strTableVICBInst);

                                        // Table 49 is not gated by PosEntryModePinCapability or
                                        // PosConditionCode here: it is always appended. It gets
                                        // the padded CVV only when one is present.
                                        Table49 objTable49CBInst = new Table49();
                                        if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                        {
                                            objTable49CBInst.PresenceIndicator = "1";
                                            var securityCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                            securityCode = securityCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                            objTable49CBInst.CardCode = securityCode;
                                        }
                                        string strTable49CBInst = SetTableProperties(objTable49CBInst);
                                        objBit63.Append(strTable49CBInst);

                                        string strtable36CBInst = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa, MerchantTypeId);
                                        objBit63.Append(strtable36CBInst);
                                        break;
                                    #endregion

                                    #region Initial Recurring                                        

                                    // Visa initial recurring has the same tables as the initial
                                    // installment. The difference is that table 60, still sent
                                    // only for the e-commerce MCC, comes after 69 instead of after
                                    // 48.
                                    case MessageType.CreditInitialRecurring:
                                        Table14AdditionalVisaData objtable14AdditionalVisaDataIR = new Table14AdditionalVisaData();
                                        string strTable14IR = SetTableProperties(objtable14AdditionalVisaDataIR);
                                        objBit63.Append(strTable14IR);

                                        Table48 objTable48IR = new Table48();
                                        objTable48IR.TaxAmountCapable = "T";
                                        string strTable48IR = SetTableProperties(objTable48IR);
                                        objBit63.Append(strTable48IR);

                                        Table68 objTable68IR = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68IR.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68IR = SetTableProperties(objTable68IR);
                                        objBit63.Append(strTable68IR);

                                        Table69 objTable69IR = new Table69();
                                        string strTable69IR = SetTableProperties(objTable69IR);
                                        objBit63.Append(strTable69IR);                                      

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            Table60 objTable60_VIR = new Table60();
                                            objTable60_VIR.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string strTable60_VIR = SetTableProperties(objTable60_VIR);
                                            objBit63.Append(strTable60_VIR);
                                        }

                                        TableVI objTableVIIR = new TableVI();
                                        string strTableVIIR = SetTableProperties(objTableVIIR);
                                        objBit63.Append(strTableVIIR);

                                        //Add Code for ecommerce integration
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            Table49 objTable49IR = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49IR.PresenceIndicator = "1";
                                                var securityCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                securityCode = securityCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49IR.CardCode = securityCode;
                                            }

                                            string strTable49IR = SetTableProperties(objTable49IR);
                                            objBit63.Append(strTable49IR);
                                        }
                                        string strtable36_Visa_IR = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa, MerchantTypeId);
                                        objBit63.Append(strtable36_Visa_IR);
                                        break;
                                    #endregion

                                    #region Bit63 For Visa Credit Bill/Recurring

                                    // Visa bill/recurring sets MSDI to "B" like the bill
                                    // installment, but sends VI straight after table 14, adds
                                    // table 55, and has no table 49.
                                    case MessageType.CreditBillRecurring:

                                        Table14AdditionalVisaData objtable14AdditionalVisaData14_BR = new Table14AdditionalVisaData();
                                        objtable14AdditionalVisaData14_BR.MSDI = "B";
                                        string strTable14_BR = SetTableProperties(objtable14AdditionalVisaData14_BR);
                                        objBit63.Append(strTable14_BR);

                                        TableVI objTableVI_BR = new TableVI();
                                        string strTableVI_BR = SetTableProperties(objTableVI_BR);
                                        objBit63.Append(strTableVI_BR);

                                        Table48 objTable48_BR = new Table48();
                                        objTable48_BR.TaxAmountCapable = "T";
                                        string strTable48_BR = SetTableProperties(objTable48_BR);
                                        objBit63.Append(strTable48_BR);

                                        Table55 objTable55_BR = new Table55();
                                        string strTable55_BR = SetTableProperties(objTable55_BR);
                                        objBit63.Append(strTable55_BR);

                                        // Both the direct-marketing and the e-commerce MCC get the
                                        // recurring indicator. Any other MCC leaves table 60 at
                                        // its default.
                                        Table60 objTable60_BR = new Table60();
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                        {
                                            objTable60_BR.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            objTable60_BR.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        string strTable60_BR = SetTableProperties(objTable60_BR);
                                        objBit63.Append(strTable60_BR);

                                        Table68 objTable68_BR = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68_BR.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68_BR = SetTableProperties(objTable68_BR);
                                        objBit63.Append(strTable68_BR);

                                        Table69 objTable69_BR = new Table69();
                                        string strTable69_BR = SetTableProperties(objTable69_BR);
                                        objBit63.Append(strTable69_BR);                                      

                                        string strtable36_Visa = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa, MerchantTypeId);
                                        objBit63.Append(strtable36_Visa);
                                        break;

                                    #endregion

                                    #region Bit63 For Visa Referral Sale

                                    // Visa referral sale: table 36 only.
                                    case MessageType.ReferralSale:
                                        //Add Table 36 for SLA Flag.
                                        string strtable36 = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa, MerchantTypeId);
                                        objBit63.Append(strtable36);
                                        break;

                                        #endregion
                                }
                                break;
                            #endregion

                            #region Bit63 For Elvibex

                            // Elvibex credit uses Table14ELVIBEXData, which carries the
                            // transaction's SellerID when one is present. It never sends the VI,
                            // DS, 48, 55, MC or SD tables.
                            case CardIssuer.Elvibex:
                                switch (objMessageType)
                                {
                                    #region Bit63 For Elvibex Credit Sale

                                    case MessageType.CreditSale:
                                        //Add Code for ELVIBEX Card Transaction.
                                        Table14ELVIBEXData objtable14ELVIBEXData = new Table14ELVIBEXData();
                                        // Convert.ToString turns a null SellerID into an empty or
                                        // null string. IsNullOrEmpty is then true, and the table
                                        // keeps its default SellerID.
                                        if (!String.IsNullOrEmpty(System.Convert.ToString(objTransactionEntities.SellerID)))
                                        {
                                            objtable14ELVIBEXData.SellerID = objTransactionEntities.SellerID;
                                        }

                                        string strtable14ELVIBEXData = SetTableProperties(objtable14ELVIBEXData);
                                        objBit63.Append(strtable14ELVIBEXData);

                                        // Elvibex sale: 14, 68, 69, optional 49, 36 and EV. There
                                        // is no SMID prefix and no SD table.
                                        Table68 objTable68 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68 = SetTableProperties(objTable68);
                                        objBit63.Append(strTable68);

                                        Table69 objTable69 = new Table69();
                                        string strTable69 = SetTableProperties(objTable69);
                                        objBit63.Append(strTable69);

                                        //Add Code for ecommerce integration
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            // Because PosConditionCode "52" is excluded, an
                                            // Elvibex sale with that condition code sends no table
                                            // 49 even when a CVV is present.
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                var securityCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                securityCode = securityCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = securityCode;
                                            }

                                            string strTable49 = SetTableProperties(objTable49);
                                            objBit63.Append(strTable49);
                                        }
                                        // For an Elvibex sale, table 36 comes before the EV table, as
                                        // in the Mastercard and Discover sales.
                                        string strtable36Elvibex = GetTable36ForAll(objTransactionEntities, CardIssuer.Elvibex, MerchantTypeId);
                                        objBit63.Append(strtable36Elvibex);

                                        EMVRetail.TransactionEntities.Bit63_Tables.TableEV objTable63EV = new EMVRetail.TransactionEntities.Bit63_Tables.TableEV();
                                        string strTable63Ev = SetTableProperties(objTable63EV);
                                        objBit63.Append(strTable63Ev);
                                        break;

                                    #endregion

                                    #region Bit63 For Elvibex Credit Reversal

                                    case MessageType.CreditReversalRequest:
                                        // An Elvibex reversal sends only the reversal form of table
                                        // 14.
                                        string strTable14ElvibexCreditReversalRequest = GetTable14ForReversal(objTransactionEntities, CardIssuer.Elvibex);
                                        objBit63.Append(strTable14ElvibexCreditReversalRequest);
                                        break;

                                    #endregion

                                    #region Credit Refund Request

                                    // Elvibex refund: table 36 only.
                                    case MessageType.CreditRefundRequest:
                                        string strtable36Refund = GetTable36ForAll(objTransactionEntities, CardIssuer.Elvibex, MerchantTypeId);
                                        objBit63.Append(strtable36Refund);
                                        break;

                                    #endregion

                                    #region Bit63 For Elvibex Credit Transaction Advice Request

                                    case MessageType.CreditTORRequest:
                                        // An Elvibex advice request sends table 14, with the seller
                                        // ID when present, followed by EV.
                                        Table14ELVIBEXData objtable14ELVIBEXData1 = new Table14ELVIBEXData();
                                        if (!String.IsNullOrEmpty(System.Convert.ToString(objTransactionEntities.SellerID)))
                                        {
                                            objtable14ELVIBEXData1.SellerID = objTransactionEntities.SellerID;
                                        }
                                        string strtable14ELVIBEXData1 = SetTableProperties(objtable14ELVIBEXData1);
                                        objBit63.Append(strtable14ELVIBEXData1);

                                        EMVRetail.TransactionEntities.Bit63_Tables.TableEV objTable63EV1 = new EMVRetail.TransactionEntities.Bit63_Tables.TableEV();
                                        string strTable63Ev1 = SetTableProperties(objTable63EV1);
                                        objBit63.Append(strTable63Ev1);

                                        break;

                                    #endregion

                                    #region Credit Initial Recurring

                                    // Elvibex initial recurring: table 14 with SellerID, 60, 68,
                                    // 69, optional 49 and 36. Table 60 is always appended. Its
                                    // indicator is recurring for the direct-marketing MCC,
                                    // e-commerce for the e-commerce MCC, and the default for any
                                    // other MCC.
                                    case MessageType.CreditInitialRecurring:
                                        Table14ELVIBEXData objtable14ELVIBEXData14_IR = new Table14ELVIBEXData();
                                        if (!String.IsNullOrEmpty(System.Convert.ToString(objTransactionEntities.SellerID)))
                                        {
                                            objtable14ELVIBEXData14_IR.SellerID = objTransactionEntities.SellerID;
                                        }
                                        string strTable14_IR = SetTableProperties(objtable14ELVIBEXData14_IR);
                                        objBit63.Append(strTable14_IR);

                                        Table60 objTable60_ACIR = new Table60();
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                        {
                                            objTable60_ACIR.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        else if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            objTable60_ACIR.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        }                                       

                                        string strTable60 = SetTableProperties(objTable60_ACIR);
                                        objBit63.Append(strTable60);

                                        Table68 objTable68_ACIR = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68_ACIR.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68_ACIR = SetTableProperties(objTable68_ACIR);
                                        objBit63.Append(strTable68_ACIR);

                                        Table69 objTable69_ACIR = new Table69();
                                        string strTable69_ACIR = SetTableProperties(objTable69_ACIR);
                                        objBit63.Append(strTable69_ACIR);

                                        //Add Code for ecommerce integration
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            Table49 objTable49IR = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49IR.PresenceIndicator = "1";
                                                var securityCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                securityCode = securityCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49IR.CardCode = securityCode;
                                            }

                                            string strTable49IR = SetTableProperties(objTable49IR);
                                            objBit63.Append(strTable49IR);
                                        }

                                        string strtable36_Elvibex_ACIR = GetTable36ForAll(objTransactionEntities, CardIssuer.Elvibex, MerchantTypeId);
                                        objBit63.Append(strtable36_Elvibex_ACIR);
                                        break;
                                    #endregion

                                    #region Elvibex Credit Bill/Recurring

                                    case MessageType.CreditBillRecurring:
                                        // Unlike the other Elvibex cases, the seller ID is not copied
                                        // into table 14 here.
                                        Table14ELVIBEXData objtable14ELVIBEXData14_BR = new Table14ELVIBEXData();
                                        string strTable14_BR = SetTableProperties(objtable14ELVIBEXData14_BR);
                                        objBit63.Append(strTable14_BR);

                                        // Uses the same table 60 rule as the Elvibex initial
                                        // recurring: recurring, e-commerce, or the default value.
                                        Table60 objTable60_BR = new Table60();
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                        {
                                            objTable60_BR.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        else if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            objTable60_BR.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        }
                                        string strTable60_BR = SetTableProperties(objTable60_BR);
                                        objBit63.Append(strTable60_BR);

                                        Table68 objTable68_BR = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68_BR.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68_BR = SetTableProperties(objTable68_BR);
                                        objBit63.Append(strTable68_BR);

                                        Table69 objTable69_BR = new Table69();
                                        string strTable69_BR = SetTableProperties(objTable69_BR);
                                        objBit63.Append(strTable69_BR);

                                        // Table 36 ends the Elvibex bill/recurring body, which has
                                        // no table 49.
                                        string strtable36_Elvibex_BR = GetTable36ForAll(objTransactionEntities, CardIssuer.Elvibex, MerchantTypeId);
                                        objBit63.Append(strtable36_Elvibex_BR);
                                        break;

                                        #endregion
                                        #region Bit63 For Elvibex Referral Sale

                                    // Elvibex referral sale: table 36 only.
                                    case MessageType.ReferralSale:
                                        //Add Table 36 for SLA Flag.
                                        string strtable36 = GetTable36ForAll(objTransactionEntities, CardIssuer.Elvibex, MerchantTypeId);
                                        objBit63.Append(strtable36);
                                        break;
                                        #endregion
                                }
                                break;
                            #endregion

                            #region Card Issuer Discover

                            // Discover credit uses Table14AdditionalDiscoverData and TableDS. The
                            // five cases at the top (debit cashback, cash, credit advice response,
                            // debit advice request and debit advice response) append nothing.
                            case CardIssuer.DCI:
                                switch (objMessageType)
                                {
                                    #region Discover Card Debit Cashback

                                    case MessageType.DebitCashBack:
                                        break;

                                    #endregion

                                    #region Bit63 For Discover Card Cash

                                    case MessageType.Cash:
                                        break;

                                    #endregion

                                    #region Bit63 For Discover Credit Transaction Advice Response

                                    case MessageType.CreditTORResponse:
                                        break;

                                    #endregion

                                    #region Bit63 For Discover Debit Transaction Advice Request

                                    case MessageType.DebitTORRequest:
                                        break;

                                    #endregion

                                    #region Bit63 For Discover Debit Transaction Advice Response

                                    case MessageType.DebitTORResponse:
                                        break;

                                    #endregion

                                    #region Bit63 For Discover Credit Sale

                                    // Discover sale order: 14, 68, 69, DS, optional 49, 36 and EV.
                                    case MessageType.CreditSale:
                                        //Add Code for Discover Card Transaction.
                                        Table14AdditionalDiscoverData objtable14AdditionalDiscoverData = new Table14AdditionalDiscoverData();
                                        string strtable14AdditionalDiscoverData = SetTableProperties(objtable14AdditionalDiscoverData);
                                        objBit63.Append(strtable14AdditionalDiscoverData);

                                        Table68 objTable68 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68 = SetTableProperties(objTable68);
                                        objBit63.Append(strTable68);

                                        Table69 objTable69 = new Table69();
                                        string strTable69 = SetTableProperties(objTable69);
                                        objBit63.Append(strTable69);

                                        // TableDS is appended with default values in every
                                        // Discover case that builds a full body. It is absent from
                                        // the reversal, refund, advice request and referral sale.
                                        TableDS objTableDS = new TableDS();
                                        string strTableDS = SetTableProperties(objTableDS);
                                        objBit63.Append(strTableDS);

                                        //Add Code for ecommerce integration
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                var securityCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                securityCode = securityCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = securityCode;
                                            }

                                            string strTable49 = SetTableProperties(objTable49);
                                            objBit63.Append(strTable49);
                                        }
                                        string strtable36Discover = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI, MerchantTypeId);
                                        objBit63.Append(strtable36Discover);

                                        EMVRetail.TransactionEntities.Bit63_Tables.TableEV objTable63EV = new EMVRetail.TransactionEntities.Bit63_Tables.TableEV();
                                        string strTable63Ev = SetTableProperties(objTable63EV);
                                        objBit63.Append(strTable63Ev);
                                        break;

                                    #endregion

                                    #region Credit Reversal Request

                                    // Discover reversal: only the reversal form of table 14.
                                    case MessageType.CreditReversalRequest:
                                        string strTable14CreditReversalRequest = GetTable14ForReversal(objTransactionEntities, CardIssuer.DCI);
                                        objBit63.Append(strTable14CreditReversalRequest);
                                        break;

                                    #endregion

                                    #region Credit Refund Request

                                    // Discover refund: table 36 only.
                                    case MessageType.CreditRefundRequest:
                                        string strtable36Refund = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI, MerchantTypeId);
                                        objBit63.Append(strtable36Refund);
                                        break;

                                    #endregion

                                    #region Bit63 For Discover Credit Transaction Advice Request

                                    // Discover advice request: the default table 14, then EV.
                                    case MessageType.CreditTORRequest:
                                        Table14AdditionalDiscoverData objtable14AdditionalDiscoverData1 = new Table14AdditionalDiscoverData();
                                        string strtable14AdditionalDiscoverData1 = SetTableProperties(objtable14AdditionalDiscoverData1);
                                        objBit63.Append(strtable14AdditionalDiscoverData1);

                                        EMVRetail.TransactionEntities.Bit63_Tables.TableEV objTable63EV1 = new EMVRetail.TransactionEntities.Bit63_Tables.TableEV();
                                        string strTable63Ev1 = SetTableProperties(objTable63EV1);
                                        objBit63.Append(strTable63Ev1);

                                        break;

                                    #endregion

                                    #region Discover Card Credit Cashback

                                    // Discover credit cashback uses Table68Cashback, which holds
                                    // the cashback amount, in place of Table68, so no
                                    // partial-authorization setting is applied in this case.
                                    case MessageType.CreditCashback:
                                        //Add Code for Discover Card Transaction.
                                        Table14AdditionalDiscoverData objtable14AdditionalDiscoverData_Cashback = new Table14AdditionalDiscoverData();
                                        string strtable14AdditionalDiscoverData_Cashback = SetTableProperties(objtable14AdditionalDiscoverData_Cashback);
                                        objBit63.Append(strtable14AdditionalDiscoverData_Cashback);

                                        Table68Cashback objTable68_Cashback = new Table68Cashback();
                                        //set cash back amount in table 68 
                                        objTable68_Cashback.Amount = FormatAmount(CurrencyCode.US, objTransactionEntities.CashbackAmount);
                                        // The amount is formatted by FormatAmount, always with
                                        // CurrencyCode.US, and is assigned before
                                        // SetTableProperties renders the table.
                                        string strTable68_Cashback = SetTableProperties(objTable68_Cashback);
                                        objBit63.Append(strTable68_Cashback);

                                        Table69 objTable69_Cashback = new Table69();
                                        string strTable69_Cashback = SetTableProperties(objTable69_Cashback);
                                        objBit63.Append(strTable69_Cashback);

                                        TableDS objTableDS_Cashback = new TableDS();
                                        string strTableDS_Cashback = SetTableProperties(objTableDS_Cashback);
                                        objBit63.Append(strTableDS_Cashback);

                                        //Add Code for ecommerce integration
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 objTable49_Cashback = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                // This case builds the card code in its own way. A
                                                // CVV of exactly three characters gets PI20 in front
                                                // of it, any other length is used as it is, and
                                                // nothing is trimmed. Example: "123" becomes PI20
                                                // followed by "123", while "1234" is sent unchanged.
                                                objTable49_Cashback.CardCode = objTransactionEntities.CVVCode.Length == 3 ? ParadigmStaticValue.PI20 + objTransactionEntities.CVVCode : objTransactionEntities.CVVCode;
                                                objTable49_Cashback.PresenceIndicator = "1";
                                            }
                                            string strTable49_Cashback = SetTableProperties(objTable49_Cashback);
                                            objBit63.Append(strTable49_Cashback);
                                        }
                                        string strtable36Discover_Cashback = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI, MerchantTypeId);
                                        objBit63.Append(strtable36Discover_Cashback);
                                        break;
                                    #endregion

                                    #region Initial Installment
                                    // Discover initial installment: 14, 68, 69, optional 60, DS,
                                    // optional 49 and 36. Table 60 appears only for the e-commerce
                                    // MCC and carries the e-commerce indicator.
                                    case MessageType.CreditInitialInstallment:
                                        Table14AdditionalDiscoverData objtable14AdditionalDiscoverData14 = new Table14AdditionalDiscoverData();
                                        string strTable14CII = SetTableProperties(objtable14AdditionalDiscoverData14);
                                        objBit63.Append(strTable14CII);

                                        Table68 objTable68CII = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68CII.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68CII = SetTableProperties(objTable68CII);
                                        objBit63.Append(strTable68CII);

                                        Table69 objTable69CII = new Table69();
                                        string strTable69CII = SetTableProperties(objTable69CII);
                                        objBit63.Append(strTable69CII);

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            Table60 objTable60_VCII = new Table60();
                                            objTable60_VCII.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string strTable60_VCII = SetTableProperties(objTable60_VCII);
                                            objBit63.Append(strTable60_VCII);
                                        }

                                        TableDS objTableDSCII = new TableDS();
                                        string strTableDSCII = SetTableProperties(objTableDSCII);
                                        objBit63.Append(strTableDSCII);

                                        //Add Code for ecommerce integration
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 objTable49CII = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49CII.PresenceIndicator = "1";
                                                var securityCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                securityCode = securityCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49CII.CardCode = securityCode;
                                            }

                                            string strTable49CII = SetTableProperties(objTable49CII);
                                            objBit63.Append(strTable49CII);
                                        }
                                        string strtable36DCII = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI, MerchantTypeId);
                                        objBit63.Append(strtable36DCII);
                                        break;
                                    #endregion

                                    #region Discover Credit Bill Installment
                                    // Discover bill installment always sends table 60 with the
                                    // installment indicator, placed after table 69 and before DS.
                                    case MessageType.CreditBillInstallment:

                                        Table14AdditionalDiscoverData objtable14AdditionalDiscoverData14CBInst = new Table14AdditionalDiscoverData();
                                        string strTable14CBInst = SetTableProperties(objtable14AdditionalDiscoverData14CBInst);
                                        objBit63.Append(strTable14CBInst);

                                        Table68 objTable68CBInst = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68CBInst.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68CBInst = SetTableProperties(objTable68CBInst);
                                        objBit63.Append(strTable68CBInst);

                                        Table69 objTable69CBInst = new Table69();
                                        string strTable69CBInst = SetTableProperties(objTable69CBInst);
                                        objBit63.Append(strTable69CBInst);

                                        Table60 objTable60CBInst = new Table60();
                                        objTable60CBInst.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                        string strTable60CBInst = SetTableProperties(objTable60CBInst);
                                        objBit63.Append(strTable60CBInst);

                                        TableDS objTableDSCBInst = new TableDS();
                                        string strTableDSCBInst = SetTableProperties(objTableDSCBInst);
                                        objBit63.Append(strTableDSCBInst);

                                        //Add Code for ecommerce integration
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 objTable49CBInst = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49CBInst.PresenceIndicator = "1";
                                                var securityCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                securityCode = securityCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49CBInst.CardCode = securityCode;
                                            }

                                            string strTable49CBInst = SetTableProperties(objTable49CBInst);
                                            objBit63.Append(strTable49CBInst);
                                        }

                                        string strtable36DCBInst = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI, MerchantTypeId);
                                        objBit63.Append(strtable36DCBInst);
                                        break;
                                    #endregion

                                    #region Initial Recurring
                                    // Discover initial recurring is built exactly like the
                                    // Discover initial installment, including the table 60 that is
                                    // sent only for the e-commerce MCC.
                                    case MessageType.CreditInitialRecurring:
                                        Table14AdditionalDiscoverData objtable14AdditionalDiscoverData14IR = new Table14AdditionalDiscoverData();
                                        string strTable14CIR = SetTableProperties(objtable14AdditionalDiscoverData14IR);
                                        objBit63.Append(strTable14CIR);

                                        Table68 objTable68CIR = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68CIR.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68CIR = SetTableProperties(objTable68CIR);
                                        objBit63.Append(strTable68CIR);

                                        Table69 objTable69CIR = new Table69();
                                        string strTable69CIR = SetTableProperties(objTable69CIR);
                                        objBit63.Append(strTable69CIR);

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            Table60 objTable60_VCIR = new Table60();
                                            objTable60_VCIR.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string strTable60_VCIR = SetTableProperties(objTable60_VCIR);
                                            objBit63.Append(strTable60_VCIR);
                                        }

                                        TableDS objTableDSCIR = new TableDS();
                                        string strTableDSCIR = SetTableProperties(objTableDSCIR);
                                        objBit63.Append(strTableDSCIR);

                                        //Add Code for ecommerce integration
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 objTable49CIR = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49CIR.PresenceIndicator = "1";
                                                var securityCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                securityCode = securityCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49CIR.CardCode = securityCode;
                                            }
                                            string strTable49CIR = SetTableProperties(objTable49CIR);
                                            objBit63.Append(strTable49CIR);
                                        }

                                        string strtable36DCIR = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI, MerchantTypeId);
                                        objBit63.Append(strtable36DCIR);
                                        break;
                                    #endregion

                                    #region Discover Credit Bill/Recurring
                                    // Discover bill/recurring is the only case that puts DS first,
                                    // before table 14. Its order is 14 after DS, then 60, 68, 69
                                    // and 36, with no table 49.
                                    case MessageType.CreditBillRecurring:
                                        TableDS objTableDSCBR = new TableDS();
                                        string strTableDSCBR = SetTableProperties(objTableDSCBR);
                                        objBit63.Append(strTableDSCBR);

                                        Table14AdditionalDiscoverData objtable14AdditionalDiscoverData14CBR = new Table14AdditionalDiscoverData();
                                        string strTable14CBR = SetTableProperties(objtable14AdditionalDiscoverData14CBR);
                                        objBit63.Append(strTable14CBR);

                                        // Table 60 keeps its default indicator when MerchantTypeId
                                        // matches neither constant. The e-commerce MCC gets the
                                        // recurring indicator from the separate check below.
                                        Table60 objTable60CBR = new Table60();

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                        {
                                            if (objMessageType.ToString().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower()))
                                            {
                                                objTable60CBR.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                            }
                                            else
                                            {
                                                objTable60CBR.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                            }
                                        }

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            objTable60CBR.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        string strTable60CBR = SetTableProperties(objTable60CBR);
                                        objBit63.Append(strTable60CBR);

                                        Table68 objTable68CBR = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68CBR.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68CBR = SetTableProperties(objTable68CBR);
                                        objBit63.Append(strTable68CBR);

                                        Table69 objTable69CBR = new Table69();
                                        string strTable69CBR = SetTableProperties(objTable69CBR);
                                        objBit63.Append(strTable69CBR);

                                        string strtable36DCBR = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI, MerchantTypeId);
                                        objBit63.Append(strtable36DCBR);
                                        break;

                                    #endregion

                                    #region Bit63 For Discover Referral Sale

                                    // Discover referral sale: table 36 only.
                                    case MessageType.ReferralSale:
                                        //Add Table 36 for SLA Flag.
                                        string strtable36 = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI, MerchantTypeId);
                                        objBit63.Append(strtable36);
                                        break;
                                        #endregion
                                }
                                break;
                                #endregion
                        }
                        // Leaves the credit case. Every credit path then reaches the length-prefix
                        // step with whatever its branch appended.
                        break;
                    #endregion

                    #region Bit63 For Debit

                    // Debit cards do not look up the issuer; the message type alone selects the
                    // tables. Every debit case that adds tables starts with Table33 holding the
                    // SMID.
                    case CardType.Debit:
                        switch (objMessageType)
                        {
                            #region Bit63 For Debit Sale Response

                            // Debit responses add no tables.
                            case MessageType.DebitSaleResponse:
                                break;

                            #endregion

                            #region Debit Reversal Response

                            case MessageType.DebitReversalResponse:

                                break;

                            #endregion

                            #region Credit Cashback

                            // A CreditCashback message on a debit card is matched here and adds
                            // nothing. Discover credit cards handle CreditCashback with a full set
                            // of tables.
                            case MessageType.CreditCashback:
                                break;

                            #endregion

                            #region Bit63 For Debit Sale

                            case MessageType.DebitSale:
                                Table33 objTable33 = new Table33();
                                // The SMID is padded on the left with 'F' to 20 characters. It is
                                // not passed through FormatSMID or ApplyDatawireFormat as in the
                                // Mastercard sale. PadLeft never truncates, so a longer SMID is
                                // sent at full length. Example: "12345" becomes fifteen 'F'
                                // characters followed by "12345". A null SMID throws here and ends
                                // in the generic bit 63 exception.
                                objTable33.SMID = objTransactionEntities.SMID.PadLeft(20, 'F');
                                string strTable33 = SetTableProperties(objTable33);
                                objBit63.Append(strTable33);
                                // The debit sale adds table 68 after table 33, with the same
                                // partial-authorization rule as the credit cases.
                                Table68 objtable68 = new Table68();
                                if (!IsPartialAuth(userId))
                                {
                                    objtable68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }
                                string strtable68debitsale = SetTableProperties(objtable68);
                                objBit63.Append(strtable68debitsale);

                                break;

                            #endregion

                            #region Bit63 For Debit Cashback

                            case MessageType.DebitCashBack:
                                // Debit cashback is built exactly like the debit sale: table 33,
                                // then table 68.
                                Table33 objTable33Cash = new Table33();
                                objTable33Cash.SMID = objTransactionEntities.SMID.PadLeft(20, 'F');
                                string strTable33Cash = SetTableProperties(objTable33Cash);
                                objBit63.Append(strTable33Cash);
                                Table68 objtable68cashback = new Table68();
                                if (!IsPartialAuth(userId))
                                {
                                    objtable68cashback.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }
                                string strtable68debitcashback = SetTableProperties(objtable68cashback);
                                objBit63.Append(strtable68debitcashback);

                                break;

                            #endregion

                            #region Bit63 For Debit Reversal Request/Transaction Advice Request

                            // Reversal and advice requests share one body that holds only table
                            // 33.
                            case MessageType.DebitReversalRequest:
                            case MessageType.DebitTORRequest:
                                Table33 objTable33Rev = new Table33();
                                objTable33Rev.SMID = objTransactionEntities.SMID.PadLeft(20, 'F');
                                string strTable33Rev = SetTableProperties(objTable33Rev);
                                objBit63.Append(strTable33Rev);
                                break;

                            #endregion

                            #region Bit63 For Debit Refund

                            // Debit refund also sends table 33 alone.
                            case MessageType.DebitrefundRequest:
                                Table33 objTable33Ref = new Table33();
                                objTable33Ref.SMID = objTransactionEntities.SMID.PadLeft(20, 'F');
                                string strTable33Ref = SetTableProperties(objTable33Ref);
                                objBit63.Append(strTable33Ref);
                                break;

                            #endregion
                        }
                        // Ends the debit case. Any debit message type not listed here appends
                        // nothing.
                        break;
                        #endregion
                }

                // The length is computed from the complete body and inserted at index 0, so the
                // prefix covers exactly the tables appended above. Anything appended after this
                // step would not be counted in it.
                String Table63Length = SetAdditionalTableLength(objBit63.ToString());
                // StringBuilder.Insert changes the builder in place and returns the same instance,
                // so the assignment keeps the same object.
                objBit63 = objBit63.Insert(0, Table63Length);
                // Dictionary.Add throws ArgumentException if an equal key is already present. The
                // catch below turns that into the generic bit 63 exception, so objElements must
                // not already hold bit 63.
                objElements.Add(objBitmap.FDPrivateUsageData63, objBit63.ToString());
                // The end trace is written only when bit 63 was added successfully.
                GenericHandler.CreateFunctionEndTrace(MethodName);
                // Returns the caller's own dictionary, which now holds bit 63, not a new one.
                return objElements;
            }
            catch (Exception ex)
            {
                // On failure the shared trace log is written out and then cleared, so later calls
                // start with an empty trace. The exception and its inner exception are then logged
                // one after the other.
                ErrorLogging.LogTrace(GenericHandler.TraceLog.ToString());
                GenericHandler.TraceLog.Clear();
                ErrorLogging.LogError(ex);
                ErrorLogging.LogError(ex.InnerException);
                // The thrown exception has a fixed message and no inner exception. Callers learn
                // only that bit 63 failed, and the cause is recorded only in the error log.
                throw new Exception("Error in setting addtional data for bit 63.");
            }
        }

        #endregion
        #endregion
    }
}
