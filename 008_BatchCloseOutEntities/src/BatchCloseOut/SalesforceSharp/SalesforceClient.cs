/*
 * Declares a public class that has no members or behavior.
 */
using Newtonsoft.Json.Linq;
using System.Xml.Serialization;

namespace BatchCloseOut.SalesforceSharp
{
    public class SalesforceClient
    {
    }
}
