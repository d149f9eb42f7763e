/*
 * Holds the outcome of an instant fund request as three text fields plus a data object. Text
 * setters turn null into an empty string, so those getters never return null.
 */
namespace CashService.TransactionEntities
{
    public class InstantFundResponse
    { 
        public string Status
        {
            get { return _Status; }
            set 
            {
                // Assigning null stores string.Empty instead; StatusCode and Message follow the
                // same rule.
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
        
        
        public string Message
        {
            get { return _Message; }
            set {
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
        /// Empty-string defaults keep the getters non-null even before any setter runs.
        /// </summary>
        private string _Status = string.Empty;
        private string _StatusCode = string.Empty;
        private string _Message = string.Empty;
        /// <summary>
        /// Unlike the text fields, this has no null guard and stays null until assigned.
        /// </summary>
        public InstantFundResponseData ResponseData { get; set; }
    }
}
