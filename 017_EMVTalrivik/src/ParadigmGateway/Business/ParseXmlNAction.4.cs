/*
 * Copies reversal or refund details from a dynamic transaction record and a dynamic response
 * record onto an ISO 8583 transaction entity. The inputs are traced on entry and the fields are
 * assigned in order. Any exception is logged and not rethrown, so callers always get the entity
 * back, possibly only partly filled.
 */
using System;
using ParadigmGateway.Utility;
using ParadigmGateway.Entities;

namespace ParadigmGateway.Business
{
    public class ParseXmlNAction
    {
        /// <summary>
        /// Changes and returns the same objTransEntity. Members of the dynamic arguments are
        /// resolved at run time, so a member that is missing throws and is caught below.
        /// </summary>
        private static Iso8583TransactionEntities SetEntitiesForReversalRefund(Iso8583TransactionEntities objTransEntity, dynamic transactionInfo, dynamic responseInfo)
        {
            // Builds one trace text holding each argument's string form for the start trace.
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            strBuilder.Append("objTransEntity : "); ;
            strBuilder.Append(objTransEntity);
            strBuilder.Append(System.Environment.NewLine);
            strBuilder.Append("transactionInfo : "); ;
            strBuilder.Append(transactionInfo);
            strBuilder.Append(System.Environment.NewLine);
            strBuilder.Append("responseInfo : "); ;
            strBuilder.Append(responseInfo);
            strBuilder.Append(System.Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace("SetEntitiesForReversalRefund", strBuilder.ToString());
            try
            {
                // A null ServerId leaves any value already on the entity untouched.
                if (!Equals(transactionInfo.ServerId, null))
                {
                    objTransEntity.ServerId = transactionInfo.ServerId;
                }
                objTransEntity.AcquirerReference = System.Convert.ToString(transactionInfo.AcquirerRefData);
                objTransEntity.PosConditionCode = responseInfo.POSConditionCosde;
                // A UserSystemTrace of 42 is left-padded with ParadigmStaticValue.Zero to six
                // characters.
                objTransEntity.SystemTrace = objTransEntity.UserSystemTrace.ToString().PadLeft(6, ParadigmStaticValue.Zero);
                objTransEntity.AuthIdentificationResponse = responseInfo.AuthCode;
                objTransEntity.FirstName = transactionInfo.FirstName;
                objTransEntity.LastName = transactionInfo.LastName;
                objTransEntity.EMailId = transactionInfo.EMailId;
                objTransEntity.ResponseCode = responseInfo.ResponseCode;
                objTransEntity.ReversalBit63 = responseInfo.Bit63;
                objTransEntity.TotalAuthAmount = responseInfo.AmountOfTransaction.ToString();
                objTransEntity.PosEntryModePinCapability = System.Convert.ToString(transactionInfo.PosEntryPinCapabilityMode);
                // Track2 is split on ParadigmStaticValue.split_equals: part one becomes the
                // account number, and the first four characters of part two become the expiry,
                // e.g. "2512abc" gives "2512".
                if (!string.IsNullOrEmpty(objTransEntity.Track2Data))
                {
                    objTransEntity.PrimaryAccountNumber = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[0];
                    objTransEntity.CardExpirationDate = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[1].Substring(0, 4);
                }
                // Reached only on success; when an exception is thrown, this end trace is skipped.
                GenericHandler.CreateFunctionEndTrace("SetEntitiesForReversalRefund");

            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return objTransEntity;
        }
    }
}
