/*
 * Declares the one-method logging contract that ServerHandler writes its progress through.
 */
using System.Web;
using System.Web.Hosting;

namespace ElvaDor.Utility
{
    public interface ILog
    {
        void LogData(string message);
    }
}
