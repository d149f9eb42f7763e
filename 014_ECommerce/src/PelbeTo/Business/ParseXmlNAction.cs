/*
 * Gives the partial class a private, settable System.Threading.Timer property.
 */
using System.Threading;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace PelbeTo.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// Holds null until something assigns a timer.
        /// </summary>
        private System.Threading.Timer timer { get; set; }
    }
}
