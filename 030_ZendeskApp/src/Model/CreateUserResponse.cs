/*
 * Wraps the User returned after creation, plus Email and Details classes that describe per-email
 * error entries as description and error strings.
 */
using System.Collections.Generic;

namespace ZendeskApp.Model
{
    public class CreateUserResponse
    {
        public User user { get; set; }
    }

    public class User
    {
        public long id { get; set; }
        public string name { get; set; }
        public string email { get; set; }
    }
    public class Email
    {
        public string description { get; set; }
        public string error { get; set; }
    }

    public class Details
    {
        public List<Email> email { get; set; }
    }

}
