/*
 * Holds a reply whose response_body is a plain string, with a nullable code that stays null when
 * unset.
 */
namespace NorbeLor.Model.NorbeLorRespons
{
    public class AddItem
    {
        public int? code { get; set; }
        public string message { get; set; }
        public string response_body { get; set; }
        public string status { get; set; }

    }
}
