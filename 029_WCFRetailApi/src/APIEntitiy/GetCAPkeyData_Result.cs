/*
 * Carries one CAP key row: nullable request ID, sequence number, key data string and block status
 * code.
 */
namespace WCFRetailApi.APIEntitiy
{
    using System;
    
    public class GetCAPkeyData_Result
    {
        public Nullable<long> CapkeyRequestID { get; set; }
        public int CapkeySeqNumber { get; set; }
        public string CapkeyData { get; set; }
        public string BlockStatusCode { get; set; }
    }
}
