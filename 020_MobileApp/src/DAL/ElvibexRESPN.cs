/*
 * Stores one response file flattened into a single row: header fields such as record type, system
 * code, file type, creation date, SAID and data type, then up to three detail groups, then trailer
 * fields with record totals. Properties of the second and third detail groups repeat earlier names
 * with numeric suffixes, and trailer properties end in _TRAILER. Every property except Id and
 * CreatedDate is a string, so dates, amounts and counts arrive as text.
 */
namespace MobileApp.DAL
{
    using System;
    
    public partial class ElvibexRESPN
    {
        public int Id { get; set; }
        public string RECORD_TYPE { get; set; }
        public string APPLICATION_SYSTEM_CODE { get; set; }
        public string FILE_TYPE_CODE { get; set; }
        public string FILE_CREATION_DATE { get; set; }
        public string SAID { get; set; }
        public string DATATYPE { get; set; }
        public string CLIENT_AREA { get; set; }
        public string DTL_REC_TYPE { get; set; }
        public string SEQ_NUMBER { get; set; }
        public string CM_NUMBER { get; set; }
        public string CASE_NUMBER { get; set; }
        public string SE_NUMBER { get; set; }
        /// <summary>
        /// CM_NUMBER2 belongs to the first detail group; the second and third groups use CM_NUMBER3
        /// and CM_NUMBER4, so suffixes do not match group numbers.
        /// </summary>
        public string CM_NUMBER2 { get; set; }
        public string CM_NAME { get; set; }
        public string INQUIRY_CASE_NUMBER { get; set; }
        public string INQUIRY_ACTION_NUMBER { get; set; }
        public string ELVIBEX_ID { get; set; }
        public string INQUIRY_ACTION_RESOLUTION_CODE { get; set; }
        /// <summary>
        /// Amount as text; arithmetic needs parsing, and an empty value will not parse.
        /// </summary>
        public string DOLLAR_AMOUNT { get; set; }
        public string DATE_ACTION_TAKEN { get; set; }
        public string SUPPORT_SENT { get; set; }
        public string SE_TRACKING { get; set; }
        public string RESPONSE_EXPLANATION_1 { get; set; }
        public string REFERENCE_NUMBER { get; set; }
        public string TRIUMPH_AREA { get; set; }
        public string CM_ACCOUNT_NUM_EXD { get; set; }
        public string INQUIRY_MARK { get; set; }
        /// <summary>
        /// The second detail group starts here and holds only type, sequence, CM number, case
        /// number, one explanation, extended account number and mark, fewer fields than the first
        /// group.
        /// </summary>
        public string DTL_REC_TYPE2 { get; set; }
        public string SEQ_NUMBER2 { get; set; }
        public string CM_NUMBER3 { get; set; }
        public string CASE_NUMBER2 { get; set; }
        public string RESPONSE_EXPLANATION_2 { get; set; }
        public string CM_ACCOUNT_NUM_EXD2 { get; set; }
        /// <summary>
        /// The second group's mark is INQUIRY_MARK1 and the third group's is INQUIRY_MARK3; no
        /// INQUIRY_MARK2 exists.
        /// </summary>
        public string INQUIRY_MARK1 { get; set; }
        public string DTL_REC_TYPE3 { get; set; }
        public string SEQ_NUMBER3 { get; set; }
        public string CM_NUMBER4 { get; set; }
        public string CASE_NUMBER3 { get; set; }
        public string RESPONSE_EXPLANATION_3 { get; set; }
        public string CM_ACCOUNT_NUM_EXD3 { get; set; }
        public string INQUIRY_MARK3 { get; set; }
        public string RECORD_TYPE_TRAILER { get; set; }
        public string APPLICATION_SYSTEM_CODE_TRAILER { get; set; }
        public string FILE_TYPE_CODE_TRAILER { get; set; }
        public string FILE_CREATION_DATE_TRAILER { get; set; }
        /// <summary>
        /// Both record totals are strings, so using them as counts needs parsing.
        /// </summary>
        public string ELVIBEX_TOTAL_RECORDS { get; set; }
        public string SE_TOTAL_RECORDS_TRAILER { get; set; }
        public string SAID_TRAILER { get; set; }
        public string DATATYPE_TRAILER { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so if it is never set it holds default(DateTime) rather than
        /// null.
        /// </summary>
        public System.DateTime CreatedDate { get; set; }
    }
}
