using System.Threading;
using CalraFen;
using PelbeTo.GlobalVariable.Models;
using static CalraFen.atx_trans;
using System.Xml.Serialization;
using PelbeTo.Common;
using Newtonsoft.Json;

namespace PelbeTo.Business
{
    public partial class ParseXmlNAction
    {
        /// <summary>
        /// Holds the timer so it stays referenced; an unreferenced System.Threading.Timer can be
        /// collected and stop firing.
        /// </summary>
        private System.Threading.Timer timer { get; set; }
    }
}
