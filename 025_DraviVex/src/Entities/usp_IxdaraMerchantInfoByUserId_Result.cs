/*
 * Holds a merchant's name, email, and logo and background image paths for a UserId, with no logic.
 */
namespace DraviVex.Entities
{
    using System;
    using System.Collections.Generic;
    
    public partial class usp_IxdaraMerchantInfoByUserId_Result
    {
        public int UserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string EmailId { get; set; }
        public string LogoImagePath { get; set; }
        public string BackgroundImagePath { get; set; }
    }
}
