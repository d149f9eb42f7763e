/*
 * Row shape of Usp_GetUserInformation, holding ZPK and three key check values for one UserId.
 */
namespace ElvibexCertification.DAL
{
    using System;

    public partial class Usp_GetUserInformation_Result
    {
        public int UserId { get; set; }

        public string ZPK { get; set; }

        public string SessionPINKeyCheckValue { get; set; }

        public string SessionMACKeyCheckValue { get; set; }

        public string SessionDATAKeyCheckValue { get; set; }
    }
}
