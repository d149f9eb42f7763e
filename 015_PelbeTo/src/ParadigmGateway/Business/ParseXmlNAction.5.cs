/*
 * Copies reversal or refund details from loosely typed transaction and response objects into an
 * ISO 8583 transaction entity, and builds a zip-plus-street string from a transaction request.
 * Both methods write a start trace with their inputs and an end trace on success. Any exception is
 * logged and swallowed, so callers get back whatever was produced before the failure.
 */
using ParadigmGateway.Entities;
using ParadigmGateway.Interface;
using ParadigmGateway.Services.ParadigmCryptography;
using ParadigmGateway.Services.Tokenization;
using ParadigmGateway.Utility;
using System;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

namespace ParadigmGateway.Business
{
    public partial class ParseXmlNAction
    {
        #region SetEntitiesForReversalRefund
        /// <summary>
        /// SetEntitiesForReversalRefund
        /// </summary>
        /// <param name="objTransEntity"></param>
        /// <param name="transactionInfo"></param>
        /// <param name="responseInfo"></param>
        private static Iso8583TransactionEntities SetEntitiesForReversalRefund(Iso8583TransactionEntities objTransEntity, dynamic transactionInfo, dynamic responseInfo)
        {

            StringBuilder strTrace;
            strTrace = new StringBuilder();
            strTrace.Append("objTransEntity : ");
            strTrace.Append(objTransEntity);
            strTrace.Append(Environment.NewLine);
            strTrace.Append("transactionInfo : ");
            strTrace.Append(transactionInfo);
            strTrace.Append(Environment.NewLine);
            strTrace.Append("responseInfo : ");
            strTrace.Append(responseInfo);
            strTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SetEntitiesForReversalRefund", strTrace.ToString());
            try
            {
                objTransEntity.AcquirerReference = Convert.ToString(transactionInfo.AcquirerRefData);
                objTransEntity.PosConditionCode = responseInfo.POSConditionCosde;

                // Left-pads the user trace number to six characters with ParadigmStaticValue.Zero.
                // For example, 42 gets four pad characters. Values already six or more characters
                // long are kept whole.
                objTransEntity.SystemTrace = objTransEntity.UserSystemTrace.ToString().PadLeft(6, ParadigmStaticValue.Zero);
                objTransEntity.AuthIdentificationResponse = responseInfo.AuthCode;
                objTransEntity.FirstName = transactionInfo.FirstName;
                objTransEntity.LastName = transactionInfo.LastName;
                objTransEntity.EMailId = transactionInfo.EMailId;
                objTransEntity.ServerId = transactionInfo.ServerId;
                objTransEntity.ResponseCode = responseInfo.ResponseCode;
                objTransEntity.ReversalBit63 = responseInfo.Bit63;
                objTransEntity.TotalAuthAmount = responseInfo.AmountOfTransaction.ToString();
                objTransEntity.PosEntryModePinCapability = Convert.ToString(transactionInfo.PosEntryPinCapabilityMode);

                //Settting the Card Number and CardExpirationDate from track2data
                if (!string.IsNullOrEmpty(objTransEntity.Track2Data))
                {
                    // The track 2 data is split on ParadigmStaticValue.split_equals: the first
                    // part becomes the account number, and the first four characters of the second
                    // part become the expiration date.
                    objTransEntity.PrimaryAccountNumber = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[0];
                    // If the separator is missing or the second part is shorter than four
                    // characters, this throws. The catch below then leaves the account number set
                    // and the expiration date unchanged.
                    objTransEntity.CardExpirationDate = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[1].Substring(0, 4);
                }
                GenericHandler.CreateFunctionEndTrace("SetEntitiesForReversalRefund");
            }
            catch (Exception ex)
            {
                // A failure skips the end trace and returns the entity only partly filled; the
                // caller is not told.
                ErrorLogging.LogError(ex);
            }
            return objTransEntity;
        }
        #endregion

    
        #region Get Bit 48 Value

        /// <summary>
        /// Get Bit 48 Data Value
        /// </summary>
        /// <param name="objTransRequest"></param>
        /// <returns></returns>
        static string GetBit48data(TransactionRequest objTransRequest)
        {
            StringBuilder strTrace = new StringBuilder();
            strTrace.Append("objTransRequest : ");
            strTrace.Append(objTransRequest);
            strTrace.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("GetBit48data", strTrace.ToString());
            string retvalue = string.Empty;
            try
            {
                // Cuts the street address to 20 characters so the PadRight(20) below gives exactly
                // 20 before replacement. This changes the caller's request object as well.
                if (objTransRequest.StreetAddress != null && objTransRequest.StreetAddress.Length > 20)
                {
                    objTransRequest.StreetAddress = objTransRequest.StreetAddress.Substring(0, 20);
                }

                // Fixed prefix; the zip and street parts are appended to it only when both are
                // present.
                StringBuilder avsStr = new StringBuilder("|00|3199");
                // If either field is null or empty, the method returns an empty string rather than
                // the bare prefix.
                if (!string.IsNullOrEmpty(objTransRequest.ZipCode) && !string.IsNullOrEmpty(objTransRequest.StreetAddress))
                {
                    // Pads on the right to nine characters with the Hash value. For example,
                    // "12345" becomes "12345" plus four pad characters. A zip longer than nine
                    // characters is not shortened.
                    string zipcode = objTransRequest.ZipCode.Trim().PadRight(9, Convert.ToChar(ParadigmStaticValue.Hash)); //max(9)
                    // The pad characters and any inner spaces are both replaced with PI20, so
                    // padding and spaces come out the same.
                    zipcode = zipcode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                    zipcode = zipcode.Replace(" ", ParadigmStaticValue.PI20);
                    avsStr.Append(zipcode);
                    // Trimming after the 20-character cut can shorten the address, and padding
                    // restores it to 20 before replacement.
                    string streetAddr = objTransRequest.StreetAddress.Trim().PadRight(20, Convert.ToChar(ParadigmStaticValue.Hash));//max(20)
                    streetAddr = streetAddr.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                    streetAddr = streetAddr.Replace(" ", ParadigmStaticValue.PI20);

                    retvalue = avsStr.Append(streetAddr).ToString();
                }
                //Internal function.So Exception Not Expected.
                GenericHandler.CreateFunctionEndTrace("GetBit48data");
            }
            catch (Exception ex)
            {
                // On failure, retvalue is still empty, so the caller receives an empty string.
                ErrorLogging.LogError(ex);
            }

            return retvalue;
        }

        #endregion
    }
}
