/*
 * Permission result for a user: status, code and message, user and parent ids, role, owner and
 * admin flags, device PIN, email, cash drawer and cash in/out access, and a list of register
 * details. Status, StatusCode, Message, EmailId and UserName start as empty strings and turn a
 * null assignment into an empty string, so readers can use them without null checks. DevicePIN and
 * RoleName also start empty but store null when it is assigned. The bool and int properties with
 * backing fields store whatever value they are given.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model.CashTrackingModel
{
    public class CheckPermissionResponse
    {
        /// <summary>
        /// Starts empty, so Status is not null even on a new instance that was never assigned.
        /// </summary>
        private string _Status = string.Empty;

        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                // A null assignment is stored as an empty string, which keeps Status non-null.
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
            get
            {
                return _StatusCode;
            }
            set
            {
                // Same null-to-empty rule as Status.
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
            get
            {
                return _Message;
            }
            set
            {
                // Same null-to-empty rule as Status.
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

        public int UserId { get; set; }

        private bool _IsAdmin = false;

        public bool IsAdmin
        {
            get
            {
                return _IsAdmin;
            }
            set
            {
                // Both branches store the incoming value, so this setter acts as a plain
                // assignment.
                if (value == false)
                {
                    _IsAdmin = false;
                }
                else
                {
                    _IsAdmin = value;
                }
            }
        }

        private bool _IsOwner = false;

        public bool IsOwner
        {
            get
            {
                return _IsOwner;
            }
            set
            {
                // As with IsAdmin, both branches store the value unchanged.
                if (value == false)
                {
                    _IsOwner = false;
                }
                else
                {
                    _IsOwner = value;
                }
            }
        }

        private int _RoleID = 0;

        public int RoleID
        {
            get
            {
                return _RoleID;
            }
            set
            {
                // Either branch stores the value, so 0 and every other role id are kept as given.
                if (value == 0)
                {
                    _RoleID = value;
                }
                else
                {
                    _RoleID = value;
                }
            }
        }

        private string _DevicePIN = string.Empty;

        public string DevicePIN
        {
            get
            {
                return _DevicePIN;
            }
            set
            {
                // Unlike Status or EmailId, a null here is stored as null. DevicePIN can therefore
                // become null after an assignment even though it starts empty.
                if (value == null)
                {
                    _DevicePIN = value;
                }
                else
                {
                    _DevicePIN = value;
                }
            }
        }

        private string _RoleName = string.Empty;

        public string RoleName
        {
            get
            {
                return _RoleName;
            }
            set
            {
                // Like DevicePIN, a null assignment is kept as null, so RoleName is not guaranteed
                // non-null.
                if (value == null)
                {
                    _RoleName = value;
                }
                else
                {
                    _RoleName = value;
                }
            }
        }
        private string _EmailId = string.Empty;

        public string EmailId
        {
            get
            {
                return _EmailId;
            }
            set
            {
                // Null becomes an empty string, matching Status.
                if (value == null)
                {
                    _EmailId = string.Empty;
                }
                else
                {
                    _EmailId = value;
                }
            }
        }

        private int _ParentUserId = 0;

        public int ParentUserId
        {
            get
            {
                return _ParentUserId;
            }
            set
            {
                // Both branches assign the value as given, including 0.
                if (value == 0)
                {
                    _ParentUserId = value;
                }
                else
                {
                    _ParentUserId = value;
                }
            }
        }

        /// <summary>
        /// The access flags are plain auto-properties that default to false.
        /// </summary>
        public bool AccessToCashDrawer { get; set; } = false;
        public bool AccessToCashInOut { get; set; } = false;
        private string _UserName = string.Empty;

        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                // Null is normalised to String.Empty, so UserName always reads as a string.
                if (value == null)
                {
                    _UserName = String.Empty;
                }
                else
                {
                    _UserName = value;
                }
            }
        }
        /// <summary>
        /// Has no initialiser, so registerDetails is null until a list is assigned.
        /// </summary>
        public List<RegisterDetail> registerDetails { get; set; }
    }
}
