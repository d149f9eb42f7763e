/*
 * Carries an IsSignatureScreenDisplay flag and a record Id for the user named by LoggedInUserName
 * and ParentUserId.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class SignatureRequest
    {
        public int ParentUserId { get; set; }
        public string LoggedInUserName { get; set; }
        public int Id { get; set; }
        public bool IsSignatureScreenDisplay { get; set; }
    }
}
