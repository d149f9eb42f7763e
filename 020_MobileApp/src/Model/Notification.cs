/*
 * Pairs a Types value with a message and maps the type to CSS class strings for an alert box and
 * an icon.
 */
using System;
using System.Web;

namespace MobileApp.Model
{
    public class Notification
    {
        public Types Type { get; set; }
        /// <summary>
        /// Message is not used by either method.
        /// </summary>
        public string Message { get; set; }

        public string GetAlertType()
        {
            string str = "alert-";
            // For example, Error maps to "alert-danger"; a Type outside the four cases leaves just
            // "alert-".
            switch (Type)
            {
                case Types.Success:
                    str += "success";
                    break;
                case Types.Error:
                    str += "danger";
                    break;
                case Types.Warning:
                    str += "warning";
                    break;
                case Types.Info:
                    str += "info";
                    break;
            }
            return str;
        }

        public string GetIcon()
        {
            string str = "fa fa-";
            // For example, Warning yields "fa fa-exclamation-triangle"; unmatched types return the
            // bare "fa fa-" prefix.
            switch (Type)
            {
                case Types.Success:
                    str += "check";
                    break;
                case Types.Error:
                    str += "exclamation-circle";
                    break;
                case Types.Warning:
                    str += "exclamation-triangle";
                    break;
                case Types.Info:
                    str += "bell";
                    break;
            }
            return str;
        }
    }
}
