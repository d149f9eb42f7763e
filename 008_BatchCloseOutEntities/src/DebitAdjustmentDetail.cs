using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
    public partial class DebitAdjustmentDetail
    {
        /// <summary>
        ///  Sets/gets the ID  
        /// </summary> 
        public int ID { get; set; }

        /// <summary>
        ///  Sets/gets the RecordType  
        /// </summary> 
        public string RecordType { get; set; }

        /// <summary>
        ///  Sets/gets the HierarchyID  
        /// </summary> 
        public string HierarchyID { get; set; }

        /// <summary>
        ///  Sets/gets the HierarchyLevelNo  
        /// </summary> 
        public string HierarchyLevelNo { get; set; }

        /// <summary>
        ///  Sets/gets the LocationID  
        /// </summary> 
        public string LocationID { get; set; }

        /// <summary>
        ///  Sets/gets the LocationDBAName  
        /// </summary> 
        public string LocationDBAName { get; set; }

        /// <summary>
        ///  Sets/gets the StoreNumber  
        /// </summary> 
        public string StoreNumber { get; set; }

        /// <summary>
        ///  Sets/gets the ExternalID  
        /// </summary> 
        public string ExternalID { get; set; }

        /// <summary>
        ///  Sets/gets the ResolutionDate  
        /// </summary> 
        public string ResolutionDate { get; set; }

        /// <summary>
        ///  Sets/gets the CaseID  
        /// </summary> 
        public string CaseID { get; set; }

        /// <summary>
        ///  Sets/gets the DebitNetwork  
        /// </summary> 
        public string DebitNetwork { get; set; }

        /// <summary>
        ///  Sets/gets the CardNumber  
        /// </summary> 
        public string CardNumber { get; set; }

        /// <summary>
        ///  Sets/gets the TransactionDate  
        /// </summary> 
        public string TransactionDate { get; set; }

        /// <summary>
        ///  Sets/gets the TransactionAmountSign  
        /// </summary> 
        public string TransactionAmountSign { get; set; }

        /// <summary>
        ///  Sets/gets the TransactionAmount  
        /// </summary> 
        public string TransactionAmount { get; set; }

        /// <summary>
        ///  Sets/gets the AuthorizationCode  
        /// </summary> 
        public string AuthorizationCode { get; set; }

        /// <summary>
        ///  Sets/gets the TransactionInvoiceNo  
        /// </summary> 
        public string TransactionInvoiceNo { get; set; }

        /// <summary>
        ///  Sets/gets the AdjustmentAmountSign  
        /// </summary> 
        public string AdjustmentAmountSign { get; set; }

        /// <summary>
        ///  Sets/gets the AdjustmentAmount  
        /// </summary> 
        public string AdjustmentAmount { get; set; }

        /// <summary>
        ///  Sets/gets the AdjustmentReason  
        /// </summary> 
        public string AdjustmentReason { get; set; }

        /// <summary>
        ///  Sets/gets the ACHReasonCode  
        /// </summary> 
        public string ACHReasonCode { get; set; }

        /// <summary>
        ///  Sets/gets the Filler  
        /// </summary> 
        public string Filler { get; set; }

        /// <summary>
        ///  Sets/gets the CreatedOn  
        /// </summary> 
        public Nullable<System.DateTime> CreatedOn { get; set; }

        /// <summary>
        ///  Sets/gets the EncryptedCardNumber  
        /// </summary> 
        public string EncryptedCardNumber { get; set; }
    }
}
