using log4net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using ParadigmGateway.Business;
using System.Xml.Serialization;
using EMVRetail.TransactionEntities;
using EMVRetail.TransactionEntities.Bit63_Tables;

namespace ParadigmGateway.Business
{
    public partial class SendTransaction
    {
    }
}
