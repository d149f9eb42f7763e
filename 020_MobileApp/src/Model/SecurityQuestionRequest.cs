/*
 * Bundles a question number, an answer, a user name and a language as plain settable properties.
 */
namespace MobileApp.Model
{
    public class SecurityQuestionRequest
    {
        public int QuestionId { get; set; }
        public string Answer { get; set; }
        public string UserName { get; set; }
        public string Language { get; set; }
    }
}
