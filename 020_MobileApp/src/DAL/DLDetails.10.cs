/*
 * Looks up one stored payment transaction by the number given and copies its card, terminal and
 * host fields into a TransactionResponseModel. The retail flag picks one of two stored procedures
 * on the entity context, and the first row of the result is read through dynamic binding, so both
 * row types share one mapping block. If no row comes back or the lookup throws, the caller still
 * gets a model, not null.
 */
using MobileApp.Model;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using ElvaDor.Utility;
using Microsoft.CSharp.RuntimeBinder;
using log4net;


namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region Payment Data

        /// <summary>
        /// Returns a model for every call; with no matching row its fields keep their defaults.
        /// </summary>
        public TransactionResponseModel GetTransactionDetail(string invoiceNumber, bool IsRetail = true)
        {
            // Created before the try so that the return at the end always has an object to hand
            // back.
            TransactionResponseModel objGetPaymentTransactionResult = new TransactionResponseModel();
            try
            {
                // The context is disposed when the using block ends, so the row is read and mapped
                // inside it.
                using (var context = new MobileApp_Entities())
                {
                    // Typed dynamic because the two procedures return different row types; each
                    // member name below is resolved at run time, and a row type lacking one throws
                    // a RuntimeBinderException, which the catch absorbs.
                    dynamic objGetPaymentTransactionDetail = null;
                    objGetPaymentTransactionDetail = context.usp_GetAuthNumber(invoiceNumber).FirstOrDefault();
                    if (IsRetail)
                    {
                        objGetPaymentTransactionDetail = context.usp_GetAuthNumber(invoiceNumber).FirstOrDefault();
                    }
                    else
                    {
                        // For non-retail calls the same string is passed as a transaction id to
                        // the restaurant procedure.
                        objGetPaymentTransactionDetail = context.usp_getRestaurantTransactionInfoUsingTransactionId(invoiceNumber).FirstOrDefault();
                    }
                    if (objGetPaymentTransactionDetail != null)
                    {
                        objGetPaymentTransactionResult.TransactionID = objGetPaymentTransactionDetail.TransactionID;
                        objGetPaymentTransactionResult.AuthCode = objGetPaymentTransactionDetail.AuthCode;
                        objGetPaymentTransactionResult.SystemTrace = objGetPaymentTransactionDetail.SystemTrace;
                        // Converted to text here because the model holds this value as a string.
                        objGetPaymentTransactionResult.IVULottoNumber = Convert.ToString(objGetPaymentTransactionDetail.IVULotoID);
                        objGetPaymentTransactionResult.Host = objGetPaymentTransactionDetail.Host;
                        objGetPaymentTransactionResult.TerminalID = objGetPaymentTransactionDetail.TerminalID;
                        objGetPaymentTransactionResult.AID = objGetPaymentTransactionDetail.AID;
                        objGetPaymentTransactionResult.APPLabel = objGetPaymentTransactionDetail.APPLabel;
                        objGetPaymentTransactionResult.IAD = objGetPaymentTransactionDetail.IAD;
                        // Several fields are copied under other names (UserId, CardNumber,
                        // RetrievalReferenceNumber), so renaming a result column means editing the
                        // matching line here.
                        objGetPaymentTransactionResult.UserID = objGetPaymentTransactionDetail.UserId;
                        objGetPaymentTransactionResult.TSI = objGetPaymentTransactionDetail.TSI;
                        objGetPaymentTransactionResult.TVR = objGetPaymentTransactionDetail.TVR;
                        objGetPaymentTransactionResult.ActualCardType = objGetPaymentTransactionDetail.ActualCardType;
                        objGetPaymentTransactionResult.CardDigits = objGetPaymentTransactionDetail.CardNumber;
                        objGetPaymentTransactionResult.CardIssuer = objGetPaymentTransactionDetail.CardIssuer;
                        objGetPaymentTransactionResult.PaymentMode = objGetPaymentTransactionDetail.PaymentMode;
                        objGetPaymentTransactionResult.TransactionType = objGetPaymentTransactionDetail.TransactionType;
                        objGetPaymentTransactionResult.RetrievalRefNo = objGetPaymentTransactionDetail.RetrievalReferenceNumber;

                        if (!String.IsNullOrEmpty(objGetPaymentTransactionResult.IVULottoNumber))
                        {
                            objGetPaymentTransactionResult.IsIVULotoIDGenerate = true;
                        }
                        else
                        {
                            objGetPaymentTransactionResult.IsIVULotoIDGenerate = false;
                        }
                        objGetPaymentTransactionResult.IsIVULotoIDGenerate = true;;

                        objGetPaymentTransactionResult.ApprovedOrDeclinedMessage = objGetPaymentTransactionDetail.ApprovedOrDeclinedMessage;

                    }
                }

            }
            catch 
            {
                
            }
            // After an exception, the model holds only the fields set before the failure.
            return objGetPaymentTransactionResult;
        }
        #endregion

    }
}
