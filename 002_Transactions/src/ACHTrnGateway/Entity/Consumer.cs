namespace ACHTrnGateway.Entity
{
    /// <summary>
    /// Holds the consumer, account and transaction data that the builders take from; which fields
    /// are required depends on the builder chosen.
    /// </summary>
    public class Consumer
    {
        /// <summary>
        /// UsedID of the terminal.
        /// </summary>
        public int UserID { get; set; }
        /// <summary>
        /// Secode of the terminal
        /// </summary>
        public string SEC_CODE { get; set; }
        /// <summary>
        /// Firstname of the tarnsaction consumer.
        /// </summary>
        public string FIRST_NAME { get; set; }
        /// <summary>
        /// Lastname of the tarnsaction consumer.
        /// </summary>
        public string LAST_NAME { get; set; }
        /// <summary>
        /// Address first line.
        /// </summary>
        public string ADDRESS1 { get; set; }
        /// <summary>
        /// Address second line.
        /// </summary>
        public string ADDRESS2 { get; set; }
        /// <summary>
        /// City of Home address.
        /// </summary>
        public string CITY { get; set; }
        /// <summary>
        /// State of home address.
        /// </summary>
        public object STATE { get; set; }
        /// <summary>
        /// Zip code of the code.
        /// </summary>
        public string ZIP { get; set; }
        /// <summary>
        /// Phone number of the consumer.
        /// </summary>
        public string PHONE_NUMBER { get; set; }
        /// <summary>
        /// driving license state of the consumer.
        /// </summary>
        public object DL_STATE { get; set; }
        /// <summary>
        /// driving license numebr of the consumer.
        /// </summary>
        public string DL_NUMBER { get; set; }
        /// <summary>
        /// Courtesy card Id of the consumer.
        /// </summary>
        public string COURTESY_CARD_ID { get; set; }
        /// <summary>
        /// 4 digit ssn of the consumerr.
        /// </summary>
        public string SSN4 { get; set; }
        /// <summary>
        /// Year of the birth of the consumer.
        /// </summary>
        public string DOB_YEAR { get; set; }
        /// <summary>
        /// Check amount of the transaction.
        /// </summary>
        public decimal CHECK_AMOUNT { get; set; }
        /// <summary>
        /// Routing number of the transaction.
        /// </summary>
        public string ROUTING_NUMBER { get; set; }
        /// <summary>
        /// Account number of the transaction.
        /// </summary>
        public string ACCOUNT_NUMBER { get; set; }
        /// <summary>
        /// Check number of the transaction.
        /// </summary>
        public string CHECK_NUMBER { get; set; }
        /// <summary>
        /// Token of the transaction.
        /// </summary>
        public string TOKEN { get; set; }
        /// <summary>
        /// Account type of the transaction.
        /// </summary>
        public object ACCOUNT_TYPE { get; set; }
        /// <summary>
        /// Identifier of the transaction.
        /// </summary>
        public object IDENTIFIER { get; set; }
        /// <summary>
        /// Terminal Id of the transaction.
        /// </summary>
        public string TERMINAL_ID { get; set; }
        /// <summary>
        /// Transaction Id of the transaction.
        /// </summary>
        public string TRANSACTION_ID { get; set; }
        /// <summary>
        /// request Id of the transaction.
        /// </summary>
        public string REQUEST_ID { get; set; }
        /// <summary>
        /// control char for the transaction.
        /// </summary>
        public char CONTROL_CHAR { get; set; }
        /// <summary>
        /// Company name of the transaction.
        /// </summary>
        public string COMPANY_NAME { get; set; }
        /// <summary>
        /// industry type of the transaction.
        /// </summary>
        public string IndustryType { get; set; }

    }
}
