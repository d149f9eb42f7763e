/*
 * Holds an action name and its timestamp, both as plain strings with no parsing or validation.
 */
using BerTlv;
using System.Data.SqlClient;

namespace MobileApp.Model
{
    public class LogsData
    {

        public string actionName
        {
            set;
            get;
        }

        public string dateTimeStamp
        {
            set;
            get;
        }


    }
}
