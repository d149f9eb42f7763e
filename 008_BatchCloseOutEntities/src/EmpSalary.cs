using BatchCloseOut.Entities;
using System;

namespace BatchCloseOut.Entities
{
    public partial class EmpSalary
    {
        /// <summary>
        ///  Sets/gets the Salaryid  
        /// </summary> 
        public int Salaryid { get; set; }

        /// <summary>
        ///  Sets/gets the EmpId  
        /// </summary> 
        public Nullable<int> EmpId { get; set; }

        /// <summary>
        ///  Sets/gets the salary  
        /// </summary> 
        public Nullable<double> salary { get; set; }
    }
}
