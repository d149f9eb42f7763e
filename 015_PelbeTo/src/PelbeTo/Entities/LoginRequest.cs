/*
 * Carries the fields of a login call as plain settable properties, with no logic.
 */
using System;

namespace PelbeTo.Entities
{
    [Serializable]
    public class LoginRequest
    {
        public int FunctionCode { get; set; }
        public string UserName { get; set; }
        public string PassWord { get; set; }
        public string RequestLanguage { get; set; }
    }
}
