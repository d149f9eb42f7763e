/*
 * Holds the settings for an automated review send as plain settable properties, all strings except
 * the recipient list.
 */
using System.Collections.Generic;


namespace MobileApp.Model
{
    public class SendAutomatedReviewRequest
    {
        public string requestType { get; set; }
        public string start { get; set; }
        public string time { get; set; }
        /// <summary>
        /// Stays null until it is assigned, since nothing in this class creates the list.
        /// </summary>
        public List<string> recepients { get; set; }
        public string reviewMessage { get; set; }
        public string automatedReviewRequest { get; set; }
        public string merchantAccountId { get; set; }
        public string merchantId { get; set; }
        public string optinDelayTime { get; set; }
        public string token { get; set; }

    }
}
