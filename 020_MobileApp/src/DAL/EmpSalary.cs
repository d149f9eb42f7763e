/*
 * Holds a salary record that links an optional employee id to an optional amount.
 */
namespace MobileApp.DAL
{
    public class EmpSalary
    {
        public int Salaryid { get; set; }
        public int? EmpId { get; set; }
        public double? salary { get; set; }
    }
}
