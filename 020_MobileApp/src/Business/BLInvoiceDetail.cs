/*
 * Each public method forwards its request unchanged to a new DLInvoiceDetail and returns that
 * object's result as is. The methods cover ACH invoice payments, MRDC invoice payments, saving
 * cash orders and table order details, listing saved orders and moving table order details. No
 * state is kept between calls, because every method builds its own data-layer object. Nothing is
 * validated or caught here, so null requests, null results and exceptions reach the caller exactly
 * as DLInvoiceDetail produces them.
 */
using MobileApp.Model;
using MobileApp.DAL;

namespace MobileApp.Business
{
    /// <summary>
    /// This class manages all operations for BLInvoiceDetail
    /// </summary>
    public class BLInvoiceDetail
    {
        /// <summary>
        /// Description FetchGetACHInvoices
        /// </summary>
        /// <param name="objAchTransactionInvoiceRequest"></param>
        /// <returns></returns>
        public ACHInvoiceResponse AchTransactionInvoice(GenerateInvoiceByACHRequest objAchTransactionInvoiceRequest)
        {
            // A fresh data-layer object per call means no connection or cached data is shared with
            // other calls.
            DLInvoiceDetail dlInvoiceDetail = new DLInvoiceDetail();
            ACHInvoiceResponse response = dlInvoiceDetail.AchTransactionInvoice(objAchTransactionInvoiceRequest);
            return response;
        }

        /// <summary>
        /// Description FetchGetACHInvoices
        /// </summary>
        /// <param name="objAchTransactionInvoiceRequest"></param>
        /// <returns></returns>
        public ACHInvoiceResponse PartialAchTransactionInvoice(GenerateInvoiceByACHRequest objAchTransactionInvoiceRequest)
        {
            // This takes the same request type as the full ACH method, so the caller's choice of
            // method, not the request contents, decides which data-layer path runs.
            DLInvoiceDetail dlInvoiceDetail = new DLInvoiceDetail();
            ACHInvoiceResponse response = dlInvoiceDetail.PartialAchTransactionInvoice(objAchTransactionInvoiceRequest);
            return response;
        }

        /// <summary>
        /// Description InvoicePaymentByMRDC
        /// </summary>
        /// <param name="invoiceDetailRequest"></param>
        /// <returns>CashReceiptResponse</returns>
        public CashReceiptResponse InvoicePaymentByMRDC(InvoiceDetailsRequest invoiceDetailRequest)
        {
            // The MRDC payment result comes back as a CashReceiptResponse, the same type SaveOrder
            // returns.
            DLInvoiceDetail dlInvoiceDetail = new DLInvoiceDetail();
            CashReceiptResponse response = dlInvoiceDetail.InvoicePaymentByMRDC(invoiceDetailRequest);
            return response;
        }

        /// <summary>
        /// Description InvoicePaymentByMRDC
        /// </summary>
        /// <param name="invoiceDetailRequest"></param>
        /// <returns></returns>
        public CashReceiptResponse PartialInvoicePaymentByMRDC(InvoiceDetailsRequest invoiceDetailRequest)
        {
            // The null start value is always replaced by the data-layer result before return, so a
            // null return can only come from DLInvoiceDetail.
            CashReceiptResponse response = null;
            DLInvoiceDetail dlInvoiceDetail = new DLInvoiceDetail();
            response = dlInvoiceDetail.PartialInvoicePaymentByMRDC(invoiceDetailRequest);
            return response;
        }

        /// <summary>
        /// Description to save cash order
        /// </summary>
        /// <param name="invoiceDetailRequest"></param>
        /// <returns></returns>
        public CashReceiptResponse SaveOrder(InvoiceDetailsRequest invoiceDetailRequest)
        {
            // SaveOrder shares InvoiceDetailsRequest with the MRDC methods, so a change to that
            // model affects all three paths.
            DLInvoiceDetail dlInvoiceDetail = new DLInvoiceDetail();
            CashReceiptResponse response = dlInvoiceDetail.SaveOrder(invoiceDetailRequest);
            return response;
        }

        /// <summary>
        /// Description to save TableOrderDetails
        /// </summary>
        /// <param name="invoiceDetailRequest"></param>
        /// <returns></returns>
        public SaveTableOrderDetailsResponse SaveTableOrderDetails(SaveTableOrderDetailsRequest invoiceDetailRequest)
        {
            DLInvoiceDetail dlInvoiceDetail = new DLInvoiceDetail();
            SaveTableOrderDetailsResponse response = dlInvoiceDetail.SaveTableOrderDetails(invoiceDetailRequest);
            return response;
        }

        /// <summary>
        /// Description to get save order list
        /// </summary>
        /// <param name="cashSaleRequest"></param>
        /// <returns></returns>
        public CashSaleListResponse GetSaveOrderList(CashSaleRequest cashSaleRequest)
        {
            // Any filtering of the saved-order list by the CashSaleRequest fields happens in the
            // data layer.
            DLInvoiceDetail dlInvoiceDetail = new DLInvoiceDetail();
            CashSaleListResponse response = dlInvoiceDetail.GetSaveOrderList(cashSaleRequest);
            return response;
        }

        /// <summary>
        /// Description to move TableOrderDetails
        /// </summary>
        /// <param name="invoiceDetailRequest"></param>
        /// <returns></returns>
        public MoveTableOrderDetailsResponse MoveTableOrderDetails(MoveTableOrderDetailsRequest invoiceDetailRequest)
        {
            DLInvoiceDetail dlInvoiceDetail = new DLInvoiceDetail();
            MoveTableOrderDetailsResponse response = dlInvoiceDetail.MoveTableOrderDetails(invoiceDetailRequest);
            return response;
        }
    }
}
