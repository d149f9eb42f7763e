/*
 * Carries a function code and an int LogId for a logout call.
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
