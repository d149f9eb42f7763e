/*
 * Plain record pairing an Id with a string number and two optional timestamps.
 */
using System;

namespace MobileApp.DAL
{
    public class IndustrySEMaster
    {
        public int Id { get; set; }
        public string Industry_SE_Number { get; set; }
        public Nullable<DateTime> CreatedOn { get; set; }
        public Nullable<DateTime> UpdatedOn { get; set; }
    }
}
