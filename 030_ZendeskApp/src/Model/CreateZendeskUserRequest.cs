/*
 * Request body holding one Users object, despite the plural name, with a name, an email and an
 * AppName.
 */
namespace ZendeskApp.Model
{
    public class CreateZendeskUserRequest
    {
        public Users user { get; set; }
    }

    public class Users
    {
        public string name { get; set; }
        public string email { get; set; }
        public string AppName { get; set; }
    }
}
