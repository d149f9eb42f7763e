using System;

namespace ParadigmGateway.Entities
{
    /// <summary>
    /// Reset password request (function code 107): the user and the old and new passwords.
    /// </summary>
    [Serializable]
    public class ResetPassword
    {
        public int FunctionCode { get; set; }
        public string UserName { get; set; }
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
    }
}
