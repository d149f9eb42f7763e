/*
 * Helpers that fill in fields of an ISO 8583 transaction entity before it goes to the gateway.
 * IsSurchage decides on a surcharge from a card BIN lookup through a stored procedure, the country
 * and state, and a table of excluded zip codes. SetInstallmentAndRecurring picks the POS condition
 * code and entry mode from the recurring type and installment count, changing the caller's entity
 * through ref. SetEntitiesForReversalRefund copies values from a stored transaction and its
 * response onto the entity, traces its start and end, and logs any failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ParadigmGateway.Entities;
using ParadigmGateway.Utility;
using Newtonsoft.Json;
using ECommerce.Entities;

namespace ParadigmGateway.Business
{
    public partial class ParseXmlNAction
    {
        private static bool IsSurchage(string countryCode, string stateCode, string cardNumber, string ZipCode, string ChipType)
        {
            bool IsApplySurcharge = false;
            List<string> lstStateCode = new List<string>() { "CT", "MA", "PR" };
            List<string> lstDetailCountryCode = new List<string>() { "C", "R", "T", "X" };
            using (ECommerceEntities objECommerceEntities = new ECommerceEntities())
            {
                // The first six digits of the card number are the BIN passed to the range lookup,
                // so a card number shorter than six characters throws here, and nothing in this
                // method catches it.
                usp_CheckGlobalBinRange_Result objGlobalBin = objECommerceEntities.usp_CheckGlobalBinRange(cardNumber.Substring(0, 6)).FirstOrDefault();

                if (objGlobalBin != null)
                {
                    // The indicator has trailing spaces trimmed before matching. For example,
                    // indicator "C " with country "USA" and state "NY" gives true, while state
                    // "MA" gives false.
                    if (lstDetailCountryCode.Contains(objGlobalBin.detailCardIndicator.TrimEnd()) && countryCode == "USA" && !lstStateCode.Contains(stateCode))
                    {                        
                            IsApplySurcharge = true;                        
                    }

                    // The zip exclusion is checked only when the BIN was found. An exact match on
                    // Zipcode turns a surcharge off even after the rule above set it.
                    if (!string.IsNullOrEmpty(ZipCode))
                    {
                        NoSurchargeZipcode objNoSurchargeZipcode = objECommerceEntities.NoSurchargeZipcode.Where(x => x.Zipcode == ZipCode).FirstOrDefault();
                        if (objNoSurchargeZipcode != null)
                        {
                            IsApplySurcharge = false;
                        }                        
                    }
                }
            }
            
            return IsApplySurcharge;
        }

        /// <summary>
        /// Any exception, such as a non-numeric Installment in Convert.ToInt32, is swallowed. The
        /// entity then keeps whatever fields were set before the failure.
        /// </summary>
        private static void SetInstallmentAndRecurring(TransactionRequest objTransRequest, ref Iso8583TransactionEntities objTransEntity)
        {
            try
            {
                objTransEntity.RecurringType = objTransRequest.RecurringType;
                switch (objTransEntity.RecurringType)
                {
                    case "0":
                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCode;
                        objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForManualEcom;

                        // The zero-amount AVS code lasts only when Installment converts to zero or
                        // less. With amount "0" and Installment "0" it is kept, but Installment
                        // "1" or "3" resets it below.
                        if (Convert.ToDecimal(objTransEntity.AmountOfTransaction) == 0)
                            objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCodeAVSCheck;

                        if (Convert.ToInt32(objTransRequest.Installment) == 1)
                        {
                            objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCode;
                            objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSEntryModePinCapabilityForManualEcom;
                        }
                        else if (Convert.ToInt32(objTransRequest.Installment) > 1)
                        {
                            objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCode;
                            objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                        }
                        break;
                    // Types "1", "2" and "3" set the same values. Any other type leaves both
                    // fields as they were, though RecurringType has already been copied.
                    case "1":
                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCode;
                        objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                        break;
                    case "2":
                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCode;
                        objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                        break;
                    case "3":
                        objTransEntity.PosConditionCode = ParadigmStaticValue.PosConditionCode;
                        objTransEntity.PosEntryModePinCapability = ParadigmStaticValue.POSentryModePinCapabilityForRecurring;
                        break;
                    default:
                        break;
                }
            }
            catch { }
        }

        private static Iso8583TransactionEntities SetEntitiesForReversalRefund(Iso8583TransactionEntities objTransEntity, dynamic transactionInfo, dynamic responseInfo)
        {
            // The input values are gathered into one string for the start trace. The end trace is
            // written only when every step below succeeds.
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder InputValue = new StringBuilder();
            InputValue.Append("objTransEntity : ");
            InputValue.Append(objTransEntity);
            InputValue.Append(Environment.NewLine);
            InputValue.Append("transactionInfo : ");
            InputValue.Append(transactionInfo);
            InputValue.Append(Environment.NewLine);
            InputValue.Append("responseInfo : ");
            InputValue.Append(responseInfo);
            InputValue.Append(Environment.NewLine);
            GenericHandler.CreateFunctionStartTrace(MethodName, InputValue.ToString());

            try
            {
                objTransEntity.AcquirerReference = ParadigmStaticValue.AcuireReferenceIDOne.ToString();
                // Wallet transactions (Android Pay, Apple Pay, Google Pay) keep their own
                // condition code. Every other transaction takes it from the stored response.
                if (objTransEntity.WalletIndicator != ParadigmStaticValue.AndroidPayIndicator && objTransEntity.WalletIndicator != ParadigmStaticValue.ApplePayIndicator && objTransEntity.WalletIndicator != ParadigmStaticValue.GooglePayIndicator)
                    objTransEntity.PosConditionCode = responseInfo.POSConditionCosde;
                // PadLeft makes the trace at least six characters long and never shortens a longer
                // value, so 42 becomes four Zero characters followed by "42".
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
                    // The account number is the text before the first separator. The expiration
                    // date is the first four characters after it. Track data with no separator, or
                    // fewer than four characters after it, throws and is handled below.
                    objTransEntity.PrimaryAccountNumber = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[0];
                    objTransEntity.CardExpirationDate = objTransEntity.Track2Data.Split(ParadigmStaticValue.split_equals)[1].Substring(0, 4);
                }
                GenericHandler.CreateFunctionEndTrace(MethodName);
            }
            catch (Exception ex)
            {
                // After a logged error the caller still gets the entity, with only the fields
                // assigned before the failure updated.
                ErrorLogging.LogError(ex);
            }
            return objTransEntity;
        }

    }
}
