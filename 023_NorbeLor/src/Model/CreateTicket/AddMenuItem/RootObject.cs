/*
 * Add-menu-item reply envelope; code is nullable and response_body stays raw text.
 */
namespace NorbeLor.Model.CreateTicket.AddMenuItem
{
    public class RootObject
    {
        public int? code { get; set; }
        public string message { get; set; }
        public string response_body { get; set; }
        public string status { get; set; }
    }
}
