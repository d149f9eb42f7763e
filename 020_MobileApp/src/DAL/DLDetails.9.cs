/*
 * Reads one stored transaction by its key and copies its fields into a response model for the
 * caller. A missing row yields null, while any exception is logged and the model built so far is
 * returned instead.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Data.SqlClient;
using System.Web;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        public TransactionResponseModel GetTransactionDetail(Int32 TransactionID)
        {            
            TransactionResponseModel mdlTransactionResponseModel = new TransactionResponseModel();
            try
            {
                // The context is disposed when this block ends, including on the early null
                // return, so all field copying must finish inside it.
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // Find looks up by primary key, checking entities already tracked by the
                    // context before querying the database.
                    TransactionInfo ti = db.TransactionInfo.Find(TransactionID);

                    if(ti != null)
                    {
                        mdlTransactionResponseModel.TransactionID = ti.TransactionID;
                        mdlTransactionResponseModel.AuthCode = ti.AuthCode;
                        mdlTransactionResponseModel.SystemTrace = ti.SystemTrace;
                        mdlTransactionResponseModel.IVULottoNumber = Convert.ToString(ti.IVULotoID);
                        mdlTransactionResponseModel.Host = ti.Host;
                        mdlTransactionResponseModel.TerminalID = ti.TerminalID;
                        mdlTransactionResponseModel.AID = ti.AID;
                        mdlTransactionResponseModel.APPLabel = ti.APPLabel;
                        mdlTransactionResponseModel.IAD = ti.IAD;
                        mdlTransactionResponseModel.UserID = ti.UserId;
                        mdlTransactionResponseModel.TSI = ti.TSI;
                        mdlTransactionResponseModel.TVR = ti.TVR;
                        mdlTransactionResponseModel.ActualCardType = ti.ActualCardType;
                        mdlTransactionResponseModel.CardDigits = ti.CardNumber;
                        mdlTransactionResponseModel.CardIssuer = ti.CardIssuer;
                        mdlTransactionResponseModel.PaymentMode = ti.PaymentMode;
                        mdlTransactionResponseModel.TransactionType = ti.TransactionType;
                        mdlTransactionResponseModel.RetrievalRefNo = ti.RetrievalReferenceNumber;
                        // Set to true for every found row, whatever the stored data holds.
                        mdlTransactionResponseModel.IsIVULotoIDGenerate = true;
                        mdlTransactionResponseModel.ApprovedOrDeclinedMessage = ti.ApprovedOrDeclinedMessage;
                        mdlTransactionResponseModel.DeviceModel = ti.DeviceModel;
                    }
                    else
                        return null;
                } 
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            // Reached both on success and after a logged exception, so callers get a non-null
            // model in either case and only a missing row gives null.
            return mdlTransactionResponseModel;
        }
    }
}
