/*
 * Holds tax details for a country, with country name and code, a user id and an active flag. Null
 * assignments to the scalar fields are replaced with defaults, so readers get an empty string, 0
 * or false instead of null.
 */
namespace MobileApp.Model
{
    using System;
    using System.Collections.Generic;

    public partial class TaxResponseData
	{
		/// <summary>
		/// Unlike the fields below, this list has no default and stays null until assigned.
		/// </summary>
		public List<TaxDetail> TaxDetail { get; set; }


        private String _CountryName = string.Empty;
        public String CountryName
        {
            get { return _CountryName; }
            set { if (value == null) _CountryName = string.Empty; else _CountryName = value; }
        }
        private String _CountryCode = string.Empty;
        public String CountryCode
        {
            get { return _CountryCode; }
            set { if (value == null) _CountryCode = string.Empty; else _CountryCode = value; }
        }

        private Int32? _UserId = 0;
        public Int32? UserId
        {
            get { return _UserId; }
            // Although the type is nullable, assigning null stores 0, so the getter never returns
            // null; Active does the same with false.
            set { if (!value.HasValue) _UserId = 0; else _UserId = value; }
        }
        private Boolean? _Active = false;
        public Boolean? Active
        {
            get { return _Active; }
            set { if (!value.HasValue) _Active = false; else _Active = value; }
        }
	}
}
