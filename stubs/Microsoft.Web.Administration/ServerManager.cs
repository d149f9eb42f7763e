// Stand-in for Microsoft.Web.Administration (IIS configuration API, not served on NuGet): no IIS here, so the manager lists no sites and a recycle does nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Web.Administration
{
    public class ServerManager : IDisposable
    {
        public ServerManager()
        {
            // The real ServerManager loads sites and pools from the IIS configuration; this stub
            // starts with both collections empty.
            Sites = new SiteCollection();
            ApplicationPools = new ApplicationPoolCollection();
        }

        public SiteCollection Sites { get; private set; }

        public ApplicationPoolCollection ApplicationPools { get; private set; }

        public void Dispose() { }
    }

    public class SiteCollection : List<Site> { }

    public class Site
    {
        public Site() { Applications = new ApplicationCollection(); }

        public string Name { get; set; }

        public ApplicationCollection Applications { get; private set; }
    }

    public class ApplicationCollection : List<Application>
    {
        public Application this[string path]
        {
            get { return this.FirstOrDefault(a => string.Equals(a.Path, path, StringComparison.OrdinalIgnoreCase)); }
        }
    }

    public class Application
    {
        public string Path { get; set; }

        public string ApplicationPoolName { get; set; }
    }

    public class ApplicationPoolCollection : List<ApplicationPool>
    {
        public ApplicationPool this[string name]
        {
            get { return this.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }
    }

    public class ApplicationPool
    {
        public string Name { get; set; }

        /// <summary>
        /// Does nothing here, unlike IIS, where Recycle restarts the pool.
        /// </summary>
        public void Recycle() { }
    }
}
