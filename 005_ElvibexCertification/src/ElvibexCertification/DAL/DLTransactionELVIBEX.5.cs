/*
 * Builds the text reply for one transaction from an ElvibexResponseField. Each field is a tag from
 * ParadigmStaticValue, then its value, then the splitand separator, in a fixed order from
 * ResponseTag0 to ResponseTag35. The last field has no trailing separator. Most values are copied
 * or formatted straight from the response. Four are derived: the result code and text from
 * ActionCode, a combined amount, and the server ID and tip amount, which are read from the
 * database through ElvibexRestaurantEntities by UserID and SystemTrace. Any exception is logged
 * together with its inner exception and then rethrown, so a caller gets either the whole string or
 * the exception.
 */
using ElvibexRestaurant.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using ElvibexRestaurant.DAL;
using ElvibexCertification.Utility;

namespace ElvibexCertification.DAL
{
    public partial class DLTransactionELVIBEX
    {
        /// <summary>
        /// Field order matters, because a reader of this string finds each value by its tag and
        /// position. Tags with nothing to report are still written with an empty value, so every
        /// tag appears every time.
        /// </summary>
        public String FormatResponse(ElvibexResponseField objResponse)
        {
            String strMethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            StringBuilder strLogLevel = new StringBuilder();
            strLogLevel.Append("objResponse : ");
            strLogLevel.Append(objResponse);
            strLogLevel.Append(Environment.NewLine);
            strLogLevel.Append("objFirstDataResponse : ");
            strLogLevel.Append(Environment.NewLine);

            StringBuilder sbOut = new StringBuilder();
            try
            {
                //Created date : 16/05/16(DD/MM/YY)
                //TFS-ID : 82181: Restaurant DLL - Response format – Response Code on POS - ElvibexRestaurant.dll
                string[] str = null;
                // ActionCode is read as "code-text" and split on every hyphen. For example,
                // "000-Approved" gives str[0] = "000" and str[1] = "Approved". When ActionCode is
                // null or empty, str stays null, so the str[0] access below throws and the catch
                // block logs and rethrows.
                if (!string.IsNullOrEmpty(objResponse.ActionCode))
                {
                    str = objResponse.ActionCode.Split('-');
                }

                // Codes "000" and "400" both map to result "00". Every other code maps to "03".
                if (Convert.ToString(str[0]).Equals("000") || Convert.ToString(str[0]).Equals("400"))
                {
                    sbOut.Append(ParadigmStaticValue.ResponseTag0);
                    sbOut.Append("00");
                    sbOut.Append(ParadigmStaticValue.splitand);
                }
                else
                {
                    sbOut.Append(ParadigmStaticValue.ResponseTag0);
                    //TFS-ID : 69491 : String is added at starting position whenever there is decline on POS transaction and it fails parsing logic. 
                    sbOut.Append("03");
                    sbOut.Append(ParadigmStaticValue.splitand);
                }

                //TFS-ID : 82181 : Restaurant DLL - Response format – Response Code on POS - ElvibexRestaurant.dll
                if (Convert.ToString(str[0]).Equals("400"))
                {
                    // Only code "400" has its text replaced by the literal "Approved". Code "000"
                    // keeps its own text from ActionCode.
                    sbOut.Append(ParadigmStaticValue.ResponseTag1);
                    sbOut.Append("Approved");
                    sbOut.Append(ParadigmStaticValue.splitand);
                }
                else
                {
                    sbOut.Append(ParadigmStaticValue.ResponseTag1);
                    // str[1] is only the part between the first and second hyphen. For example,
                    // "051-Insufficient-Funds" yields "Insufficient" here.
                    sbOut.Append(str[1]);
                    sbOut.Append(ParadigmStaticValue.splitand);
                }
                //TFS-ID : 61788 
                sbOut.Append(ParadigmStaticValue.ResponseTag2);
                sbOut.Append(objResponse.TransactionID);
                sbOut.Append(ParadigmStaticValue.splitand);

                sbOut.Append(ParadigmStaticValue.ResponseTag3);
                sbOut.Append(objResponse.OrderNumber);
                sbOut.Append(ParadigmStaticValue.splitand);


                sbOut.Append(ParadigmStaticValue.ResponseTag4);
                sbOut.Append(objResponse.MerchantID);
                sbOut.Append(ParadigmStaticValue.splitand);
                //TFS-81696 :In Response, all the available response parameters are required even if they are default or empty. Added below two parameters in response 

                
                    sbOut.Append(ParadigmStaticValue.ResponseTag5);
                    sbOut.Append(objResponse.TerminalId);
                    sbOut.Append(ParadigmStaticValue.splitand);
                
                    sbOut.Append(ParadigmStaticValue.ResponseTag6);
                    sbOut.Append(objResponse.AuthCode);
                    sbOut.Append(ParadigmStaticValue.splitand);
                
                
                    sbOut.Append(ParadigmStaticValue.ResponseTag7);
                    // Total is formatted with FormatString2DecimalPlace, and the same value is
                    // written again under ResponseTag12.
                    sbOut.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total));
                    sbOut.Append(ParadigmStaticValue.splitand);
                
                
                sbOut.Append(ParadigmStaticValue.ResponseTag8);
                sbOut.Append(objResponse.SystemTrace);
                sbOut.Append(ParadigmStaticValue.splitand);

                //TFS-206356 and TFS-206475
                sbOut.Append(ParadigmStaticValue.ResponseTag9);
                double dblTotalAmount = 0.0;
                // ResponseTag9 is TransactionAmount converted to double, plus TransAmtWithoutTax.
                // For example, "10.00" and 2.50 give 12.5, which is then formatted to two places.
                dblTotalAmount = Convert.ToDouble(objResponse.TransactionAmount);
                if (!object.Equals(objResponse.TransAmtWithoutTax, null))
                {
                    dblTotalAmount += objResponse.TransAmtWithoutTax;
                }
                sbOut.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, dblTotalAmount));
                sbOut.Append(ParadigmStaticValue.splitand);

                
                    sbOut.Append(ParadigmStaticValue.ResponseTag10);
                    sbOut.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.SalesTax));
                    sbOut.Append(ParadigmStaticValue.splitand);
                
                //TFS-218424
                
                    sbOut.Append(ParadigmStaticValue.ResponseTag11);
                    sbOut.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.MunicipalTax));
                    sbOut.Append(ParadigmStaticValue.splitand);
                
                //TFS - 215701: Jets deal New Elvibex processor - Response format
                
                    //Addendum 7.1/15.1 Updates
                    //TFS#195504 - Grand Total Amount in POS Response message is incorrect
                    //FormatString2DecimalPlace (TFS#195540)
                    sbOut.Append(ParadigmStaticValue.ResponseTag12);
                    sbOut.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total));
                    sbOut.Append(ParadigmStaticValue.splitand);
                
                //TFS #195504 - Added dummy responsetag as it is missing in between
                
                    sbOut.Append(ParadigmStaticValue.ResponseTag13);
                    // ResponseTag13, 16, 18, 19, 25 and 26 always carry an empty value. They are
                    // written anyway so that the later tags keep their positions.
                    sbOut.Append(String.Empty);
                    sbOut.Append(ParadigmStaticValue.splitand);
                
                //TFS - 294460 - (TFS# 313419)
                //Changed for TFS#214622  Message "/2014-02-07/MDI/ElvibexRestaurant.dll {ElvibexCertification.DAL.DLTransactionELVIBEX.FormatResponse} StackTrace -   on Jets II device DEbit card transaction: Response issue - ElvibexRestaurant.dll 
                sbOut.Append(ParadigmStaticValue.ResponseTag14);
                // The IVU Lotto number is sent with the ControlPrint prefix, or as an empty value
                // when there is none. ResponseTag24 below follows the same condition.
                sbOut.Append(String.IsNullOrEmpty(objResponse.IVULottoNumber) ? String.Empty : ParadigmStaticValue.ControlPrint + objResponse.IVULottoNumber);
                sbOut.Append(ParadigmStaticValue.splitand);

                //TFS#195504 - Added dummy responsetag as it is missing in between
                
                    sbOut.Append(ParadigmStaticValue.ResponseTag15);
                    sbOut.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.AdditionalAmount));
                    sbOut.Append(ParadigmStaticValue.splitand);
                
                
                    sbOut.Append(ParadigmStaticValue.ResponseTag16);
                    sbOut.Append(String.Empty);
                    sbOut.Append(ParadigmStaticValue.splitand);
                
                
                //TFS-219467
                
                    sbOut.Append(ParadigmStaticValue.ResponseTag17);
                    sbOut.Append(objResponse.CardDigits);
                    sbOut.Append(ParadigmStaticValue.splitand);
                
                
                    sbOut.Append(ParadigmStaticValue.ResponseTag18);
                    sbOut.Append(String.Empty);
                    sbOut.Append(ParadigmStaticValue.splitand);
                
                
                
                    sbOut.Append(ParadigmStaticValue.ResponseTag19);
                    sbOut.Append(String.Empty);
                    sbOut.Append(ParadigmStaticValue.splitand);
                
                
                
                sbOut.Append(ParadigmStaticValue.ResponseTag20);
                    sbOut.Append(objResponse.CardIssuer);
                    sbOut.Append(ParadigmStaticValue.splitand);
                

                // These are dynamic because they hold rows of two different entity types, read
                // through the same property names (TipAmount, ServerId).
                dynamic objFeeInfoForCustomerConvenience = null;
                dynamic objFeeInfoForSupplemental = null;
                bool bIsReversalOrRefund = false;
                string strTipAmount;
                string strServerId;
                // The using block disposes the context once the lookups finish. All values needed
                // afterwards are copied into locals first.
                using (var obj = new ElvibexRestaurantEntities())
                {
                    // SystemTrace is a string on the response but is compared as an int with
                    // TransactionInfo.SystemTrace. A non-numeric value throws here.
                    int iStan = Convert.ToInt32(objResponse.SystemTrace);
                    var lstTransactionForCrSale = new List<string> { MessageType.CreditSale.ToString() };
                    var lstTransactionForReveral_CRRefund = new List<string> { MessageType.CreditRefundRequest.ToString(), MessageType.CreditReversalRequest.ToString() };

                    // Takes the newest CreditSale row for the same user and trace number, if one
                    // exists.
                    var objTransactionInfoForPrepaid = obj.TransactionInfo.Where(p => p.UserId == objResponse.UserID && p.SystemTrace == iStan && lstTransactionForCrSale.Contains(p.TransactionType)).OrderByDescending(p => p.TransactionDateTime).FirstOrDefault();                    
                    if (objTransactionInfoForPrepaid != null)
                    {

                        // Server and tip details are read from ServerTransactionDetail first.
                        objFeeInfoForCustomerConvenience = obj.ServerTransactionDetail.Where(x => x.TransactionId == objTransactionInfoForPrepaid.TransactionID).FirstOrDefault();

                        if(objFeeInfoForCustomerConvenience==null){                        
                        // UnadjustedServerDetail is queried only when no ServerTransactionDetail
                        // row exists, so at most one of the two objects is non-null.
                        objFeeInfoForSupplemental = obj.UnadjustedServerDetail.Where(p =>  p.TransactionId == objTransactionInfoForPrepaid.TransactionID).FirstOrDefault();
                        }
                    }
                    // True when at least one refund or reversal row exists for the same user and
                    // trace number. The ordering and projection do not change the count.
                    bIsReversalOrRefund = obj.TransactionInfo.Where(p => p.UserId == objResponse.UserID && p.SystemTrace == iStan && lstTransactionForReveral_CRRefund.Contains(p.TransactionType)).OrderByDescending(p => p.TransactionDateTime).Select(x => x.TransactionType).ToList().Count > 0;
                }

                //--TFS # 55656 : Compare the Tip with Grand total 
                strTipAmount = string.Format(ParadigmStaticValue.FormatString2DecimalPlace, Convert.ToDouble(objResponse.TransactionAmount) + objResponse.SalesTax + Convert.ToDouble(objResponse.ReducedStateTax) + objResponse.MunicipalTax + objResponse.ServiceTax) == string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.Total)
                        ? string.Format(ParadigmStaticValue.FormatString2DecimalPlace, 0)
                        : object.Equals(objFeeInfoForCustomerConvenience, null) ? "NA"
                        : object.Equals(objFeeInfoForCustomerConvenience.TipAmount, null) ? "NA"
                        : string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objFeeInfoForCustomerConvenience.TipAmount);

                strServerId = string.Empty;
                // The server ID comes from ServerTransactionDetail when that row holds one, and
                // "NA" marks its absence.
                strServerId = object.Equals(objFeeInfoForCustomerConvenience, null) ? "NA"
                        : object.Equals(objFeeInfoForCustomerConvenience.ServerId, null) ? "NA"
                        : Convert.ToString(objFeeInfoForCustomerConvenience.ServerId);
                // Falls back to the UnadjustedServerDetail row only when the first source gave
                // "NA".
                if (strServerId == "NA")
                {
                    strServerId = object.Equals(objFeeInfoForSupplemental, null) ? "NA"
                            : object.Equals(objFeeInfoForSupplemental.ServerId, null) ? "NA"
                            : Convert.ToString(objFeeInfoForSupplemental.ServerId);
                }
                // A stored server ID of "9999" is reported as "NA", the same as a missing one.
                if (strServerId == "9999")
                {
                    strServerId = "NA";
                }

                //Added check for tip by ServerID #11314                
                sbOut.Append(ParadigmStaticValue.ResponseTag21);
                sbOut.Append(strServerId);
                sbOut.Append(ParadigmStaticValue.splitand);
                //TFS # 55656

                sbOut.Append(ParadigmStaticValue.ResponseTag22);

                // Only refunds and reversals use the total comparison above. Other transactions
                // report the stored tip directly, or "NA".
                if (bIsReversalOrRefund)
                    sbOut.Append(strTipAmount);
                else
                    sbOut.Append(object.Equals(objFeeInfoForCustomerConvenience, null) ? "NA"
                        : object.Equals(objFeeInfoForCustomerConvenience.TipAmount, null) ? "NA"
                        : string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objFeeInfoForCustomerConvenience.TipAmount));
                sbOut.Append(ParadigmStaticValue.splitand);

                sbOut.Append(ParadigmStaticValue.ResponseTag23);
                sbOut.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.ServiceTax));
                sbOut.Append(ParadigmStaticValue.splitand);
                //TFS-219467 Finish
                
                sbOut.Append(ParadigmStaticValue.ResponseTag24);
                // ResponseTag24 gets ControlSignature only when an IVU Lotto number was present,
                // pairing it with ResponseTag14.
                sbOut.Append(String.IsNullOrEmpty(objResponse.IVULottoNumber) ? String.Empty : ParadigmStaticValue.ControlSignature);
                sbOut.Append(ParadigmStaticValue.splitand);

                sbOut.Append(ParadigmStaticValue.ResponseTag25);
                sbOut.Append("");
                sbOut.Append(ParadigmStaticValue.splitand);


                sbOut.Append(ParadigmStaticValue.ResponseTag26);
                sbOut.Append("");
                sbOut.Append(ParadigmStaticValue.splitand);

                //Jets II :EMV field not showing in response
                sbOut.Append(ParadigmStaticValue.ResponseTag27);
                // EMV data, the session PIN key, the key check values and the retrieval reference
                // number below are appended exactly as received.
                sbOut.Append(objResponse.EMVData);
                sbOut.Append(ParadigmStaticValue.splitand);
                
                sbOut.Append(ParadigmStaticValue.ResponseTag28);
                sbOut.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.ReducedStateTax));
                sbOut.Append(ParadigmStaticValue.splitand);
                //SessionKey
                sbOut.Append(ParadigmStaticValue.ResponseTag29);
                sbOut.Append(objResponse.SessionPINKey);
                sbOut.Append(ParadigmStaticValue.splitand);

                sbOut.Append(ParadigmStaticValue.ResponseTag30);
                sbOut.Append(objResponse.PINKeyCheckValue);
                sbOut.Append(ParadigmStaticValue.splitand);

                sbOut.Append(ParadigmStaticValue.ResponseTag31);
                sbOut.Append(objResponse.MACKeyCheckValue);
                sbOut.Append(ParadigmStaticValue.splitand);

                sbOut.Append(ParadigmStaticValue.ResponseTag32);
                sbOut.Append(objResponse.DATAKeyCheckValue);
                sbOut.Append(ParadigmStaticValue.splitand);

                sbOut.Append(ParadigmStaticValue.ResponseTag33);
                sbOut.Append(objResponse.RetrievalRefNo);
                sbOut.Append(ParadigmStaticValue.splitand);
                
                //TFS-219467 start:PartialTransactionAmount in Elvibex response
                sbOut.Append(ParadigmStaticValue.ResponseTag34);
                // ResponseTag34 carries the same ReducedStateTax value as ResponseTag28.
                sbOut.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.ReducedStateTax));//New Elvibex Sprint 7.8.4
                sbOut.Append(ParadigmStaticValue.splitand);
                //TFS-219467 finish

                sbOut.Append(ParadigmStaticValue.ResponseTag35);
                // The final field is not followed by splitand, so the string ends with the food
                // amount itself.
                sbOut.Append(string.Format(ParadigmStaticValue.FormatString2DecimalPlace, objResponse.FoodTransactionAmount));

            }
            catch (Exception e)
            {
                // The exception and its inner exception are logged separately before the bare
                // throw rethrows with the original stack trace.
                ErrorLogging.LogError(e);
                ErrorLogging.LogError(e.InnerException);
                throw;
            }
            // Reached only when every field was built without an exception.
            return sbOut.ToString();
        }
    }
}
