/*
 * Holds one tax row with its id, name, nullable rate, country, active flag, creation date and
 * owning user id as settable properties.
 */
namespace ECommerce.Entities
{
    #region AuthoredNamespaces
    using System;
    #endregion

    #region AuthoredClasses
    public class usp_GetTaxDetails_Result
    {
        #region Default Constructor
        public usp_GetTaxDetails_Result()
        {
        }
        #endregion

        #region Public Properties
        public int TaxId { get; set; }
        public string Name { get; set; }
        public Nullable<double> Rate { get; set; }
        public string CountryName { get; set; }
        public Nullable<bool> Active { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        /// <summary>
        /// IsDefaultTax is an int, not a bool, so it holds whatever number is assigned.
        /// </summary>
        public int IsDefaultTax { get; set; }
        public Nullable<int> UserId { get; set; }
        #endregion
    }
    #endregion
}
