/*
 * Carries a security answer record as settable properties only, with no logic or validation.
 */
using System;

namespace MobileApp.Model
{
    public class SecurityAnswerRequest
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string UserId { get; set; }
        public Nullable<int> QuestionId { get; set; }
        public string Answer { get; set; }
        /// <summary>
        /// Three-state flag where null means no active value was given.
        /// </summary>
        public Nullable<System.Boolean> IsActive { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
    }
}
