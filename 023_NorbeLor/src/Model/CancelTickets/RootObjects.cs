/*
 * Cancel reply; response_body is object, so any JSON value binds there.
 */
using Newtonsoft.Json.Linq;

namespace NorbeLor.Model.CancelTickets
{
    public class RootObjects
    {
        public string message { get; set; }
        public object response_body { get; set; }
        public string status { get; set; }
    }
}
