/*
 * One condition made of a string left, a bool right, and operator and type strings, plus a
 * TestResultID and a TestResult reference.
 */
namespace BatchCloseOut.Entities
{
    public partial class Condition
    {
        public long ID { get; set; }
        public string left { get; set; }
        public bool right { get; set; }
        public string C_operator { get; set; }
        public string type { get; set; }
        public long TestResultID { get; set; }
    
        public virtual TestResult TestResult { get; set; }
    }
}
