/*
 * Nested reply for a matched business. GiactCustomerResponse holds a MatchedBusinessData, whose
 * BusinessDataRecord array has one entry per business. Each entry has arrays of name, address,
 * phone and contact records and flat identifiers such as FEIN and DunsNumber. Every array and
 * nested object is a reference that stays null until filled, so readers must check each level
 * before indexing.
 */
using System;

namespace GiactServices.Models
{
    public class GiactCustomerResponse
    {
        public MatchedBusinessData MatchedBusinesssResponse { get; set; }

        public class MatchedBusinessData
        {
            /// <summary>
            /// The property shares its name with the nested BusinessDataRecord type. C# resolves
            /// the name by context, so it stays usable both as a type and as this member.
            /// </summary>
            public BusinessDataRecord[] BusinessDataRecord { get; set; }
        }

        public class BusinessDataRecord
        {
            /// <summary>
            /// Each collection is an array, so its length is fixed once assigned, and adding a
            /// record means building a new array.
            /// </summary>
            public NameRecords[] NameRecords { get; set; }
            public AddressRecords[] AddressRecords { get; set; }
            public PhoneNumbers[] PhoneNumbers { get; set; }
            public BusinessContacts[] BusinessContacts { get; set; }
            /// <summary>
            /// Industries and Domains are single strings, not arrays, even though a business may
            /// list several of each.
            /// </summary>
            public string Industries { get; set; }
            public string Domains { get; set; }
            public string FEIN { get; set; }
            public string DunsNumber { get; set; }
            public string FilingNumber { get; set; }
            public string CorporationType { get; set; }
            public string RegistrationType { get; set; }
            /// <summary>
            /// Nullable, so a record can lack an incorporation date.
            /// </summary>
            public DateTime? IncorporationDate { get; set; }
            public string IncorporationState { get; set; }
            /// <summary>
            /// miscellaneousDetails and businessReportKey start in lower case, unlike the other
            /// properties, and any name-based mapping sees them exactly as written.
            /// </summary>
            public string miscellaneousDetails { get; set; }
            public string businessReportKey { get; set; }
        }

        public class NameRecords
        {
            public string BusinessName { get; set; }
            public string BusinessType { get; set; }
        }

        public class AddressRecords
        {
            public string AddressLine1 { get; set; }
            /// <summary>
            /// Holds AddressLine1 split into parts. The class does not compute it from
            /// AddressLine1, so the two can disagree if they are filled separately.
            /// </summary>
            public ParsedAddressLine1 ParsedAddressLine1 { get; set; }
            public string City { get; set; }
            public string State { get; set; }
            public string ZipCode { get; set; }
        }

        public class ParsedAddressLine1
        {
            /// <summary>
            /// Street number, directions, street name, suffix and unit parts are all text, so the
            /// class checks none of them as numeric.
            /// </summary>
            public string StreetNumber { get; set; }
            public string PreDirectional { get; set; }
            public string StreetName { get; set; }
            public string StreetSuffix { get; set; }
            public string PostDirectional { get; set; }
            public string UnitType { get; set; }
            public string UnitIdentifier { get; set; }
        }

        public class PhoneNumbers
        {
            /// <summary>
            /// A phone number is kept as three text parts, area code, exchange and suffix, with its
            /// number type and classification beside them.
            /// </summary>
            public string AreaCode { get; set; }
            public string Exchange { get; set; }
            public string Suffix { get; set; }
            public string NumberType { get; set; }
            public string Classification { get; set; }
        }

        public class BusinessContacts
        {
            /// <summary>
            /// Contact name in three parts plus a title, all optional strings.
            /// </summary>
            public string FirstName { get; set; }
            public string MiddleName { get; set; }
            public string LastName { get; set; }
            public string Title { get; set; }
        }
    }
}
