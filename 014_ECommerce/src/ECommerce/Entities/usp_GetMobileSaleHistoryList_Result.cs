/*
 * Holds one sale summary row, with its total, issue date, invoice and receipt numbers, tender type
 * and card number, as settable properties.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion
    
    #region AuthoredClasses
    public class usp_GetMobileSaleHistoryList_Result
    {
        #region Default Constructor
        public usp_GetMobileSaleHistoryList_Result()
        {   
        }
        #endregion
        
        #region Public Properties
        public Nullable<double> TotalAmount { get; set; }
        public Nullable<System.DateTime> IssueDate { get; set; }
        public string InvoiceNumber { get; set; }
        public string RecieptNumber { get; set; }
        public string TenderType { get; set; }
        /// <summary>
        /// CardNumber is held as given; this class does no masking or formatting.
        /// </summary>
        public string CardNumber { get; set; }
        #endregion
    }
    #endregion
}
