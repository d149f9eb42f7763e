/*
 * Pairs an industry name and region with an SE number and format code, plus an integer id and a
 * creation time.
 */
using System;

namespace MobileApp.DAL
{
    public class tblELVIBEXIndustrySE
    {
        public int ID { get; set; }
        public string IndustryName { get; set; }
        public string Region { get; set; }
        public string SE_Number { get; set; }

        public System.DateTime CreateDateTime { get; set; }
        public string FormatCode { get; set; }
    }
}
