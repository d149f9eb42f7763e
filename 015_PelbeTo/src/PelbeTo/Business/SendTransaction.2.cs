/*
 * Builds the bit 63 private usage field of an ISO 8583 request by choosing, from the card type,
 * the card brand and the message type, which additional-data tables to send and in what order.
 * Each table is a fresh object from the Bit63 tables namespace, filled from the transaction
 * entities, turned into text by SetTableProperties and appended to one StringBuilder. Some pieces
 * come from helpers instead: GetTable36ForAll, GetTable14ForReversal, FormatSMID and the
 * GetTableP2 builders. For a restaurant sale completion, several tables are copied from the
 * earlier response held in ReversalBit63 rather than rebuilt. When every branch is done, the whole
 * text gets a length prefix from SetAdditionalTableLength and is added to the caller's element
 * dictionary, which is then returned.
 */
using EMVRestaurant.TransactionEntities.Bit63_Tables;
using PelbeTo.Entities;
using PelbeTo.EntitiesAPI;
using PelbeTo.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace PelbeTo.Business
{
    /// <summary>
    /// SetAdditionalData relies on the class's own helpers to turn table objects into text:
    /// SetTableProperties, ApplyDatawireFormat, SetAdditionalTableLength, FormatSMID and
    /// FormatAmount. It calls IsPartialAuth, GetTable36ForAll and GetTable14ForReversal for shared
    /// pieces, and GetTableP2ForMC, GetTableP2ForVISA and GetTableP2ForELVIBEX for level data.
    /// </summary>
    public class SendTransaction
    {
        /// <summary>
        /// Returns the same dictionary instance it was given, with bit 63 added when nothing
        /// throws. MerchantTypeId is compared with MCCForRestaurant to choose the restaurant rules.
        /// objTransactionEntities.MerchantCategoryCode separately decides Table48 and Table60
        /// content, and userId is passed to IsPartialAuth. Any exception, including one from a null
        /// entity field, is caught and logged inside the method, so the caller gets the dictionary
        /// back rather than an exception.
        /// </summary>
        private Dictionary<Element, string> SetAdditionalData(MessageType objMessageType,  Dictionary<Element, string> objElements, Iso8583TransactionEntities objTransactionEntities, int MerchantTypeId,int  userId)
        {
            // The method name, found by reflection, labels both the start trace and the end trace
            // so the two can be matched in the log.
            string Method_Name = MethodBase.GetCurrentMethod().Name;
            // The trace text is built from each argument's ToString, so what the log shows for the
            // dictionary and the entities object depends on how those types print themselves.
            StringBuilder InputParamsValues = new StringBuilder();
            InputParamsValues.Append("objMessageType : "); InputParamsValues.Append(objMessageType); InputParamsValues.Append(Environment.NewLine);
            InputParamsValues.Append("objElements : "); InputParamsValues.Append(objElements); InputParamsValues.Append(Environment.NewLine);
            InputParamsValues.Append("objTransactionEntities : "); InputParamsValues.Append(objTransactionEntities); InputParamsValues.Append(Environment.NewLine);
            // The start trace is written before the try block, but the matching end trace is
            // written only at the end of that block, so a caught exception leaves a start entry
            // without an end entry.
            GenericHandler.CreateFunctionStartTrace(Method_Name, InputParamsValues.ToString());
            // objBitmap supplies the Element keys this method needs: AcquirerReference for reading
            // the reference data element, and FDPrivateUsageData63 as the key under which the
            // finished field is stored.
            Iso8583BitmapDefinition objBitmap = new Iso8583BitmapDefinition();
            // strsb holds the rendered tables in send order. The order of the Append calls below
            // is the order of the tables inside bit 63, and the length prefix is added only after
            // every branch has finished.
            StringBuilder strsb = new StringBuilder();
            try
            {
                // Credit cards are split first by brand and then by message type. Debit cards are
                // split by message type only, and the brand matters there only for the SD merchant
                // fields. A card type with no case appends nothing, so bit 63 is then just the
                // length prefix of an empty text.
                CardType cardType = objTransactionEntities.CardType;
                switch (cardType)
                {
                    case CardType.Credit:
                        // The brand decides which of the four credit branches runs. A brand other
                        // than MC, Visa, Elvibex or DCI matches no case and leaves strsb empty.
                        CardIssuer cardIssuer1 = GenericHandler.GetCardIssuer(objTransactionEntities);
                        switch (cardIssuer1)
                        {
                            case CardIssuer.MC:
                                // In the Mastercard branch, a message type with no case below adds
                                // nothing to bit 63.
                                switch (objMessageType)
                                {                                   
                                    case MessageType.CreditSale:
                                        // The earlier response's bit 63 is split into a dictionary
                                        // keyed by table id. The keys used below are "MC" and
                                        // "49", and each lookup is guarded by ContainsKey, so a
                                        // table missing from the earlier response is simply not
                                        // sent. The dictionary is read only on the restaurant
                                        // completion paths.
                                        Dictionary<string, string> dictReversalBit63=ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);
                                        // For Mastercard sales, the SMID block is the first thing
                                        // in the field, ahead of table 14. It is first formatted
                                        // by FormatSMID and then wrapped by ApplyDatawireFormat. A
                                        // null or empty SMID sends no block at all.
                                        string smid = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(smid))
                                        {
                                            var formattedSMID = FormatSMID(smid);
                                            formattedSMID = ApplyDatawireFormat(Convert.ToString(formattedSMID));
                                            strsb.Append(formattedSMID);
                                        }

                                        // A default Table14AdditionalMasterData is built up front,
                                        // but it is used only when the sale is not a restaurant
                                        // completion.
                                        Table14AdditionalMasterData table14 = new Table14AdditionalMasterData();
                                        String mcData = String.Empty;                                      
                                        // All three tests must hold to reuse the earlier table 14:
                                        // the merchant type is restaurant, RestSaleCompletion is
                                        // not null, and it equals 1. A restaurant sale with
                                        // RestSaleCompletion 0 or null takes the else path and
                                        // sends a default table 14.
                                        if(MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))
                                            mcData = GetTable14ForReversal(objTransactionEntities, CardIssuer.MC);
                                        else
                                            mcData = SetTableProperties(table14);
                                        // Table 14 text, whether rebuilt for the completion or
                                        // rendered fresh, follows the SMID block.
                                        strsb.Append(mcData);

                                        // Table68 is created before it is known whether it will be
                                        // sent. When IsPartialAuth(userId) returns false, its
                                        // partial-auth capability is set to DisablePartialAuth;
                                        // otherwise the table keeps its default value.
                                        Table68 table68 = new Table68();
                                        if(!IsPartialAuth(userId))
                                        {
                                            table68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }

                                        Table69 table69 = new Table69();
                                        // Cases for tables 68 and 69: a non-restaurant merchant
                                        // always sends both; a restaurant sends both only when
                                        // RestSaleCompletion is 0; a restaurant with
                                        // RestSaleCompletion 1 or null sends neither. Table 68
                                        // always comes before table 69.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant)) 
                                        {
                                            if (!object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(0)) //0
                                            {
                                                string temp1 = SetTableProperties(table68);
                                                strsb.Append(temp1);

                                                string temp2 = SetTableProperties(table69);
                                                strsb.Append(temp2);
                                            }
                                        }
                                        else
                                        {
                                            string temp1 = SetTableProperties(table68);
                                            strsb.Append(temp1);

                                            string temp2 = SetTableProperties(table69);
                                            strsb.Append(temp2);
                                        }

                                        // The SD table always carries DC "C" in a Mastercard sale,
                                        // and LN carries the lane number when one is set. The
                                        // merchant fields below are filled only for
                                        // payment-facilitator merchants.
                                        TableSD tablesd = new TableSD();
                                        tablesd.DC = "C";
                                        if (!String.IsNullOrEmpty(objTransactionEntities.LaneNumber)) tablesd.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                        if (objTransactionEntities.IsPFACEnabled == true)
                                        {
                                            // Mastercard and Elvibex prefix the facilitator merchant
                                            // name with "PAR*". Visa sends the bare name.
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) tablesd.A1 = ("PAR*" + objTransactionEntities.PFAC_MerchantName);
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) tablesd.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_City)) tablesd.A3 = objTransactionEntities.PFAC_City;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_State)) tablesd.A4 = objTransactionEntities.PFAC_State;
                                            // A5 is taken from MerchantRegion rather than a PFAC_
                                            // field, and A9 and AA come from the merchant phone
                                            // and email. Each SD field is set only when its source
                                            // is non-empty, so unset fields keep whatever default
                                            // TableSD gives them.
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) tablesd.A5 = objTransactionEntities.MerchantRegion;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) tablesd.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) tablesd.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) tablesd.A9 = objTransactionEntities.MerchantPhone;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) tablesd.AA = objTransactionEntities.MerchantEmail;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.SubMerchantId)) tablesd.AB = objTransactionEntities.SubMerchantId;
                                            // The assigned ID is padded on the right to ten
                                            // characters with the Zero character. The padded value
                                            // is written back into the entities object, so later
                                            // reads, including on the refund path, see it already
                                            // padded. Example: a six-character ID gains four Zero
                                            // characters. An ID of ten or more characters is left
                                            // as it is, because PadRight never shortens a string.
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MasterCardAssignedID))
                                            {
                                                objTransactionEntities.MasterCardAssignedID = objTransactionEntities.MasterCardAssignedID.PadRight(10, ParadigmStaticValue.Zero);
                                                tablesd.MV = objTransactionEntities.MasterCardAssignedID;
                                            }
                                        }

                                        // The rendered SD text is dropped when it starts with
                                        // "|00|02", so the merchant block is sent only when its
                                        // rendering differs from that prefix. Substring(0, 6)
                                        // throws when the rendering is shorter than six
                                        // characters, and the catch below then logs the error and
                                        // no bit 63 is added.
                                        string strTablesd1 = SetTableProperties(tablesd);
                                        if (strTablesd1.Substring(0, 6) != "|00|02") strsb.Append(strTablesd1);

                                        // On a restaurant completion, the MC table is copied from
                                        // the earlier response instead of being built as a fresh
                                        // TableMC.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1)) //1
                                        {
                                            if (dictReversalBit63.ContainsKey("MC"))
                                            {
                                                string tag = dictReversalBit63["MC"];
                                                // The copied value is given its fixed four-character
                                                // table tag in front and then passed through
                                                // ApplyDatawireFormat. The length is measured on the
                                                // formatted text and placed before it, so the length
                                                // always matches what is actually sent.
                                                tag = "4D43" + tag;
                                                tag = ApplyDatawireFormat(tag);
                                                tag = SetAdditionalTableLength(tag) + tag;
                                                strsb.Append(tag);
                                            }
                                        }
                                        else
                                        {
                                            IEnumerable<KeyValuePair<Element, string>> objElementData = null;
                                            // Where returns an empty sequence, not null, when no
                                            // element has the AcquirerReference id. FirstOrDefault
                                            // then yields a default pair whose Value is null, and
                                            // that null is what keeps TableMC out. When several
                                            // entries match, only the first is read.
                                            objElementData = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                            if (objElementData != null)
                                            {
                                                string refrencedata = objElementData.FirstOrDefault().Value;
                                                if (refrencedata != null)
                                                {
                                                    // TableMC is added only when the reference data is
                                                    // present and is not exactly "|011". Any other
                                                    // value, even one that starts with "|011", lets the
                                                    // default TableMC through.
                                                    if (!refrencedata.Equals("|011"))
                                                    {
                                                        var objTable14MC = new TableMC();
                                                        string strTable14MC = SetTableProperties(objTable14MC);
                                                        strsb.Append(strTable14MC);
                                                    }
                                                }
                                            }
                                        }

                                        // On a restaurant completion, table 49 is copied from the
                                        // earlier response with the same tag, format and length
                                        // steps used for the MC table.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1)) //1
                                        {
                                            if (dictReversalBit63.ContainsKey("49"))
                                            {
                                                string tag = dictReversalBit63["49"];
                                                tag = "3439" + tag;
                                                tag = ApplyDatawireFormat(tag);
                                                tag = SetAdditionalTableLength(tag) + tag;
                                                strsb.Append(tag);
                                            }
                                        }
                                        else
                                        {
                                            // The card code is sent only when the POS entry mode
                                            // begins with "01" and a CVV is present. Mastercard
                                            // and Discover do not test the POS condition code
                                            // here; Visa and Elvibex skip the card code when it
                                            // equals "52".
                                            if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                            {
                                                if (!(String.IsNullOrEmpty(objTransactionEntities.CVVCode)))
                                                {
                                                    var objTable49 = new Table49();
                                                    objTable49.PresenceIndicator = "1";
                                                    // The CVV is trimmed, padded on the left to four
                                                    // characters with the Hash character, and then every
                                                    // Hash is replaced by PI20. Example: " 123 " becomes
                                                    // "123", then Hash plus "123", then PI20 plus "123".
                                                    // A four-character code gets no padding.
                                                    // Convert.ToChar throws unless Hash is exactly one
                                                    // character long.
                                                    var formattedPI1 = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                    formattedPI1 = formattedPI1.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                    objTable49.CardCode = formattedPI1;
                                                    string strTable49 = SetTableProperties(objTable49);
                                                    strsb.Append(strTable49);
                                                }
                                            }
                                        }

                                        // Table 36 follows the opposite of the rule for tables 68
                                        // and 69. A non-restaurant merchant always sends it; a
                                        // restaurant sends it only when RestSaleCompletion is 1; a
                                        // restaurant with 0 or null does not send it.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (!object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1)) //1
                                            {
                                                string temp = GetTable36ForAll(objTransactionEntities);
                                                strsb.Append(temp);
                                            }
                                        }
                                        else
                                        {
                                            string temp = GetTable36ForAll(objTransactionEntities);
                                            strsb.Append(temp);
                                        }

                                        // TableEV is appended with default values in every
                                        // Mastercard credit sale, after table 36.
                                        var objTable63TablesEV = new TableEV();
                                        string strTableEV = SetTableProperties(objTable63TablesEV);
                                        strsb.Append(strTableEV);

                                        // Level data is added only when LevelFlag is exactly "1".
                                        // Any other value, null included, skips it. The P2 text
                                        // always comes last in the Mastercard sale.
                                        if (objTransactionEntities.LevelFlag == "1")
                                        {
                                            string strTableP2PTC01 = GetTableP2ForMC(objTransactionEntities);
                                            strsb.Append(strTableP2PTC01);
                                        }
                                        break;
                                    // A Mastercard reversal sends table 14 as rebuilt by
                                    // GetTable14ForReversal, then an SD table holding only the
                                    // lane number. This SD text is appended without the "|00|02"
                                    // test used on the other paths.
                                    case MessageType.CreditReversalRequest:
                                        string reversaldata = GetTable14ForReversal(objTransactionEntities, CardIssuer.MC);
                                        strsb.Append(reversaldata);
                                        TableSD tablesdReversal = new TableSD();
                                        if (!String.IsNullOrEmpty(objTransactionEntities.LaneNumber)) tablesdReversal.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                        string strTablesdReversal = SetTableProperties(tablesdReversal);
                                        strsb.Append(strTablesdReversal);
                                        break;
                                    // A Mastercard refund sends table 36 first and then the SD
                                    // block. The refund SD carries no DC and no lane number, only
                                    // the payment-facilitator fields when IsPFACEnabled is true.
                                    case MessageType.CreditRefundRequest:
                                        string sTable36 = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTable36);
                                        TableSD tablesdRefund = new TableSD();
                                        if (objTransactionEntities.IsPFACEnabled == true)
                                        {
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) tablesdRefund.A1 = ("PAR*" + objTransactionEntities.PFAC_MerchantName);
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) tablesdRefund.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_City)) tablesdRefund.A3 = objTransactionEntities.PFAC_City;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_State)) tablesdRefund.A4 = objTransactionEntities.PFAC_State;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) tablesdRefund.A5 = objTransactionEntities.MerchantRegion;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) tablesdRefund.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) tablesdRefund.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) tablesdRefund.A9 = objTransactionEntities.MerchantPhone;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) tablesdRefund.AA = objTransactionEntities.MerchantEmail;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.SubMerchantId)) tablesdRefund.AB = objTransactionEntities.SubMerchantId;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MasterCardAssignedID))
                                            {
                                                // The same ten-character right padding and
                                                // write-back into the entities object as in the sale
                                                // path. An ID padded there is already ten characters
                                                // long, so it is left unchanged here.
                                                objTransactionEntities.MasterCardAssignedID = objTransactionEntities.MasterCardAssignedID.PadRight(10, ParadigmStaticValue.Zero);
                                                tablesdRefund.MV = objTransactionEntities.MasterCardAssignedID;
                                            }
                                        }

                                        string strTablesdRefund = SetTableProperties(tablesdRefund);
                                        // As in the sale, a refund SD rendering that starts with
                                        // "|00|02" is not appended.
                                        if (strTablesdRefund.Substring(0, 6) != "|00|02") strsb.Append(strTablesdRefund);
                                        break;
                                    // A Mastercard timeout reversal sends a default table 14 and
                                    // an SD table with only the lane number. Nothing is copied
                                    // from ReversalBit63 here.
                                    case MessageType.CreditTORRequest:
                                        Table14AdditionalMasterData table14Tor = new Table14AdditionalMasterData();
                                        string strTable14Tor = SetTableProperties(table14Tor);
                                        strsb.Append(strTable14Tor);
                                        TableSD tablesdReversalTor = new TableSD();
                                        if (!String.IsNullOrEmpty(objTransactionEntities.LaneNumber)) tablesdReversalTor.LN = Convert.ToString(objTransactionEntities.LaneNumber);
                                        string strTablesdReversalTor = SetTableProperties(tablesdReversalTor);
                                        strsb.Append(strTablesdReversalTor);
                                        break;
                                    // Mastercard initial recurring order: table 14, 68, 69, MC
                                    // (subject to the reference check), 60, 49 and 36. Tables 68
                                    // and 69 are sent here regardless of merchant type.
                                    case MessageType.CreditInitialRecurring:
                                        Table14AdditionalMasterData table14Initrec = new Table14AdditionalMasterData();
                                        string strTable14Initrec = SetTableProperties(table14Initrec);
                                        strsb.Append(strTable14Initrec);

                                        Table68 table68initrec = new Table68();
                                        if(!IsPartialAuth(userId))
                                        {
                                            table68initrec.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68initrec = SetTableProperties(table68initrec);
                                        strsb.Append(strTable68initrec);

                                        Table69 table69initrec = new Table69();
                                        string strTable69initrec = SetTableProperties(table69initrec);
                                        strsb.Append(strTable69initrec);
                                        IEnumerable<KeyValuePair<Element, string>> objElementDatainitrec = null;
                                        // The same reference-data lookup as in the sale decides
                                        // whether TableMC is added.
                                        objElementDatainitrec = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                        if (objElementDatainitrec != null)
                                        {
                                            string refrencedata = objElementDatainitrec.FirstOrDefault().Value;
                                            if (refrencedata != null)
                                            {
                                                if (!refrencedata.Equals("|011"))
                                                {
                                                    var objTable14MC = new TableMC();
                                                    string strTable14MC = SetTableProperties(objTable14MC);
                                                    strsb.Append(strTable14MC);
                                                }
                                            }
                                        }

                                        Table60 objTable60Inirec = new Table60();
                                        // The merchant category decides the bill-payment
                                        // indicator. Direct marketing gets the recurring
                                        // indicator, and every other category, not only
                                        // e-commerce, gets the e-commerce indicator.
                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                                            objTable60Inirec.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        else
                                            objTable60Inirec.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        string strTable60Inirec = SetTableProperties(objTable60Inirec);
                                        strsb.Append(strTable60Inirec);

                                        // Table 49 is appended whenever the entry mode starts with
                                        // "01". With no CVV, the default Table49 is rendered
                                        // without PresenceIndicator or CardCode. A null
                                        // PosEntryModePinCapability throws, and the catch then
                                        // logs it.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 objTable49Initrec = new Table49();
                                            if (!(String.IsNullOrEmpty(objTransactionEntities.CVVCode)))
                                            {
                                                objTable49Initrec.PresenceIndicator = "1";
                                                var formattedPI1 = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                formattedPI1 = formattedPI1.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49Initrec.CardCode = formattedPI1;
                                            }
                                            string strTable49Initrec = SetTableProperties(objTable49Initrec);
                                            strsb.Append(strTable49Initrec);
                                        }

                                        string sTable36Initrec = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTable36Initrec);
                                        break;
                                    // Mastercard bill recurring order: table 14, MC (subject to
                                    // the reference check), 55, 60, 68, 69 and 36. No table 49 is
                                    // sent.
                                    case MessageType.CreditBillRecurring:
                                        Table14AdditionalMasterData table14Recbill = new Table14AdditionalMasterData();
                                        string strTable14Recbill = SetTableProperties(table14Recbill);
                                        strsb.Append(strTable14Recbill);

                                        IEnumerable<KeyValuePair<Element, string>> objElementDatarecbill = null;
                                        objElementDatarecbill = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                        if (objElementDatarecbill != null)
                                        {
                                            string refrencedata = objElementDatarecbill.FirstOrDefault().Value;
                                            if (refrencedata != null)
                                            {
                                                if (!refrencedata.Equals("|011"))
                                                {
                                                    var objTable14MC = new TableMC();
                                                    string strTable14MC = SetTableProperties(objTable14MC);
                                                    strsb.Append(strTable14MC);
                                                }
                                            }
                                        }

                                        Table55 objTable55Recbill = new Table55();
                                        string strTable55Recbill = SetTableProperties(objTable55Recbill);
                                        strsb.Append(strTable55Recbill);

                                        Table60 objTable60Recbill = new Table60();
                                        // Inside this case the message type is
                                        // CreditBillRecurring, so the comparison with
                                        // CreditBillInstallment is false and a direct-marketing
                                        // merchant gets the recurring indicator. E-commerce gets
                                        // the e-commerce indicator, and any other category leaves
                                        // Table60 at its default.
                                        if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                        {
                                            if (objMessageType.ToString().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower()))
                                                objTable60Recbill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                            else
                                                objTable60Recbill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        else if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            objTable60Recbill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        }
                                        string strTable60Recbill = SetTableProperties(objTable60Recbill);
                                        strsb.Append(strTable60Recbill);

                                        Table68 table68Recbill = new Table68();
                                        if(!IsPartialAuth(userId))
                                        {
                                            table68Recbill.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68Recbill = SetTableProperties(table68Recbill);
                                        strsb.Append(strTable68Recbill);

                                        Table69 table69Recbill = new Table69();
                                        string strTable69Recbill = SetTableProperties(table69Recbill);
                                        strsb.Append(strTable69Recbill);

                                        string sTable36Recbill = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTable36Recbill);
                                        break;
                                    // A Mastercard referral sale sends only table 36.
                                    case MessageType.ReferralSale:
                                        string sTable36Referral = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTable36Referral);                                        
                                        break;
                                    // A Mastercard credit cashback sends only the SMID block. With
                                    // no SMID, bit 63 holds only the length prefix of an empty
                                    // text.
                                    case MessageType.CreditCashback:
                                        string smid_CreditCashback = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(smid_CreditCashback))
                                        {                                            
                                            var formattedSMID = FormatSMID(smid_CreditCashback);
                                            formattedSMID = ApplyDatawireFormat(Convert.ToString(formattedSMID));
                                            strsb.Append(formattedSMID);
                                        }
                                        break;
                                }
                                break;
                            // In the Visa branch, a message type with no case below adds nothing.
                            case CardIssuer.Visa:
                                switch (objMessageType)
                                {                                   
                                    case MessageType.CreditSale:
                                        // The earlier response's tables are parsed up front. The
                                        // keys "VI" and "49" are read only on the restaurant
                                        // completion path.
                                        Dictionary<string, string> dictReversalBit63 = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);
                                        var objTag14 = new Table14AdditionalVisaData();
                                        var str14 = string.Empty;
                                        // str14 is chosen here but appended only after the SMID
                                        // block, so the Visa order is SMID first and then table
                                        // 14, the same as Mastercard.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))
                                            str14 = GetTable14ForReversal(objTransactionEntities, CardIssuer.Visa);
                                        else
                                            str14 = SetTableProperties(objTag14);
                                        string smid_Visa = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(smid_Visa))
                                        {                                            
                                            var formattedSMID = FormatSMID(smid_Visa);
                                            formattedSMID = ApplyDatawireFormat(Convert.ToString(formattedSMID));
                                            strsb.Append(formattedSMID);
                                        }
                                        strsb.Append(str14);

                                        // Table48 with TaxAmountCapable "T" is added only for
                                        // direct-marketing or e-commerce merchants. Other
                                        // merchants send no table 48 in a Visa sale.
                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing || objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForECom)
                                        {
                                            Table48 objTable48 = new Table48();
                                            objTable48.TaxAmountCapable = "T";
                                            string strTable48 = SetTableProperties(objTable48);
                                            strsb.Append(strTable48);
                                        }

                                        // Tables 68 and 69 follow the same restaurant rule as in
                                        // the Mastercard sale: both are sent for non-restaurant
                                        // merchants or when RestSaleCompletion is 0, and neither
                                        // is sent when it is 1 or null.
                                        Table68 table68 = new Table68();
                                        if(!IsPartialAuth(userId))
                                        {
                                            table68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        Table69 table69 = new Table69();
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (!object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(0)) //0
                                            {
                                                string temp1 = SetTableProperties(table68);
                                                strsb.Append(temp1);

                                                string temp2 = SetTableProperties(table69);
                                                strsb.Append(temp2);
                                            }
                                        }
                                        else
                                        {
                                            string temp1 = SetTableProperties(table68);
                                            strsb.Append(temp1);

                                            string temp2 = SetTableProperties(table69);
                                            strsb.Append(temp2);
                                        }

                                        // On a restaurant completion, the VI table is copied from
                                        // the earlier response using its own tag constant.
                                        // Otherwise a default TableVI is sent.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1)) //1
                                        {
                                            if (dictReversalBit63.ContainsKey("VI"))
                                            {
                                                string tag = dictReversalBit63["VI"];
                                                tag = "5649" + tag;
                                                tag = ApplyDatawireFormat(tag);
                                                tag = SetAdditionalTableLength(tag) + tag;
                                                strsb.Append(tag);
                                            }
                                        }
                                        else
                                        {
                                            TableVI objTableVI = new TableVI(); 
                                            string strTableVI = SetTableProperties(objTableVI);
                                            strsb.Append(strTableVI);
                                        }

                                        // The Visa SD adds AP, set to the constant "PAYFAC_ID",
                                        // and MV taken from VISAMVV. Both are set only when
                                        // IsPFACEnabled is true. DC "C" is set in every case, but
                                        // no lane number is sent.
                                        TableSD tablesd = new TableSD();
                                        tablesd.DC = "C";
                                        if (objTransactionEntities.IsPFACEnabled == true)
                                        {
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) tablesd.A1 = objTransactionEntities.PFAC_MerchantName;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) tablesd.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_City)) tablesd.A3 = objTransactionEntities.PFAC_City;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_State)) tablesd.A4 = objTransactionEntities.PFAC_State;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) tablesd.A5 = objTransactionEntities.MerchantRegion;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) tablesd.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) tablesd.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) tablesd.A9 = objTransactionEntities.MerchantPhone;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) tablesd.AA = objTransactionEntities.MerchantEmail;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.SubMerchantId)) tablesd.AB = objTransactionEntities.SubMerchantId;
                                            tablesd.AP = "PAYFAC_ID";
                                            if (!String.IsNullOrEmpty(objTransactionEntities.VISAMVV))
                                            {
                                                // VISAMVV is padded on the right to ten characters
                                                // with the Zero character and written back into the
                                                // entities object. A value already ten or more
                                                // characters long is not changed.
                                                objTransactionEntities.VISAMVV = objTransactionEntities.VISAMVV.PadRight(10, ParadigmStaticValue.Zero);

                                                tablesd.MV = objTransactionEntities.VISAMVV;
                                            }
                                        }

                                        string strTablesd = SetTableProperties(tablesd);
                                        // A Visa SD rendering that starts with "|00|02" is not
                                        // appended.
                                        if (strTablesd.Substring(0, 6) != "|00|02") strsb.Append(strTablesd);

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1)) //1
                                        {
                                            if (dictReversalBit63.ContainsKey("49"))
                                            {
                                                string tag = dictReversalBit63["49"];
                                                tag = "3439" + tag;
                                                tag = ApplyDatawireFormat(tag);
                                                tag = SetAdditionalTableLength(tag) + tag;
                                                strsb.Append(tag);
                                            }
                                        }
                                        else
                                        {
                                            // Only the exact string "52" in PosConditionCode
                                            // suppresses the card code. A null condition code
                                            // counts as different from "52".
                                            if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                            {
                                                if (!(String.IsNullOrEmpty(objTransactionEntities.CVVCode)))
                                                {
                                                    var objTable49 = new Table49();
                                                    objTable49.PresenceIndicator = "1";
                                                    var formattedPI1 = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                    formattedPI1 = formattedPI1.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                    objTable49.CardCode = formattedPI1;
                                                    string strTable49 = SetTableProperties(objTable49);
                                                    strsb.Append(strTable49);
                                                }
                                            }
                                        }

                                        // Table 36 for a Visa sale follows the same restaurant
                                        // rule as Mastercard: it is sent for non-restaurant
                                        // merchants, and for a restaurant only when
                                        // RestSaleCompletion is 1.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (!object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))//1
                                            {
                                                string temp = GetTable36ForAll(objTransactionEntities);
                                                strsb.Append(temp);
                                            }
                                        }
                                        else
                                        {
                                            string temp = GetTable36ForAll(objTransactionEntities);
                                            strsb.Append(temp);
                                        }

                                        // Visa level data comes from GetTableP2ForVISA, only when
                                        // LevelFlag is exactly "1".
                                        if (objTransactionEntities.LevelFlag == "1")
                                        {
                                            string strTablePVTC01 = GetTableP2ForVISA(objTransactionEntities);
                                            strsb.Append(strTablePVTC01);
                                        }
                                        break;
                                    // A Visa reversal sends only table 14 as rebuilt for the
                                    // reversal. Unlike Mastercard, no SD table is sent.
                                    case MessageType.CreditReversalRequest:
                                        string str_Reversal = GetTable14ForReversal(objTransactionEntities, CardIssuer.Visa);
                                        strsb.Append(str_Reversal);
                                        break;
                                    // A Visa refund sends table 36 and then the SD block with the
                                    // payment-facilitator fields, AP and the padded VISAMVV. It
                                    // sends no DC.
                                    case MessageType.CreditRefundRequest:
                                        string sTableRefund = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTableRefund);
                                        TableSD tablesdRefund = new TableSD();
                                        if (objTransactionEntities.IsPFACEnabled == true)
                                        {
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) tablesdRefund.A1 = objTransactionEntities.PFAC_MerchantName;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) tablesdRefund.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_City)) tablesdRefund.A3 = objTransactionEntities.PFAC_City;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_State)) tablesdRefund.A4 = objTransactionEntities.PFAC_State;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) tablesdRefund.A5 = objTransactionEntities.MerchantRegion;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) tablesdRefund.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) tablesdRefund.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) tablesdRefund.A9 = objTransactionEntities.MerchantPhone;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) tablesdRefund.AA = objTransactionEntities.MerchantEmail;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.SubMerchantId)) tablesdRefund.AB = objTransactionEntities.SubMerchantId;
                                            tablesdRefund.AP = "PAYFAC_ID";
                                            if (!String.IsNullOrEmpty(objTransactionEntities.VISAMVV))
                                            {
                                                objTransactionEntities.VISAMVV = objTransactionEntities.VISAMVV.PadRight(10, ParadigmStaticValue.Zero);

                                                tablesdRefund.MV = objTransactionEntities.VISAMVV;
                                            }
                                        }

                                        string strTablesdRefund = SetTableProperties(tablesdRefund);
                                        if (strTablesdRefund.Substring(0, 6) != "|00|02") strsb.Append(strTablesdRefund);
                                        break;
                                    // A Visa timeout reversal sends a default Visa table 14 and
                                    // nothing else.
                                    case MessageType.CreditTORRequest:
                                        var table14tor = new Table14AdditionalVisaData();
                                        string str14tor = SetTableProperties(table14tor);
                                        strsb.Append(str14tor);
                                        break;
                                    // Visa initial installment order: table 14, 48, 60 (e-commerce
                                    // only), 68, 69, VI, 49 and 36. Here table 48 is sent for
                                    // every merchant category, not only direct marketing and
                                    // e-commerce.
                                    case MessageType.CreditInitialInstallment:
                                        var table14ini = new Table14AdditionalVisaData();
                                        string strTable14reg = SetTableProperties(table14ini);
                                        strsb.Append(strTable14reg);
                                        Table48 objTable48inst = new Table48();
                                        objTable48inst.TaxAmountCapable = "T";
                                        string strTable48inst = SetTableProperties(objTable48inst);
                                        strsb.Append(strTable48inst);

                                        if(objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            Table60 objTable60eCom = new Table60();
                                            objTable60eCom.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string strTable60eCom = SetTableProperties(objTable60eCom);
                                            strsb.Append(strTable60eCom);
                                        }

                                        Table68 objTable68inst = new Table68();
                                        if(!IsPartialAuth(userId))
                                        {
                                            objTable68inst.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68inst = SetTableProperties(objTable68inst);
                                        strsb.Append(strTable68inst);
                                        Table69 objTable69inst = new Table69();
                                        string strTable69inst = SetTableProperties(objTable69inst);
                                        strsb.Append(strTable69inst);

                                        TableVI objTableVIInst = new TableVI();
                                        string strTableVIInst = SetTableProperties(objTableVIInst);
                                        strsb.Append(strTableVIInst);

                                        // Table 49 is sent whenever the entry mode starts with
                                        // "01" and the condition code is not "52". With no CVV, it
                                        // goes out with default values.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            var objTable49 = new Table49();
                                            if (!(String.IsNullOrEmpty(objTransactionEntities.CVVCode)))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                var formattedPI1 = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                formattedPI1 = formattedPI1.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = formattedPI1;
                                            }
                                            string strTable49 = SetTableProperties(objTable49);
                                            strsb.Append(strTable49);
                                        }

                                        string sTable36Initrec = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTable36Initrec);                                        
                                        break;
                                    // Visa bill installment marks table 14 with MSDI "B". Its
                                    // order is 14, 48, 68, 60, 69, VI, 49 and 36, with table 68
                                    // placed before table 60 here.
                                    case MessageType.CreditBillInstallment:
                                        var table14Instal = new Table14AdditionalVisaData();
                                        table14Instal.MSDI = "B";
                                        
                                        string strtable14inst2 = SetTableProperties(table14Instal);
                                        strsb.Append(strtable14inst2);

                                        Table48 objTable48BillInst = new Table48();
                                        objTable48BillInst.TaxAmountCapable = "T";
                                        string strTable48BillInst = SetTableProperties(objTable48BillInst);
                                        strsb.Append(strTable48BillInst);

                                        Table68 objTable68billinst = new Table68();
                                        if(!IsPartialAuth(userId))
                                        {
                                            objTable68billinst.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68billinst = SetTableProperties(objTable68billinst);
                                        strsb.Append(strTable68billinst);

                                        Table60 objTable60Billinst = new Table60();
                                        // Table 60 always carries the installment indicator in
                                        // this case, whatever the merchant category.
                                        objTable60Billinst.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                        string strTable60Billinst = SetTableProperties(objTable60Billinst);
                                        strsb.Append(strTable60Billinst);

                                        Table69 objTable69billinst = new Table69();
                                        string strTable69billinst = SetTableProperties(objTable69billinst);
                                        strsb.Append(strTable69billinst);

                                        TableVI objTableVIBillInst = new TableVI();
                                        string strTableVIBillInst = SetTableProperties(objTableVIBillInst);
                                        strsb.Append(strTableVIBillInst);

                                        // Table 49 is appended in every Visa bill installment,
                                        // with no entry-mode or condition-code test. Without a CVV
                                        // it goes out with default values.
                                        Table49 objTable49billinst = new Table49();
                                        if (!(String.IsNullOrEmpty(objTransactionEntities.CVVCode)))
                                        {
                                            objTable49billinst.PresenceIndicator = "1";
                                            var formattedPI1 = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                            formattedPI1 = formattedPI1.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                            objTable49billinst.CardCode = formattedPI1;
                                        }
                                        string strTable49billinst = SetTableProperties(objTable49billinst);
                                        strsb.Append(strTable49billinst);


                                        string sTable36bill = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTable36bill);
                                        break;
                                    // Visa initial recurring leaves MSDI at its default. Its order
                                    // is 14, 48, 68, 69, 60 (e-commerce only), VI, 49 and 36.
                                    case MessageType.CreditInitialRecurring:
                                        var table14reg = new Table14AdditionalVisaData();

                                        string strtable14reg2 = SetTableProperties(table14reg);
                                        strsb.Append(strtable14reg2);

                                        Table48 objTable48InitRec = new Table48();
                                        objTable48InitRec.TaxAmountCapable = "T";
                                        string strTable48InitRec = SetTableProperties(objTable48InitRec);
                                        strsb.Append(strTable48InitRec);
                                        Table68 objTable68 = new Table68();
                                        if(!IsPartialAuth(userId))
                                        {
                                            objTable68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68 = SetTableProperties(objTable68);
                                        strsb.Append(strTable68);
                                        Table69 objTable69 = new Table69();
                                        string strTable69 = SetTableProperties(objTable69);
                                        strsb.Append(strTable69);

                                        if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            Table60 objTable60eCom = new Table60();
                                            objTable60eCom.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string strTable60eCom = SetTableProperties(objTable60eCom);
                                            strsb.Append(strTable60eCom);
                                        }
                                        TableVI objTableVIInitRec = new TableVI();
                                        string strTableVIInitRec = SetTableProperties(objTableVIInitRec);
                                        strsb.Append(strTableVIInitRec);

                                        // The same table 49 rule as the initial installment: it is
                                        // sent when the entry mode starts with "01" and the
                                        // condition code is not "52", with default values when no
                                        // CVV is present.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            var objTable49 = new Table49();
                                            if (!(String.IsNullOrEmpty(objTransactionEntities.CVVCode)))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                var formattedPI1 = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                formattedPI1 = formattedPI1.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = formattedPI1;
                                            }
                                            string strTable49 = SetTableProperties(objTable49);
                                            strsb.Append(strTable49);
                                        }

                                        string sTable36 = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTable36);
                                        break;
                                    // Visa bill recurring sets MSDI "B" on table 14 and sends 14,
                                    // VI, 48, 55, 60, 68, 69 and 36. It sends no table 49.
                                    case MessageType.CreditBillRecurring:
                                        var table14RecBill = new Table14AdditionalVisaData();
                                        table14RecBill.MSDI = "B";

                                        string strtable14RecBill2 = SetTableProperties(table14RecBill);
                                        strsb.Append(strtable14RecBill2);
                                        TableVI objTableVIRecBill = new TableVI();
                                        string strTableVIRecBill = SetTableProperties(objTableVIRecBill);
                                        strsb.Append(strTableVIRecBill);
                                        Table48 objTable48RecBill = new Table48();
                                        objTable48RecBill.TaxAmountCapable = "T";
                                        string strTable48RecBill = SetTableProperties(objTable48RecBill);
                                        strsb.Append(strTable48RecBill);
                                        Table55 objTable55RecBill = new Table55();
                                        string strTable55RecBill = SetTableProperties(objTable55RecBill);
                                        strsb.Append(strTable55RecBill);
                                        Table60 objTable60RecBill = new Table60();

                                        // Direct-marketing and e-commerce merchants both get the
                                        // recurring indicator here, whereas Mastercard and Elvibex
                                        // give e-commerce the e-commerce indicator. Any other
                                        // category leaves Table60 at its default.
                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                                        {
                                            objTable60RecBill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForECom)
                                        {
                                            objTable60RecBill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        string strTable60RecBill = SetTableProperties(objTable60RecBill);
                                        strsb.Append(strTable60RecBill);

                                        Table68 objTable68RecBill = new Table68();
                                        if(!IsPartialAuth(userId))
                                        {
                                            objTable68RecBill.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68RecBill = SetTableProperties(objTable68RecBill);
                                        strsb.Append(strTable68RecBill);
                                        Table69 objTable69RecBill = new Table69();
                                        string strTable69RecBill = SetTableProperties(objTable69RecBill);
                                        strsb.Append(strTable69RecBill);
                                        
                                        string sTable36RecBill = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTable36RecBill);
                                        break;
                                    // A Visa referral sale sends only table 36.
                                    case MessageType.ReferralSale:
                                        string sTable36ReferralSale = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTable36ReferralSale);
                                        break;
                                    // These message types match a case but append nothing, so bit
                                    // 63 is only the length prefix of an empty text.
                                    case MessageType.CreditTORResponse:
                                        break;
                                    case MessageType.DebitTORRequest:
                                        break;
                                    case MessageType.DebitTORResponse:
                                        break;
                                }
                                break;
                            // In the Elvibex branch, a message type with no case below adds
                            // nothing.
                            case CardIssuer.Elvibex:
                                switch (objMessageType)
                                {                                   
                                    case MessageType.CreditSale:
                                        Dictionary<string, string> dictReversalBit63 = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);
                                        var objTable14Elvibex = new Table14ELVIBEXData();
                                        // SellerID is copied when its string form is not null or
                                        // empty. Convert.ToString turns a null object into an
                                        // empty string, so a missing SellerID leaves the table
                                        // default.
                                        if (!String.IsNullOrEmpty(Convert.ToString(objTransactionEntities.SellerID)))objTable14Elvibex.SellerID = objTransactionEntities.SellerID;
                                        var elvibexData = string.Empty;
                                        // As with the other brands, a restaurant completion reuses
                                        // table 14 rebuilt by GetTable14ForReversal, and every
                                        // other sale sends the fresh Table14ELVIBEXData.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))
                                            elvibexData = GetTable14ForReversal(objTransactionEntities, CardIssuer.Elvibex);
                                        else
                                            elvibexData = SetTableProperties(objTable14Elvibex);
                                        // Elvibex appends table 14 before the SMID block.
                                        strsb.Append(elvibexData);
                                        string smid = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(smid))
                                        {
                                            var formattedSMID = FormatSMID(smid);
                                            formattedSMID = ApplyDatawireFormat(Convert.ToString(formattedSMID));
                                            strsb.Append(formattedSMID);
                                        }

                                        // Tables 68 and 69 follow the shared restaurant rule: they
                                        // are sent for non-restaurant merchants or when
                                        // RestSaleCompletion is 0.
                                        Table68 table68_6A6B = new Table68();
                                        if(!IsPartialAuth(userId))
                                        {
                                            table68_6A6B.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        
                                        Table69 table69_6A6B = new Table69();
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (!object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(0)) //0
                                            {
                                                string temp1 = SetTableProperties(table68_6A6B);
                                                strsb.Append(temp1);

                                                string temp2 = SetTableProperties(table69_6A6B);
                                                strsb.Append(temp2);
                                            }
                                        }
                                        else
                                        {
                                            string temp1 = SetTableProperties(table68_6A6B);
                                            strsb.Append(temp1);

                                            string temp2 = SetTableProperties(table69_6A6B);
                                            strsb.Append(temp2);
                                        }
                                    
                                        // On an Elvibex restaurant completion, only the card-code
                                        // table is copied from the earlier response. No
                                        // brand-specific table is rebuilt from it.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1)) //1
                                        {
                                            if (dictReversalBit63.ContainsKey("49"))
                                            {
                                                string tag = dictReversalBit63["49"];
                                                tag = "3439" + tag;
                                                tag = ApplyDatawireFormat(tag);
                                                tag = SetAdditionalTableLength(tag) + tag;
                                                strsb.Append(tag);
                                            }
                                        }
                                        else
                                        {
                                            // The Elvibex sale sends the card code under the same
                                            // "01" entry-mode and "52" condition-code test as
                                            // Visa.
                                            if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                            {
                                                if (!(String.IsNullOrEmpty(objTransactionEntities.CVVCode)))
                                                {
                                                    var objTable49 = new Table49();
                                                    objTable49.PresenceIndicator = "1";
                                                    var formattedPI1 = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                    formattedPI1 = formattedPI1.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                    objTable49.CardCode = formattedPI1;
                                                    string strTable49 = SetTableProperties(objTable49);
                                                    strsb.Append(strTable49);
                                                }
                                            }
                                        }


                                        
                                        // Table 36 follows the shared restaurant rule, and for
                                        // Elvibex it comes before the SD block.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (!object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1)) //1
                                            {
                                                string temp = GetTable36ForAll(objTransactionEntities);
                                                strsb.Append(temp);
                                            }
                                        }
                                        else
                                        {
                                            string temp = GetTable36ForAll(objTransactionEntities);
                                            strsb.Append(temp);
                                        }

                                        // Elvibex SD also sends A8 from PFAC_SENumber and AC from
                                        // ElvibexSellerId, and sends no AB or MV.
                                        TableSD tablesdElvibex = new TableSD();
                                        // DC "C" is always set on the Elvibex sale SD. The
                                        // payment-facilitator fields are added only when
                                        // IsPFACEnabled is true.
                                        tablesdElvibex.DC = "C";
                                        if (objTransactionEntities.IsPFACEnabled == true)
                                        {
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) tablesdElvibex.A1 = ("PAR*" + objTransactionEntities.PFAC_MerchantName);
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) tablesdElvibex.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_City)) tablesdElvibex.A3 = objTransactionEntities.PFAC_City;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_State)) tablesdElvibex.A4 = objTransactionEntities.PFAC_State;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) tablesdElvibex.A5 = objTransactionEntities.MerchantRegion;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) tablesdElvibex.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) tablesdElvibex.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_SENumber)) tablesdElvibex.A8 = objTransactionEntities.PFAC_SENumber;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) tablesdElvibex.A9 = objTransactionEntities.MerchantPhone;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) tablesdElvibex.AA = objTransactionEntities.MerchantEmail;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.ElvibexSellerId)) tablesdElvibex.AC = objTransactionEntities.ElvibexSellerId;
                                        }

                                        // An Elvibex SD rendering that starts with "|00|02" is not
                                        // appended.
                                        string strTablesdElvibex = SetTableProperties(tablesdElvibex);
                                        if (strTablesdElvibex.Substring(0, 6) != "|00|02") strsb.Append(strTablesdElvibex);

                                        // Elvibex level data comes from GetTableP2ForELVIBEX, and only
                                        // when LevelFlag is "1".
                                        if (objTransactionEntities.LevelFlag == "1")
                                        {
                                            // GetTableP2ForELVIBEX output is the last piece of the
                                            // Elvibex sale.
                                            string strTableTWP2PDC = GetTableP2ForELVIBEX(objTransactionEntities);
                                            strsb.Append(strTableTWP2PDC);
                                        }
                                        break;
                                    case MessageType.CreditReversalRequest:
                                        // An Elvibex reversal sends only the table 14 rebuilt for the
                                        // reversal.
                                        string amextable14data = GetTable14ForReversal(objTransactionEntities, CardIssuer.Elvibex);
                                        // No SD table follows the Elvibex reversal table.
                                        strsb.Append(amextable14data);
                                        break;
                                    // An Elvibex refund sends table 36, then the SD block with the
                                    // "PAR*" name prefix, A8 and AC. It sets no DC.
                                    case MessageType.CreditRefundRequest:
                                        string sTableRefund = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTableRefund);
                                        TableSD tablesdElvibexRefund = new TableSD();
                                        if (objTransactionEntities.IsPFACEnabled == true)
                                        {
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) tablesdElvibexRefund.A1 = ("PAR*" +
                                                objTransactionEntities.PFAC_MerchantName);
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) tablesdElvibexRefund.A2 =
                                                objTransactionEntities.PFAC_StreetAddress;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_City)) tablesdElvibexRefund.A3 = objTransactionEntities.PFAC_City;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_State)) tablesdElvibexRefund.A4 = objTransactionEntities.PFAC_State;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) tablesdElvibexRefund.A5 = objTransactionEntities.MerchantRegion;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) tablesdElvibexRefund.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) tablesdElvibexRefund.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_SENumber)) tablesdElvibexRefund.A8 = objTransactionEntities.PFAC_SENumber;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) tablesdElvibexRefund.A9 = objTransactionEntities.MerchantPhone;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) tablesdElvibexRefund.AA = objTransactionEntities.MerchantEmail;
                                            if (!String.IsNullOrEmpty(objTransactionEntities.ElvibexSellerId)) tablesdElvibexRefund.AC = objTransactionEntities.ElvibexSellerId;
                                        }

                                        string strTablesdElvibexRefund = SetTableProperties(tablesdElvibexRefund);
                                        // An Elvibex refund SD rendering that starts with "|00|02"
                                        // is not appended.
                                        if (strTablesdElvibexRefund.Substring(0, 6) != "|00|02") strsb.Append(strTablesdElvibexRefund);
                                        break;
                                    case MessageType.CreditTORRequest:
                                        // An Elvibex timeout reversal sends a fresh table 14 carrying
                                        // SellerID when one is set.
                                        var objTable14ElvibexTor = new Table14ELVIBEXData();
                                        // Only SellerID is set on this table 14. Nothing is copied
                                        // from ReversalBit63.
                                        if (!string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.SellerID))) objTable14ElvibexTor.SellerID = objTransactionEntities.SellerID;
                                        string strTable14ATor = SetTableProperties(objTable14ElvibexTor);
                                        strsb.Append(strTable14ATor);
                                        break;
                                    // Elvibex initial recurring order: table 14 with SellerID, 60,
                                    // 68, 69, 49 and 36. No SD, no SMID and no level data are
                                    // sent.
                                    case MessageType.CreditInitialRecurring:
                                        var objTable14ElvibexInitrec = new Table14ELVIBEXData();
                                        if (!string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.SellerID))) objTable14ElvibexInitrec.SellerID = objTransactionEntities.SellerID;
                                        string strtable14Elvibex = SetTableProperties(objTable14ElvibexInitrec);
                                        strsb.Append(strtable14Elvibex);

                                        Table60 objTable60Elvibex = new Table60();
                                        // Direct marketing gets the recurring indicator and
                                        // e-commerce the e-commerce indicator. Any other category
                                        // sends Table60 with default values.
                                        if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                            objTable60Elvibex.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring; 
                                        else if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                                            objTable60Elvibex.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        
                                        string strTable60dc = SetTableProperties(objTable60Elvibex);
                                        strsb.Append(strTable60dc);

                                        Table68 table68Arec = new Table68();
                                        if(!IsPartialAuth(userId))
                                        {
                                            table68Arec.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68Arec = SetTableProperties(table68Arec);
                                        strsb.Append(strTable68Arec);

                                        Table69 table69Arec = new Table69();
                                        string strTable69Arec = SetTableProperties(table69Arec);
                                        strsb.Append(strTable69Arec);

                                        // Table 49 is sent when the entry mode starts with "01"
                                        // and the condition code is not "52". Without a CVV, its
                                        // fields keep their defaults.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            var objTable49 = new Table49();
                                            if (!(String.IsNullOrEmpty(objTransactionEntities.CVVCode)))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                var formattedPI1 = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                formattedPI1 = formattedPI1.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = formattedPI1;
                                            }
                                            string strTable49 = SetTableProperties(objTable49);
                                            strsb.Append(strTable49);
                                        }

                                        string sTable36 = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTable36);
                                        break;
                                    case MessageType.CreditBillRecurring:
                                        // Elvibex bill recurring does not copy SellerID into table
                                        // 14, unlike sale, timeout reversal and initial recurring.
                                        // It also sends no table 49.
                                        var objTable14ElvibexRecbill = new Table14ELVIBEXData();
                                        // Elvibex bill recurring order: table 14, 60, 68, 69 and
                                        // 36.
                                        string strTable14ElvibexRecBill = SetTableProperties(objTable14ElvibexRecbill);
                                        strsb.Append(strTable14ElvibexRecBill);
                                        Table60 objTable60ElvibexRecbill = new Table60();
                                        // Table 60 is chosen the same way as for Elvibex initial
                                        // recurring: recurring for direct marketing, e-commerce
                                        // for e-commerce, and default otherwise.
                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                                        {
                                            objTable60ElvibexRecbill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        } 
                                        else if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForECom)
                                        {
                                            objTable60ElvibexRecbill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        }
                                        
                                        string strTable60dcRecBill = SetTableProperties(objTable60ElvibexRecbill);
                                        strsb.Append(strTable60dcRecBill);

                                        Table68 table68ArecBill = new Table68();
                                        if(!IsPartialAuth(userId))
                                        {
                                            table68ArecBill.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68ArecBill = SetTableProperties(table68ArecBill);
                                        strsb.Append(strTable68ArecBill);

                                        Table69 table69ArecBill = new Table69();
                                        string strTable69ArecBill = SetTableProperties(table69ArecBill);
                                        strsb.Append(strTable69ArecBill);

                                        string sTable36RecBill = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTable36RecBill);
                                        break;
                                    // An Elvibex referral sale sends only table 36.
                                    case MessageType.ReferralSale:
                                        string sTable36ReferralSale = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTable36ReferralSale);
                                        break;
                                }
                                break;
                            // In the DCI branch, a message type with no case below adds nothing.
                            case CardIssuer.DCI:
                                switch (objMessageType)
                                {                                   
                                    case MessageType.CreditSale:
                                        Dictionary<string, string> dictReversalBit63 = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);
                                        var objTable14Disco = new Table14AdditionalDiscoverData();
                                        var discoverData = string.Empty;
                                        // A restaurant completion reuses table 14 rebuilt for the
                                        // DCI brand. DCI appends table 14 before the SMID block,
                                        // like Elvibex.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))
                                            discoverData = GetTable14ForReversal(objTransactionEntities, CardIssuer.DCI);
                                        else
                                            discoverData = SetTableProperties(objTable14Disco);
                                        strsb.Append(discoverData);
                                        string smid = objTransactionEntities.SMID;
                                        if (!string.IsNullOrEmpty(smid))
                                        {
                                            var formattedSMID = FormatSMID(smid);
                                            formattedSMID = ApplyDatawireFormat(Convert.ToString(formattedSMID));
                                            strsb.Append(formattedSMID);
                                        }

                                        // Tables 68 and 69 follow the shared restaurant rule: both
                                        // are sent for non-restaurant merchants or when
                                        // RestSaleCompletion is 0.
                                        Table68 table68_6A6B = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            table68_6A6B.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        
                                        Table69 table69_6A6B = new Table69();
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (!object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(0)) //0
                                            {
                                                string temp1 = SetTableProperties(table68_6A6B);
                                                strsb.Append(temp1);

                                                string temp2 = SetTableProperties(table69_6A6B);
                                                strsb.Append(temp2);
                                            }
                                        }
                                        else
                                        {
                                            string temp1 = SetTableProperties(table68_6A6B);
                                            strsb.Append(temp1);

                                            string temp2 = SetTableProperties(table69_6A6B);
                                            strsb.Append(temp2);
                                        }
                                        
                                        // On a restaurant completion, the DS table is copied from
                                        // the earlier response with its own tag constant.
                                        // Otherwise a default TableDS is sent.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1)) //1
                                        {
                                            if (dictReversalBit63.ContainsKey("DS"))
                                            {
                                                string tag = dictReversalBit63["DS"];
                                                tag = "4453" + tag;
                                                tag = ApplyDatawireFormat(tag);
                                                tag = SetAdditionalTableLength(tag) + tag;
                                                strsb.Append(tag);
                                            }
                                        }
                                        else
                                        {
                                            var objTableDS = new TableDS();
                                            string strTableDS = SetTableProperties(objTableDS);
                                            strsb.Append(strTableDS);
                                        }

                                        // Table 49 is copied on a restaurant completion. Otherwise
                                        // it is built from the CVV under the entry-mode test only.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1)) //1
                                        {
                                            if (dictReversalBit63.ContainsKey("49"))
                                            {
                                                string tag = dictReversalBit63["49"];
                                                tag = "3439" + tag;
                                                tag = ApplyDatawireFormat(tag);
                                                tag = SetAdditionalTableLength(tag) + tag;
                                                strsb.Append(tag);
                                            }
                                        }
                                        else
                                        {
                                            if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                            {
                                                if (!(String.IsNullOrEmpty(objTransactionEntities.CVVCode)))
                                                {
                                                    var objTable49 = new Table49();
                                                    objTable49.PresenceIndicator = "1";
                                                    var formattedPI1 = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                    formattedPI1 = formattedPI1.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                    objTable49.CardCode = formattedPI1;
                                                    string strTable49 = SetTableProperties(objTable49);
                                                    strsb.Append(strTable49);
                                                }
                                            }
                                        }

                                        // Table 36 follows the shared restaurant rule.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (!object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1)) //1
                                            {
                                                string temp = GetTable36ForAll(objTransactionEntities);
                                                strsb.Append(temp);
                                            }
                                        }
                                        else
                                        {
                                            string temp = GetTable36ForAll(objTransactionEntities);
                                            strsb.Append(temp);
                                        }

                                        // The DCI sale SD carries only DC "C" and no
                                        // payment-facilitator fields. It is appended unless its
                                        // rendering starts with "|00|02".
                                        var objTableSD = new TableSD();
                                        objTableSD.DC = "C";
                                        string str = SetTableProperties(objTableSD);
                                        if (str.Substring(0, 6) != "|00|02") strsb.Append(str);
                                        break;
                                    // A DCI reversal sends only table 14 as rebuilt for the
                                    // reversal.
                                    case MessageType.CreditReversalRequest:
                                        var strng = GetTable14ForReversal(objTransactionEntities, CardIssuer.DCI);
                                        strsb.Append(strng);
                                        break;
                                    // A DCI refund sends only table 36, with no SD block.
                                    case MessageType.CreditRefundRequest:
                                        string sTableRefund = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTableRefund);
                                        break;
                                    // A DCI timeout reversal sends a default DCI table 14 and
                                    // nothing else.
                                    case MessageType.CreditTORRequest:
                                        var objTable14DiscoTor = new Table14AdditionalDiscoverData();

                                        string strTable14DiscoTor = SetTableProperties(objTable14DiscoTor);

                                        strsb.Append(strTable14DiscoTor);
                                        break;
                                    // DCI credit cashback order: table 14, cashback table 68, 69,
                                    // DS, 49 and 36. It uses Table68Cashback in place of Table68,
                                    // so the partial-auth setting is not applied here.
                                    case MessageType.CreditCashback:
                                        var objTable14CreditCashback = new Table14AdditionalDiscoverData();
                                        string strTable14CreditCashback = SetTableProperties(objTable14CreditCashback);
                                        strsb.Append(strTable14CreditCashback);

                                        Table68Cashback table68 = new Table68Cashback();
                                        // The cashback amount is formatted with the US currency
                                        // code, whatever currency the sale itself uses.
                                        table68.Amount = FormatAmount(CurrencyCode.US, objTransactionEntities.CashbackAmount);
                                        string strTable68Cashback = SetTableProperties(table68);
                                        strsb.Append(strTable68Cashback);
                                        Table69 table69 = new Table69();
                                        string strTable69 = SetTableProperties(table69);
                                        strsb.Append(strTable69);

                                        var objTableDSCreditCashback = new TableDS();
                                        string strTableDSCreditCashback = SetTableProperties(objTableDSCreditCashback);
                                        strsb.Append(strTableDSCreditCashback);
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 tag3 = new Table49();
                                            if (!String.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                // This path formats the CVV differently from the
                                                // others. A code of exactly three characters gets
                                                // PI20 in front; any other length is sent as it is,
                                                // with no trimming. Example: "123" becomes PI20 plus
                                                // "123", while "1234" and " 123" are unchanged.
                                                tag3.CardCode = objTransactionEntities.CVVCode.Length == 3 ? ParadigmStaticValue.PI20 +
                                                    objTransactionEntities.CVVCode : objTransactionEntities.CVVCode;
                                                tag3.PresenceIndicator = "1";
                                            }
                                            // The table is appended whenever the entry mode starts
                                            // with "01". Without a CVV it carries default values.
                                            string strAdditionalData = SetTableProperties(tag3);
                                            strsb.Append(strAdditionalData);
                                        }
                                        string sTableCashback = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTableCashback);
                                        break;
                                    // DCI initial installment order: table 14, 68, 69, 60
                                    // (e-commerce only), DS, 49 and 36.
                                    case MessageType.CreditInitialInstallment:
                                        var objTable14DiscoInitInst = new Table14AdditionalDiscoverData();
                                        string strTable14DiscoInitInst = SetTableProperties(objTable14DiscoInitInst);
                                        strsb.Append(strTable14DiscoInitInst);
                                        Table68 objTable68DiscoInitInst = new Table68();
                                        if(!IsPartialAuth(userId))
                                        {
                                            objTable68DiscoInitInst.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68DiscoInitInst = SetTableProperties(objTable68DiscoInitInst);
                                        strsb.Append(strTable68DiscoInitInst);
                                        Table69 objTable69DiscoInitInst = new Table69();
                                        string strTable69DiscoInitInst = SetTableProperties(objTable69DiscoInitInst);
                                        strsb.Append(strTable69DiscoInitInst);

                                        if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            Table60 objTable60eCom = new Table60();
                                            objTable60eCom.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string strTable60eCom = SetTableProperties(objTable60eCom);
                                            strsb.Append(strTable60eCom);
                                        }
                                        var objTableDSPaymentInit = new TableDS();
                                        string strTableDSPaymentInit = SetTableProperties(objTableDSPaymentInit);
                                        strsb.Append(strTableDSPaymentInit);
                                        // Table 49 is sent when the entry mode starts with "01",
                                        // with no condition-code test. Without a CVV it is sent
                                        // with default values.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            var objTable49 = new Table49();
                                            if (!(String.IsNullOrEmpty(objTransactionEntities.CVVCode)))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                var formattedPI1 = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                formattedPI1 = formattedPI1.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = formattedPI1;
                                            }
                                            string strTable49 = SetTableProperties(objTable49);
                                            strsb.Append(strTable49);
                                        }
                                        string sTable36Referral = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTable36Referral);
                                        break;
                                    // DCI bill installment order: table 14, 68, 69, 60, DS, 49 and
                                    // 36. Table 60 always carries the installment indicator here.
                                    case MessageType.CreditBillInstallment:
                                        var objTable14DiscoBillInst = new Table14AdditionalDiscoverData();
                                        string strTable14DiscoBillInst = SetTableProperties(objTable14DiscoBillInst);
                                        strsb.Append(strTable14DiscoBillInst);

                                        Table68 objTable68DiscoBillInst = new Table68();
                                        if(!IsPartialAuth(userId))
                                        {
                                            objTable68DiscoBillInst.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68DiscoBillInst = SetTableProperties(objTable68DiscoBillInst);
                                        strsb.Append(strTable68DiscoBillInst);
                                        Table69 objTable69DiscoBillInst = new Table69();
                                        string strTable69DiscoBillInst = SetTableProperties(objTable69DiscoBillInst);
                                        strsb.Append(strTable69DiscoBillInst);

                                        Table60 objTable60DiscoBillInst = new Table60();
                                        objTable60DiscoBillInst.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                        string strTable60DiscoBillInst = SetTableProperties(objTable60DiscoBillInst);
                                        strsb.Append(strTable60DiscoBillInst);
                                        var objTableDSBillInst = new TableDS();
                                        string strTableDSBillInst = SetTableProperties(objTableDSBillInst);
                                        strsb.Append(strTableDSBillInst);
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            var objTable49 = new Table49();
                                            if (!(String.IsNullOrEmpty(objTransactionEntities.CVVCode)))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                var formattedPI1 = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                formattedPI1 = formattedPI1.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = formattedPI1;
                                            }
                                            string strTable49 = SetTableProperties(objTable49);
                                            strsb.Append(strTable49);
                                        }
                                        string sTable36InstRefl = GetTable36ForAll(objTransactionEntities);

                                        strsb.Append(sTable36InstRefl);
                                        break;
                                    // DCI initial recurring has the same table order as the
                                    // initial installment: 14, 68, 69, 60 (e-commerce only), DS,
                                    // 49 and 36.
                                    case MessageType.CreditInitialRecurring:
                                        var objTable14DiscoInitRec = new Table14AdditionalDiscoverData();
                                        string strTable14DiscoInitRec = SetTableProperties(objTable14DiscoInitRec);
                                        strsb.Append(strTable14DiscoInitRec);
                                        Table68 objTable68DiscoInitRec = new Table68();
                                        if(!IsPartialAuth(userId))
                                        {
                                            objTable68DiscoInitRec.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68DiscoInitRec = SetTableProperties(objTable68DiscoInitRec);
                                        strsb.Append(strTable68DiscoInitRec);
                                        Table69 objTable69DiscoInitRec = new Table69();
                                        string strTable69DiscoInitRec = SetTableProperties(objTable69DiscoInitRec);
                                        strsb.Append(strTable69DiscoInitRec);
                                        if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            Table60 objTable60eCom = new Table60();
                                            objTable60eCom.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string strTable60eCom = SetTableProperties(objTable60eCom);
                                            strsb.Append(strTable60eCom);
                                        }

                                        var objTableDSInitRec = new TableDS();
                                        string strTableDSInitRec = SetTableProperties(objTableDSInitRec);
                                        strsb.Append(strTableDSInitRec);
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            var objTable49 = new Table49();
                                            if (!(String.IsNullOrEmpty(objTransactionEntities.CVVCode)))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                var formattedPI1 = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                formattedPI1 = formattedPI1.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = formattedPI1;
                                            }
                                            string strTable49 = SetTableProperties(objTable49);
                                            strsb.Append(strTable49);
                                        }
                                        string sTable36InitRec = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTable36InitRec);
                                        break;
                                    // DCI bill recurring sends DS first and then table 14,
                                    // followed by 60, 68, 69 and 36. No table 49 is sent.
                                    case MessageType.CreditBillRecurring:
                                        var objTableDSRecBill = new TableDS();
                                        string strTableDSRecBill = SetTableProperties(objTableDSRecBill);
                                        strsb.Append(strTableDSRecBill);
                                        var objTableTag14RecBill = new Table14AdditionalDiscoverData();
                                        string strTableTag14RecBill = SetTableProperties(objTableTag14RecBill);
                                        strsb.Append(strTableTag14RecBill);
                                        Table60 objTable60DiscoRecBill = new Table60();
                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                                        {
                                            // In this case the message type is
                                            // CreditBillRecurring, so direct marketing gets the
                                            // recurring indicator. E-commerce also gets the
                                            // recurring indicator, and other categories leave
                                            // Table60 at its default.
                                            if (objMessageType.ToString().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower()))
                                                objTable60DiscoRecBill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                            else
                                                objTable60DiscoRecBill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForECom)
                                        {
                                            objTable60DiscoRecBill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        string strTable60DiscoRecBill = SetTableProperties(objTable60DiscoRecBill);
                                        strsb.Append(strTable60DiscoRecBill);
                                        Table68 objTable68DiscoRecBill = new Table68();
                                        if(!IsPartialAuth(userId))
                                        {
                                            objTable68DiscoRecBill.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string strTable68DiscoRecBill = SetTableProperties(objTable68DiscoRecBill);
                                        strsb.Append(strTable68DiscoRecBill);
                                        Table69 objTable69DiscoRecBill = new Table69();
                                        string strTable69DiscoRecBill = SetTableProperties(objTable69DiscoRecBill);
                                        strsb.Append(strTable69DiscoRecBill);
                                        string sTable36RecBillReferral = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTable36RecBillReferral);
                                        break;
                                    case MessageType.ReferralSale:
                                        string sTable36ReferralSale = GetTable36ForAll(objTransactionEntities);
                                        strsb.Append(sTable36ReferralSale);
                                        break;
                                    // These DCI message types append nothing, so bit 63 is only
                                    // the length prefix of an empty text.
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
                    // Debit messages skip the brand split. The brand is looked up only in the sale
                    // and refund cases, and only to fill the SD merchant fields.
                    case CardType.Debit:
                        switch (objMessageType)
                        {
                            case MessageType.DebitSale:
                                CardIssuer issuer = GenericHandler.GetCardIssuer(objTransactionEntities);
                                string strTable33 = string.Empty;
                                // Table 33 is built only when the encrypted PIN data differs from
                                // the fixed all-F text. The SMID is padded on the left with '0' to
                                // twenty characters. Example: "12345" becomes fifteen zeros
                                // followed by "12345". When the PIN data equals that text, an
                                // empty string is appended instead. A null SMID throws here, and
                                // the catch logs it.
                                if (objTransactionEntities.EncryptedPinData != "FFFFFFFFFFFFFFFF")
                                {
                                    var tag1 = new Table33();
                                    tag1.SMID = objTransactionEntities.SMID.PadLeft(20, '0');
                                    strTable33 = SetTableProperties(tag1);
                                }
                                strsb.Append(strTable33);
                                // TableEV and Table66 are always sent in a debit sale, with
                                // default values.
                                var objTableEVDebit = new TableEV();
                                string strTableEVDebit = SetTableProperties(objTableEVDebit);
                                strsb.Append(strTableEVDebit);
                                Table66 tag660 = new Table66();
                                String strTable66 = SetTableProperties(tag660);
                                strsb.Append(strTable66);
                                // The debit SD sets no DC and no MV. Mastercard adds the "PAR*"
                                // prefix to the merchant name and Visa sends the bare name. For
                                // other brands no field is set, so the SD is appended only if its
                                // rendering does not start with "|00|02".
                                TableSD tablesdDebit = new TableSD();
                                if (issuer == CardIssuer.MC)
                                {
                                    if (objTransactionEntities.IsPFACEnabled == true)
                                    {
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) tablesdDebit.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) tablesdDebit.A2 = objTransactionEntities.PFAC_StreetAddress;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_City)) tablesdDebit.A3 = objTransactionEntities.PFAC_City;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_State)) tablesdDebit.A4 = objTransactionEntities.PFAC_State;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) tablesdDebit.A5 = objTransactionEntities.MerchantRegion;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) tablesdDebit.A6 = objTransactionEntities.PFAC_ZipCode;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) tablesdDebit.A7 = objTransactionEntities.PFAC_CountryCode;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) tablesdDebit.A9 = objTransactionEntities.MerchantPhone;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) tablesdDebit.AA = objTransactionEntities.MerchantEmail;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.SubMerchantId)) tablesdDebit.AB = objTransactionEntities.SubMerchantId;

                                    }
                                }
                                else if (issuer == CardIssuer.Visa)
                                {
                                    if (objTransactionEntities.IsPFACEnabled == true)
                                    {
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) tablesdDebit.A1 = objTransactionEntities.PFAC_MerchantName;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) tablesdDebit.A2 = objTransactionEntities.PFAC_StreetAddress;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_City)) tablesdDebit.A3 = objTransactionEntities.PFAC_City;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_State)) tablesdDebit.A4 = objTransactionEntities.PFAC_State;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) tablesdDebit.A5 = objTransactionEntities.MerchantRegion;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) tablesdDebit.A6 = objTransactionEntities.PFAC_ZipCode;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) tablesdDebit.A7 = objTransactionEntities.PFAC_CountryCode;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) tablesdDebit.A9 = objTransactionEntities.MerchantPhone;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) tablesdDebit.AA = objTransactionEntities.MerchantEmail;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.SubMerchantId)) tablesdDebit.AB = objTransactionEntities.SubMerchantId;
                                    }
                                }

                                string strTablesdDebit = SetTableProperties(tablesdDebit);
                                if (strTablesdDebit.Substring(0, 6) != "|00|02") strsb.Append(strTablesdDebit);

                                break;

                            // Debit cashback order: table 33, 68 and 66. It sends no EV and no SD.
                            case MessageType.DebitCashBack:
                                var table33CashBack = new Table33();
                                // Unlike the debit sale, this SMID is padded on the left with 'F',
                                // not '0', and table 33 is sent whatever the PIN data. Example:
                                // "12345" becomes fifteen 'F' characters followed by "12345".
                                table33CashBack.SMID = objTransactionEntities.SMID.PadLeft(20, 'F');
                                string strbillpay3 = SetTableProperties(table33CashBack);
                                strsb.Append(strbillpay3);
                                Table68 objTable68debitCashback = new Table68();
                                if(!IsPartialAuth(userId))
                                {
                                    objTable68debitCashback.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }
                                string strTable68debitCashback = SetTableProperties(objTable68debitCashback);
                                strsb.Append(strTable68debitCashback);
                                var table66CashBack = new Table66();
                                String strSecurityControl3 = SetTableProperties(table66CashBack);
                                strsb.Append(strSecurityControl3);
                                break;
                            // Debit reversals and timeout reversals send no tables, so bit 63
                            // holds only the length prefix of an empty text.
                            case MessageType.DebitReversalRequest:
                            case MessageType.DebitTORRequest:
                                break;

                            // Debit refund order: table 33 with the SMID padded with 'F', then 66,
                            // then SD. The SD merchant fields follow the same brand rules as in
                            // the debit sale.
                            case MessageType.DebitrefundRequest:
                                CardIssuer issuer1 = GenericHandler.GetCardIssuer(objTransactionEntities);
                                var tag2 = new Table33();
                                tag2.SMID = objTransactionEntities.SMID.PadLeft(20, 'F');
                                string strbillpay1 = SetTableProperties(tag2);
                                strsb.Append(strbillpay1);
                                Table66 tag66 = new Table66();
                                String strSecurityControl1 = SetTableProperties(tag66);
                                strsb.Append(strSecurityControl1);
                                TableSD tablesdRefundDebit = new TableSD();
                                if (issuer1 == CardIssuer.MC)
                                {
                                    if (objTransactionEntities.IsPFACEnabled == true)
                                    {
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) tablesdRefundDebit.A1 = "PAR*" + objTransactionEntities.PFAC_MerchantName;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) tablesdRefundDebit.A2 = objTransactionEntities.PFAC_StreetAddress;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_City)) tablesdRefundDebit.A3 = objTransactionEntities.PFAC_City;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_State)) tablesdRefundDebit.A4 = objTransactionEntities.PFAC_State;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) tablesdRefundDebit.A5 = objTransactionEntities.MerchantRegion;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) tablesdRefundDebit.A6 = objTransactionEntities.PFAC_ZipCode;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) tablesdRefundDebit.A7 = objTransactionEntities.PFAC_CountryCode;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) tablesdRefundDebit.A9 = objTransactionEntities.MerchantPhone;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) tablesdRefundDebit.AA = objTransactionEntities.MerchantEmail;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.SubMerchantId)) tablesdRefundDebit.AB = objTransactionEntities.SubMerchantId;
                                    }
                                }
                                else if (issuer1 == CardIssuer.Visa)
                                {
                                    if (objTransactionEntities.IsPFACEnabled == true)
                                    {
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName)) tablesdRefundDebit.A1 = objTransactionEntities.PFAC_MerchantName;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress)) tablesdRefundDebit.A2 = objTransactionEntities.PFAC_StreetAddress;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_City)) tablesdRefundDebit.A3 = objTransactionEntities.PFAC_City;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_State)) tablesdRefundDebit.A4 = objTransactionEntities.PFAC_State;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.MerchantRegion)) tablesdRefundDebit.A5 = objTransactionEntities.MerchantRegion;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode)) tablesdRefundDebit.A6 = objTransactionEntities.PFAC_ZipCode;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode)) tablesdRefundDebit.A7 = objTransactionEntities.PFAC_CountryCode;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.MerchantPhone)) tablesdRefundDebit.A9 = objTransactionEntities.MerchantPhone;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.MerchantEmail)) tablesdRefundDebit.AA = objTransactionEntities.MerchantEmail;
                                        if (!String.IsNullOrEmpty(objTransactionEntities.SubMerchantId)) tablesdRefundDebit.AB = objTransactionEntities.SubMerchantId;
                                    }
                                }

                                string strTablesdRefunddebit = SetTableProperties(tablesdRefundDebit);
                                // A debit refund SD rendering that starts with "|00|02" is not
                                // appended.
                                if (strTablesdRefunddebit.Substring(0, 6) != "|00|02") strsb.Append(strTablesdRefunddebit);

                                break;

                            // These message types match a case but append nothing.
                            case MessageType.DebitSaleResponse:
                                break;

                            case MessageType.DebitReversalResponse:
                                break;
                            case MessageType.CreditCashback:
                                break;
                        }
                        break;

                }
                // The length is measured over the whole concatenated text and inserted at the
                // front, so it covers every table added above.
                string strTableLength = SetAdditionalTableLength(strsb.ToString());
                strsb = strsb.Insert(0, strTableLength);
                // Dictionary.Add throws when an entry with the same key is already present. The
                // catch then logs it, and the existing value stays as it was.
                objElements.Add(objBitmap.FDPrivateUsageData63, strsb.ToString());

                // The end trace is reached only when every step above ran without an exception.
                GenericHandler.CreateFunctionEndTrace(Method_Name);
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so the caller carries on with a dictionary
                // that has no new bit 63 entry.
                ErrorLogging.LogError(ex);
            }

            // The same dictionary is returned on both paths. Padding written into
            // MasterCardAssignedID or VISAMVV stays in the entities object even when a later step
            // threw.
            return objElements;
        }

    }
}
