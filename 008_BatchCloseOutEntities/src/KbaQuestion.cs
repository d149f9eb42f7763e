/*
 * Stores one question for an optional merchant, with its answer data, the selected choice and
 * completion and correctness flags.
 */
using System;

namespace BatchCloseOut.Entities
{
    public partial class KbaQuestion
    {
        public long ID { get; set; }

        public long? MerchantID { get; set; }

        public string Question { get; set; }

        public string AnswersData { get; set; }

        public bool Completed { get; set; }

        public bool Correct { get; set; }

        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Nullable, so a row can exist with no selected index.
        /// </summary>
        public int? SelectedIndex { get; set; }

        public string SelectedText { get; set; }

        /// <summary>
        /// Three-state flag: true, false or null.
        /// </summary>
        public bool? IsUsed { get; set; }
    }
}
