// Stand-in for Intuit.Ipp.Core (QuickBooks SDK, not on NuGet): the per-company service context and its settings.
using Intuit.Ipp.Security;

namespace Intuit.Ipp.Core
{
    public enum IntuitServicesType
    {
        QBO
    }

    public class ServiceContext
    {
        public ServiceContext(string realmId, IntuitServicesType serviceType, IRequestValidator requestValidator)
        {
            RealmId = realmId;
            IppConfiguration = new IppConfiguration();
        }

        public string RealmId { get; }
        public IppConfiguration IppConfiguration { get; }
    }

    public class IppConfiguration
    {
        public MinorVersion MinorVersion { get; } = new MinorVersion();
    }

    public class MinorVersion
    {
        public string Qbo { get; set; }
    }
}
