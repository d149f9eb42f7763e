/*
 * Reply to a role-permission update: status, status code, message, a language string, a
 * permission-denied message and a list of RolePermisionResponse records. Status, StatusCode,
 * Message and PermissionDeniedMessage all start empty and map a null assignment to an empty
 * string. Language and ResponseData are plain auto-properties and can stay null.
 */
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class UpdateRolePermissionResponse
    {

        private string _Status = string.Empty;
        public string Status
        {
            get { return _Status; }
            set
            {
                if (value == null)
                {
                    _Status = string.Empty;
                }
                else
                {
                    _Status = value;
                }

            }
        }
        private string _StatusCode = string.Empty;
        public string StatusCode
        {
            get { return _StatusCode; }
            set
            {
                if (value == null)
                {
                    _StatusCode = string.Empty;
                }
                else
                {
                    _StatusCode = value;
                }

            }
        }

        private string _Message = string.Empty;
        public string Message
        {
            get { return _Message; }
            set
            {
                if (value == null)
                {
                    _Message = string.Empty;
                }
                else
                {
                    _Message = value;
                }

            }
        }



        /// <summary>
        /// Unlike the neighbouring strings, Language has no null guard and defaults to null.
        /// </summary>
        public string Language { get; set; }
        private string _PermissionDeniedMessage = string.Empty;
        public string PermissionDeniedMessage
        {
            get { return _PermissionDeniedMessage; }
            set
            {
                // A null assignment becomes an empty string, so reading Length on
                // PermissionDeniedMessage never throws.
                if (value == null)
                {
                    _PermissionDeniedMessage = string.Empty;
                }
                else
                {
                    _PermissionDeniedMessage = value;
                }

            }
        }
        /// <summary>
        /// Stays null until it is assigned, so callers that iterate over it need a null check.
        /// </summary>
        public List<RolePermisionResponse> ResponseData { get; set; }
    }
}
