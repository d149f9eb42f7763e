/*
 * Carries a function code and a LogId, the same field that LoginResponse returns.
 */
using System;

namespace PelbeTo.Entities
{
    [Serializable]
    public class LogoutRequest
    {
        public int FunctionCode { get; set; }
        public int LogId { get; set; }
    }
}
