/*
 * Holds a merchant, batch number and batch date as strings, and an optional count of
 * authorizations.
 */
using System;

namespace BatchCloseOut.Entities
{
    public class Risk_Sp_ExcessiveNumberOfAuthorizationsDaily_Result
    {
        public string MerchantID { get; set; }
        public string BatchNumber { get; set; }
        public string BatchDate { get; set; }
        public Nullable<int> Today_s_Authorization_Count { get; set; }
    }
}
