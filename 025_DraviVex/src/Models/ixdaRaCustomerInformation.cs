/*
 * Holds a customer's first name, last name, mobile number and email as four string properties that
 * never return null. Each one has a private field initialized to string.Empty and a setter that
 * turns null into an empty string, so callers can read the values without null checks.
 */
namespace DraviVex.Models
{
    public class ixdaRaCustomerInformation
    {
        /// <summary>
        /// Because the field starts at string.Empty, a new instance already reads "" before any
        /// assignment.
        /// </summary>
        private string _FirstName = string.Empty;
        public string FirstName
        {
            get { return _FirstName; }
            set
            {
                // Only null is replaced; whitespace and other values pass through unchanged, so
                // setting " " keeps " ". The same rule repeats for each property below.
                if (value == null)
                {
                    _FirstName = string.Empty;
                }
                else
                {
                    _FirstName = value;
                }
            }
        }

        private string _LastName = string.Empty;
        public string LastName
        {
            get { return _LastName; }
            set
            {
                if (value == null)
                {
                    _LastName = string.Empty;
                }
                else
                {
                    _LastName = value;
                }
            }
        }

        private string _MobileNumber = string.Empty;
        public string MobileNumber
        {
            get { return _MobileNumber; }
            set
            {
                if (value == null)
                {
                    _MobileNumber = string.Empty;
                }
                else
                {
                    _MobileNumber = value;
                }
            }
        }

        private string _EmailId = string.Empty;
        public string EmailId
        {
            get { return _EmailId; }
            set
            {
                if (value == null)
                {
                    _EmailId = string.Empty;
                }
                else
                {
                    _EmailId = value;
                }
            }
        }
    }
}
