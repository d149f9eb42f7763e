/*
 * Holds one owner's KYC response: a card id, a long run of short coded text fields, a KycStatus
 * and a last verification date. The coded fields come in lettered runs with numbered members, but
 * the numbers have gaps and are out of order, so code that fills or reads this type must use exact
 * property names, not position. Every coded field is a string and nothing here parses it, so an
 * unset field reads null. The class has no logic.
 */
using System;


namespace BatchCloseOut.Entities
{
    public class GetOwnershipKYCResponse_Result
    {
        /// <summary>
        /// EdnascoreCardId is nullable, so a response with no card reads null rather than 0.
        /// </summary>
        public Nullable<long> EdnascoreCardId { get; set; }
        public string dv0 { get; set; }
        public string dv1 { get; set; }
        public string dv2 { get; set; }
        /// <summary>
        /// The dv run skips 3 and 5, so there are no dv3 or dv5 members to set.
        /// </summary>
        public string dv4 { get; set; }
        public string dv6 { get; set; }
        public string dv7 { get; set; }
        public string dv8 { get; set; }
        public string dv9 { get; set; }
        public string dv10 { get; set; }
        public string dv11 { get; set; }
        public string dv12 { get; set; }
        public string dv13 { get; set; }
        public string dv14 { get; set; }
        public string dv15 { get; set; }
        public string dv16 { get; set; }
        public string dv17 { get; set; }
        public string dv18 { get; set; }
        public string dv19 { get; set; }
        public string dv20 { get; set; }
        /// <summary>
        /// Like the other coded fields, these ra members are plain strings that take any text.
        /// </summary>
        public string ra0 { get; set; }
        public string ra1 { get; set; }
        public string ra2 { get; set; }
        public string ra3 { get; set; }
        public string ra4 { get; set; }
        public string ts1 { get; set; }
        public string ts2 { get; set; }
        /// <summary>
        /// ts5 is declared between ts2 and ts3, so the declaration order does not follow the
        /// numbers.
        /// </summary>
        public string ts5 { get; set; }
        public string ts3 { get; set; }
        public string ts4 { get; set; }
        public string ts6 { get; set; }
        public string ts7 { get; set; }
        public string ts8 { get; set; }
        public string ts9 { get; set; }
        public string ts10 { get; set; }
        /// <summary>
        /// The ed members are spread across the class, with ed1, ed36 to ed38, ed56, ed61, ed2,
        /// ed39 and ed87 here and more after KycStatus, so search by name before adding one.
        /// </summary>
        public string ed1 { get; set; }
        public string ed36 { get; set; }
        public string ed37 { get; set; }
        public string ed38 { get; set; }
        public string ed56 { get; set; }
        public string ed61 { get; set; }
        public string ed2 { get; set; }
        public string ed39 { get; set; }
        public string ed87 { get; set; }
        public string cq1 { get; set; }
        public string cq2 { get; set; }
        public string ev3 { get; set; }
        public string oc0 { get; set; }
        public string oc1 { get; set; }
        public string oc2 { get; set; }
        public string oc3 { get; set; }
        public string oc4 { get; set; }
        public string oc5 { get; set; }
        public string oc6 { get; set; }
        public string oc7 { get; set; }
        /// <summary>
        /// KycStatus is plain text next to the coded fields, and nothing here derives it from them.
        /// </summary>
        public string KycStatus { get; set; }
        public string ed15 { get; set; }
        public string ed59 { get; set; }
        public string ed19 { get; set; }
        public string ed6 { get; set; }
        public string ed49 { get; set; }
        public string au0 { get; set; }
        public string au7 { get; set; }
        public string au9 { get; set; }
        public string ed11 { get; set; }
        /// <summary>
        /// The ss run is the only complete one, from ss0 to ss9.
        /// </summary>
        public string ss0 { get; set; }
        public string ss1 { get; set; }
        public string ss2 { get; set; }
        public string ss3 { get; set; }
        public string ss4 { get; set; }
        public string ss5 { get; set; }
        public string ss6 { get; set; }
        public string ss7 { get; set; }
        public string ss8 { get; set; }
        public string ss9 { get; set; }
        /// <summary>
        /// Nullable, unlike the DateTime in the by-ownership-count KYC result, so an unverified
        /// response reads null instead of DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> LastVerificationDate { get; set; }
    }
}
