/*
 * Sends one opt-in flag, IsOptinRewardProgram, for the user named by LoggedInUserName and
 * ParentUserId.
 */
using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    public class ReviewGenerationRequest
    {
        public string LoggedInUserName { get; set; }
        public int ParentUserId { get; set; }
        public bool IsOptinRewardProgram { get; set; }
    }
}
