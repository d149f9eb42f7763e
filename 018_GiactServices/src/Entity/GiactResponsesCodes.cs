/*
 * Lookup row mapping a Giact response code, matched by Code or JsonEnum, to display texts; the
 * IsGverify and IsGIdentify flags decide which lookup in GetGaictResponseMessage finds it.
 */
using System;

namespace GiactServices.Entity
{
    public class GiactResponsesCodes
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string VerificationResponse { get; set; }
        public string Action { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? Modified { get; set; }
        public string JsonEnum { get; set; }
        public bool IsGverify { get; set; }
        public bool IsGAuthenticate { get; set; }
        public bool IsGIdentify { get; set; }
    }
}
