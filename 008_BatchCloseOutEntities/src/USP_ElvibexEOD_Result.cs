/*
 * Holds one end-of-day row of ids, a response code and a count of records to capture; every
 * numeric field is nullable.
 */
using System;

namespace BatchCloseOut.Entities;

public partial class USP_ElvibexEOD_Result
{
    public Nullable<int> TransactionID { get; set; }
    public Nullable<int> SystemTrace { get; set; }
    public string ServerId { get; set; }
    public string ResponseCode { get; set; }
    public Nullable<int> TotalRecordToCapture { get; set; }
}
