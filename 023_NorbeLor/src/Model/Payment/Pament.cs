/*
 * Models payment data. Payment wraps a list of response_body entries, and each entry holds a list
 * of Tender objects plus account, amount and check fields. Note the list property is named
 * responsebody, without the underscore used elsewhere.
 */
using System.Collections.Generic;

namespace NorbeLor.Model.Payment
{
    public class Tender
    {
        public string name { get; set; }
        public int obj_num { get; set; }
        public int tmed_seq { get; set; }
        public string type { get; set; }
    }

    /// <summary>
    /// The class name is lowercase response_body, which is a legal type name in C#.
    /// </summary>
    public class response_body
    {
        /// <summary>
        /// A property named Tender holds a list of the Tender type; C# allows a member to share its
        /// type's name.
        /// </summary>
        public List<Tender> Tender { get; set; }
        public string account_number { get; set; }
        /// <summary>
        /// amount is an int, so it holds whole numbers only, and a value such as 12.50 cannot be
        /// stored.
        /// </summary>
        public int amount { get; set; }
        public string check_number { get; set; }
        public string check_sequence { get; set; }
        public int id { get; set; }
        public string payment_type { get; set; }
    }

    public class Payment
    {
        /// <summary>
        /// code is a string here, not the int used in the other reply wrappers.
        /// </summary>
        public string code { get; set; }
        public string message { get; set; }
        public List<response_body> responsebody { get; set; }
        public string status { get; set; }
    }
}
