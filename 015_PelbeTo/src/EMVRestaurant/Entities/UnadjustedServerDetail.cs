/*
 * Entity row for a transaction of a server and user, with a nullable status and master transaction
 * id. RestAPITxnFor lists 2 and 3 as TxnStatus values.
 */
namespace EMVRestaurant.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class UnadjustedServerDetail
    {
        public Nullable<System.DateTime> CreatedDate { get; set; }
        /// <summary>
        /// MasterTxnId is a long while TransactionId is an int, so they cannot be compared without
        /// widening.
        /// </summary>
        public Nullable<long> MasterTxnId { get; set; }
        public string ServerId { get; set; }
        public Nullable<int> TransactionId { get; set; }
        public Nullable<int> TxnStatus { get; set; }
        public Nullable<int> UserId { get; set; }
    }
}
