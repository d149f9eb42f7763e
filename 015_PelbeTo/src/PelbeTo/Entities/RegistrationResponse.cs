/*
 * Returns a registration's status, the new user id, and credit and debit FID and MID strings.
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
