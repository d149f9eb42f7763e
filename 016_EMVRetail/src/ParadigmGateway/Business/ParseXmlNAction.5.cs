using System;
using System.Text;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using System.Reflection;
using System.Data.SqlClient;

namespace ParadigmGateway.Business
{
    /// <summary>
    /// Class holds all the reponse messages from NPT Boarding Host in the required formats
    /// </summary>
    public partial class ParseXmlNAction
    {
        #region Private Static Methods

        /// <summary>
        /// SetEntitiesForReversalRefund
        /// </summary>
        private static Entities.Iso8583TransactionEntities SetEntitiesForReversalRefund(Iso8583TransactionEntities objTransEntity,
            dynamic transactionInfo, dynamic responseInfo)
        {
            string getCurrentMethodName = MethodBase.GetCurrentMethod().Name;

            StringBuilder parameters = new StringBuilder();
            parameters.Append("objTransEntity : ");
            parameters.Append(objTransEntity);
            parameters.Append(Environment.NewLine);
            parameters.Append("transactionInfo : ");
            parameters.Append(transactionInfo);
            parameters.Append(Environment.NewLine);
            parameters.Append("responseInfo : ");
            parameters.Append(responseInfo);
            parameters.Append(Environment.NewLine);

            GenericHandler.CreateFunctionStartTrace(getCurrentMethodName, parameters.ToString());
            try
            {
                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                objTransEntity.PosConditionCode = responseInfo.POSConditionCosde;
                // Pads on the left to six characters, so 123 becomes six characters long. Values
                // longer than six are kept whole, not cut.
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

                if (!string.IsNullOrEmpty(objTransEntity.Track2Data))
                {
                    objTransEntity.PrimaryAccountNumber = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[0];
                    // Takes the part after the first separator and uses its first four characters
                    // as the expiration date. If there is no separator or fewer than four
                    // characters, this throws, and the catch below returns the entity partly
                    // filled.
                    objTransEntity.CardExpirationDate = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[1].Substring(0, 4);
                }

                GenericHandler.CreateFunctionEndTrace(getCurrentMethodName);

            }
            catch (Exception exception)
            {
                ErrorLogging.LogError(exception);
            }
            return objTransEntity;
        }


        /// <summary>
        /// GetBit48data
        /// </summary>
        private static string GetBit48data(TransactionRequest objTransRequest)
        {
            string getCurrentMethodName = MethodBase.GetCurrentMethod().Name;

            StringBuilder parameters = new StringBuilder();
            parameters.Append("objTransRequest : ");
            parameters.Append(objTransRequest);
            parameters.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(getCurrentMethodName, parameters.ToString());



            string bit48_ = string.Empty;
            try
            {
                if (objTransRequest.StreetAddress != null && objTransRequest.StreetAddress.Length > 20)
                {
                    // This changes the caller's request object, not a local copy.
                    objTransRequest.StreetAddress = objTransRequest.StreetAddress.Substring(0, 20);
                }

                StringBuilder stbBit48_ = new StringBuilder("|00|3199");
                // The field is built only when both the postal code and the street address are
                // present. Otherwise it stays empty, without the leading prefix.
                if (!string.IsNullOrEmpty(objTransRequest.ZipCode) && !string.IsNullOrEmpty(objTransRequest.StreetAddress))
                {

                    // Pads to nine characters, so a five-character code gets four pad characters.
                    // Longer codes are not cut.
                    string ZipCode = objTransRequest.ZipCode.Trim().PadRight(9, Convert.ToChar(ParadigmStaticValue.Hash));
                    ZipCode = ZipCode.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                    // Spaces inside the value get the same replacement as the padding.
                    ZipCode = ZipCode.Replace(" ", ParadigmStaticValue.PI20);
                    stbBit48_.Append(ZipCode);

                    // Trimming after the 20-character cut can shorten the address, so padding
                    // restores the length.
                    string StreetAddress = objTransRequest.StreetAddress.Trim().PadRight(20, Convert.ToChar(ParadigmStaticValue.Hash));
                    StreetAddress = StreetAddress.Replace(ParadigmStaticValue.Hash, ParadigmStaticValue.PI20);
                    StreetAddress = StreetAddress.Replace(" ", ParadigmStaticValue.PI20);
                    bit48_ = stbBit48_.Append(StreetAddress).ToString();
                }


                GenericHandler.CreateFunctionEndTrace(getCurrentMethodName);

            }
            catch (Exception exception)
            {
                ErrorLogging.LogError(exception);
            }
            return bit48_;
        }




        #endregion



    }

}
