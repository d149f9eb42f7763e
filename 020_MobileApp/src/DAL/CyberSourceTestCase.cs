/*
 * Describes one CyberSource test case: a description, the card number used and an optional version
 * number.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class CyberSourceTestCase
    {
        public int CaseId { get; set; }
        public string Description { get; set; }
        public string CardNumber { get; set; }
        public Nullable<int> CyberSourceVersion { get; set; }
    }
}
