/*
 * Recycles the IIS application pool behind the site this application runs in, using
 * Microsoft.Web.Administration. ResetAppPool finds the site by name among all sites and recycles
 * the pool of its root application. It logs each step and any exception through the ILog instance
 * obtained at construction.
 */
using System;
using System.Web.Hosting;
using Microsoft.Web.Administration;


namespace ElvaDor.Utility
{
    public class ServerHandler
    {
        private ILog _ILog;
        public ServerHandler()
        {
            _ILog = Log.GetInstance;
        }
        public void ResetAppPool()
        {

            try
            {
                _ILog.LogData("entered into ResetAppPool");
                // sAppPoolName starts null, so it is always replaced by the current site's name,
                // which is then matched against site names.
                string sAppPoolName = null;

                if (sAppPoolName == null)
                {
                    sAppPoolName = HostingEnvironment.SiteName;
                }
                _ILog.LogData("Sitename : " + sAppPoolName);
                using (ServerManager iisManager = new ServerManager())
                {
                    SiteCollection sitelist = iisManager.Sites;
                    _ILog.LogData("iisManager.Sites.Count : " + iisManager.Sites.Count.ToString() );
                    foreach (Site siteObj in sitelist)
                    {
                        _ILog.LogData("iisManager.Sites : " + siteObj.Name);
                        if (siteObj.Name == sAppPoolName)
                        {
                            // The pool is looked up from the site's root application "/", so pools
                            // used only by sub-applications are not recycled.
                            iisManager.ApplicationPools[siteObj.Applications["/"].ApplicationPoolName].Recycle();
                            _ILog.LogData("Recycled");
                        }
                    }
                }
                _ILog.LogData("exiting from ResetAppPool");
            }
            catch (Exception ex)
            {
                // Failures are only logged and not rethrown, so the caller cannot tell whether a
                // recycle happened.
                _ILog.LogData(ex.ToString());
            }
        }

    }
}
