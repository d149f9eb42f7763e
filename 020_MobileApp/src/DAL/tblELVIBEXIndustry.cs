/*
 * Holds an industry name with an integer id and a non-nullable creation time.
 */
using System;

namespace MobileApp.DAL
{
    public class tblELVIBEXIndustry
    {
        public int ID { get; set; }
        public string IndustryName { get; set; }

        public System.DateTime CreatedDateTime { get; set; }
    }
}
