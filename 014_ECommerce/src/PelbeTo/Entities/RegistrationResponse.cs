/*
 * Returns a status, a user id, and credit and debit Fid and MID strings; the casing differs among
 * the names.
 */
using System;

namespace PelbeTo.Entities
{
    [Serializable]
    public class RegistrationResponse
    {
        public string Status { get; set; }
        public int UserId { get; set; }
        public string CreditFid { get; set; }
        public string creditMid { get; set; }
        public string DebitFid { get; set; }
        public string debitMID { get; set; }
    }
}
