/*
 * Builds the private-use data element 63 of an ISO 8583 request by appending formatted tables to
 * one StringBuilder. The tables are chosen by card type, then, for credit cards, by the issuer
 * GenericHandler.GetCardIssuer returns, and then by message type. Most tables are entity objects
 * whose fields are filled from the transaction entity and turned into text by SetTableProperties.
 * Other pieces come from GetTable14ForReversal, GetTable36ForAll, the SMID reporting data or the
 * decoded reversal bit 63. Once the branches finish, a length from SetAdditionalTableLength is put
 * in front and the text is added under FDPrivateUsageData63. Any exception is logged and
 * swallowed, so the caller always gets the dictionary back.
 */
using PelbeTo.Entities;
using PelbeTo.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PelbeTo.Business
{

    /// <summary>
    /// Class SendTransaction.
    /// </summary>
    public partial class SendTransaction
    {
        #region Method to Execute Other Methods

        /// <summary>
        /// Sets the additional data.
        /// </summary>
        /// <param name="objMessageType">Type of the object message.</param>
        /// <param name="objElements">The object elements.</param>
        /// <param name="objTransactionEntities">The object transaction entities.</param>
        /// <param name="MerchantTypeId">The Merchant Type Id</param>
        /// <param name="userId">The User Id</param>
        /// <returns>Dictionary&lt;Element, System.String&gt;.</returns>
        private Dictionary<Element, string> SetAdditionalData(MessageType objMessageType, Dictionary<Element, string> objElements,
            Iso8583TransactionEntities objTransactionEntities, int MerchantTypeId, int userId)
        {
            // Gathers the three object inputs into one text for the start trace.
            // StringBuilder.Append(object) writes each argument's ToString(), so the message type
            // appears as its enum member name and the dictionary and entity appear as whatever
            // their ToString returns. MerchantTypeId and userId are not written to this trace,
            // although both steer table selection below.
            StringBuilder sbLog = new StringBuilder();
            sbLog.Append("objMessageType : ");
            sbLog.Append(objMessageType);
            sbLog.Append(Environment.NewLine);
            sbLog.Append("objElements : ");
            sbLog.Append(objElements);
            sbLog.Append(Environment.NewLine);
            sbLog.Append("objTransactionEntities : ");
            sbLog.Append(objTransactionEntities);
            sbLog.Append(Environment.NewLine);

            // The start trace is written before any work is done. The matching
            // CreateFunctionEndTrace sits at the end of the try block, so when any step throws,
            // only the start trace and the ErrorLogging entry from the catch are recorded, and no
            // end trace.
            GenericHandler.CreateFunctionStartTrace("SetAdditionalData", sbLog.ToString());

            // objBitmap supplies the two element keys this method needs.
            // AcquirerReference.ElementID drives the table MC lookups in the Mastercard branches,
            // and FDPrivateUsageData63 is the key under which the finished text is stored at the
            // end.
            Iso8583BitmapDefinition objBitmap = new Iso8583BitmapDefinition();
            // message holds every table in the order its Append call runs. Nothing is removed or
            // reordered later, except that the length is inserted at the front, so moving an
            // Append call changes the order of the tables inside element 63.
            StringBuilder message = new StringBuilder();
            // All work from the issuer lookup to the final dictionary insert runs inside this try.
            // A failure in any branch, such as a null string reaching StartsWith or PadLeft, ends
            // the whole build, and objElements is returned without an element 63 entry.
            try
            {
                // Decide on card type
                switch (objTransactionEntities.CardType)
                {
                    #region Credit Card Actions

                    // Credit Card
                    case CardType.Credit:

                        // Decide on Credit Card issuer

                        CardIssuer cardIssuer = GenericHandler.GetCardIssuer(objTransactionEntities);

                        // Issuers other than MC, Visa, Elvibex and DCI match no case, so a credit
                        // card from them reaches the length step with an empty message.
                        switch (cardIssuer)
                        {
                            #region MasterCard Issuer

                            // Master Card Issuer
                            case CardIssuer.MC:

                                #region CREDIT CARD SALE

                                // Credit Card Sale
                                switch (objMessageType)
                                {
                                    // Mastercard sale. Which tables are sent depends on two
                                    // inputs: whether MerchantTypeId equals MCCForRestaurant, and
                                    // the value of RestSaleCompletion, which may be null, 0 or 1.
                                    // The worked cases at tables 68/69 and table 36 below show how
                                    // the two combine.
                                    case MessageType.CreditSale:

                                        #region TABLE 14

                                        // The stored reversal bit 63 is decoded into a map keyed
                                        // by table name. The decode runs on every Mastercard sale,
                                        // but the map is read only on the restaurant completion
                                        // path, where the keys "MC" and "49" are looked up.
                                        Dictionary<string, string> decodedReversal = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);

                                        //Create object for Credit card MC Sale
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SMID))
                                        {
                                            // For Mastercard sales the SMID reporting data goes
                                            // ahead of table 14; the Visa, Elvibex and Discover sales
                                            // append it after table 14. Nothing is appended when
                                            // SMID is null or empty.
                                            string reportingData = FormatSMID(objTransactionEntities.SMID);
                                            // The SMID is shaped by FormatSMID and then
                                            // ApplyDatawireFormat. No SetAdditionalTableLength
                                            // prefix is added here, unlike the tables reused from
                                            // the decoded reversal further down.
                                            reportingData = ApplyDatawireFormat(Convert.ToString(reportingData));
                                            message.Append(reportingData);
                                        }

                                        // A default Table14AdditionalMasterData is created on
                                        // every Mastercard sale. It is serialized only when the
                                        // restaurant completion test below fails, and no fields
                                        // are set on it from the transaction.
                                        Table14AdditionalMasterData objTable14 = new Table14AdditionalMasterData();
                                        string table14 = string.Empty;

                                        // This is the restaurant completion test, repeated several
                                        // times in each sale branch. MerchantTypeId must equal
                                        // MCCForRestaurant, and RestSaleCompletion must be
                                        // non-null and equal to 1. When the test holds, table 14
                                        // is taken from GetTable14ForReversal for Mastercard
                                        // instead of the default object. The test reads the
                                        // MerchantTypeId parameter, while the MCC checks for
                                        // tables 48 and 60 elsewhere read MerchantCategoryCode on
                                        // the transaction entity.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))
                                            table14 = GetTable14ForReversal(objTransactionEntities, CardIssuer.MC);
                                        else
                                            table14 = SetTableProperties(objTable14);

                                        // Table 14 is placed after any SMID reporting data, so on
                                        // a Mastercard sale it is the first table only when SMID
                                        // is null or empty.
                                        message.Append(table14);

                                        #endregion

                                        #region TABLE 68 & 69

                                        //Add deail of table 68
                                        Table68 objTable68 = new Table68();
                                        // IsPartialAuth(userId) controls table 68's partial
                                        // authorization field. When it returns false, the field is
                                        // set to DisablePartialAuth. When it returns true, the
                                        // Table68 default stays. The object is prepared here even
                                        // if the restaurant split below does not send it.
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }

                                        //Add deail of table 69
                                        Table69 objTable69 = new Table69();
                                        // Worked cases for tables 68 and 69. A non-restaurant
                                        // merchant always gets both. A restaurant with
                                        // RestSaleCompletion 0 gets both. A restaurant with
                                        // RestSaleCompletion 1 gets neither, because its
                                        // completion reuses the reversal data. A restaurant with
                                        // RestSaleCompletion null also gets neither. Whenever they
                                        // are sent, 68 comes before 69.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            // RestSaleCompletion is checked for null before
                                            // Equals(0), so a null value does not throw; it only
                                            // means that no 68 or 69 table is sent.
                                            if (!object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(0))
                                            {
                                                string table68 = SetTableProperties(objTable68);
                                                message.Append(table68);

                                                string table69 = SetTableProperties(objTable69);
                                                message.Append(table69);
                                            }
                                        }
                                        else
                                        {
                                            //Add deail of table 68
                                            string table68 = SetTableProperties(objTable68);
                                            // The non-restaurant branch sends tables 68 and 69 in
                                            // the same order as the restaurant branch, so the
                                            // layout does not depend on merchant type.
                                            message.Append(table68);

                                            //Add deail of table 69
                                            string table69 = SetTableProperties(objTable69);
                                            message.Append(table69);
                                        }

                                        #endregion

                                        #region  Table SD

                                        //Add deail of Transaction Data Table
                                        TableSD objTableSD = new TableSD();
                                        // DC is always "C" on the Mastercard credit sale SD table,
                                        // so this table carries at least that field even without
                                        // lane or PFAC data.
                                        objTableSD.DC = "C";
                                        // The lane number is copied into LN only when it has text.
                                        // An empty or null LaneNumber leaves LN at the TableSD
                                        // default.
                                        if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                            objTableSD.LN = Convert.ToString(objTransactionEntities.LaneNumber);

                                        // Payment facilitator fields are copied only when
                                        // IsPFACEnabled is true. Each field is set only when its
                                        // source has text, so a missing source value keeps the
                                        // TableSD default rather than writing an empty string.
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            // The merchant name is prefixed with "PAR*". A name of
                                            // "Shop" becomes "PAR*Shop" in A1.
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                objTableSD.A1 = string.Concat("PAR*", objTransactionEntities.PFAC_MerchantName);
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                objTableSD.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                objTableSD.A3 = objTransactionEntities.PFAC_City;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                objTableSD.A4 = objTransactionEntities.PFAC_State;
                                            // A5 is filled from MerchantRegion, and A9 and AA from
                                            // MerchantPhone and MerchantEmail, not from PFAC_
                                            // fields. A8 and AC are not set on the Mastercard
                                            // path.
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                objTableSD.A5 = objTransactionEntities.MerchantRegion;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                objTableSD.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                objTableSD.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                objTableSD.A9 = objTransactionEntities.MerchantPhone;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                objTableSD.AA = objTransactionEntities.MerchantEmail;
                                            // AB carries the SubMerchantId. It is set only inside
                                            // the PFAC block, so a sub-merchant ID without PFAC
                                            // enabled is not sent in SD.
                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                                objTableSD.AB = objTransactionEntities.SubMerchantId;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MasterCardAssignedID))
                                            {
                                                // PadRight(10, ParadigmStaticValue.Zero) extends the
                                                // ID to ten characters and writes the result back
                                                // onto the transaction entity. Later readers of
                                                // MasterCardAssignedID, including other calls with
                                                // the same entity, therefore see the padded form.
                                                // For example, a four-character ID gains six Zero
                                                // characters. An ID of ten or more characters is
                                                // left as is, because PadRight never shortens.
                                                objTransactionEntities.MasterCardAssignedID = objTransactionEntities.MasterCardAssignedID.PadRight(10, ParadigmStaticValue.Zero);
                                                objTableSD.MV = objTransactionEntities.MasterCardAssignedID;
                                            }
                                        }

                                        // The SD text is appended only when it does not start with
                                        // "|00|02". Substring(0, 6) needs at least six characters;
                                        // a shorter result would throw, and control would go to
                                        // the catch with element 63 not added.
                                        string transactionData = SetTableProperties(objTableSD);
                                        if (transactionData.Substring(0, 6) != "|00|02")
                                            message.Append(transactionData);

                                        #endregion
                                        // On a restaurant completion, table MC is not rebuilt. The
                                        // "MC" entry from the decoded reversal is reused when it
                                        // exists, and nothing is appended in its place when the
                                        // key is missing.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))
                                        {
                                            if (decodedReversal.ContainsKey("MC"))
                                            {
                                                string mcistring = decodedReversal["MC"];
                                                // The reused table body gets a fixed four-character
                                                // prefix, then ApplyDatawireFormat, then its own
                                                // length from SetAdditionalTableLength in front.
                                                // Every table reused from the decoded reversal in
                                                // this method goes through these three steps in this
                                                // order, each with its own prefix string.
                                                mcistring = "4D43" + mcistring;
                                                mcistring = ApplyDatawireFormat(mcistring);
                                                mcistring = SetAdditionalTableLength(mcistring) + mcistring;
                                                message.Append(mcistring);
                                            }
                                        }
                                        else
                                        {
                                            #region TABLE MC

                                            //Add deail of table MC
                                            IEnumerable<KeyValuePair<Element, string>> acquirerRef = objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                            // Where returns a lazy sequence that is evaluated by
                                            // FirstOrDefault. When no element matches,
                                            // FirstOrDefault returns a default KeyValuePair whose
                                            // Value is null, and the next check treats that as no
                                            // acquirer reference.
                                            if (acquirerRef != null)
                                            {
                                                string acquirerReferenceData = acquirerRef.FirstOrDefault().Value;
                                                // Table MC is sent only when the acquirer reference
                                                // element is present and its value is not "|011". A
                                                // default TableMC is serialized; none of its fields
                                                // are set from the transaction.
                                                if (acquirerReferenceData != null && !(acquirerReferenceData.Equals("|011")))
                                                {
                                                    TableMC objTableMC = new TableMC();
                                                    string tableMC = SetTableProperties(objTableMC);
                                                    message.Append(tableMC);
                                                }
                                            }

                                            #endregion
                                        }

                                        // The same completion test decides the source of table 49.
                                        // A completion reuses the decoded "49" entry, and any
                                        // other sale builds table 49 from the CVV.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))
                                        {
                                            if (decodedReversal.ContainsKey("49"))
                                            {
                                                string table49 = decodedReversal["49"];
                                                // The "49" entry goes through the same prefix,
                                                // ApplyDatawireFormat and length steps as the reused
                                                // MC entry, with a different fixed prefix.
                                                table49 = "3439" + table49;
                                                table49 = ApplyDatawireFormat(table49);
                                                table49 = SetAdditionalTableLength(table49) + table49;
                                                message.Append(table49);
                                            }
                                        }
                                        else
                                        {
                                            #region TABLE 49

                                            // PosEntryModePinCapability must not be null here.
                                            // Mastercard sales send table 49 only when the entry
                                            // mode starts with "01" and a CVV is present. Unlike
                                            // the Visa and Elvibex sales, PosConditionCode is not
                                            // checked.
                                            if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                            {
                                                if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                    Table49 objTable49 = new Table49();
                                                    // PresenceIndicator "1" is set only in this branch
                                                    // where a CVV is present. A Mastercard sale without
                                                    // a CVV sends no table 49 at all.
                                                    objTable49.PresenceIndicator = "1";
                                                    // Worked example: a CVV of " 12 " is trimmed to "12"
                                                    // and padded on the left with the Hash character to
                                                    // four characters, giving two Hash characters
                                                    // followed by "12". The next line then replaces each
                                                    // Hash character with PI20. A code of four or more
                                                    // characters is not shortened. Convert.ToChar
                                                    // requires ParadigmStaticValue.Hash to be a
                                                    // one-character string.
                                                    string cardCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                    cardCode = cardCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                    objTable49.CardCode = cardCode;
                                                    string table49 = SetTableProperties(objTable49);
                                                    message.Append(table49);
                                                }
                                            }

                                            #endregion
                                        }

                                        // Table 36 follows a restaurant split that is the reverse
                                        // of the one for 68 and 69. Non-restaurant merchants
                                        // always get it. A restaurant gets it only when
                                        // RestSaleCompletion is 1, and a restaurant with
                                        // RestSaleCompletion 0 or null gets none.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))

                                        {
                                            if (!object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))

                                            {
                                                #region TABLE 36

                                                // GetTable36ForAll takes the issuer as an argument,
                                                // so one helper builds table 36 for every brand.
                                                // Here it is always called with CardIssuer.MC.
                                                string table36 = GetTable36ForAll(objTransactionEntities, CardIssuer.MC);
                                                message.Append(table36);

                                                #endregion
                                            }
                                        }

                                        else

                                        {
                                            #region TABLE 36

                                            string table36 = GetTable36ForAll(objTransactionEntities, CardIssuer.MC);
                                            message.Append(table36);

                                            #endregion
                                        }

                                        // Table EV is appended with default values on every
                                        // Mastercard sale, completion or not, and it is the last
                                        // table of this case.
                                        EMVTalrivik.TransactionEntities.Bit63_Tables.TableEV objTableEV = new EMVTalrivik.TransactionEntities.Bit63_Tables.TableEV();
                                        var tableEV = SetTableProperties(objTableEV);
                                        message.Append(tableEV);

                                        // break ends only the message-type switch. The outer
                                        // issuer and card-type switches then break as well, and
                                        // control reaches the length step after all three
                                        // switches.
                                        break;

                                    #endregion

                                    #region CREDIT CARD VOID

                                    // Credit Card Void
                                    case MessageType.CreditReversalRequest:

                                        #region TABLE 14

                                        //Create object for Credit card Void
                                        string table14String = GetTable14ForReversal(objTransactionEntities, CardIssuer.MC);
                                        // A Mastercard void sends table 14 from
                                        // GetTable14ForReversal, followed by an SD table that
                                        // carries only the lane number.
                                        message.Append(table14String);

                                        #endregion

                                        #region  Table SD

                                        //Add deail of Transaction Data Table
                                        TableSD objTableSDReversal = new TableSD();
                                        // Only LN is set on this SD table. DC and all PFAC fields
                                        // keep their TableSD defaults.
                                        if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                            objTableSDReversal.LN = Convert.ToString(objTransactionEntities.LaneNumber);

                                        string transactionDataReversal = SetTableProperties(objTableSDReversal);
                                        // Unlike the sale and return paths, the void appends its
                                        // SD text without the "|00|02" check, so it is sent
                                        // whatever its first characters are.
                                        message.Append(transactionDataReversal);

                                        #endregion

                                        break;

                                    #endregion

                                    #region CREDIT CARD RETURN

                                    // Credit Card Return
                                    case MessageType.CreditRefundRequest:

                                        #region TABLE 36

                                        //Create object for Credit card Return
                                        string table36String = GetTable36ForAll(objTransactionEntities, CardIssuer.MC);
                                        // A Mastercard return sends table 36 first and then SD.
                                        // This SD table can hold PFAC data but never sets DC or
                                        // LN.
                                        message.Append(table36String);

                                        #endregion

                                        #region  Table SD

                                        //Add deail of Transaction Data Table
                                        TableSD objTableSDReturn = new TableSD();

                                        // The PFAC copy here matches the sale branch, including
                                        // the "PAR*" prefix on the name and the write-back padding
                                        // of MasterCardAssignedID.
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                objTableSDReturn.A1 = string.Concat("PAR*", objTransactionEntities.PFAC_MerchantName);
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                objTableSDReturn.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                objTableSDReturn.A3 = objTransactionEntities.PFAC_City;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                objTableSDReturn.A4 = objTransactionEntities.PFAC_State;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                objTableSDReturn.A5 = objTransactionEntities.MerchantRegion;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                objTableSDReturn.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                objTableSDReturn.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                objTableSDReturn.A9 = objTransactionEntities.MerchantPhone;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                objTableSDReturn.AA = objTransactionEntities.MerchantEmail;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                                objTableSDReturn.AB = objTransactionEntities.SubMerchantId;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MasterCardAssignedID))
                                            {
                                                // The ten-character padded ID is written back to the
                                                // entity here as well, so a return changes the same
                                                // entity field that a sale does.
                                                objTransactionEntities.MasterCardAssignedID = objTransactionEntities.MasterCardAssignedID.PadRight(10, ParadigmStaticValue.Zero);
                                                objTableSDReturn.MV = objTransactionEntities.MasterCardAssignedID;
                                            }
                                        }
                                        string transactionDataReturn = SetTableProperties(objTableSDReturn);
                                        // When PFAC is disabled, no SD field is set, and whether
                                        // the table is appended depends only on the "|00|02" check
                                        // of its serialized text.
                                        if (transactionDataReturn.Substring(0, 6) != "|00|02")
                                            message.Append(transactionDataReturn);

                                        #endregion

                                        break;

                                    #endregion

                                    #region CREDIT CARD TOR

                                    // Credit Card TOR
                                    case MessageType.CreditTORRequest:

                                        #region TABLE 14

                                        // A Mastercard TOR sends a default table 14, not the
                                        // reversal form used by the void, followed by an SD table
                                        // with only the lane number.
                                        Table14AdditionalMasterData objTable14TOR = new Table14AdditionalMasterData();
                                        string table14StringTOR = SetTableProperties(objTable14TOR);
                                        message.Append(table14StringTOR);

                                        #endregion

                                        #region  Table SD

                                        //Add deail of Transaction Data Table
                                        TableSD objTableSDTOR = new TableSD();
                                        if (!string.IsNullOrEmpty(objTransactionEntities.LaneNumber))
                                            objTableSDTOR.LN = Convert.ToString(objTransactionEntities.LaneNumber);

                                        string transactionDataTOR = SetTableProperties(objTableSDTOR);
                                        // As in the void, the TOR's SD text is appended without
                                        // the "|00|02" check.
                                        message.Append(transactionDataTOR);

                                        #endregion

                                        break;

                                    #endregion

                                    #region Credit Contional Pass

                                    // Mastercard initial recurring order: 14, 68, 69, MC, 60, 49,
                                    // 36. There is no SMID data, no SD or EV table, and no
                                    // restaurant split, so tables 68, 69 and 36 are always sent.
                                    case MessageType.CreditInitialRecurring:
                                        //Add details of Table 14
                                        Table14AdditionalMasterData table14Recurring = new Table14AdditionalMasterData();
                                        string table14StringRecurring = SetTableProperties(table14Recurring);
                                        message.Append(table14StringRecurring);
                                        //Add deail of table 68                                       
                                        Table68 objTable68Recurring = new Table68();
                                        // Partial authorization is decided here exactly as on the
                                        // sale path, through IsPartialAuth(userId).
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68Recurring.PartialAuthApprovalCapability =
                                                ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68StringRecurring = SetTableProperties(objTable68Recurring);
                                        message.Append(table68StringRecurring);
                                        //Add deail of table 69
                                        Table69 objTable69Recurring = new Table69();
                                        string table69StringRecurring = SetTableProperties(objTable69Recurring);
                                        message.Append(table69StringRecurring);
                                        #region TABLE MC

                                        //Add deail of table MC
                                        IEnumerable<KeyValuePair<Element, string>> acquirerRefRecurring =
                                            objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                        if (acquirerRefRecurring != null)
                                        {
                                            // As on the sale path, a missing acquirer reference
                                            // produces a null Value, and table MC is then skipped.
                                            string acquirerReferenceData = acquirerRefRecurring.FirstOrDefault().Value;
                                            if (acquirerReferenceData != null && !(acquirerReferenceData.Equals("|011")))
                                            {
                                                TableMC objTableMCRecurring = new TableMC();
                                                string tableMCRecurring = SetTableProperties(objTableMCRecurring);
                                                message.Append(tableMCRecurring);
                                            }
                                        }

                                        #endregion

                                        //Add details of Table 60 
                                        Table60 objTable60Recurring = new Table60();
                                        // Table 60's bill payment indicator is always set on this
                                        // path. The direct marketing MCC gets
                                        // BillPaymentIndicatorForRecurring, and every other MCC,
                                        // eCom or not, gets BillPaymentIndicatorForEcom.
                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                                            objTable60Recurring.BillPaymentTypeIndicator =
                                                ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        else
                                            objTable60Recurring.BillPaymentTypeIndicator =
                                               ParadigmStaticValue.BillPaymentIndicatorForEcom;

                                        string table60StringRecurring = SetTableProperties(objTable60Recurring);
                                        message.Append(table60StringRecurring);

                                        #region TABLE 49

                                        // Table 49 on this path is sent whenever the entry mode
                                        // starts with "01", even without a CVV. In that case it
                                        // goes out with Table49 defaults, with neither
                                        // PresenceIndicator nor CardCode set.
                                        // PosEntryModePinCapability must not be null here.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 objTable49Recurring = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49Recurring.PresenceIndicator = "1";
                                                // The card code gets the same trim, Hash padding to
                                                // four characters and PI20 replacement as on the
                                                // sale path.
                                                string cardCodeRecurring =
                                                    objTransactionEntities.CVVCode.Trim().PadLeft(4,
                                                        Convert.ToChar(ParadigmStaticValue.Hash));
                                                cardCodeRecurring = cardCodeRecurring.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49Recurring.CardCode = cardCodeRecurring;
                                            }
                                            string table49Recurring = SetTableProperties(objTable49Recurring);
                                            message.Append(table49Recurring);
                                        }

                                        #endregion

                                        #region TABLE 36

                                        string table36Recurring = GetTable36ForAll(objTransactionEntities, CardIssuer.MC);
                                        message.Append(table36Recurring);

                                        #endregion
                                        break;
                                    #endregion
                                    #region Credit Bill Payment

                                    // Mastercard bill recurring order: 14, MC, 55, 60, 68, 69, 36.
                                    // No table 49, SD or EV is sent on this path, so a CVV on the
                                    // transaction is ignored here.
                                    case MessageType.CreditBillRecurring:
                                        //Add details of Table 14
                                        Table14AdditionalMasterData table14RecurringBill = new Table14AdditionalMasterData();
                                        string table14StringRecurringBill = SetTableProperties(table14RecurringBill);
                                        message.Append(table14StringRecurringBill);
                                        #region TABLE MC

                                        //Add deail of table MC
                                        IEnumerable<KeyValuePair<Element, string>> acquirerRefRecurringBill =
                                            objElements.Where(p => p.Key.ElementID == objBitmap.AcquirerReference.ElementID);
                                        if (acquirerRefRecurringBill != null)
                                        {
                                            string acquirerReferenceData = acquirerRefRecurringBill.FirstOrDefault().Value;
                                            if (acquirerReferenceData != null && !(acquirerReferenceData.Equals("|011")))
                                            {
                                                TableMC objTableMCRecurringBill = new TableMC();
                                                string tableMCRecurringBill = SetTableProperties(objTableMCRecurringBill);
                                                message.Append(tableMCRecurringBill);
                                            }
                                        }

                                        #endregion
                                        //Add details of Table 55 
                                        Table55 objTable55RecurringBill = new Table55();
                                        // Table 55 is appended with its defaults. In this method
                                        // it appears only on the Mastercard and Visa bill
                                        // recurring paths.
                                        string table55StringRecurringBill = SetTableProperties(objTable55RecurringBill);
                                        message.Append(table55StringRecurringBill);

                                        //Add details of Table 60 
                                        Table60 objTable60RecurringBill = new Table60();
                                        // For the direct marketing MCC, the indicator is chosen by
                                        // comparing the lower-cased message type name with that of
                                        // CreditBillInstallment. The eCom MCC gets
                                        // BillPaymentIndicatorForEcom. Any other MCC leaves the
                                        // Table60 default in place, but table 60 is still
                                        // appended.
                                        if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                        {
                                            if (objMessageType.ToString().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower()))
                                                objTable60RecurringBill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                            else
                                                objTable60RecurringBill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        else if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            objTable60RecurringBill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        }
                                        string table60StringRecurringBill = SetTableProperties(objTable60RecurringBill);
                                        message.Append(table60StringRecurringBill);

                                        //Add deail of table 68                                       
                                        Table68 objTable68RecurringBill = new Table68();
                                        // Table 68 follows table 60 on this path, the reverse of
                                        // the initial recurring order, and 69 comes right after
                                        // 68.
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68RecurringBill.PartialAuthApprovalCapability =
                                                ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68StringRecurringBill = SetTableProperties(objTable68RecurringBill);
                                        message.Append(table68StringRecurringBill);

                                        //Add deail of table 69
                                        Table69 objTable69RecurringBill = new Table69();
                                        string table69StringRecurringBill = SetTableProperties(objTable69RecurringBill);
                                        message.Append(table69StringRecurringBill);

                                        #region TABLE 36

                                        string table36RecurringBill = GetTable36ForAll(objTransactionEntities, CardIssuer.MC);
                                        message.Append(table36RecurringBill);

                                        #endregion
                                        break;
                                    #endregion

                                    #region REFERRAL SALE

                                    // A Mastercard referral sale sends only table 36, built by
                                    // GetTable36ForAll for Mastercard.
                                    case MessageType.ReferralSale:

                                        #region TABLE 36

                                        string table36ReferralSale = GetTable36ForAll(objTransactionEntities, CardIssuer.MC);
                                        message.Append(table36ReferralSale);

                                        #endregion

                                        break;

                                    #endregion

                                    #region CREDIT CARD CASHBACK

                                    // A Mastercard credit cashback sends only the SMID reporting
                                    // data and builds no table 14. With a null or empty SMID,
                                    // element 63 carries only the length prefix.
                                    case MessageType.CreditCashback:

                                        if (!string.IsNullOrEmpty(objTransactionEntities.SMID))
                                        {
                                            string reportingData = FormatSMID(objTransactionEntities.SMID);
                                            reportingData = ApplyDatawireFormat(Convert.ToString(reportingData));
                                            message.Append(reportingData);
                                        }
                                        break;
                                        #endregion
                                }

                                // Mastercard message types with no case here, such as
                                // CreditTORResponse, append nothing and fall through to this
                                // break.
                                break;

                            #endregion

                            #region VISA Issuer

                            case CardIssuer.Visa:

                                #region CREDIT CARD SALE

                                // Credit Card Sale
                                switch (objMessageType)
                                {
                                    // Visa sale order: 14, SMID reporting data, 48 for mail order
                                    // or eCom merchants, 68 and 69, VI, 49, 36, SD. On a
                                    // restaurant completion, 14 comes from GetTable14ForReversal,
                                    // and the decoded "VI" and "49" entries replace freshly built
                                    // tables.
                                    case MessageType.CreditSale:

                                        #region TABLE 14

                                        // The reversal bit 63 is decoded on every Visa sale. Only
                                        // the keys "VI" and "49" are read, and only when the
                                        // completion test holds.
                                        Dictionary<string, string> decodedReversal = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);

                                        //Create object for Credit card MC Sale
                                        Table14AdditionalVisaData objTable14 = new Table14AdditionalVisaData();
                                        string table14 = string.Empty;

                                        // This is the same restaurant completion test as on the
                                        // Mastercard path, here choosing the Visa reversal form of
                                        // table 14.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))
                                            table14 = GetTable14ForReversal(objTransactionEntities, CardIssuer.Visa);
                                        else
                                            table14 = SetTableProperties(objTable14);

                                        message.Append(table14);

                                        // For Visa the SMID data follows table 14. With a null or
                                        // empty SMID, the next table follows table 14 directly.
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SMID))
                                        {
                                            string reportingData = FormatSMID(objTransactionEntities.SMID);
                                            reportingData = ApplyDatawireFormat(Convert.ToString(reportingData));
                                            message.Append(reportingData);
                                        }

                                        #endregion

                                        // Table 48 is sent only when MerchantCategoryCode equals
                                        // the direct marketing or the eCom MCC, with
                                        // TaxAmountCapable set to "T". Other merchants,
                                        // restaurants included, send no table 48.
                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing || objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForECom)
                                        {
                                            //Create object for Credit card MC Sale
                                            Table48 objTable48MailOrder = new Table48();
                                            objTable48MailOrder.TaxAmountCapable = "T";
                                            string table48 = SetTableProperties(objTable48MailOrder);
                                            message.Append(table48);
                                        }

                                        #region TABLE 68 & 69

                                        //Add deail of table 68
                                        Table68 objTable68 = new Table68();
                                        // IsPartialAuth decides table 68's partial authorization
                                        // field here, as on the Mastercard sale.
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }

                                        //Add deail of table 69
                                        Table69 objTable69 = new Table69();
                                        // Tables 68 and 69 follow the same restaurant split as on
                                        // the Mastercard sale: both are sent for non-restaurants
                                        // and for restaurant initial sales with RestSaleCompletion
                                        // 0, and neither is sent otherwise.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (!object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(0))
                                            {
                                                string table68 = SetTableProperties(objTable68);
                                                message.Append(table68);

                                                string table69 = SetTableProperties(objTable69);
                                                message.Append(table69);
                                            }
                                        }
                                        else
                                        {
                                            //Add deail of table 68
                                            string table68 = SetTableProperties(objTable68);
                                            message.Append(table68);

                                            //Add deail of table 69
                                            string table69 = SetTableProperties(objTable69);
                                            message.Append(table69);
                                        }

                                        #endregion

                                        // On a completion, the decoded "VI" entry replaces a newly
                                        // built VI table. A missing key means no VI table is
                                        // appended.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))
                                        {
                                            if (decodedReversal.ContainsKey("VI"))
                                            {
                                                string table5Vis = decodedReversal["VI"];
                                                // The reused VI body gets its own fixed prefix and
                                                // then the same ApplyDatawireFormat and length steps
                                                // as every other reused table.
                                                table5Vis = "5649" + table5Vis;
                                                table5Vis = ApplyDatawireFormat(table5Vis);
                                                table5Vis = SetAdditionalTableLength(table5Vis) + table5Vis;
                                                message.Append(table5Vis);
                                            }
                                        }
                                        else
                                        {
                                            #region TABLE 5 VI

                                            //Add the table 5 VI - Visa Goddes Data
                                            TableVI objTable5VI = new TableVI();
                                            // When the completion test fails, a default TableVI is
                                            // appended; none of its fields come from the
                                            // transaction.
                                            string table5VI = SetTableProperties(objTable5VI);
                                            message.Append(table5VI);

                                            #endregion
                                        }

                                        // On a completion, table 49 is taken from the decoded "49"
                                        // entry; on any other sale, it is built from the CVV
                                        // below.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))
                                        {
                                            if (decodedReversal.ContainsKey("49"))
                                            {
                                                string table49 = decodedReversal["49"];
                                                table49 = "3439" + table49;
                                                table49 = ApplyDatawireFormat(table49);
                                                table49 = SetAdditionalTableLength(table49) + table49;
                                                message.Append(table49);
                                            }
                                        }
                                        else
                                        {
                                            #region TABLE 49

                                            // Visa builds table 49 only when the entry mode starts
                                            // with "01", PosConditionCode is not "52", and a CVV
                                            // is present. PosEntryModePinCapability must not be
                                            // null here, because StartsWith is called on it before
                                            // the condition code is checked.
                                            if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                            {
                                                if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                    Table49 objTable49 = new Table49();
                                                    objTable49.PresenceIndicator = "1";
                                                    // The card code gets the same trim, left padding
                                                    // with Hash to four characters and Hash-to-PI20
                                                    // replacement as on the Mastercard sale.
                                                    string cardCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                    cardCode = cardCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                    objTable49.CardCode = cardCode;

                                                    string table49 = SetTableProperties(objTable49);
                                                    message.Append(table49);
                                                }
                                            }

                                            #endregion
                                        }

                                        // Table 36 follows the same restaurant split as on the
                                        // Mastercard sale: always sent for non-restaurants, and
                                        // for a restaurant only when RestSaleCompletion is 1.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))

                                        {
                                            if (!object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))

                                            {
                                                #region TABLE 36

                                                string table36 = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa);
                                                message.Append(table36);

                                                #endregion
                                            }
                                        }

                                        else

                                        {
                                            #region TABLE 36

                                            string table36 = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa);
                                            message.Append(table36);

                                            #endregion
                                        }

                                        #region  Table SD

                                        //Add deail of Transaction Data Table
                                        TableSD objTableSD = new TableSD();
                                        // DC is set to "C" on the Visa sale SD table. The lane
                                        // number is not copied on any Visa path.
                                        objTableSD.DC = "C";

                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            // The Visa merchant name is copied as is, without the
                                            // "PAR*" prefix that the Mastercard and Elvibex paths
                                            // add.
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                objTableSD.A1 = objTransactionEntities.PFAC_MerchantName;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                objTableSD.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                objTableSD.A3 = objTransactionEntities.PFAC_City;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                objTableSD.A4 = objTransactionEntities.PFAC_State;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                objTableSD.A5 = objTransactionEntities.MerchantRegion;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                objTableSD.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                objTableSD.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                objTableSD.A9 = objTransactionEntities.MerchantPhone;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                objTableSD.AA = objTransactionEntities.MerchantEmail;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                                objTableSD.AB = objTransactionEntities.SubMerchantId;
                                            // AP is set to "00000000" whenever PFAC is enabled,
                                            // whichever other PFAC fields are present.
                                            objTableSD.AP = "00000000";
                                            if (!string.IsNullOrEmpty(objTransactionEntities.VISAMVV))
                                            {
                                                // VISAMVV is padded to ten characters with Zero and
                                                // written back onto the entity, in the same way as
                                                // MasterCardAssignedID on the Mastercard path.
                                                objTransactionEntities.VISAMVV = objTransactionEntities.VISAMVV.PadRight(10, ParadigmStaticValue.Zero);
                                                objTableSD.MV = objTransactionEntities.VISAMVV;
                                            }
                                        }
                                        // SD is the last Visa sale table, and it is appended only
                                        // when its text does not start with "|00|02". Substring(0,
                                        // 6) needs at least six characters.
                                        string transactionData = SetTableProperties(objTableSD);
                                        if (transactionData.Substring(0, 6) != "|00|02")
                                            message.Append(transactionData);

                                        #endregion

                                        break;

                                    #endregion

                                    #region CREDIT CARD VOID

                                    // Credit Card Void
                                    case MessageType.CreditReversalRequest:

                                        #region TABLE 14

                                        //Create object for Credit card Void
                                        string table14String = GetTable14ForReversal(objTransactionEntities, CardIssuer.Visa);
                                        // A Visa void sends only table 14 from
                                        // GetTable14ForReversal. Unlike the Mastercard void, no SD
                                        // table follows.
                                        message.Append(table14String);

                                        #endregion

                                        break;

                                    #endregion

                                    #region CREDIT CARD RETURN

                                    // Credit Card Return
                                    case MessageType.CreditRefundRequest:

                                        #region TABLE 36

                                        //Create object for Credit card Return
                                        string table36String = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa);
                                        // A Visa return sends table 36 first and then an SD table
                                        // that holds only PFAC data. DC is not set on this table.
                                        message.Append(table36String);

                                        #endregion

                                        #region  Table SD

                                        //Add deail of Transaction Data Table
                                        TableSD objTableSDReturn = new TableSD();

                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            // The Visa return copies the merchant name without a
                                            // prefix, as the Visa sale does.
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                objTableSDReturn.A1 = objTransactionEntities.PFAC_MerchantName;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                objTableSDReturn.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                objTableSDReturn.A3 = objTransactionEntities.PFAC_City;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                objTableSDReturn.A4 = objTransactionEntities.PFAC_State;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                objTableSDReturn.A5 = objTransactionEntities.MerchantRegion;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                objTableSDReturn.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                objTableSDReturn.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                objTableSDReturn.A9 = objTransactionEntities.MerchantPhone;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                objTableSDReturn.AA = objTransactionEntities.MerchantEmail;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                                objTableSDReturn.AB = objTransactionEntities.SubMerchantId;
                                            // AP is set to "00000000" here too whenever PFAC is
                                            // enabled.
                                            objTableSDReturn.AP = "00000000";
                                            if (!string.IsNullOrEmpty(objTransactionEntities.VISAMVV))
                                            {
                                                // The padded VISAMVV is written back to the entity
                                                // on the return path as well.
                                                objTransactionEntities.VISAMVV = objTransactionEntities.VISAMVV.PadRight(10, ParadigmStaticValue.Zero);
                                                objTableSDReturn.MV = objTransactionEntities.VISAMVV;
                                            }
                                        }
                                        string transactionDataReturn = SetTableProperties(objTableSDReturn);
                                        // When PFAC is disabled, no SD field is set, and the
                                        // "|00|02" check alone decides whether the table is
                                        // appended.
                                        if (transactionDataReturn.Substring(0, 6) != "|00|02")
                                            message.Append(transactionDataReturn);

                                        #endregion

                                        break;

                                    #endregion

                                    #region CREDIT CARD TOR

                                    // Credit Card TOR
                                    case MessageType.CreditTORRequest:

                                        #region TABLE 14

                                        // A Visa TOR sends only a default Visa table 14, without
                                        // the reversal form or any SD table.
                                        Table14AdditionalVisaData objTable14TOR = new Table14AdditionalVisaData();
                                        string table14StringTOR = SetTableProperties(objTable14TOR);
                                        message.Append(table14StringTOR);

                                        #endregion

                                        break;

                                    #endregion

                                    #region AUTH TRANSACTION

                                    // AUTH Sale Transaction
                                    case MessageType.CreditInitialInstallment:

                                        #region TABLE 14

                                        //Create object for Credit card MC Sale
                                        Table14AdditionalVisaData objTable14Installment = new Table14AdditionalVisaData();
                                        // Visa initial installment order: 14, 48, 60 for eCom
                                        // merchants only, 68, 69, VI, 49, 36. There is no
                                        // restaurant split and no SMID data on this path.
                                        string table14Installment = SetTableProperties(objTable14Installment);
                                        message.Append(table14Installment);

                                        #endregion

                                        #region TABLE 48

                                        //Create object for Credit card MC Sale
                                        Table48 objTable48MailOrderInstallment = new Table48();
                                        // Unlike the Visa sale, table 48 is sent for every MCC on
                                        // the installment path, always with TaxAmountCapable "T".
                                        objTable48MailOrderInstallment.TaxAmountCapable = "T";
                                        string table48Installment = SetTableProperties(objTable48MailOrderInstallment);
                                        message.Append(table48Installment);

                                        #endregion

                                        // Only the eCom MCC adds table 60, with
                                        // BillPaymentIndicatorForEcom. Every other MCC, including
                                        // direct marketing, sends no table 60 here.
                                        if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            #region BILL PAYMENT INDICATOR

                                            Table60 objTable60Recurring = new Table60();
                                            objTable60Recurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string table60StringRecurring = SetTableProperties(objTable60Recurring);
                                            message.Append(table60StringRecurring);

                                            #endregion
                                        }

                                        #region TABLE 68 & 69

                                        //Add deail of table 68
                                        Table68 objTable68Installment = new Table68();
                                        // Partial authorization for table 68 is again taken from
                                        // IsPartialAuth(userId).
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68Installment.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        //Add deail of table 68
                                        string table68Installment = SetTableProperties(objTable68Installment);
                                        message.Append(table68Installment);

                                        //Add deail of table 69
                                        Table69 objTable69Installment = new Table69();
                                        string table69Installment = SetTableProperties(objTable69Installment);
                                        message.Append(table69Installment);

                                        #endregion

                                        #region TABLE 5 VI

                                        //Add the table 5 VI - Visa Goddes Data
                                        TableVI objTable5VIInstallment = new TableVI();
                                        // A default TableVI is always sent on this path, since
                                        // there is no completion case that could reuse the decoded
                                        // form.
                                        string table5VIInstallment = SetTableProperties(objTable5VIInstallment);
                                        message.Append(table5VIInstallment);

                                        #endregion

                                        #region TABLE 49
                                        // Table 49 here needs an entry mode starting with "01" and
                                        // a PosConditionCode other than "52". It is then appended
                                        // even without a CVV, with default PresenceIndicator and
                                        // CardCode.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                string cardCode = objTransactionEntities.CVVCode.Trim().PadLeft(4,
                                                    Convert.ToChar(ParadigmStaticValue.Hash));
                                                cardCode = cardCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = cardCode;
                                            }
                                            string table49 = SetTableProperties(objTable49);
                                            message.Append(table49);
                                        }
                                        #endregion

                                        #region TABLE 36

                                        string table36Installment = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa);
                                        message.Append(table36Installment);

                                        #endregion

                                        break;

                                    #endregion

                                    #region Bill Payment

                                    case MessageType.CreditBillInstallment:
                                        #region TABLE 14

                                        //Create object for Credit card MC Sale
                                        Table14AdditionalVisaData objTable14BillInstallment = new Table14AdditionalVisaData();
                                        // MSDI is set to "B" only on the Visa bill installment and
                                        // bill recurring paths; the other Visa paths leave table
                                        // 14's MSDI at its default.
                                        objTable14BillInstallment.MSDI = "B";
                                        string table14BillInstallment = SetTableProperties(objTable14BillInstallment);
                                        message.Append(table14BillInstallment);

                                        #endregion

                                        #region TABLE 48

                                        //Create object for Credit card MC Sale
                                        Table48 objTable48MailOrderBillInstallment = new Table48();
                                        // Table 48 is sent on every Visa bill installment, with
                                        // TaxAmountCapable "T".
                                        objTable48MailOrderBillInstallment.TaxAmountCapable = "T";
                                        string table48BillInstallment = SetTableProperties(objTable48MailOrderBillInstallment);
                                        message.Append(table48BillInstallment);

                                        #endregion
                                        //Add deail of table 68
                                        Table68 objTable68BillInstallment = new Table68();
                                        // On this path table 68 comes before table 60 and table 69
                                        // comes after it, so 68 and 69 are not next to each other.
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68BillInstallment.PartialAuthApprovalCapability =
                                                ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68StringRecurring = SetTableProperties(objTable68BillInstallment);
                                        message.Append(table68StringRecurring);
                                        #region BILL PAYMENT INDICATOR

                                        Table60 objTable60RecurringBillInstallment = new Table60();
                                        // Table 60 is always sent here with
                                        // BillPaymentIndicatorForInstallMent, whatever the MCC.
                                        objTable60RecurringBillInstallment.BillPaymentTypeIndicator =
                                            ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                        string table60StringRecurringBillInstallment = SetTableProperties(objTable60RecurringBillInstallment);
                                        message.Append(table60StringRecurringBillInstallment);

                                        #endregion

                                        //Add deail of table 69
                                        Table69 objTable69BillInstallment = new Table69();
                                        string table69StringBillInstallment = SetTableProperties(objTable69BillInstallment);
                                        message.Append(table69StringBillInstallment);

                                        #region TABLE 5 VI

                                        //Add the table 5 VI - Visa Goddes Data
                                        TableVI objTable5VIBillInstallment = new TableVI();
                                        string table5VIBillInstallment = SetTableProperties(objTable5VIBillInstallment);
                                        message.Append(table5VIBillInstallment);

                                        #endregion

                                        #region TABLE 49

                                        // Table 49 is appended on every Visa bill installment,
                                        // with no entry mode or condition code check. Only
                                        // PresenceIndicator and CardCode depend on whether a CVV
                                        // is present.
                                        Table49 objTable49BillInstallment = new Table49();
                                        if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                        {
                                            objTable49BillInstallment.PresenceIndicator = "1";
                                            // When a CVV is present, it gets the same trim,
                                            // padding to four characters and PI20 replacement as
                                            // the other paths.
                                            string cardCode = objTransactionEntities.CVVCode.Trim().PadLeft(4,
                                                Convert.ToChar(ParadigmStaticValue.Hash));
                                            cardCode = cardCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                            objTable49BillInstallment.CardCode = cardCode;
                                        }
                                        string table49BillInstallment = SetTableProperties(objTable49BillInstallment);
                                        message.Append(table49BillInstallment);

                                        #endregion

                                        #region TABLE 36

                                        string table36BillInstallment = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa);
                                        message.Append(table36BillInstallment);

                                        #endregion
                                        break;
                                    #endregion

                                    #region Recurring Transaction

                                    case MessageType.CreditInitialRecurring:

                                        #region TABLE 14

                                        //Create object for Credit card MC Sale
                                        Table14AdditionalVisaData objTable14Recurring = new Table14AdditionalVisaData();
                                        // Visa initial recurring order: 14, 48, 68, 69, 60 for
                                        // eCom merchants only, VI, 49, 36. This differs from the
                                        // installment order only in where table 60 sits.
                                        string table14Recurring = SetTableProperties(objTable14Recurring);
                                        message.Append(table14Recurring);

                                        #endregion

                                        #region TABLE 48

                                        //Create object for Credit card MC Sale
                                        Table48 objTable48MailOrderRecurring = new Table48();
                                        // Table 48 is sent for every MCC on this path, with
                                        // TaxAmountCapable "T".
                                        objTable48MailOrderRecurring.TaxAmountCapable = "T";
                                        string table48Recurring = SetTableProperties(objTable48MailOrderRecurring);
                                        message.Append(table48Recurring);

                                        #endregion
                                        #region TABLE 68 & 69

                                        //Add deail of table 68
                                        Table68 objTable68Recurring = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68Recurring.PartialAuthApprovalCapability =
                                                ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        //Add deail of table 68
                                        string table68Recurring = SetTableProperties(objTable68Recurring);
                                        message.Append(table68Recurring);

                                        //Add deail of table 69
                                        Table69 objTable69Recurring = new Table69();
                                        string table69Recurring = SetTableProperties(objTable69Recurring);
                                        message.Append(table69Recurring);

                                        #endregion

                                        // Only the eCom MCC adds table 60 with
                                        // BillPaymentIndicatorForEcom; other MCCs send none on
                                        // this path.
                                        if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            #region BILL PAYMENT INDICATOR

                                            Table60 objTable60InitialRecurring = new Table60();
                                            objTable60InitialRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string table60StringInitialRecurring = SetTableProperties(objTable60InitialRecurring);
                                            message.Append(table60StringInitialRecurring);

                                            #endregion
                                        }

                                        #region TABLE 5 VI

                                        //Add the table 5 VI - Visa Goddes Data
                                        TableVI objTable5VIRecurring = new TableVI();
                                        string table5VIRecurring = SetTableProperties(objTable5VIRecurring);
                                        message.Append(table5VIRecurring);

                                        #endregion

                                        #region TABLE 49
                                        // The same 49 rule as the Visa installment: entry mode
                                        // "01" and PosConditionCode not "52", and the table is
                                        // appended with defaults when no CVV is present.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                string cardCode = objTransactionEntities.CVVCode.Trim().PadLeft(4,
                                                    Convert.ToChar(ParadigmStaticValue.Hash));
                                                cardCode = cardCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = cardCode;
                                            }
                                            string table49 = SetTableProperties(objTable49);
                                            message.Append(table49);
                                        }
                                        #endregion

                                        #region TABLE 36

                                        string table36Recurring = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa);
                                        message.Append(table36Recurring);

                                        #endregion

                                        break;
                                    #endregion

                                    #region Bill Payment

                                    case MessageType.CreditBillRecurring:
                                        #region TABLE 14

                                        //Create object for Credit card MC Sale
                                        Table14AdditionalVisaData objTable14BillRecurring = new Table14AdditionalVisaData();
                                        // Visa bill recurring order: 14 with MSDI "B", VI, 48, 55,
                                        // 60, 68, 69, 36. No table 49 is sent, so any CVV is
                                        // ignored here.
                                        objTable14BillRecurring.MSDI = "B";
                                        string table14BillRecurring = SetTableProperties(objTable14BillRecurring);
                                        message.Append(table14BillRecurring);

                                        #endregion

                                        #region TABLE 5 VI

                                        //Add the table 5 VI - Visa Goddes Data
                                        TableVI objTable5VIBillRecurring = new TableVI();
                                        string table5VIBillRecurring = SetTableProperties(objTable5VIBillRecurring);
                                        message.Append(table5VIBillRecurring);

                                        #endregion
                                        #region TABLE 48

                                        //Create object for Credit card MC Sale
                                        Table48 objTable48MailOrderBillRecurring = new Table48();
                                        objTable48MailOrderBillRecurring.TaxAmountCapable = "T";
                                        string table48BillRecurring = SetTableProperties(objTable48MailOrderBillRecurring);
                                        message.Append(table48BillRecurring);

                                        #endregion
                                        #region TABLE 55
                                        // Table 55 is appended with defaults, as on the Mastercard
                                        // bill recurring path.
                                        Table55 objTable55RecurringBill = new Table55();
                                        string table55StringRecurringBill = SetTableProperties(objTable55RecurringBill);
                                        message.Append(table55StringRecurringBill);

                                        #endregion
                                        #region BILL PAYMENT INDICATOR

                                        Table60 objTable60RecurringBillRecurring = new Table60();
                                        // Both the direct marketing and the eCom MCC set
                                        // BillPaymentIndicatorForRecurring. The two checks are
                                        // separate ifs, and any other MCC keeps the Table60
                                        // default while table 60 is still appended.
                                        if (objTransactionEntities.MerchantCategoryCode ==
                                            ParadigmStaticValue.MCCForDirectMarketing)
                                        {
                                            objTable60RecurringBillRecurring.BillPaymentTypeIndicator =
                                                ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        if (objTransactionEntities.MerchantCategoryCode ==
                                            ParadigmStaticValue.MCCForECom)
                                        {
                                            objTable60RecurringBillRecurring.BillPaymentTypeIndicator =
                                                ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        string table60StringRecurringBillRecurring = SetTableProperties(objTable60RecurringBillRecurring);
                                        message.Append(table60StringRecurringBillRecurring);

                                        #endregion
                                        #region TABLE 68 & 69

                                        //Add deail of table 68
                                        Table68 objTable68BillRecurring = new Table68();
                                        // Tables 68 and 69 come after table 60 on this path, with
                                        // partial authorization taken from IsPartialAuth.
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68BillRecurring.PartialAuthApprovalCapability =
                                                ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68StringBillRecurring = SetTableProperties(objTable68BillRecurring);
                                        message.Append(table68StringBillRecurring);

                                        //Add deail of table 69
                                        Table69 objTable69BillRecurring = new Table69();
                                        string table69StringBillRecurring = SetTableProperties(objTable69BillRecurring);
                                        message.Append(table69StringBillRecurring);

                                        #endregion

                                        #region TABLE 36

                                        string table36BillRecurring = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa);
                                        message.Append(table36BillRecurring);

                                        #endregion
                                        break;
                                    #endregion

                                    #region TOR RESPONSE

                                    // TOR RESPONSE 
                                    case MessageType.CreditTORResponse:

                                        // A Visa credit TOR response appends nothing. Element 63
                                        // then carries only the length prefix computed at the end.
                                        break;

                                    #endregion

                                    #region PIN DEBIT TRANSACTION

                                    // PIN DEBIT TOR REQUEST
                                    case MessageType.DebitTORRequest:

                                        // A DebitTORRequest that reaches the credit branch with a
                                        // Visa issuer appends nothing here; the debit branch is
                                        // the one that handles that message type with table 33.
                                        break;

                                    #endregion

                                    #region DEBIT TOR RESPONSE

                                    // DEBIT TOR RESPONSE 
                                    case MessageType.DebitTORResponse:

                                        // A DebitTORResponse under a Visa credit card also appends
                                        // nothing.
                                        break;

                                    #endregion

                                    #region REFERRAL SALE

                                    // A Visa referral sale sends only table 36, built for the Visa
                                    // issuer.
                                    case MessageType.ReferralSale:

                                        #region TABLE 36

                                        string table36ReferralSale = GetTable36ForAll(objTransactionEntities, CardIssuer.Visa);
                                        message.Append(table36ReferralSale);

                                        #endregion

                                        break;

                                        #endregion
                                }

                                // Visa message types with no case, including CreditCashback,
                                // append nothing and reach this break.
                                break;

                            #endregion

                            #region ELVIBEX Issuer

                            case CardIssuer.Elvibex:

                                #region CREDIT CARD SALE

                                // Credit Card Sale
                                switch (objMessageType)
                                {
                                    // Elvibex sale order: 14, SMID reporting data, 68, 69, 49, 36,
                                    // SD. There is no brand-specific table, so a restaurant
                                    // completion reuses only table 49.
                                    case MessageType.CreditSale:

                                        #region TABLE 14

                                        // The reversal bit 63 is decoded on every Elvibex sale;
                                        // only its "49" entry is ever read.
                                        Dictionary<string, string> decodedReversal = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);

                                        //Create object for Credit card MC Sale
                                        Table14ELVIBEXData objTable14 = new Table14ELVIBEXData();
                                        // Convert.ToString turns a null SellerID into an empty
                                        // string. A null or empty SellerID therefore leaves the
                                        // Table14ELVIBEXData default in place.
                                        if (!string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.SellerID)))
                                            objTable14.SellerID = objTransactionEntities.SellerID;
                                        string table14 = string.Empty;

                                        // On a completion, the SellerID set above is not used;
                                        // table 14 comes from GetTable14ForReversal for Elvibex.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))
                                            table14 = GetTable14ForReversal(objTransactionEntities, CardIssuer.Elvibex);
                                        else
                                            table14 = SetTableProperties(objTable14);

                                        // Table 14 is appended first on an Elvibex sale, whether
                                        // it comes from the reversal helper or from the
                                        // SellerID-filled object.
                                        message.Append(table14);

                                        // The SMID reporting data follows table 14 and is omitted
                                        // when SMID is null or empty.
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SMID))
                                        {
                                            string reportingData = FormatSMID(objTransactionEntities.SMID);
                                            reportingData = ApplyDatawireFormat(Convert.ToString(reportingData));
                                            message.Append(reportingData);
                                        }

                                        #endregion

                                        #region TABLE 68 & 69

                                        //Add deail of table 68
                                        Table68 objTable68 = new Table68();
                                        // Partial authorization for table 68 comes from
                                        // IsPartialAuth(userId), as in the other brands.
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        //Add deail of table 69
                                        Table69 objTable69 = new Table69();
                                        // The Elvibex sale uses the same restaurant split for 68
                                        // and 69 as the other brands: sent for non-restaurants and
                                        // for restaurant initial sales with RestSaleCompletion 0.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (!object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(0))
                                            {
                                                string table68 = SetTableProperties(objTable68);
                                                message.Append(table68);

                                                string table69 = SetTableProperties(objTable69);
                                                message.Append(table69);
                                            }
                                        }
                                        else
                                        {
                                            //Add deail of table 68
                                            string table68 = SetTableProperties(objTable68);
                                            message.Append(table68);

                                            //Add deail of table 69
                                            string table69 = SetTableProperties(objTable69);
                                            message.Append(table69);
                                        }

                                        #endregion

                                        // On a completion, the decoded "49" entry is reused with
                                        // its prefix, ApplyDatawireFormat and length. A missing
                                        // key leaves table 49 out.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))
                                        {
                                            if (decodedReversal.ContainsKey("49"))
                                            {
                                                string table49 = decodedReversal["49"];
                                                table49 = "3439" + table49;
                                                table49 = ApplyDatawireFormat(table49);
                                                table49 = SetAdditionalTableLength(table49) + table49;
                                                message.Append(table49);
                                            }
                                        }
                                        else
                                        {
                                            #region TABLE 49

                                            // Elvibex skips table 49 when PosConditionCode is "52",
                                            // as Visa does.
                                            if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                            {
                                                if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                    Table49 objTable49 = new Table49();
                                                    objTable49.PresenceIndicator = "1";
                                                    // The card code gets the same trim, Hash padding to
                                                    // four characters and PI20 replacement used by
                                                    // Mastercard and Visa.
                                                    string cardCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                    cardCode = cardCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                    objTable49.CardCode = cardCode;
                                                    var table49 = SetTableProperties(objTable49);
                                                    message.Append(table49);
                                                }
                                            }

                                            #endregion
                                        }

                                        // Table 36 uses the same split as the other brands: always
                                        // sent for non-restaurants, and for restaurants only when
                                        // RestSaleCompletion is 1.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))

                                        {
                                            if (!object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))

                                            {
                                                #region TABLE 36

                                                string table36 = GetTable36ForAll(objTransactionEntities, CardIssuer.Elvibex);
                                                message.Append(table36);

                                                #endregion
                                            }
                                        }

                                        else

                                        {
                                            #region TABLE 36

                                            string table36 = GetTable36ForAll(objTransactionEntities, CardIssuer.Elvibex);
                                            message.Append(table36);

                                            #endregion
                                        }

                                        #region  Table SD

                                        //Add deail of Transaction Data Table
                                        TableSD objTableSD = new TableSD();
                                        // DC is "C" on the Elvibex sale SD table; LN is never set
                                        // for Elvibex.
                                        objTableSD.DC = "C";

                                        // The Elvibex PFAC data adds the SE number in A8 and
                                        // ElvibexSellerId in AC. AB, AP and MV are not set. Like
                                        // Mastercard, the name carries "PAR*" in front.
                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                objTableSD.A1 = String.Concat("PAR*", objTransactionEntities.PFAC_MerchantName);
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                objTableSD.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                objTableSD.A3 = objTransactionEntities.PFAC_City;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                objTableSD.A4 = objTransactionEntities.PFAC_State;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                objTableSD.A5 = objTransactionEntities.MerchantRegion;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                objTableSD.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                objTableSD.A7 = objTransactionEntities.PFAC_CountryCode;
                                            // A8 takes PFAC_SENumber, which only the Elvibex paths
                                            // read.
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_SENumber))
                                                objTableSD.A8 = objTransactionEntities.PFAC_SENumber;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                objTableSD.A9 = objTransactionEntities.MerchantPhone;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                objTableSD.AA = objTransactionEntities.MerchantEmail;
                                            // AC takes ElvibexSellerId. This is separate from the
                                            // SellerID placed in table 14 at the start of the
                                            // sale.
                                            if (!string.IsNullOrEmpty(objTransactionEntities.ElvibexSellerId))
                                                objTableSD.AC = objTransactionEntities.ElvibexSellerId;
                                        }
                                        // SD is the last Elvibex sale table and is kept only when
                                        // its text does not start with "|00|02"; Substring(0, 6)
                                        // needs at least six characters.
                                        string transactionData = SetTableProperties(objTableSD);
                                        if (transactionData.Substring(0, 6) != "|00|02")
                                            message.Append(transactionData);

                                        #endregion

                                        break;

                                    #endregion

                                    #region CREDIT CARD VOID

                                    // Credit Card Void
                                    case MessageType.CreditReversalRequest:

                                        #region TABLE 14

                                        //Create object for Credit card Void
                                        string table14String = GetTable14ForReversal(objTransactionEntities, CardIssuer.Elvibex);
                                        // An Elvibex void sends only table 14 from
                                        // GetTable14ForReversal; there is no SD table.
                                        message.Append(table14String);

                                        #endregion

                                        break;

                                    #endregion

                                    #region CREDIT CARD RETURN

                                    // Credit Card Return
                                    case MessageType.CreditRefundRequest:

                                        #region TABLE 36

                                        //Create object for Credit card Return
                                        string table36String = GetTable36ForAll(objTransactionEntities, CardIssuer.Elvibex);
                                        // An Elvibex return sends table 36, then an SD table with
                                        // the same PFAC fields as the sale, including A8 and AC.
                                        // DC is not set on this table.
                                        message.Append(table36String);

                                        #endregion

                                        #region  Table SD

                                        //Add deail of Transaction Data Table
                                        TableSD objTableSDReturn = new TableSD();

                                        if (objTransactionEntities.IsPFACEnabled)
                                        {
                                            // The name keeps the "PAR*" prefix here, matching the
                                            // Elvibex sale.
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                                objTableSDReturn.A1 = String.Concat("PAR*", objTransactionEntities.PFAC_MerchantName);
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                                objTableSDReturn.A2 = objTransactionEntities.PFAC_StreetAddress;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                                objTableSDReturn.A3 = objTransactionEntities.PFAC_City;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                                objTableSDReturn.A4 = objTransactionEntities.PFAC_State;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                                objTableSDReturn.A5 = objTransactionEntities.MerchantRegion;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                                objTableSDReturn.A6 = objTransactionEntities.PFAC_ZipCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                                objTableSDReturn.A7 = objTransactionEntities.PFAC_CountryCode;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_SENumber))
                                                objTableSDReturn.A8 = objTransactionEntities.PFAC_SENumber;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                                objTableSDReturn.A9 = objTransactionEntities.MerchantPhone;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                                objTableSDReturn.AA = objTransactionEntities.MerchantEmail;
                                            if (!string.IsNullOrEmpty(objTransactionEntities.ElvibexSellerId))
                                                objTableSDReturn.AC = objTransactionEntities.ElvibexSellerId;
                                        }
                                        string transactionDataReturn = SetTableProperties(objTableSDReturn);
                                        // The "|00|02" check decides whether the return's SD text
                                        // is appended. Without PFAC data, no SD field is set.
                                        if (transactionDataReturn.Substring(0, 6) != "|00|02")
                                            message.Append(transactionDataReturn);

                                        #endregion

                                        break;

                                    #endregion

                                    #region CREDIT CARD TOR

                                    // Credit Card TOR
                                    case MessageType.CreditTORRequest:

                                        #region TABLE 14

                                        // An Elvibex TOR sets SellerID the same way as the sale path.
                                        Table14ELVIBEXData objTable14TOR = new Table14ELVIBEXData();
                                        // A null SellerID becomes an empty string through
                                        // Convert.ToString, so only a SellerID with text replaces
                                        // the table default.
                                        if (!string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.SellerID)))
                                            objTable14TOR.SellerID = objTransactionEntities.SellerID;
                                        string table14StringTOR = SetTableProperties(objTable14TOR);
                                        message.Append(table14StringTOR);

                                        #endregion

                                        break;

                                    #endregion

                                    #region Credit Conditional Pass

                                    // Elvibex initial recurring order: 14 with SellerID, 60, 68, 69,
                                    // 49, 36. There is no table 48.
                                    case MessageType.CreditInitialRecurring:

                                        #region Table Recurring                                        

                                        Table14ELVIBEXData objTable14Recurring = new Table14ELVIBEXData();
                                        // The initial recurring path applies the same SellerID
                                        // rule to table 14 as the sale and the TOR.
                                        if (!string.IsNullOrEmpty(Convert.ToString(objTransactionEntities.SellerID)))
                                            objTable14Recurring.SellerID = objTransactionEntities.SellerID;
                                        string table14StringRecurring = SetTableProperties(objTable14Recurring);
                                        message.Append(table14StringRecurring);

                                        #endregion

                                        #region Table 60	

                                        Table60 objTable60Recurring = new Table60();
                                        // Direct marketing maps to
                                        // BillPaymentIndicatorForRecurring and eCom to
                                        // BillPaymentIndicatorForEcom. Any other MCC leaves the
                                        // Table60 default, but table 60 is still sent.
                                        if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForDirectMarketing))
                                            objTable60Recurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        else if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                                            objTable60Recurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;

                                        string table60StringRecurring = SetTableProperties(objTable60Recurring);
                                        message.Append(table60StringRecurring);

                                        #endregion

                                        #region TABLE 68 & 69

                                        //Add deail of table 68
                                        Table68 objTable68Recurring = new Table68();
                                        // Tables 68 and 69 are always sent on this path; there is
                                        // no restaurant split.
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68Recurring.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        //Add deail of table 68
                                        string table68String = SetTableProperties(objTable68Recurring);
                                        message.Append(table68String);

                                        //Add deail of table 69
                                        Table69 objTable69Recurring = new Table69();
                                        string table69String = SetTableProperties(objTable69Recurring);
                                        message.Append(table69String);

                                        #endregion

                                        #region TABLE 49
                                        // Table 49 needs entry mode "01" and PosConditionCode
                                        // other than "52", and is appended with defaults when the
                                        // CVV is empty.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01") && objTransactionEntities.PosConditionCode != "52")
                                        {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                // The CVV gets the same trim, padding and PI20
                                                // replacement as the sale path.
                                                string cardCode = objTransactionEntities.CVVCode.Trim().PadLeft(4,
                                                    Convert.ToChar(ParadigmStaticValue.Hash));
                                                cardCode = cardCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = cardCode;
                                            }
                                            string table49 = SetTableProperties(objTable49);
                                            message.Append(table49);
                                        }
                                        #endregion

                                        #region TABLE 36

                                        string table36Recurring = GetTable36ForAll(objTransactionEntities, CardIssuer.Elvibex);
                                        message.Append(table36Recurring);

                                        #endregion

                                        break;
                                    #endregion

                                    #region Credit Bill Payment

                                    case MessageType.CreditBillRecurring:

                                        #region Table Recurring                                        

                                        // Unlike the initial recurring path, Elvibex bill recurring
                                        // leaves SellerID at the table default.
                                        Table14ELVIBEXData objTable14RecurringBill = new Table14ELVIBEXData();
                                        string table14StringRecurringBill = SetTableProperties(objTable14RecurringBill);
                                        message.Append(table14StringRecurringBill);

                                        #endregion

                                        #region Table 60	

                                        Table60 objTable60RecurringBill = new Table60();
                                        // Same MCC mapping as Elvibex initial recurring. Other MCCs
                                        // keep the Table60 default.
                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                                        {
                                            objTable60RecurringBill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        else if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForECom)
                                        {
                                            objTable60RecurringBill.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                        }
                                        // Table 60 is appended before 68 and 69, the same order as
                                        // Elvibex initial recurring.
                                        string table60StringRecurringBill = SetTableProperties(objTable60RecurringBill);
                                        message.Append(table60StringRecurringBill);

                                        #endregion

                                        #region TABLE 68 & 69

                                        //Add deail of table 68
                                        Table68 objTable68RecurringBill = new Table68();
                                        // Partial authorization for table 68 comes from
                                        // IsPartialAuth(userId).
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68RecurringBill.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        //Add deail of table 68
                                        string table68StringBill = SetTableProperties(objTable68RecurringBill);
                                        message.Append(table68StringBill);

                                        //Add deail of table 69
                                        Table69 objTable69RecurringBill = new Table69();
                                        string table69StringBill = SetTableProperties(objTable69RecurringBill);
                                        message.Append(table69StringBill);

                                        #endregion

                                        #region TABLE 36

                                        // Elvibex bill recurring ends with table 36 and sends no
                                        // table 49, even when a CVV is present.
                                        string table36RecurringBill = GetTable36ForAll(objTransactionEntities, CardIssuer.Elvibex);
                                        message.Append(table36RecurringBill);

                                        #endregion

                                        break;
                                    #endregion

                                    #region REFERRAL SALE

                                    // An Elvibex referral sale sends only table 36, built for the
                                    // Elvibex issuer.
                                    case MessageType.ReferralSale:

                                        #region TABLE 36

                                        string table36ReferralSale = GetTable36ForAll(objTransactionEntities, CardIssuer.Elvibex);
                                        message.Append(table36ReferralSale);

                                        #endregion

                                        break;

                                        #endregion
                                }

                                // Elvibex message types with no case, such as CreditCashback,
                                // append nothing.
                                break;

                            #endregion

                            #region DISCOVER ISSUER

                            case CardIssuer.DCI:

                                #region CREDIT CARD SALE

                                // Credit Card Sale
                                switch (objMessageType)
                                {
                                    // Discover sale order: 14, SMID reporting data, 68 and 69, DS,
                                    // 49, 36, then an SD table with only DC. On a restaurant
                                    // completion, 14 comes from GetTable14ForReversal, and the
                                    // decoded "DS" and "49" entries replace freshly built tables.
                                    case MessageType.CreditSale:

                                        #region TABLE 14

                                        // The reversal bit 63 is decoded on every Discover sale;
                                        // only the "DS" and "49" keys are read, and only on
                                        // completion.
                                        Dictionary<string, string> decodedReversal = ResponseHandler.SetBit63TablesResponse(objTransactionEntities.ReversalBit63);

                                        //Create object for Credit card MC Sale
                                        Table14AdditionalDiscoverData objTable14 = new Table14AdditionalDiscoverData();
                                        string table14 = string.Empty;

                                        // This is the same restaurant completion test as the other
                                        // brands, here choosing the Discover reversal form of
                                        // table 14.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))
                                            table14 = GetTable14ForReversal(objTransactionEntities, CardIssuer.DCI);
                                        else
                                            table14 = SetTableProperties(objTable14);
                                        message.Append(table14);

                                        // The SMID data follows table 14, as for Visa and Elvibex,
                                        // and is skipped when SMID is null or empty.
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SMID))
                                        {
                                            string reportingData = FormatSMID(objTransactionEntities.SMID);
                                            reportingData = ApplyDatawireFormat(Convert.ToString(reportingData));
                                            message.Append(reportingData);
                                        }

                                        #endregion

                                        #region TABLE 68 & 69

                                        //Add deail of table 68
                                        Table68 objTable68 = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }

                                        //Add deail of table 69
                                        Table69 objTable69 = new Table69();
                                        // Tables 68 and 69 follow the same restaurant split as the
                                        // other brands.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (!object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(0))
                                            {
                                                string table68 = SetTableProperties(objTable68);
                                                message.Append(table68);

                                                string table69 = SetTableProperties(objTable69);
                                                message.Append(table69);
                                            }
                                        }
                                        else
                                        {
                                            //Add deail of table 68
                                            string table68 = SetTableProperties(objTable68);
                                            message.Append(table68);

                                            //Add deail of table 69
                                            string table69 = SetTableProperties(objTable69);
                                            message.Append(table69);
                                        }

                                        #endregion

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))
                                        {
                                            // On completion, the decoded "DS" entry is reused in
                                            // place of a built DS table; a missing key leaves DS
                                            // out.
                                            if (decodedReversal.ContainsKey("DS"))
                                            {
                                                string tableDS = decodedReversal["DS"];
                                                // The DS body gets its own fixed prefix, followed by
                                                // ApplyDatawireFormat and a length prefix, as every
                                                // reused table does.
                                                tableDS = "4453" + tableDS;
                                                tableDS = ApplyDatawireFormat(tableDS);
                                                tableDS = SetAdditionalTableLength(tableDS) + tableDS;
                                                message.Append(tableDS);
                                            }
                                        }
                                        else
                                        {
                                            #region TABLE DS

                                            //Add the table DS - Discover Data
                                            TableDS objTableDS = new TableDS();
                                            // Otherwise a default TableDS is appended; no field is
                                            // filled from the transaction.
                                            string tableDS = SetTableProperties(objTableDS);
                                            message.Append(tableDS);

                                            #endregion
                                        }

                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant) && !object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))
                                        {
                                            if (decodedReversal.ContainsKey("49"))
                                            {
                                                string table49 = decodedReversal["49"];
                                                table49 = "3439" + table49;
                                                table49 = ApplyDatawireFormat(table49);
                                                table49 = SetAdditionalTableLength(table49) + table49;
                                                message.Append(table49);
                                            }
                                        }
                                        else
                                        {
                                            #region TABLE 49

                                            // Discover checks only the entry mode and the CVV;
                                            // PosConditionCode is not consulted. A null
                                            // PosEntryModePinCapability would throw here.
                                            if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                            {
                                                if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                                {
                                                    Table49 objTable49 = new Table49();
                                                    objTable49.PresenceIndicator = "1";
                                                    // The card code gets the same trim, Hash padding to
                                                    // four characters and PI20 replacement as the other
                                                    // brands' sale paths.
                                                    string cardCode = objTransactionEntities.CVVCode.Trim().PadLeft(4, Convert.ToChar(ParadigmStaticValue.Hash));
                                                    cardCode = cardCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                    objTable49.CardCode = cardCode;

                                                    string table49 = SetTableProperties(objTable49);
                                                    message.Append(table49);
                                                }
                                            }

                                            #endregion
                                        }

                                        // Table 36 follows the same split as the other brands:
                                        // always sent for non-restaurants, and for a restaurant
                                        // only when RestSaleCompletion is 1.
                                        if (MerchantTypeId.Equals(ParadigmStaticValue.MCCForRestaurant))
                                        {
                                            if (!object.Equals(objTransactionEntities.RestSaleCompletion, null) && objTransactionEntities.RestSaleCompletion.Equals(1))
                                            {
                                                #region TABLE 36

                                                string table36 = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI);
                                                message.Append(table36);

                                                #endregion
                                            }
                                        }

                                        else

                                        {
                                            #region TABLE 36

                                            string table36 = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI);
                                            message.Append(table36);

                                            #endregion
                                        }

                                        #region TABLE DC

                                        //Add the table DC - Discover Supplemental Data
                                        TableSD objTableSD = new TableSD();
                                        // The last table of a Discover sale is a TableSD with only
                                        // DC set to "C". No lane number or PFAC fields are copied
                                        // for Discover.
                                        objTableSD.DC = "C";
                                        string tableDC = SetTableProperties(objTableSD);
                                        // As on the other paths, this table is kept only when its
                                        // text does not start with "|00|02", and Substring(0, 6)
                                        // needs at least six characters.
                                        if (tableDC.Substring(0, 6) != "|00|02")
                                            message.Append(tableDC);

                                        #endregion
                                        break;

                                    #endregion

                                    #region CREDIT CARD VOID

                                    // Credit Card Void
                                    case MessageType.CreditReversalRequest:

                                        #region TABLE 14

                                        //Create object for Credit card Void
                                        string table14String = GetTable14ForReversal(objTransactionEntities, CardIssuer.DCI);
                                        // A Discover void sends only table 14 from
                                        // GetTable14ForReversal.
                                        message.Append(table14String);

                                        #endregion

                                        break;

                                    #endregion

                                    #region CREDIT CARD RETURN

                                    // Credit Card Return
                                    case MessageType.CreditRefundRequest:

                                        #region TABLE 36

                                        //Create object for Credit card Return
                                        string table36String = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI);
                                        // A Discover return sends only table 36; there is no SD
                                        // table on this path.
                                        message.Append(table36String);

                                        #endregion

                                        break;

                                    #endregion

                                    #region CREDIT CARD TOR

                                    // Credit Card TOR
                                    case MessageType.CreditTORRequest:

                                        #region TABLE 14

                                        // A Discover TOR sends only a default Discover table 14.
                                        Table14AdditionalDiscoverData objTable14TOR = new Table14AdditionalDiscoverData();
                                        string table14StringTOR = SetTableProperties(objTable14TOR);
                                        message.Append(table14StringTOR);

                                        #endregion

                                        break;

                                    #endregion

                                    #region CREDIT CARD CASHBACK

                                    // Credit Card CashBack
                                    case MessageType.CreditCashback:

                                        #region TABLE 14

                                        // Discover credit cashback order: 14, Table68Cashback, 69,
                                        // DS, 49, 36. This is the only credit path that puts an
                                        // amount into a table.
                                        Table14AdditionalDiscoverData objTable14Cashback = new Table14AdditionalDiscoverData();
                                        string table14Cashback = SetTableProperties(objTable14Cashback);
                                        message.Append(table14Cashback);

                                        #endregion

                                        #region TABLE 68

                                        Table68Cashback objTable68Cashback = new Table68Cashback();
                                        // Table68Cashback carries CashbackAmount formatted by
                                        // FormatAmount with CurrencyCode.US. IsPartialAuth is not
                                        // consulted on this path, so no partial authorization
                                        // field is set.
                                        objTable68Cashback.Amount = FormatAmount(CurrencyCode.US, objTransactionEntities.CashbackAmount);
                                        string table68Cashback = SetTableProperties(objTable68Cashback);
                                        message.Append(table68Cashback);

                                        #endregion

                                        #region TABLE 69

                                        Table69 objTable69Cashback = new Table69();
                                        string table69Cashback = SetTableProperties(objTable69Cashback);
                                        message.Append(table69Cashback);

                                        #endregion

                                        #region TABLE DS

                                        //Add the table DS - Discover Data
                                        TableDS objTableDSCashback = new TableDS();
                                        string tableDSCashback = SetTableProperties(objTableDSCashback);
                                        message.Append(tableDSCashback);

                                        #endregion

                                        #region TABLE 49

                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                // This path builds the card code differently. A CVV
                                                // of exactly three characters gets PI20 in front,
                                                // and any other length is used as is, without Trim
                                                // or Hash padding. For example, "123" becomes PI20
                                                // followed by "123", and "1234" stays "1234".
                                                objTable49.CardCode = (objTransactionEntities.CVVCode.Length == 3) ? ParadigmStaticValue.PI20 + objTransactionEntities.CVVCode : objTransactionEntities.CVVCode;
                                                objTable49.PresenceIndicator = "1";
                                            }
                                            // Table 49 is appended whenever the entry mode starts
                                            // with "01", with defaults when there is no CVV.
                                            string table49 = SetTableProperties(objTable49);
                                            message.Append(table49);
                                        }

                                        #endregion

                                        #region TABLE 36

                                        var table36Cashback = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI);
                                        message.Append(table36Cashback);

                                        #endregion

                                        break;

                                    #endregion

                                    #region AUTH TRANSACTION

                                    // AUTH Sale Transaction
                                    case MessageType.CreditInitialInstallment:

                                        #region TABLE 14

                                        //Create object for Credit card MC Sale
                                        Table14AdditionalDiscoverData objTable14Install = new Table14AdditionalDiscoverData();
                                        // Discover initial installment order: 14, 68, 69, 60 for
                                        // eCom merchants only, DS, 49, 36.
                                        string table14Install = SetTableProperties(objTable14Install);
                                        message.Append(table14Install);

                                        #endregion

                                        #region TABLE 68 & 69

                                        //Add deail of table 68
                                        Table68 objTable68Install = new Table68();
                                        // Partial authorization for table 68 comes from
                                        // IsPartialAuth(userId).
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68Install.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        //Add deail of table 68
                                        string table68Install = SetTableProperties(objTable68Install);
                                        message.Append(table68Install);

                                        //Add deail of table 69
                                        Table69 objTable69Install = new Table69();
                                        string table69Install = SetTableProperties(objTable69Install);
                                        message.Append(table69Install);

                                        #endregion

                                        // Only the eCom MCC adds table 60 with
                                        // BillPaymentIndicatorForEcom; other MCCs send no table 60
                                        // on this path.
                                        if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            #region BILL PAYMENT INDICATOR

                                            Table60 objTable60Installment = new Table60();
                                            objTable60Installment.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string table60StringInstallment = SetTableProperties(objTable60Installment);
                                            message.Append(table60StringInstallment);

                                            #endregion
                                        }

                                        #region TABLE DS

                                        //Add the table DS - Discover Data
                                        TableDS objTableDSInstallment = new TableDS();
                                        string tableDSInstallment = SetTableProperties(objTableDSInstallment);
                                        message.Append(tableDSInstallment);

                                        #endregion

                                        #region TABLE 49
                                        // Table 49 depends only on the entry mode; the CVV decides
                                        // only whether PresenceIndicator and CardCode are set.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                string cardCode = objTransactionEntities.CVVCode.Trim().PadLeft(4,
                                                    Convert.ToChar(ParadigmStaticValue.Hash));
                                                cardCode = cardCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = cardCode;
                                            }
                                            string table49 = SetTableProperties(objTable49);
                                            message.Append(table49);
                                        }
                                        #endregion

                                        #region TABLE 36

                                        string table36Installment = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI);
                                        message.Append(table36Installment);

                                        #endregion

                                        break;

                                    #endregion

                                    #region Bill Payment

                                    case MessageType.CreditBillInstallment:

                                        #region TABLE 14

                                        //Create object for Credit card MC Sale
                                        Table14AdditionalDiscoverData objTable14BillInstallment = new Table14AdditionalDiscoverData();
                                        // Discover bill installment order: 14, 68, 69, 60, DS, 49,
                                        // 36. Table 60 is always sent with
                                        // BillPaymentIndicatorForInstallMent, whatever the MCC.
                                        string table14BillInstallment = SetTableProperties(objTable14BillInstallment);
                                        message.Append(table14BillInstallment);

                                        #endregion
                                        //Add deail of table 68
                                        Table68 objTable68BillInstallment = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68BillInstallment.PartialAuthApprovalCapability =
                                                ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        string table68StringInstallment = SetTableProperties(objTable68BillInstallment);
                                        message.Append(table68StringInstallment);
                                        //Add deail of table 69
                                        Table69 objTable69Installment = new Table69();
                                        string table69StringInstallment = SetTableProperties(objTable69Installment);
                                        message.Append(table69StringInstallment);

                                        #region BILL PAYMENT INDICATOR

                                        Table60 objTable60RecurringBillInstallment = new Table60();
                                        objTable60RecurringBillInstallment.BillPaymentTypeIndicator =
                                            ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                        string table60StringRecurringBillInstallment = SetTableProperties(objTable60RecurringBillInstallment);
                                        message.Append(table60StringRecurringBillInstallment);

                                        #endregion

                                        #region TABLE DS

                                        //Add the table DS - Discover Data
                                        TableDS objTableDSBillInstallment = new TableDS();
                                        string tableDSBillInstallment = SetTableProperties(objTableDSBillInstallment);
                                        message.Append(tableDSBillInstallment);

                                        #endregion

                                        #region TABLE 49
                                        // Table 49 follows the same entry-mode-only rule as the
                                        // Discover installment, with defaults when the CVV is
                                        // empty.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                string cardCode = objTransactionEntities.CVVCode.Trim().PadLeft(4,
                                                    Convert.ToChar(ParadigmStaticValue.Hash));
                                                cardCode = cardCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = cardCode;
                                            }
                                            string table49 = SetTableProperties(objTable49);
                                            message.Append(table49);
                                        }
                                        #endregion

                                        #region TABLE 36

                                        string table36BillInstallment = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI);
                                        message.Append(table36BillInstallment);

                                        #endregion
                                        break;
                                    #endregion

                                    #region Recurring Transaction

                                    case MessageType.CreditInitialRecurring:
                                        #region TABLE 14

                                        //Create object for Credit card MC Sale
                                        Table14AdditionalDiscoverData objTable14Recurring = new Table14AdditionalDiscoverData();
                                        // Discover initial recurring order: 14, 68, 69, 60 for
                                        // eCom merchants only, DS, 49, 36. This is the same layout
                                        // as the Discover initial installment.
                                        string table14Recurring = SetTableProperties(objTable14Recurring);
                                        message.Append(table14Recurring);

                                        #endregion

                                        #region TABLE 68 & 69

                                        //Add deail of table 68
                                        Table68 objTable68Recurring = new Table68();
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68Recurring.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        //Add deail of table 68
                                        string table68Recurring = SetTableProperties(objTable68Recurring);
                                        message.Append(table68Recurring);

                                        //Add deail of table 69
                                        Table69 objTable69Recurring = new Table69();
                                        string table69Recurring = SetTableProperties(objTable69Recurring);
                                        message.Append(table69Recurring);

                                        #endregion

                                        // Only the eCom MCC adds table 60 here, with
                                        // BillPaymentIndicatorForEcom.
                                        if (objTransactionEntities.MerchantCategoryCode.Equals(ParadigmStaticValue.MCCForECom))
                                        {
                                            #region BILL PAYMENT INDICATOR

                                            Table60 objTable60Recurring = new Table60();
                                            objTable60Recurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForEcom;
                                            string table60StringRecurring = SetTableProperties(objTable60Recurring);
                                            message.Append(table60StringRecurring);

                                            #endregion
                                        }

                                        #region TABLE DS

                                        //Add the table DS - Discover Data
                                        TableDS objTableDSRecurring = new TableDS();
                                        string tableDSRecurring = SetTableProperties(objTableDSRecurring);
                                        message.Append(tableDSRecurring);

                                        #endregion

                                        #region TABLE 49
                                        // Table 49 is appended whenever the entry mode starts with
                                        // "01", with defaults when there is no CVV.
                                        if (objTransactionEntities.PosEntryModePinCapability.StartsWith("01"))
                                        {
                                            Table49 objTable49 = new Table49();
                                            if (!string.IsNullOrEmpty(objTransactionEntities.CVVCode))
                                            {
                                                objTable49.PresenceIndicator = "1";
                                                string cardCode = objTransactionEntities.CVVCode.Trim().PadLeft(4,
                                                    Convert.ToChar(ParadigmStaticValue.Hash));
                                                cardCode = cardCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                                                objTable49.CardCode = cardCode;
                                            }
                                            string table49 = SetTableProperties(objTable49);
                                            message.Append(table49);
                                        }
                                        #endregion

                                        #region TABLE 36

                                        string table36Recurring = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI);
                                        message.Append(table36Recurring);

                                        #endregion

                                        break;
                                    #endregion

                                    #region Bill Payment

                                    case MessageType.CreditBillRecurring:
                                        #region TABLE DS

                                        //Add the table DS - Discover Data
                                        TableDS objTableDSBillRecurring = new TableDS();
                                        // Discover bill recurring is the only path in this method
                                        // that appends a brand table, DS, before table 14. The
                                        // order here is DS, 14, 60, 68, 69, 36, and no table 49 is
                                        // sent.
                                        string tableDSBillRecurring = SetTableProperties(objTableDSBillRecurring);
                                        message.Append(tableDSBillRecurring);

                                        #endregion
                                        #region TABLE 14

                                        //Create object for Credit card MC Sale
                                        Table14AdditionalDiscoverData objTable14BillRecurring = new Table14AdditionalDiscoverData();
                                        string table14BillRecurring = SetTableProperties(objTable14BillRecurring);
                                        message.Append(table14BillRecurring);

                                        #endregion
                                        #region BILL PAYMENT INDICATOR

                                        Table60 objTable60RecurringBillRecurring = new Table60();
                                        // For the direct marketing MCC, the indicator is chosen by
                                        // comparing the lower-cased message type name with
                                        // CreditBillInstallment's.
                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForDirectMarketing)
                                        {
                                            if (objMessageType.ToString().ToLower().Equals(MessageType.CreditBillInstallment.ToString().ToLower()))
                                                objTable60RecurringBillRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForInstallMent;
                                            else
                                                objTable60RecurringBillRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }

                                        // The eCom MCC sets BillPaymentIndicatorForRecurring
                                        // through a separate if. Any other MCC leaves the Table60
                                        // default, and table 60 is still appended.
                                        if (objTransactionEntities.MerchantCategoryCode == ParadigmStaticValue.MCCForECom)
                                        {
                                            objTable60RecurringBillRecurring.BillPaymentTypeIndicator = ParadigmStaticValue.BillPaymentIndicatorForRecurring;
                                        }
                                        string table60StringRecurringBillRecurring = SetTableProperties(objTable60RecurringBillRecurring);
                                        message.Append(table60StringRecurringBillRecurring);

                                        #endregion
                                        #region TABLE 68 & 69

                                        //Add deail of table 68
                                        Table68 objTable68BillRecurring = new Table68();
                                        // Tables 68 and 69 follow table 60, with partial
                                        // authorization taken from IsPartialAuth.
                                        if (!IsPartialAuth(userId))
                                        {
                                            objTable68BillRecurring.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                        }
                                        //Add deail of table 68
                                        string table68StringBillRecurring = SetTableProperties(objTable68BillRecurring);
                                        message.Append(table68StringBillRecurring);

                                        //Add deail of table 69
                                        Table69 objTable69BillRecurring = new Table69();
                                        string table69StringBillRecurring = SetTableProperties(objTable69BillRecurring);
                                        message.Append(table69StringBillRecurring);

                                        #endregion
                                        #region TABLE 36

                                        // Table 36, built for the Discover issuer, closes the bill
                                        // recurring layout.
                                        string table36BillRecurring = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI);
                                        message.Append(table36BillRecurring);

                                        #endregion
                                        break;
                                    #endregion
                                    #region REFERRAL SALE

                                    case MessageType.ReferralSale:

                                        #region TABLE 36

                                        // A Discover referral sale sends only table 36.
                                        string table36ReferralSale = GetTable36ForAll(objTransactionEntities, CardIssuer.DCI);
                                        message.Append(table36ReferralSale);

                                        #endregion

                                        break;

                                    #endregion

                                    // DebitCashBack, Cash, CreditTORResponse, DebitTORRequest and
                                    // DebitTORResponse have empty cases for a Discover credit
                                    // card, so element 63 carries only the length prefix.
                                    case MessageType.DebitCashBack:
                                        break;

                                    #region CASH

                                    case MessageType.Cash:

                                        break;

                                    #endregion

                                    case MessageType.CreditTORResponse:
                                        break;

                                    case MessageType.DebitTORRequest:
                                        break;

                                    case MessageType.DebitTORResponse:
                                        break;
                                }



                                break;

                                #endregion
                        }

                        // Ends the credit branch. A CardType other than Credit or Debit matches no
                        // case and leaves message empty.
                        break;

                    #endregion

                    // Debit Card
                    case CardType.Debit:

                        // Decide on Debit Card issuer

                        switch (objMessageType)
                        {
                            #region DEBIT CARD SALE

                            // Debit Card Sale
                            case MessageType.DebitSale:
                                // For a debit sale, the issuer is looked up only to choose how the
                                // SD table's PFAC fields are filled. Tables 33, 68 and 66 are the
                                // same for every issuer.
                                CardIssuer debitCardIssuer = GenericHandler.GetCardIssuer(objTransactionEntities);
                                Table33 table33 = new Table33();
                                // SMID is left-padded with 'F' to twenty characters. For example,
                                // "12345" becomes fifteen 'F' characters followed by "12345", and
                                // a value of twenty or more characters is left as is. SMID must
                                // not be null on any debit path that builds table 33, or PadLeft
                                // throws and element 63 is not added.
                                table33.SMID = objTransactionEntities.SMID.PadLeft(20, 'F');
                                string tble33 = SetTableProperties(table33);
                                message.Append(tble33);

                                //Add deail of table 68
                                Table68 objTable68 = new Table68();
                                // IsPartialAuth(userId) sets table 68's partial authorization
                                // field on debit sales the same way as on credit.
                                if (!IsPartialAuth(userId))
                                {
                                    objTable68.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }
                                string table68 = SetTableProperties(objTable68);
                                message.Append(table68);

                                // Table 66 is appended with its defaults, after table 68.
                                Table66 objTable66 = new Table66();
                                string table66 = SetTableProperties(objTable66);
                                message.Append(table66);

                                #region POINT OF ORIGIN

                                //Add deail of Transaction Data Table
                                TableSD objTableSD = new TableSD();
                                // Only MC and Visa debit cards fill PFAC fields. For any other
                                // issuer, the SD table is serialized with only its defaults and
                                // then goes through the same "|00|02" check.
                                if (debitCardIssuer == CardIssuer.MC)
                                {
                                    if (objTransactionEntities.IsPFACEnabled)
                                    {
                                        // The Mastercard debit name gets the "PAR*" prefix. Debit
                                        // SD sets no DC, LN, AP or MV, and does not pad
                                        // MasterCardAssignedID.
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                            objTableSD.A1 = string.Concat("PAR*", objTransactionEntities.PFAC_MerchantName);
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                            objTableSD.A2 = objTransactionEntities.PFAC_StreetAddress;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                            objTableSD.A3 = objTransactionEntities.PFAC_City;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                            objTableSD.A4 = objTransactionEntities.PFAC_State;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                            objTableSD.A5 = objTransactionEntities.MerchantRegion;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                            objTableSD.A6 = objTransactionEntities.PFAC_ZipCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                            objTableSD.A7 = objTransactionEntities.PFAC_CountryCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                            objTableSD.A9 = objTransactionEntities.MerchantPhone;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                            objTableSD.AA = objTransactionEntities.MerchantEmail;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                            objTableSD.AB = objTransactionEntities.SubMerchantId;
                                    }
                                }
                                else if (debitCardIssuer == CardIssuer.Visa)
                                {
                                    if (objTransactionEntities.IsPFACEnabled)
                                    {
                                        // The Visa debit name is copied without a prefix, as on
                                        // the Visa credit paths.
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                            objTableSD.A1 = objTransactionEntities.PFAC_MerchantName;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                            objTableSD.A2 = objTransactionEntities.PFAC_StreetAddress;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                            objTableSD.A3 = objTransactionEntities.PFAC_City;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                            objTableSD.A4 = objTransactionEntities.PFAC_State;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                            objTableSD.A5 = objTransactionEntities.MerchantRegion;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                            objTableSD.A6 = objTransactionEntities.PFAC_ZipCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                            objTableSD.A7 = objTransactionEntities.PFAC_CountryCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                            objTableSD.A9 = objTransactionEntities.MerchantPhone;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                            objTableSD.AA = objTransactionEntities.MerchantEmail;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                            objTableSD.AB = objTransactionEntities.SubMerchantId;
                                    }
                                }
                                // SD is the last debit sale table and is kept only when its text
                                // does not start with "|00|02"; Substring(0, 6) needs at least six
                                // characters.
                                string transactionData = SetTableProperties(objTableSD);
                                if (transactionData.Substring(0, 6) != "|00|02")
                                    message.Append(transactionData);
                                #endregion

                                break;

                            #endregion

                            #region DEBIT CARD CASHBACK

                            // Debit Card Cashback
                            case MessageType.DebitCashBack:

                                // A debit cashback sends 33, 68 and 66 only. There is no issuer
                                // lookup and no SD table, and SMID must be non-null for the
                                // padding.
                                Table33 table33Cashback = new Table33();
                                table33Cashback.SMID = objTransactionEntities.SMID.PadLeft(20, 'F');
                                string tble33Cashback = SetTableProperties(table33Cashback);
                                message.Append(tble33Cashback);

                                //Add deail of table 68
                                Table68 table68Cashback = new Table68();
                                // Partial authorization for table 68 on a debit cashback also
                                // comes from IsPartialAuth(userId).
                                if (!IsPartialAuth(userId))
                                {
                                    table68Cashback.PartialAuthApprovalCapability = ParadigmStaticValue.DisablePartialAuth;
                                }
                                string tble68Cashback = SetTableProperties(table68Cashback);
                                message.Append(tble68Cashback);

                                Table66 table66Cashback = new Table66();
                                string table66Cashbacke = SetTableProperties(table66Cashback);
                                message.Append(table66Cashbacke);

                                break;

                            #endregion

                            #region DEBIT CARD REVERSAL AND TOR

                            // Debit Card Reversal And TOR Request
                            case MessageType.DebitReversalRequest:
                            // Debit reversal and TOR share one case body, which sends only table
                            // 33 built from the padded SMID.
                            case MessageType.DebitTORRequest:

                                #region TABLE 33

                                Table33 table33Reversal = new Table33();
                                table33Reversal.SMID = objTransactionEntities.SMID.PadLeft(20, 'F');
                                string tble33Reversal = SetTableProperties(table33Reversal);
                                message.Append(tble33Reversal);

                                #endregion

                                break;

                            #endregion

                            #region DEBIT CARD RETURN

                            // Debit Card Return
                            case MessageType.DebitrefundRequest:
                                // A debit return sends 33, 66 and SD. No table 68 is built, so
                                // partial authorization is not consulted here.
                                CardIssuer debitCardIssuer1 = GenericHandler.GetCardIssuer(objTransactionEntities);

                                Table33 table33Return = new Table33();
                                // The SMID is padded with 'F' to twenty characters, the same as on
                                // the sale; a null SMID throws here.
                                table33Return.SMID = objTransactionEntities.SMID.PadLeft(20, 'F');
                                string tble33Return = SetTableProperties(table33Return);
                                message.Append(tble33Return);

                                //Add deail of table 68
                                Table66 objTable66Return = new Table66();
                                string table66Return = SetTableProperties(objTable66Return);
                                message.Append(table66Return);

                                #region POINT OF ORIGIN

                                //Add deail of Transaction Data Table
                                TableSD objTableSDReturn = new TableSD();
                                // The PFAC split matches the debit sale: Mastercard names get
                                // "PAR*", Visa names are copied as is, and other issuers fill no
                                // PFAC field.
                                if (debitCardIssuer1 == CardIssuer.MC)
                                {
                                    if (objTransactionEntities.IsPFACEnabled)
                                    {
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                            objTableSDReturn.A1 = string.Concat("PAR*", objTransactionEntities.PFAC_MerchantName);
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                            objTableSDReturn.A2 = objTransactionEntities.PFAC_StreetAddress;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                            objTableSDReturn.A3 = objTransactionEntities.PFAC_City;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                            objTableSDReturn.A4 = objTransactionEntities.PFAC_State;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                            objTableSDReturn.A5 = objTransactionEntities.MerchantRegion;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                            objTableSDReturn.A6 = objTransactionEntities.PFAC_ZipCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                            objTableSDReturn.A7 = objTransactionEntities.PFAC_CountryCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                            objTableSDReturn.A9 = objTransactionEntities.MerchantPhone;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                            objTableSDReturn.AA = objTransactionEntities.MerchantEmail;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                            objTableSDReturn.AB = objTransactionEntities.SubMerchantId;
                                    }
                                }
                                else if (debitCardIssuer1 == CardIssuer.Visa)
                                {
                                    if (objTransactionEntities.IsPFACEnabled)
                                    {
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_MerchantName))
                                            objTableSDReturn.A1 = objTransactionEntities.PFAC_MerchantName;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_StreetAddress))
                                            objTableSDReturn.A2 = objTransactionEntities.PFAC_StreetAddress;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_City))
                                            objTableSDReturn.A3 = objTransactionEntities.PFAC_City;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_State))
                                            objTableSDReturn.A4 = objTransactionEntities.PFAC_State;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantRegion))
                                            objTableSDReturn.A5 = objTransactionEntities.MerchantRegion;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_ZipCode))
                                            objTableSDReturn.A6 = objTransactionEntities.PFAC_ZipCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.PFAC_CountryCode))
                                            objTableSDReturn.A7 = objTransactionEntities.PFAC_CountryCode;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantPhone))
                                            objTableSDReturn.A9 = objTransactionEntities.MerchantPhone;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.MerchantEmail))
                                            objTableSDReturn.AA = objTransactionEntities.MerchantEmail;
                                        if (!string.IsNullOrEmpty(objTransactionEntities.SubMerchantId))
                                            objTableSDReturn.AB = objTransactionEntities.SubMerchantId;
                                    }
                                }
                                string transactionDataReturn = SetTableProperties(objTableSDReturn);
                                // The return's SD text is kept only when it does not start with
                                // "|00|02".
                                if (transactionDataReturn.Substring(0, 6) != "|00|02")
                                    message.Append(transactionDataReturn);
                                #endregion

                                break;

                            #endregion

                            #region DEBIT RESPONSE

                            // Debit Response
                            case MessageType.DebitSaleResponse:

                                // A debit sale response appends nothing to element 63.
                                break;

                            #endregion

                            #region DEBIT REVERSAL RESPONSE

                            // Debit Reversal Response
                            case MessageType.DebitReversalResponse:

                                // A debit reversal response also appends nothing.
                                break;



                            #endregion

                            // CreditCashback under the Debit card type has an empty case, so
                            // element 63 carries only the length prefix.
                            case MessageType.CreditCashback:
                                break;
                        }
                        break;
                }
                // The length is computed over the finished content and inserted at index 0, so it
                // comes before every table. It is computed and inserted even when no branch
                // appended anything.
                string length = SetAdditionalTableLength(message.ToString());
                // StringBuilder.Insert returns the same builder instance, so this assignment keeps
                // message pointing at the builder that holds the tables.
                message = message.Insert(0, length);
                // Dictionary.Add throws ArgumentException if the FDPrivateUsageData63 key is
                // already present. That exception is caught below, and the entry already in the
                // dictionary stays unchanged.
                objElements.Add(objBitmap.FDPrivateUsageData63, message.ToString());

                // The end trace is reached only when every step, including the insert, has
                // succeeded.
                GenericHandler.CreateFunctionEndTrace("SetAdditionalData");
            }
            catch (Exception ex)
            {
                // Any exception is logged and not rethrown. A caller can tell whether element 63
                // was added only by checking for its key in the returned dictionary.
                ErrorLogging.LogError(ex);
            }
            // Returns the same dictionary instance that was passed in, with element 63 added on
            // success. Entity fields padded along the way, MasterCardAssignedID and VISAMVV,
            // remain changed even when an exception occurred later.
            return objElements;
        }

        #endregion
    }
}
