/*
 * Holds one user row: id, a nullable IsActive flag, the country code, and logo and background
 * image paths.
 */
namespace DraviVex.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class USP_IxdaraGetUserDetail_Result
    {
        public int UserId { get; set; }
        /// <summary>
        /// Nullable, so null stays distinct from false.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
        public string CountryCode { get; set; }
        public string LogoImagePath { get; set; }
        public string BackgroundImagePath { get; set; }
    }
}
