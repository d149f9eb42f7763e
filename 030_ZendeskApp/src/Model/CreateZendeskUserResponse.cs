namespace ZendeskApp.Model
{
    /// <summary>
    /// What ZendeskCreateUser answers: the status, and the created Zendesk user on success.
    /// </summary>
    public class CreateZendeskUserResponse
    {
        public string Status { get; set; }
        public string StatusCode { get; set; }
        public string ErrorMessage { get; set; }
        public string AppName { get; set; }
        public User user { get; set; }
    }
}
