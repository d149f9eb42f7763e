/*
 * Serializable pair of flags reporting an old-password check and a reset outcome.
 */
using System;

namespace ParadigmGateway.Entities
{
    [Serializable]
    public class ResetPasswordResponse
    {
        public bool IsValidOldPassWord { get; set; }
        public bool IsPassWordReset { get; set; }
    }
}
