/*
 * Holds one serializable login request: a function code, user name and password.
 */
using System;

namespace ParadigmGateway.Entities
{
    [Serializable]
    public class LoginRequest
    {
        public int FunctionCode { get; set; }
        public string UserName { get; set; }
        public string PassWord { get; set; }
    }
}
