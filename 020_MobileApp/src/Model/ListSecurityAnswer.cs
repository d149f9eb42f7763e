using System;
using System.Collections.Generic;

namespace MobileApp.Model
{
    /// <summary>
    /// One answer in a save-security-answers request; it carries the stored answer's fields.
    /// </summary>
    public class ListSecurityAnswer : SecurityAnswerRequest
    {
    }
}
