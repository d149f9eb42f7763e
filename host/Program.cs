using System;
using System.Configuration;
using System.IO;
using System.ServiceModel.Web;
using System.Threading;

namespace ElvaDorHost
{
    /// <summary>
    /// Hosts the ElvaDor service (ElvaDor.ParadigmGateway) with WebServiceHost at the address the
    /// App.config names, prints it, and runs until it is stopped.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["HostAddress"] ?? "http://127.0.0.1:8080/";
            // The folders the settings name for logs and files, as the site's folders were under IIS.
            Directory.CreateDirectory("Logs");
            Directory.CreateDirectory("Files");
            using (WebServiceHost host = Open(address))
            {
                Console.WriteLine("ElvaDor service listening at " + address);
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
                host.Close();
            }
            return 0;
        }

        /// <summary>Opens the service at the given base address; its endpoint and JSON behaviour come from App.config.</summary>
        public static WebServiceHost Open(string address)
        {
            var host = new WebServiceHost(typeof(ElvaDor.ParadigmGateway), new Uri(address));
            host.Open();
            return host;
        }
    }
}
