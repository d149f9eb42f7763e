using log4net;
using System.Net.Sockets;
using ParadigmGateway.BusinessParameters;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using com.sydador.ParadigmGateway.Interfaces;
using com.sydador.ParadigmGateway.Formats;
using com.sydador.ParadigmGateway.Common;
using ParadigmGateway.Business;
using System.Xml.Serialization;
using EMVRetail.CommonClasses;
using EMVRetail.SettlementBatch;
using EMVRetail.TransactionEntities;
using EMVRetail.TransactionEntities.Bit63_Tables;
using EMVRetail.TransactionEntities.Bit63_Tables.AIR_Table;

namespace ParadigmGateway.Business
{
    public partial class SendTransaction
    {
    }
}
