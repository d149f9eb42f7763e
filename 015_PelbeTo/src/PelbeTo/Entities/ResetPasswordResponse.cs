/*
 * Carries the two boolean results of a password reset; both default to false.
 */
using System;

namespace PelbeTo.Entities
{
    [Serializable]
    public class ResetPasswordResponse
    {
        public bool IsValidOldPassWord { get; set; }
        public bool IsPassWordReset { get; set; }
    }
}
